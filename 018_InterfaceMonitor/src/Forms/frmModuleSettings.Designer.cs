namespace InterfaceMonitor.Forms
{
    partial class frmModuleSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblStartUpPath = new System.Windows.Forms.Label();
            this.txtStartUpPath = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblStartUpPath.Location = new System.Drawing.Point(12, 15);
            this.lblStartUpPath.Size = new System.Drawing.Size(90, 20);
            this.lblStartUpPath.Text = "Start-up Path";
            this.txtStartUpPath.Location = new System.Drawing.Point(108, 12);
            this.txtStartUpPath.Name = "txtStartUpPath";
            this.txtStartUpPath.Size = new System.Drawing.Size(330, 20);
            this.btnSave.Location = new System.Drawing.Point(282, 45);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(363, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 82);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStartUpPath, this.txtStartUpPath, this.btnSave, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModuleSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Interface Monitor Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblStartUpPath;
        private System.Windows.Forms.TextBox txtStartUpPath;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
