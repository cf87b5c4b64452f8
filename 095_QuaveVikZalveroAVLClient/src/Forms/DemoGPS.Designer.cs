namespace QuaveVik.Zalvero.AVL.Client.Forms
{
    partial class DemoGPS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoGPS));
            this.btnStopFile = new System.Windows.Forms.Button();
            this.btnStartFile = new System.Windows.Forms.Button();
            this.btnOpenTestFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnStopFile
            // 
            this.btnStopFile.Location = new System.Drawing.Point(195, 50);
            this.btnStopFile.Name = "btnStopFile";
            this.btnStopFile.Size = new System.Drawing.Size(125, 28);
            this.btnStopFile.TabIndex = 20;
            this.btnStopFile.Text = "Stop Demo";
            this.btnStopFile.UseVisualStyleBackColor = true;
            this.btnStopFile.Click += new System.EventHandler(this.btnStopFile_Click);
            // 
            // btnStartFile
            // 
            this.btnStartFile.Location = new System.Drawing.Point(12, 48);
            this.btnStartFile.Name = "btnStartFile";
            this.btnStartFile.Size = new System.Drawing.Size(125, 30);
            this.btnStartFile.TabIndex = 19;
            this.btnStartFile.Text = "Start Demo";
            this.btnStartFile.UseVisualStyleBackColor = true;
            this.btnStartFile.Click += new System.EventHandler(this.btnStartFile_Click);
            // 
            // btnOpenTestFile
            // 
            this.btnOpenTestFile.Location = new System.Drawing.Point(12, 126);
            this.btnOpenTestFile.Name = "btnOpenTestFile";
            this.btnOpenTestFile.Size = new System.Drawing.Size(149, 30);
            this.btnOpenTestFile.TabIndex = 18;
            this.btnOpenTestFile.Text = "Select Demo File";
            this.btnOpenTestFile.UseVisualStyleBackColor = true;
            this.btnOpenTestFile.Click += new System.EventHandler(this.btnOpenTestFile_Click);
            // 
            // DemoGPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 266);
            this.Controls.Add(this.btnStopFile);
            this.Controls.Add(this.btnStartFile);
            this.Controls.Add(this.btnOpenTestFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DemoGPS";
            this.Text = "DemoGPS";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnStopFile;
        private System.Windows.Forms.Button btnStartFile;
        private System.Windows.Forms.Button btnOpenTestFile;
    }
}
