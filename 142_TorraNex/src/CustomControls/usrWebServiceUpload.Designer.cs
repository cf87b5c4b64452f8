using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorraNex.CustomControls
{
	public partial class usrWebServiceUpload : System.Windows.Forms.UserControl
	{
		#region Windows Form Designer generated code 
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			TabControl tabOriginalUpload = new TabControl();
			tabOriginalUpload.SuspendLayout();
			this.tabWebServiceUpload = new System.Windows.Forms.TabPage();
			this.UploadQueryGroupBox = new System.Windows.Forms.GroupBox();
			this.DeleteCheckBox = new System.Windows.Forms.CheckBox();
			this.UpdateCheckBox = new System.Windows.Forms.CheckBox();
			this.AddCheckBox = new System.Windows.Forms.CheckBox();
			this.CaseNumberLabel = new System.Windows.Forms.Label();
			this.CaseNumberTextBox = new System.Windows.Forms.TextBox();
			this.ProcessCaseButton = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabWebServiceUpload.SuspendLayout();
			this.UploadQueryGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
			this.SuspendLayout();
			//
			//tabOriginalUpload
			//
			tabOriginalUpload.Controls.Add(this.tabWebServiceUpload);
			tabOriginalUpload.Cursor = System.Windows.Forms.Cursors.Hand;
			tabOriginalUpload.Dock = System.Windows.Forms.DockStyle.Fill;
			tabOriginalUpload.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			tabOriginalUpload.ItemSize = new Size(79, 20);
			tabOriginalUpload.Location = new Point(0, 0);
			tabOriginalUpload.Margin = new System.Windows.Forms.Padding(0);
			tabOriginalUpload.Name = "tabWebService";
			tabOriginalUpload.SelectedIndex = 0;
			tabOriginalUpload.Size = new Size(566, 450);
			tabOriginalUpload.TabIndex = 0;
			//
			//tabWebServiceUpload
			//
			this.tabWebServiceUpload.BackColor = Color.White;
			this.tabWebServiceUpload.Controls.Add(this.UploadQueryGroupBox);
			this.tabWebServiceUpload.Cursor = System.Windows.Forms.Cursors.Default;
			this.tabWebServiceUpload.Location = new System.Drawing.Point(4, 24);
			this.tabWebServiceUpload.Name = "tabWebServiceUpload";
			this.tabWebServiceUpload.Padding = new System.Windows.Forms.Padding(3);
			this.tabWebServiceUpload.Size = new System.Drawing.Size(558, 422);
			this.tabWebServiceUpload.TabIndex = 1;
			this.tabWebServiceUpload.Text = "Web Service";
			this.tabWebServiceUpload.UseVisualStyleBackColor = true;
			//
			//UploadQueryGroupBox
			//
			this.UploadQueryGroupBox.Controls.Add(this.DeleteCheckBox);
			this.UploadQueryGroupBox.Controls.Add(this.UpdateCheckBox);
			this.UploadQueryGroupBox.Controls.Add(this.AddCheckBox);
			this.UploadQueryGroupBox.Controls.Add(this.CaseNumberLabel);
			this.UploadQueryGroupBox.Controls.Add(this.CaseNumberTextBox);
			this.UploadQueryGroupBox.Controls.Add(this.ProcessCaseButton);
			this.UploadQueryGroupBox.Location = new System.Drawing.Point(15, 6);
			this.UploadQueryGroupBox.Name = "UploadQueryGroupBox";
			this.UploadQueryGroupBox.Size = new System.Drawing.Size(529, 111);
			this.UploadQueryGroupBox.TabIndex = 0;
			this.UploadQueryGroupBox.TabStop = false;
			//
			//DeleteCheckBox
			//
			this.DeleteCheckBox.AutoSize = true;
			this.DeleteCheckBox.Location = new System.Drawing.Point(309, 51);
			this.DeleteCheckBox.Name = "DeleteCheckBox";
			this.DeleteCheckBox.Size = new System.Drawing.Size(62, 19);
			this.DeleteCheckBox.TabIndex = 4;
			this.DeleteCheckBox.Text = "Delete";
			this.DeleteCheckBox.UseVisualStyleBackColor = true;
            this.DeleteCheckBox.CheckedChanged += new System.EventHandler(DeleteCheckBox_CheckedChanged);
            //
            //UpdateCheckBox
            //
            this.UpdateCheckBox.AutoSize = true;
			this.UpdateCheckBox.Location = new System.Drawing.Point(204, 51);
			this.UpdateCheckBox.Name = "UpdateCheckBox";
			this.UpdateCheckBox.Size = new System.Drawing.Size(66, 19);
			this.UpdateCheckBox.TabIndex = 3;
			this.UpdateCheckBox.Text = "Update";
			this.UpdateCheckBox.UseVisualStyleBackColor = true;
            this.UpdateCheckBox.CheckedChanged += new System.EventHandler(UpdateCheckBox_CheckedChanged);
            //
            //AddCheckBox
            //
            this.AddCheckBox.AutoSize = true;
			this.AddCheckBox.Location = new System.Drawing.Point(108, 51);
			this.AddCheckBox.Name = "AddCheckBox";
			this.AddCheckBox.Size = new System.Drawing.Size(47, 19);
			this.AddCheckBox.TabIndex = 2;
			this.AddCheckBox.Text = "Add";
			this.AddCheckBox.UseVisualStyleBackColor = true;
            this.AddCheckBox.CheckedChanged += new System.EventHandler(AddCheckBox_CheckedChanged);
            //
            //CaseNumberLabel
            //
            this.CaseNumberLabel.AutoSize = true;
			this.CaseNumberLabel.Location = new System.Drawing.Point(14, 23);
			this.CaseNumberLabel.Name = "CaseNumberLabel";
			this.CaseNumberLabel.Size = new System.Drawing.Size(88, 15);
			this.CaseNumberLabel.TabIndex = 0;
			this.CaseNumberLabel.Text = "Case Number:";
			//
			//CaseNumberTextBox
			//
			this.CaseNumberTextBox.BackColor = Color.White;
			this.CaseNumberTextBox.Location = new System.Drawing.Point(108, 20);
			this.CaseNumberTextBox.Name = "CaseNumberTextBox";
			this.CaseNumberTextBox.Size = new System.Drawing.Size(326, 21);
			this.CaseNumberTextBox.TabIndex = 1;
            this.CaseNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CaseNumberTextBox_KeyPress);
            this.CaseNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(CaseNumberTextBox_Validating);
            //
            //ProcessCaseButton
            //
            this.ProcessCaseButton.Enabled = false;
			this.ProcessCaseButton.Location = new System.Drawing.Point(108, 80);
			this.ProcessCaseButton.Name = "ProcessCaseButton";
			this.ProcessCaseButton.Size = new System.Drawing.Size(117, 25);
			this.ProcessCaseButton.TabIndex = 5;
			this.ProcessCaseButton.Text = "Process Case";
			this.ProcessCaseButton.UseVisualStyleBackColor = true;
            this.ProcessCaseButton.Click += new System.EventHandler(ProcessCaseButton_Click);
            //
            //errorProvider
            //
            this.errorProvider.ContainerControl = this;
			//
			//usrWebServiceUpload
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = Color.White;
			this.Controls.Add(tabOriginalUpload);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "usrWebServiceUpload";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.Size = new System.Drawing.Size(570, 450);
			tabOriginalUpload.ResumeLayout(false);
			this.tabWebServiceUpload.ResumeLayout(false);
			this.UploadQueryGroupBox.ResumeLayout(false);
			this.UploadQueryGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
			this.ResumeLayout(false);
		}
        internal CheckBox DeleteCheckBox;
        internal TabPage tabWebServiceUpload;
        internal GroupBox UploadQueryGroupBox;
        internal CheckBox UpdateCheckBox;
        internal CheckBox AddCheckBox;
        internal Label CaseNumberLabel;
        internal TextBox CaseNumberTextBox;
        internal Button ProcessCaseButton;
        internal ErrorProvider errorProvider;
        #endregion
    }
}
