namespace haffman_method_GUI
{
    partial class MainForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button OpenFileButton;
        private System.Windows.Forms.TextBox IFTextBox;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.TextBox OFTextBox;
        private System.Windows.Forms.Button SaveFileButton;
        private System.Windows.Forms.Button CodeButton;
        private System.Windows.Forms.Button DecodeButton;
        private System.Windows.Forms.Button GenTreeButton;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.OpenFileButton = new System.Windows.Forms.Button();
            this.IFTextBox = new System.Windows.Forms.TextBox();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.OFTextBox = new System.Windows.Forms.TextBox();
            this.SaveFileButton = new System.Windows.Forms.Button();
            this.CodeButton = new System.Windows.Forms.Button();
            this.DecodeButton = new System.Windows.Forms.Button();
            this.GenTreeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // OpenFileButton
            // 
            this.OpenFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenFileButton.AutoSize = true;
            this.OpenFileButton.Location = new System.Drawing.Point(335, 10);
            this.OpenFileButton.Name = "OpenFileButton";
            this.OpenFileButton.Size = new System.Drawing.Size(90, 23);
            this.OpenFileButton.TabIndex = 0;
            this.OpenFileButton.Text = "Вхідний файл";
            this.OpenFileButton.UseVisualStyleBackColor = true;
            this.OpenFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
            // 
            // IFTextBox
            // 
            this.IFTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IFTextBox.Location = new System.Drawing.Point(12, 12);
            this.IFTextBox.Name = "IFTextBox";
            this.IFTextBox.ReadOnly = true;
            this.IFTextBox.Size = new System.Drawing.Size(317, 20);
            this.IFTextBox.TabIndex = 1;
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.FileName = "openFileDialog1";
            // 
            // OFTextBox
            // 
            this.OFTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OFTextBox.Location = new System.Drawing.Point(12, 38);
            this.OFTextBox.Name = "OFTextBox";
            this.OFTextBox.ReadOnly = true;
            this.OFTextBox.Size = new System.Drawing.Size(317, 20);
            this.OFTextBox.TabIndex = 2;
            // 
            // SaveFileButton
            // 
            this.SaveFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveFileButton.AutoSize = true;
            this.SaveFileButton.Location = new System.Drawing.Point(335, 36);
            this.SaveFileButton.Name = "SaveFileButton";
            this.SaveFileButton.Size = new System.Drawing.Size(90, 23);
            this.SaveFileButton.TabIndex = 3;
            this.SaveFileButton.Text = "Вихідний файл";
            this.SaveFileButton.UseVisualStyleBackColor = true;
            this.SaveFileButton.Click += new System.EventHandler(this.SaveFileButton_Click);
            // 
            // CodeButton
            // 
            this.CodeButton.AutoSize = true;
            this.CodeButton.Enabled = false;
            this.CodeButton.Location = new System.Drawing.Point(12, 64);
            this.CodeButton.Name = "CodeButton";
            this.CodeButton.Size = new System.Drawing.Size(90, 23);
            this.CodeButton.TabIndex = 4;
            this.CodeButton.Text = "Кодувати";
            this.CodeButton.UseVisualStyleBackColor = true;
            this.CodeButton.Click += new System.EventHandler(this.CodeButton_Click);
            // 
            // DecodeButton
            // 
            this.DecodeButton.AutoSize = true;
            this.DecodeButton.Enabled = false;
            this.DecodeButton.Location = new System.Drawing.Point(108, 64);
            this.DecodeButton.Name = "DecodeButton";
            this.DecodeButton.Size = new System.Drawing.Size(90, 23);
            this.DecodeButton.TabIndex = 5;
            this.DecodeButton.Text = "Декодувати";
            this.DecodeButton.UseVisualStyleBackColor = true;
            this.DecodeButton.Click += new System.EventHandler(this.DecodeButton_Click);
            // 
            // GenTreeButton
            // 
            this.GenTreeButton.AutoSize = true;
            this.GenTreeButton.Enabled = false;
            this.GenTreeButton.Location = new System.Drawing.Point(204, 64);
            this.GenTreeButton.Name = "GenTreeButton";
            this.GenTreeButton.Size = new System.Drawing.Size(125, 23);
            this.GenTreeButton.TabIndex = 6;
            this.GenTreeButton.Text = "Генерувати дерево";
            this.GenTreeButton.UseVisualStyleBackColor = true;
            this.GenTreeButton.Click += new System.EventHandler(this.GenTreeButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 93);
            this.Controls.Add(this.GenTreeButton);
            this.Controls.Add(this.DecodeButton);
            this.Controls.Add(this.CodeButton);
            this.Controls.Add(this.SaveFileButton);
            this.Controls.Add(this.OFTextBox);
            this.Controls.Add(this.IFTextBox);
            this.Controls.Add(this.OpenFileButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(445, 120);
            this.MinimumSize = new System.Drawing.Size(445, 120);
            this.Name = "MainForm";
            this.Text = "Стискання за Хафманом";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
