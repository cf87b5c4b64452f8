/*
 * Asks the user for a folder, checks that it exists and holds a DISK.DAT file, and exposes the
 * accepted path, with a trailing backslash, through RMSFolder. Ok is enabled only while the
 * trimmed text is non-empty, and the "..." button fills the text box from a folder picker. A
 * failed check clears the stored value and shows a warning captioned with the assembly's product
 * name. A successful check sets DialogResult to OK and hides the form rather than closing it, so
 * the caller can still read RMSFolder. Cancel also clears the value and hides the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Agent.Configuration
{
    public class InputBox : Form
    {
        private IContainer components;
        private Button ButtonOk;
        private Button ButtonCancel;
        private TextBox RMSFolderTextBox;
        private Label RMSFolderLabel;
        private FolderBrowserDialog folderBrowserDialog;
        private Button ButtonBrowse;

        /// <summary>
        /// Empty until Ok accepts a folder, and reset to empty by a failed Ok or by Cancel.
        /// </summary>
        public string RMSFolder
        {
            get { return (_rmsFolder); }
        }

        private string _rmsFolder = string.Empty;
        private string _productName = string.Empty;

        public InputBox()
        {
            InitializeComponent();
            using (AssemblyInfo assembly = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                // The product name is the caption for every warning message box this form shows.
                _productName = assembly.Product;
            }
        }

        /// <summary>
        /// This only toggles Ok and does not change the text, so whitespace-only input keeps Ok
        /// disabled.
        /// </summary>
        private void RMSFolderTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(RMSFolderTextBox.Text.Trim()))
            {
                ButtonOk.Enabled = true;
            }
            else
            {
                ButtonOk.Enabled = false;
            }
        }

        private void RMSFolderTextBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox) sender;
            textBox.Text = textBox.Text.Trim();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            bool isValid = Directory.Exists(RMSFolderTextBox.Text);
            if (!isValid)
            {
                ClearValues();
                MessageBox.Show("Specified folder does not exist.", _productName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (isValid)
            {
                string rmsFile = RMSFolderTextBox.Text;
                // For example, "C:\RMS" and "C:\RMS\" both become "C:\RMS\DISK.DAT", with no
                // doubled separator.
                if (!rmsFile.EndsWith("\\"))
                {
                    rmsFile += "\\";
                }

                rmsFile += "DISK.DAT";

                isValid = File.Exists(rmsFile);
                if (!isValid)
                {
                    ClearValues();
                    MessageBox.Show(string.Format("Specified folder is invalid.  {0} does not exist.", rmsFile), _productName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (isValid)
            {
                // The folder is stored rather than rmsFile, so the caller gets the directory path
                // ending in a backslash, not the DISK.DAT path.
                _rmsFolder = RMSFolderTextBox.Text;
                if (!_rmsFolder.EndsWith("\\"))
                {
                    _rmsFolder += "\\";
                }

                // The result is set here in code because ButtonOk's DialogResult is None, so OK is
                // reported only after both checks pass.
                this.DialogResult = DialogResult.OK;
                Hide();
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            ClearValues();
            Hide();
        }

        private void ClearValues()
        {
            _rmsFolder = string.Empty;
        }

        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            // The picker cannot create folders, so only an existing folder can be chosen.
            folderBrowserDialog.ShowNewFolderButton = false;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                RMSFolderTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Ok starts disabled, Enter maps to Ok through AcceptButton, and Escape
        /// maps to Cancel, whose DialogResult is Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ButtonOk = new System.Windows.Forms.Button();
            ButtonCancel = new System.Windows.Forms.Button();
            RMSFolderTextBox = new System.Windows.Forms.TextBox();
            RMSFolderLabel = new System.Windows.Forms.Label();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ButtonBrowse = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // ButtonOk
            // 
            ButtonOk.DialogResult = System.Windows.Forms.DialogResult.None;
            ButtonOk.Enabled = false;
            ButtonOk.Location = new System.Drawing.Point(230, 58);
            ButtonOk.Name = "ButtonOk";
            ButtonOk.Size = new System.Drawing.Size(75, 23);
            ButtonOk.TabIndex = 3;
            ButtonOk.Text = "Ok";
            ButtonOk.UseVisualStyleBackColor = true;
            ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(311, 58);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(75, 23);
            ButtonCancel.TabIndex = 4;
            ButtonCancel.Text = "Cancel";
            ButtonCancel.UseVisualStyleBackColor = true;
            ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // RMSFolderTextBox
            // 
            RMSFolderTextBox.Location = new System.Drawing.Point(133, 20);
            RMSFolderTextBox.MaxLength = 200;
            RMSFolderTextBox.Name = "RMSFolderTextBox";
            RMSFolderTextBox.Size = new System.Drawing.Size(222, 20);
            RMSFolderTextBox.TabIndex = 1;
            RMSFolderTextBox.Tag = "";
            RMSFolderTextBox.TextChanged += new System.EventHandler(this.RMSFolderTextBox_TextChanged);
            RMSFolderTextBox.Leave += new System.EventHandler(this.RMSFolderTextBox_Leave);
            // 
            // RMSFolderLabel
            // 
            RMSFolderLabel.AutoSize = true;
            RMSFolderLabel.Location = new System.Drawing.Point(12, 23);
            RMSFolderLabel.Name = "RMSFolderLabel";
            RMSFolderLabel.Size = new System.Drawing.Size(122, 13);
            RMSFolderLabel.TabIndex = 0;
            RMSFolderLabel.Text = "RMS Executable Folder:";
            // 
            // ButtonBrowse
            // 
            ButtonBrowse.Location = new System.Drawing.Point(361, 18);
            ButtonBrowse.Name = "ButtonBrowse";
            ButtonBrowse.Size = new System.Drawing.Size(25, 23);
            ButtonBrowse.TabIndex = 2;
            ButtonBrowse.Text = "...";
            ButtonBrowse.UseVisualStyleBackColor = true;
            ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // InputBox
            // 
            this.AcceptButton = ButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = ButtonCancel;
            this.ClientSize = new System.Drawing.Size(396, 92);
            this.ControlBox = false;
            this.Controls.Add(ButtonBrowse);
            this.Controls.Add(RMSFolderTextBox);
            this.Controls.Add(RMSFolderLabel);
            this.Controls.Add(ButtonOk);
            this.Controls.Add(ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please enter the path to the RMS Executable Folder:";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
