namespace QuaveVik.Zalvero.Mail.IMsgMail.Forms
{
    partial class frmModuleSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.btnMessagesSupported = new System.Windows.Forms.Button();
            this.btnAgenciesSupported = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtModuleID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMaxMsgToSendToMobile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMobileGUIIPAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMobileGUIPort = new System.Windows.Forms.TextBox();
            this.chkMobileGUIAllowOverride = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtMailPollingInterval = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnMessagesSupported
            // 
            this.btnMessagesSupported.Location = new System.Drawing.Point(12, 299);
            this.btnMessagesSupported.Name = "btnMessagesSupported";
            this.btnMessagesSupported.Size = new System.Drawing.Size(105, 36);
            this.btnMessagesSupported.TabIndex = 10;
            this.btnMessagesSupported.Text = "Messages Supported";
            this.btnMessagesSupported.UseVisualStyleBackColor = true;
            this.btnMessagesSupported.Click += new System.EventHandler(this.btnMessagesSupported_Click);
            // 
            // btnAgenciesSupported
            // 
            this.btnAgenciesSupported.Location = new System.Drawing.Point(206, 299);
            this.btnAgenciesSupported.Name = "btnAgenciesSupported";
            this.btnAgenciesSupported.Size = new System.Drawing.Size(105, 36);
            this.btnAgenciesSupported.TabIndex = 11;
            this.btnAgenciesSupported.Text = "Agencies Supported";
            this.btnAgenciesSupported.UseVisualStyleBackColor = true;
            this.btnAgenciesSupported.Click += new System.EventHandler(this.btnAgenciesSupported_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Server:";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(54, 12);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(100, 20);
            this.txtServer.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(187, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Module ID:";
            // 
            // txtModuleID
            // 
            this.txtModuleID.Location = new System.Drawing.Point(252, 12);
            this.txtModuleID.Name = "txtModuleID";
            this.txtModuleID.Size = new System.Drawing.Size(53, 20);
            this.txtModuleID.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(174, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Max # Mail Msgs to send to Mobile:";
            // 
            // txtMaxMsgToSendToMobile
            // 
            this.txtMaxMsgToSendToMobile.Location = new System.Drawing.Point(205, 47);
            this.txtMaxMsgToSendToMobile.Name = "txtMaxMsgToSendToMobile";
            this.txtMaxMsgToSendToMobile.Size = new System.Drawing.Size(100, 20);
            this.txtMaxMsgToSendToMobile.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Default Mobile Mail GUI IP Address:";
            // 
            // txtMobileGUIIPAddress
            // 
            this.txtMobileGUIIPAddress.Location = new System.Drawing.Point(205, 121);
            this.txtMobileGUIIPAddress.Name = "txtMobileGUIIPAddress";
            this.txtMobileGUIIPAddress.Size = new System.Drawing.Size(100, 20);
            this.txtMobileGUIIPAddress.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(184, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Default Mobile Mail GUI Port Number:";
            // 
            // txtMobileGUIPort
            // 
            this.txtMobileGUIPort.Location = new System.Drawing.Point(205, 148);
            this.txtMobileGUIPort.Name = "txtMobileGUIPort";
            this.txtMobileGUIPort.Size = new System.Drawing.Size(100, 20);
            this.txtMobileGUIPort.TabIndex = 6;
            // 
            // chkMobileGUIAllowOverride
            // 
            this.chkMobileGUIAllowOverride.AutoSize = true;
            this.chkMobileGUIAllowOverride.Location = new System.Drawing.Point(15, 185);
            this.chkMobileGUIAllowOverride.Name = "chkMobileGUIAllowOverride";
            this.chkMobileGUIAllowOverride.Size = new System.Drawing.Size(266, 17);
            this.chkMobileGUIAllowOverride.TabIndex = 7;
            this.chkMobileGUIAllowOverride.Text = "Allow Mobile to override Default Mail GUI Settings?";
            this.chkMobileGUIAllowOverride.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(170, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(78, 225);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtMailPollingInterval
            // 
            this.txtMailPollingInterval.Location = new System.Drawing.Point(205, 74);
            this.txtMailPollingInterval.Name = "txtMailPollingInterval";
            this.txtMailPollingInterval.Size = new System.Drawing.Size(100, 20);
            this.txtMailPollingInterval.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(146, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Mail Polling Interval (minutes):";
            // 
            // frmModuleSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(323, 347);
            this.Controls.Add(this.txtMailPollingInterval);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkMobileGUIAllowOverride);
            this.Controls.Add(this.txtMobileGUIPort);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMobileGUIIPAddress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMaxMsgToSendToMobile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtModuleID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAgenciesSupported);
            this.Controls.Add(this.btnMessagesSupported);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MinimizeBox = false;
            this.Name = "frmModuleSettings";
            this.Text = "Interface Module Settings";
            this.Load += new System.EventHandler(this.frmModuleSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnMessagesSupported;
        private System.Windows.Forms.Button btnAgenciesSupported;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtModuleID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMaxMsgToSendToMobile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMobileGUIIPAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMobileGUIPort;
        private System.Windows.Forms.CheckBox chkMobileGUIAllowOverride;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtMailPollingInterval;
        private System.Windows.Forms.Label label6;
    }
}
