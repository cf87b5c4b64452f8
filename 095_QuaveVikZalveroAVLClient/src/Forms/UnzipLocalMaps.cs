/*
 * Extracts a zip of map files into a folder using the Chilkat Zip component. The user picks the
 * zip through a file dialog and the target through a folder dialog, or types either path. Unzip
 * Files unlocks the component, opens the archive and extracts it, then reports either the number
 * of files written or the component's last error text.
 */
namespace QuaveVik.Zalvero.AVL.Client.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Chilkat;

    public class UnzipLocalMaps : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtZipFilePath;
        private System.Windows.Forms.TextBox txtUnzipPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnZipPathBrowse;
        private System.Windows.Forms.Button btnUnzipPathBrowser;
        private System.Windows.Forms.Button btnUnzipFiles;

        public UnzipLocalMaps()
        {
            InitializeComponent();
            // Defaults the target to a fixed client folder and the zip search to the C drive root;
            // both boxes stay editable.
            txtUnzipPath.Text = @"C:\ZALVERO\CMN\DOTNET\IMCAVL\CLIENT";
            txtZipFilePath.Text = @"c:\";

        }

        private string BrowseForPath(string title)
        {
            string fileOrFolderName = "";
            OpenFileDialog of = new OpenFileDialog();
            of.Title = title;
            // The title picks the starting folder: "Unzip Location" starts from the target path,
            // and any other title, such as "Zip File Path", starts from the zip path text.
            if (title == "Unzip Location")
            {
                of.InitialDirectory = txtUnzipPath.Text;
            }
            else
            {
                of.InitialDirectory = txtZipFilePath.Text;
            }

            // Both filter entries match all files, and FilterIndex is 1-based, so 2 selects the
            // second entry.
            of.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
            of.FilterIndex = 2;
            of.RestoreDirectory = true;
            if (of.ShowDialog() == DialogResult.OK)
            {
                fileOrFolderName = of.FileName;
            }
            // Returns empty text on cancel; callers test Length so the existing box value is kept.
            return fileOrFolderName;
        }

        private string browseForFolder()
        {
            string strRetval = "";
            FolderBrowserDialog fb = new FolderBrowserDialog();
            // Opens at the current target path, so repeated browsing starts from the last choice.
            fb.SelectedPath = txtUnzipPath.Text;
            if (fb.ShowDialog() == DialogResult.OK)
            {
                strRetval = fb.SelectedPath;
            }
            return strRetval;
        }

        private void btnUnzipPathBrowser_Click(object sender, EventArgs e)
        {
            string path = browseForFolder();
            if (path.Length > 0)
            {
                txtUnzipPath.Text = path;
            }
        }

        private void btnUnzipFiles_Click(object sender, EventArgs e)
        {
            // Only checks that both boxes hold text; whether the paths exist is left to the
            // component calls below.
            if (txtZipFilePath.Text.Length > 0 && txtUnzipPath.Text.Length > 0)
            {
                Chilkat.Zip zip = new Zip();

                // The component must be unlocked before use. On failure its LastErrorText is shown
                // and no archive is opened.
                bool success = zip.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    MessageBox.Show(zip.LastErrorText);
                    return;
                }

                // Only OpenZip is wrapped in try/catch: a thrown exception is shown with its
                // message, while a false return is reported through LastErrorText.
                try
                {
                    success = zip.OpenZip(txtZipFilePath.Text);
                    if (success != true)
                    {
                        MessageBox.Show(zip.LastErrorText);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error opening file to unzip: " + ex.Message.ToString());
                    return;
                }

                // Unzip returns the number of files extracted as an Int64, or -1 on failure, which
                // is checked next.
                Int64 numFilesUnzipped = zip.Unzip(txtUnzipPath.Text);
                if (numFilesUnzipped == -1)
                {
                    MessageBox.Show(zip.LastErrorText);
                    return;
                }

                // For example, a successful extraction of 12 files reports "12 New map files were
                // unzipped successfully".
                MessageBox.Show(numFilesUnzipped.ToString() + " New map files were unzipped successfully");
                
            }
            else
            {
                MessageBox.Show("You must enter a location of the map zip file and a location to unzip the files.");
            }
        }

        private void btnZipPathBrowser_Click(object sender, EventArgs e)
        {
            string path;
            path = BrowseForPath("Zip File Path");
            if (path.Length > 0)
            {
                txtZipFilePath.Text = path;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtZipFilePath = new System.Windows.Forms.TextBox();
            this.txtUnzipPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnZipPathBrowse = new System.Windows.Forms.Button();
            this.btnUnzipPathBrowser = new System.Windows.Forms.Button();
            this.btnUnzipFiles = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtZipFilePath
            // 
            this.txtZipFilePath.Location = new System.Drawing.Point(122, 51);
            this.txtZipFilePath.Name = "txtZipFilePath";
            this.txtZipFilePath.Size = new System.Drawing.Size(157, 20);
            this.txtZipFilePath.TabIndex = 0;
            // 
            // txtUnzipPath
            // 
            this.txtUnzipPath.Location = new System.Drawing.Point(122, 115);
            this.txtUnzipPath.Name = "txtUnzipPath";
            this.txtUnzipPath.Size = new System.Drawing.Size(157, 20);
            this.txtUnzipPath.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Zipped File Path";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Unzip Location";
            // 
            // btnZipPathBrowse
            // 
            this.btnZipPathBrowse.Location = new System.Drawing.Point(300, 49);
            this.btnZipPathBrowse.Name = "btnZipPathBrowse";
            this.btnZipPathBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnZipPathBrowse.TabIndex = 4;
            this.btnZipPathBrowse.Text = "Browse...";
            this.btnZipPathBrowse.UseVisualStyleBackColor = true;
            this.btnZipPathBrowse.Click += new System.EventHandler(this.btnZipPathBrowser_Click);
            // 
            // btnUnzipPathBrowser
            // 
            this.btnUnzipPathBrowser.Location = new System.Drawing.Point(300, 115);
            this.btnUnzipPathBrowser.Name = "btnUnzipPathBrowser";
            this.btnUnzipPathBrowser.Size = new System.Drawing.Size(75, 23);
            this.btnUnzipPathBrowser.TabIndex = 5;
            this.btnUnzipPathBrowser.Text = "Browse...";
            this.btnUnzipPathBrowser.UseVisualStyleBackColor = true;
            this.btnUnzipPathBrowser.Click += new System.EventHandler(this.btnUnzipPathBrowser_Click);
            // 
            // btnUnzipFiles
            // 
            this.btnUnzipFiles.Location = new System.Drawing.Point(131, 179);
            this.btnUnzipFiles.Name = "btnUnzipFiles";
            this.btnUnzipFiles.Size = new System.Drawing.Size(94, 26);
            this.btnUnzipFiles.TabIndex = 6;
            this.btnUnzipFiles.Text = "Unzip Files";
            this.btnUnzipFiles.UseVisualStyleBackColor = true;
            this.btnUnzipFiles.Click += new System.EventHandler(this.btnUnzipFiles_Click);
            // 
            // UnzipLocalMaps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 264);
            this.Controls.Add(this.btnUnzipFiles);
            this.Controls.Add(this.btnUnzipPathBrowser);
            this.Controls.Add(this.btnZipPathBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUnzipPath);
            this.Controls.Add(this.txtZipFilePath);
            this.Name = "UnzipLocalMaps";
            this.Text = "Create Local Maps";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
