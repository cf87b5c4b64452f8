namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    partial class XAgencyHubIDView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonSetToDefault = new System.Windows.Forms.Button();
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.multiColumnComboBoxMsgServerID = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.textBoxHubDesignation = new System.Windows.Forms.TextBox();
            this.labelHubDesignation = new System.Windows.Forms.Label();
            this.labelMessageServerID = new System.Windows.Forms.Label();
            this.groupBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSetToDefault
            // 
            this.buttonSetToDefault.Location = new System.Drawing.Point(509, 20);
            this.buttonSetToDefault.Name = "buttonSetToDefault";
            this.buttonSetToDefault.Size = new System.Drawing.Size(96, 25);
            this.buttonSetToDefault.TabIndex = 5;
            this.buttonSetToDefault.Text = "Set to Default";
            this.buttonSetToDefault.UseVisualStyleBackColor = true;
            this.buttonSetToDefault.Click += new System.EventHandler(this.buttonSetToDefault_Click);
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Controls.Add(this.buttonSave);
            this.groupBoxMain.Controls.Add(this.multiColumnComboBoxMsgServerID);
            this.groupBoxMain.Controls.Add(this.buttonSetToDefault);
            this.groupBoxMain.Controls.Add(this.textBoxHubDesignation);
            this.groupBoxMain.Controls.Add(this.labelHubDesignation);
            this.groupBoxMain.Controls.Add(this.labelMessageServerID);
            this.groupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(702, 429);
            this.groupBoxMain.TabIndex = 1;
            this.groupBoxMain.TabStop = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(631, 393);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(61, 25);
            this.buttonSave.TabIndex = 20;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // multiColumnComboBoxMsgServerID
            // 
            this.multiColumnComboBoxMsgServerID.ColumnHeaders = new System.Collections.Generic.List<string>();
            this.multiColumnComboBoxMsgServerID.ColumnWidths = new System.Collections.Generic.List<int>();
            this.multiColumnComboBoxMsgServerID.DisplayContinue = true;
            this.multiColumnComboBoxMsgServerID.DisplaySelectAll = true;
            this.multiColumnComboBoxMsgServerID.FormattingEnabled = true;
            this.multiColumnComboBoxMsgServerID.ListTitle = "";
            this.multiColumnComboBoxMsgServerID.LoadedRecordItems = new System.Collections.Generic.List<string[]>();
            this.multiColumnComboBoxMsgServerID.Location = new System.Drawing.Point(176, 21);
            this.multiColumnComboBoxMsgServerID.MuliSelect = false;
            this.multiColumnComboBoxMsgServerID.Name = "multiColumnComboBoxMsgServerID";
            this.multiColumnComboBoxMsgServerID.SelectedRecordItems = new System.Collections.Generic.List<string>();
            this.multiColumnComboBoxMsgServerID.Size = new System.Drawing.Size(327, 21);
            this.multiColumnComboBoxMsgServerID.TabIndex = 19;
            this.multiColumnComboBoxMsgServerID.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxMsgServerID_PopupListClosed);
            this.multiColumnComboBoxMsgServerID.DropDown += new System.EventHandler(this.multiColumnComboBoxMsgServerID_DropDown);
            this.multiColumnComboBoxMsgServerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxMsgServerID_KeyPress);
            // 
            // textBoxHubDesignation
            // 
            this.textBoxHubDesignation.BackColor = System.Drawing.Color.White;
            this.textBoxHubDesignation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHubDesignation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHubDesignation.ForeColor = System.Drawing.Color.Black;
            this.textBoxHubDesignation.Location = new System.Drawing.Point(176, 59);
            this.textBoxHubDesignation.MaxLength = 20;
            this.textBoxHubDesignation.Name = "textBoxHubDesignation";
            this.textBoxHubDesignation.Size = new System.Drawing.Size(429, 20);
            this.textBoxHubDesignation.TabIndex = 1;
            this.textBoxHubDesignation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHubDesignation_KeyPress);
            // 
            // labelHubDesignation
            // 
            this.labelHubDesignation.AutoSize = true;
            this.labelHubDesignation.Location = new System.Drawing.Point(88, 63);
            this.labelHubDesignation.Name = "labelHubDesignation";
            this.labelHubDesignation.Size = new System.Drawing.Size(86, 13);
            this.labelHubDesignation.TabIndex = 18;
            this.labelHubDesignation.Text = "Hub Designation";
            // 
            // labelMessageServerID
            // 
            this.labelMessageServerID.AutoSize = true;
            this.labelMessageServerID.Location = new System.Drawing.Point(76, 26);
            this.labelMessageServerID.Name = "labelMessageServerID";
            this.labelMessageServerID.Size = new System.Drawing.Size(98, 13);
            this.labelMessageServerID.TabIndex = 16;
            this.labelMessageServerID.Text = "Message Server ID";
            // 
            // XAgencyHubIDView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxMain);
            this.Name = "XAgencyHubIDView";
            this.Size = new System.Drawing.Size(702, 429);
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonSetToDefault;
        private System.Windows.Forms.GroupBox groupBoxMain;
        private System.Windows.Forms.TextBox textBoxHubDesignation;
        private System.Windows.Forms.Label labelHubDesignation;
        private System.Windows.Forms.Label labelMessageServerID;
        private QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox multiColumnComboBoxMsgServerID;
        private System.Windows.Forms.Button buttonSave;
    }
}
