namespace JalraNia
{
    using System.Windows.Forms;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class usrZENRETORWebServices : System.Windows.Forms.UserControl
    {
        // UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        private TextBox _CaseNumberTextBox;
        private Button _ProcessCaseButton;
        private CheckBox _InsertCheckBox;
        private CheckBox _DeleteCheckBox;
        private CheckBox _UpdateCheckBox;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabWebService = new System.Windows.Forms.TabPage();
            this.UploadTabLabel = new System.Windows.Forms.Label();
            this.UploadResponseTextBox = new System.Windows.Forms.TextBox();
            this.UploadQueryGroupBox = new System.Windows.Forms.GroupBox();
            this.CaseNumberLabel = new System.Windows.Forms.Label();
            this.TestModeCheckBox = new System.Windows.Forms.CheckBox();
            this.CaseNumberTextBox = new System.Windows.Forms.TextBox();
            this.ProcessCaseButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.InsertCheckBox = new System.Windows.Forms.CheckBox();
            this.UpdateCheckBox = new System.Windows.Forms.CheckBox();
            this.DeleteCheckBox = new System.Windows.Forms.CheckBox();
            TabControl tabWebServices = new TabControl();
            tabWebServices.SuspendLayout();
            this.tabWebService.SuspendLayout();
            this.UploadQueryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            //tabWebService
            //
            this.tabWebService.BackColor = System.Drawing.Color.White;
            this.tabWebService.Controls.Add(this.UploadTabLabel);
            this.tabWebService.Controls.Add(this.UploadResponseTextBox);
            this.tabWebService.Controls.Add(this.UploadQueryGroupBox);
            this.tabWebService.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabWebService.Location = new System.Drawing.Point(4, 24);
            this.tabWebService.Name = "tabWebService";
            this.tabWebService.Padding = new System.Windows.Forms.Padding(3);
            this.tabWebService.Size = new System.Drawing.Size(558, 422);
            this.tabWebService.TabIndex = 1;
            this.tabWebService.Text = "Web Service";
            this.tabWebService.UseVisualStyleBackColor = true;
            //
            //UploadTabLabel
            //
            this.UploadTabLabel.AutoSize = true;
            this.UploadTabLabel.Location = new System.Drawing.Point(100, 229);
            this.UploadTabLabel.Name = "UploadTabLabel";
            this.UploadTabLabel.Size = new System.Drawing.Size(133, 15);
            this.UploadTabLabel.TabIndex = 2;
            this.UploadTabLabel.Text = "Waiting for results ........";
            //
            //UploadResponseTextBox
            //
            this.UploadResponseTextBox.BackColor = System.Drawing.Color.White;
            this.UploadResponseTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.UploadResponseTextBox.Location = new System.Drawing.Point(15, 120);
            this.UploadResponseTextBox.Multiline = true;
            this.UploadResponseTextBox.Name = "UploadResponseTextBox";
            this.UploadResponseTextBox.ReadOnly = true;
            this.UploadResponseTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.UploadResponseTextBox.Size = new System.Drawing.Size(529, 277);
            this.UploadResponseTextBox.TabIndex = 1;
            //
            //UploadQueryGroupBox
            //
            this.UploadQueryGroupBox.Controls.Add(this.DeleteCheckBox);
            this.UploadQueryGroupBox.Controls.Add(this.UpdateCheckBox);
            this.UploadQueryGroupBox.Controls.Add(this.InsertCheckBox);
            this.UploadQueryGroupBox.Controls.Add(this.CaseNumberLabel);
            this.UploadQueryGroupBox.Controls.Add(this.TestModeCheckBox);
            this.UploadQueryGroupBox.Controls.Add(this.CaseNumberTextBox);
            this.UploadQueryGroupBox.Controls.Add(this.ProcessCaseButton);
            this.UploadQueryGroupBox.Location = new System.Drawing.Point(15, 6);
            this.UploadQueryGroupBox.Name = "UploadQueryGroupBox";
            this.UploadQueryGroupBox.Size = new System.Drawing.Size(529, 108);
            this.UploadQueryGroupBox.TabIndex = 0;
            this.UploadQueryGroupBox.TabStop = false;
            //
            //CaseNumberLabel
            //
            this.CaseNumberLabel.AutoSize = true;
            this.CaseNumberLabel.Location = new System.Drawing.Point(13, 55);
            this.CaseNumberLabel.Name = "CaseNumberLabel";
            this.CaseNumberLabel.Size = new System.Drawing.Size(88, 15);
            this.CaseNumberLabel.TabIndex = 1;
            this.CaseNumberLabel.Text = "Case Number:";
            //
            //TestModeCheckBox
            //
            this.TestModeCheckBox.AutoSize = true;
            this.TestModeCheckBox.Font = new System.Drawing.Font("Arial", (float)(9.0F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.TestModeCheckBox.Location = new System.Drawing.Point(16, 20);
            this.TestModeCheckBox.Name = "TestModeCheckBox";
            this.TestModeCheckBox.Size = new System.Drawing.Size(109, 19);
            this.TestModeCheckBox.TabIndex = 0;
            this.TestModeCheckBox.Tag = "Check this box to test the entire process.  No data will be sent to ZENRETOR";
            this.TestModeCheckBox.Text = "Use Test Mode";
            this.TestModeCheckBox.UseVisualStyleBackColor = true;
            //
            //CaseNumberTextBox
            //
            this.CaseNumberTextBox.BackColor = System.Drawing.Color.White;
            this.CaseNumberTextBox.Location = new System.Drawing.Point(107, 52);
            this.CaseNumberTextBox.Name = "CaseNumberTextBox";
            this.CaseNumberTextBox.Size = new System.Drawing.Size(263, 21);
            this.CaseNumberTextBox.TabIndex = 2;
            //
            //ProcessCaseButton
            //
            this.ProcessCaseButton.Enabled = false;
            this.ProcessCaseButton.Location = new System.Drawing.Point(395, 50);
            this.ProcessCaseButton.Name = "ProcessCaseButton";
            this.ProcessCaseButton.Size = new System.Drawing.Size(117, 25);
            this.ProcessCaseButton.TabIndex = 3;
            this.ProcessCaseButton.Text = "Process Case";
            this.ProcessCaseButton.UseVisualStyleBackColor = true;
            //
            //errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            //InsertCheckBox
            //
            this.InsertCheckBox.AutoSize = true;
            this.InsertCheckBox.Location = new System.Drawing.Point(107, 83);
            this.InsertCheckBox.Name = "InsertCheckBox";
            this.InsertCheckBox.Size = new System.Drawing.Size(57, 19);
            this.InsertCheckBox.TabIndex = 4;
            this.InsertCheckBox.Text = "Insert";
            this.InsertCheckBox.UseVisualStyleBackColor = true;
            //
            //UpdateCheckBox
            //
            this.UpdateCheckBox.AutoSize = true;
            this.UpdateCheckBox.Location = new System.Drawing.Point(203, 83);
            this.UpdateCheckBox.Name = "UpdateCheckBox";
            this.UpdateCheckBox.Size = new System.Drawing.Size(66, 19);
            this.UpdateCheckBox.TabIndex = 5;
            this.UpdateCheckBox.Text = "Update";
            this.UpdateCheckBox.UseVisualStyleBackColor = true;
            //
            //DeleteCheckBox
            //
            this.DeleteCheckBox.AutoSize = true;
            this.DeleteCheckBox.Location = new System.Drawing.Point(308, 83);
            this.DeleteCheckBox.Name = "DeleteCheckBox";
            this.DeleteCheckBox.Size = new System.Drawing.Size(62, 19);
            this.DeleteCheckBox.TabIndex = 6;
            this.DeleteCheckBox.Text = "Delete";
            this.DeleteCheckBox.UseVisualStyleBackColor = true;
            //
            //tabWebServices
            //
            tabWebServices.Controls.Add(this.tabWebService);
            tabWebServices.Cursor = System.Windows.Forms.Cursors.Hand;
            tabWebServices.Dock = System.Windows.Forms.DockStyle.Fill;
            tabWebServices.Font = new System.Drawing.Font("Arial", (float)(9.0F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            tabWebServices.ItemSize = new System.Drawing.Size(79, 20);
            tabWebServices.Location = new System.Drawing.Point(0, 0);
            tabWebServices.Margin = new System.Windows.Forms.Padding(0);
            tabWebServices.Name = "tabWebServices";
            tabWebServices.SelectedIndex = 0;
            tabWebServices.Size = new System.Drawing.Size(566, 450);
            tabWebServices.TabIndex = 0;
            //
            //usrZENRETORWebServices
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(tabWebServices);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "usrZENRETORWebServices";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Size = new System.Drawing.Size(570, 450);
            tabWebServices.ResumeLayout(false);
            this.tabWebService.ResumeLayout(false);
            this.tabWebService.PerformLayout();
            this.UploadQueryGroupBox.ResumeLayout(false);
            this.UploadQueryGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual TabPage tabWebService { get; set; }

        internal virtual Label UploadTabLabel { get; set; }

        internal virtual TextBox UploadResponseTextBox { get; set; }

        internal virtual GroupBox UploadQueryGroupBox { get; set; }

        internal virtual TextBox CaseNumberTextBox
        {
            get
            {
                return _CaseNumberTextBox;
            }

            set
            {
                if (_CaseNumberTextBox != null)
                {
                    _CaseNumberTextBox.KeyPress -= CaseNumberTextBox_KeyPress;
                    _CaseNumberTextBox.Validating -= CaseNumberTextBox_Validating;
                }

                _CaseNumberTextBox = value;
                if (_CaseNumberTextBox != null)
                {
                    _CaseNumberTextBox.KeyPress += CaseNumberTextBox_KeyPress;
                    _CaseNumberTextBox.Validating += CaseNumberTextBox_Validating;
                }
            }
        }

        internal virtual Button ProcessCaseButton
        {
            get
            {
                return _ProcessCaseButton;
            }

            set
            {
                if (_ProcessCaseButton != null)
                {
                    _ProcessCaseButton.Click -= ProcessCaseButton_Click;
                }

                _ProcessCaseButton = value;
                if (_ProcessCaseButton != null)
                {
                    _ProcessCaseButton.Click += ProcessCaseButton_Click;
                }
            }
        }

        internal virtual CheckBox TestModeCheckBox { get; set; }

        internal virtual Label CaseNumberLabel { get; set; }

        internal virtual ErrorProvider errorProvider { get; set; }

        internal virtual CheckBox InsertCheckBox
        {
            get
            {
                return _InsertCheckBox;
            }

            set
            {
                if (_InsertCheckBox != null)
                {
                    _InsertCheckBox.Click -= InsertCheckBox_Click;
                }

                _InsertCheckBox = value;
                if (_InsertCheckBox != null)
                {
                    _InsertCheckBox.Click += InsertCheckBox_Click;
                }
            }
        }

        internal virtual CheckBox DeleteCheckBox
        {
            get
            {
                return _DeleteCheckBox;
            }

            set
            {
                if (_DeleteCheckBox != null)
                {
                    _DeleteCheckBox.Click -= DeleteCheckBox_Click;
                }

                _DeleteCheckBox = value;
                if (_DeleteCheckBox != null)
                {
                    _DeleteCheckBox.Click += DeleteCheckBox_Click;
                }
            }
        }

        internal virtual CheckBox UpdateCheckBox
        {
            get
            {
                return _UpdateCheckBox;
            }

            set
            {
                if (_UpdateCheckBox != null)
                {
                    _UpdateCheckBox.Click -= UpdateCheckBox_Click;
                }

                _UpdateCheckBox = value;
                if (_UpdateCheckBox != null)
                {
                    _UpdateCheckBox.Click += UpdateCheckBox_Click;
                }
            }
        }
    }
}
