/*
 * Lets the user choose an input and an output path, then runs external programs on them: an
 * executable with -encode or -decode, or a batch script that draws a tree in a labelling mode
 * picked in a prompt. Both paths are kept in fields, and the three action buttons are enabled only
 * when both are non-empty. Started processes are not awaited.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace haffman_method_GUI
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty string means no file has been chosen yet; the button checks compare against it.
        /// </summary>
        private string ifp = "";
        private string ofp = "";

        private void OpenFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog.FileName = "";
            // On cancel the field keeps its earlier path.
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                IFTextBox.Text = ifp = OpenFileDialog.FileName;
            }
            CodeButton.Enabled = DecodeButton.Enabled = GenTreeButton.Enabled = ifp != "" && ofp != "";
        }

        private void SaveFileButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog.FileName = "";
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                OFTextBox.Text = ofp = SaveFileDialog.FileName;
            }
            CodeButton.Enabled = DecodeButton.Enabled = GenTreeButton.Enabled = ifp != "" && ofp != "";
        }

        private void CodeButton_Click(object sender, EventArgs e)
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo("haffman_method.exe");
            // Quotes keep paths with spaces as single arguments, e.g. -encode "C:\a b.txt"
            // "out.bin".
            p.StartInfo.Arguments = "-encode \"" + ifp + "\" \"" + ofp + "\"";
            p.Start();
            // Dispose releases only this handle; the started process keeps running.
            p.Dispose();
        }

        private void DecodeButton_Click(object sender, EventArgs e)
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo("haffman_method.exe");
            p.StartInfo.Arguments = "-decode \"" + ifp + "\" \"" + ofp + "\"";
            p.Start();
            p.Dispose();
        }

        private void GenTreeButton_Click(object sender, EventArgs e)
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo("draw_tree.bat");
            // The trailing space separates the mode letter appended below: S for ASCII vertex
            // labels, N otherwise.
            p.StartInfo.Arguments = "\"" + ifp + "\" \"" + ofp + "\" ";
            switch(MessageBox.Show("Позначати вершини символами ASCII (не рекомендовано для бінарних файлів)?", 
                "Вибір методу позначення вершин", MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Yes:
                    p.StartInfo.Arguments += "S";
                    break;
                case DialogResult.No:
                    p.StartInfo.Arguments += "N";
                    break;
                case DialogResult.Cancel:
                    // Cancel releases the unused Process object and starts nothing.
                    p.Dispose();
                    return;
            }
            p.Start();
            p.Dispose();
        }
    }
}
