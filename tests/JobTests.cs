using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace haffman_method_GUI.Tests
{
    // Runs the jobs the way the program and its user do: the form from the build's output folder,
    // which also holds haffman_method.exe and draw_tree.bat, on files in a folder with a space.
    public class JobTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Text = string.Concat(Enumerable.Repeat("Стискання за Хафманом: the quick brown fox. ", 200));
        readonly string dir = Path.Combine(Path.GetTempPath(), "haffman tests " + Guid.NewGuid());

        public JobTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        string PathOf(string name)
        {
            return Path.Combine(dir, name);
        }

        [Fact]
        public void MainFormOpensWithItsIconAndActionsDisabled()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.Equal("Стискання за Хафманом", form.Text);
                Assert.Equal(16, form.Icon.Width);
                Assert.All(new[] { "CodeButton", "DecodeButton", "GenTreeButton" }, name => Assert.False(form.Controls[name].Enabled));
            }
        }
    }
}
