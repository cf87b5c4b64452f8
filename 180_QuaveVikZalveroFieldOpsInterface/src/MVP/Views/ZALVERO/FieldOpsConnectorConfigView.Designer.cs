using System.Windows.Forms;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO {
    partial class FieldOpsConnectorConfigView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.Label labelDisplayServerID;
        private System.Windows.Forms.Label labelMessageServerID;
        private System.Windows.Forms.SplitContainer splitContainerbottom;
        private System.Windows.Forms.GroupBox groupBoxBottomLeft;
        private System.Windows.Forms.GroupBox groupBoxBottomRight;
        private System.Windows.Forms.Button buttonSaveIdentifier;
        private System.Windows.Forms.GroupBox groupBoxMidLeft;
        
        private System.Windows.Forms.Label labelHitIdentifierInstruct;
       
        private System.Windows.Forms.SplitContainer splitContainerMiddle;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.SplitContainer splitContainerSubMain;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Collections.Generic.Dictionary<string, string> consoleThemeList = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBoxTop = new System.Windows.Forms.GroupBox();
            this.labelDisplayServerID = new System.Windows.Forms.Label();
            this.labelMessageServerID = new System.Windows.Forms.Label();
            this.splitContainerbottom = new System.Windows.Forms.SplitContainer();
            this.groupBoxBottomLeft = new System.Windows.Forms.GroupBox();
            this.groupBoxBottomRight = new System.Windows.Forms.GroupBox();
            this.buttonSaveIdentifier = new System.Windows.Forms.Button();
            this.groupBoxMidLeft = new System.Windows.Forms.GroupBox();
            this.txtGoogleApiKey = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCertPassphrase = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelLogLevel = new System.Windows.Forms.Label();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.txtURI = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCertName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtExistenceCheckInterval = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPollInterval = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbUseGeoCode = new System.Windows.Forms.CheckBox();
            this.labelHitIdentifierInstruct = new System.Windows.Forms.Label();
            this.splitContainerMiddle = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEMSAgencyDesc = new System.Windows.Forms.TextBox();
            this.lblEMSAgency = new System.Windows.Forms.Label();
            this.txtFireAgencyDesc = new System.Windows.Forms.TextBox();
            this.lblFireAgency = new System.Windows.Forms.Label();
            this.txtPoliceAgencyDesc = new System.Windows.Forms.TextBox();
            this.lblPoliceAgency = new System.Windows.Forms.Label();
            this.splitContainerSubMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.btnAddCertificates = new System.Windows.Forms.Button();
            this.groupBoxTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerbottom)).BeginInit();
            this.splitContainerbottom.Panel1.SuspendLayout();
            this.splitContainerbottom.Panel2.SuspendLayout();
            this.splitContainerbottom.SuspendLayout();
            this.groupBoxBottomRight.SuspendLayout();
            this.groupBoxMidLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMiddle)).BeginInit();
            this.splitContainerMiddle.Panel1.SuspendLayout();
            this.splitContainerMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSubMain)).BeginInit();
            this.splitContainerSubMain.Panel1.SuspendLayout();
            this.splitContainerSubMain.Panel2.SuspendLayout();
            this.splitContainerSubMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.labelDisplayServerID);
            this.groupBoxTop.Controls.Add(this.labelMessageServerID);
            this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new System.Drawing.Size(702, 29);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // labelDisplayServerID
            // 
            this.labelDisplayServerID.AutoSize = true;
            this.labelDisplayServerID.Location = new System.Drawing.Point(171, 17);
            this.labelDisplayServerID.Name = "labelDisplayServerID";
            this.labelDisplayServerID.Size = new System.Drawing.Size(0, 13);
            this.labelDisplayServerID.TabIndex = 7;
            // 
            // labelMessageServerID
            // 
            this.labelMessageServerID.AutoSize = true;
            this.labelMessageServerID.Location = new System.Drawing.Point(66, 17);
            this.labelMessageServerID.Name = "labelMessageServerID";
            this.labelMessageServerID.Size = new System.Drawing.Size(0, 13);
            this.labelMessageServerID.TabIndex = 6;
            // 
            // splitContainerbottom
            // 
            this.splitContainerbottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerbottom.Location = new System.Drawing.Point(0, 0);
            this.splitContainerbottom.Name = "splitContainerbottom";
            // 
            // splitContainerbottom.Panel1
            // 
            this.splitContainerbottom.Panel1.Controls.Add(this.groupBoxBottomLeft);
            // 
            // splitContainerbottom.Panel2
            // 
            this.splitContainerbottom.Panel2.Controls.Add(this.groupBoxBottomRight);
            this.splitContainerbottom.Panel2Collapsed = true;
            this.splitContainerbottom.Size = new System.Drawing.Size(702, 28);
            this.splitContainerbottom.SplitterDistance = 601;
            this.splitContainerbottom.TabIndex = 0;
            // 
            // groupBoxBottomLeft
            // 
            this.groupBoxBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBottomLeft.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBottomLeft.Name = "groupBoxBottomLeft";
            this.groupBoxBottomLeft.Size = new System.Drawing.Size(702, 28);
            this.groupBoxBottomLeft.TabIndex = 0;
            this.groupBoxBottomLeft.TabStop = false;
            // 
            // groupBoxBottomRight
            // 
            this.groupBoxBottomRight.Controls.Add(this.buttonSaveIdentifier);
            this.groupBoxBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBottomRight.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBottomRight.Name = "groupBoxBottomRight";
            this.groupBoxBottomRight.Size = new System.Drawing.Size(96, 100);
            this.groupBoxBottomRight.TabIndex = 0;
            this.groupBoxBottomRight.TabStop = false;
            // 
            // buttonSaveIdentifier
            // 
            this.buttonSaveIdentifier.Location = new System.Drawing.Point(17, 40);
            this.buttonSaveIdentifier.Name = "buttonSaveIdentifier";
            this.buttonSaveIdentifier.Size = new System.Drawing.Size(61, 25);
            this.buttonSaveIdentifier.TabIndex = 0;
            this.buttonSaveIdentifier.Text = "Save";
            this.buttonSaveIdentifier.UseVisualStyleBackColor = true;
            this.buttonSaveIdentifier.Click += new System.EventHandler(this.buttonSaveIdentifier_Click);
            // 
            // groupBoxMidLeft
            // 
            this.groupBoxMidLeft.Controls.Add(this.txtGoogleApiKey);
            this.groupBoxMidLeft.Controls.Add(this.label6);
            this.groupBoxMidLeft.Controls.Add(this.txtCertPassphrase);
            this.groupBoxMidLeft.Controls.Add(this.label5);
            this.groupBoxMidLeft.Controls.Add(this.labelLogLevel);
            this.groupBoxMidLeft.Controls.Add(this.comboBoxLogLevel);
            this.groupBoxMidLeft.Controls.Add(this.txtURI);
            this.groupBoxMidLeft.Controls.Add(this.label4);
            this.groupBoxMidLeft.Controls.Add(this.txtCertName);
            this.groupBoxMidLeft.Controls.Add(this.label2);
            this.groupBoxMidLeft.Controls.Add(this.btnSave);
            this.groupBoxMidLeft.Controls.Add(this.txtExistenceCheckInterval);
            this.groupBoxMidLeft.Controls.Add(this.label1);
            this.groupBoxMidLeft.Controls.Add(this.txtPollInterval);
            this.groupBoxMidLeft.Controls.Add(this.label3);
            this.groupBoxMidLeft.Controls.Add(this.cbUseGeoCode);
            this.groupBoxMidLeft.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxMidLeft.Location = new System.Drawing.Point(0, 18);
            this.groupBoxMidLeft.Name = "groupBoxMidLeft";
            this.groupBoxMidLeft.Size = new System.Drawing.Size(702, 265);
            this.groupBoxMidLeft.TabIndex = 0;
            this.groupBoxMidLeft.TabStop = false;
            this.groupBoxMidLeft.Enter += new System.EventHandler(this.groupBoxMidLeft_Enter);
            // 
            // txtGoogleApiKey
            // 
            this.txtGoogleApiKey.Location = new System.Drawing.Point(108, 120);
            this.txtGoogleApiKey.MaxLength = 50;
            this.txtGoogleApiKey.Name = "txtGoogleApiKey";
            this.txtGoogleApiKey.Size = new System.Drawing.Size(297, 20);
            this.txtGoogleApiKey.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Google API Key:";
            // 
            // txtCertPassphrase
            // 
            this.txtCertPassphrase.Location = new System.Drawing.Point(109, 178);
            this.txtCertPassphrase.MaxLength = 50;
            this.txtCertPassphrase.Name = "txtCertPassphrase";
            this.txtCertPassphrase.Size = new System.Drawing.Size(297, 20);
            this.txtCertPassphrase.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 181);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Cert. Passphrase::";
            // 
            // labelLogLevel
            // 
            this.labelLogLevel.AutoSize = true;
            this.labelLogLevel.Location = new System.Drawing.Point(380, 81);
            this.labelLogLevel.Name = "labelLogLevel";
            this.labelLogLevel.Size = new System.Drawing.Size(71, 13);
            this.labelLogLevel.TabIndex = 30;
            this.labelLogLevel.Text = "Debug Level:";
            // 
            // comboBoxLogLevel
            // 
            this.comboBoxLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Items.AddRange(new object[] {
            "Error",
            "Debug",
            "Warning",
            "Verbose"});
            this.comboBoxLogLevel.Location = new System.Drawing.Point(464, 77);
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.Size = new System.Drawing.Size(145, 21);
            this.comboBoxLogLevel.TabIndex = 6;
            // 
            // txtURI
            // 
            this.txtURI.Location = new System.Drawing.Point(48, 204);
            this.txtURI.MaxLength = 150;
            this.txtURI.Name = "txtURI";
            this.txtURI.Size = new System.Drawing.Size(621, 20);
            this.txtURI.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 207);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "URI:";
            // 
            // txtCertName
            // 
            this.txtCertName.Location = new System.Drawing.Point(109, 148);
            this.txtCertName.MaxLength = 50;
            this.txtCertName.Name = "txtCertName";
            this.txtCertName.Size = new System.Drawing.Size(297, 20);
            this.txtCertName.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Certificate Name:";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(586, 234);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtExistenceCheckInterval
            // 
            this.txtExistenceCheckInterval.Location = new System.Drawing.Point(468, 48);
            this.txtExistenceCheckInterval.MaxLength = 5;
            this.txtExistenceCheckInterval.Name = "txtExistenceCheckInterval";
            this.txtExistenceCheckInterval.Size = new System.Drawing.Size(100, 20);
            this.txtExistenceCheckInterval.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(305, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Existence Check Interval (sec):";
            // 
            // txtPollInterval
            // 
            this.txtPollInterval.Location = new System.Drawing.Point(468, 19);
            this.txtPollInterval.MaxLength = 5;
            this.txtPollInterval.Name = "txtPollInterval";
            this.txtPollInterval.Size = new System.Drawing.Size(100, 20);
            this.txtPollInterval.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(335, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Polling Interval (millisec):";
            // 
            // cbUseGeoCode
            // 
            this.cbUseGeoCode.AutoSize = true;
            this.cbUseGeoCode.Location = new System.Drawing.Point(31, 24);
            this.cbUseGeoCode.Name = "cbUseGeoCode";
            this.cbUseGeoCode.Size = new System.Drawing.Size(99, 17);
            this.cbUseGeoCode.TabIndex = 3;
            this.cbUseGeoCode.Text = "Use GeoCode?";
            this.cbUseGeoCode.UseVisualStyleBackColor = true;
            // 
            // labelHitIdentifierInstruct
            // 
            this.labelHitIdentifierInstruct.BackColor = System.Drawing.Color.LightBlue;
            this.labelHitIdentifierInstruct.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHitIdentifierInstruct.Location = new System.Drawing.Point(0, 0);
            this.labelHitIdentifierInstruct.Name = "labelHitIdentifierInstruct";
            this.labelHitIdentifierInstruct.Size = new System.Drawing.Size(702, 15);
            this.labelHitIdentifierInstruct.TabIndex = 1;
            this.labelHitIdentifierInstruct.Text = "Configure Interface Connection";
            this.labelHitIdentifierInstruct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainerMiddle
            // 
            this.splitContainerMiddle.BackColor = System.Drawing.Color.White;
            this.splitContainerMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMiddle.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMiddle.Name = "splitContainerMiddle";
            // 
            // splitContainerMiddle.Panel1
            // 
            this.splitContainerMiddle.Panel1.Controls.Add(this.groupBoxMidLeft);
            this.splitContainerMiddle.Panel2Collapsed = true;
            this.splitContainerMiddle.Size = new System.Drawing.Size(702, 283);
            this.splitContainerMiddle.SplitterDistance = 601;
            this.splitContainerMiddle.TabIndex = 0;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BackColor = System.Drawing.Color.White;
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            this.splitContainerTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.groupBoxTop);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.btnAddCertificates);
            this.splitContainerTop.Panel2.Controls.Add(this.label7);
            this.splitContainerTop.Panel2.Controls.Add(this.txtEMSAgencyDesc);
            this.splitContainerTop.Panel2.Controls.Add(this.lblEMSAgency);
            this.splitContainerTop.Panel2.Controls.Add(this.txtFireAgencyDesc);
            this.splitContainerTop.Panel2.Controls.Add(this.lblFireAgency);
            this.splitContainerTop.Panel2.Controls.Add(this.txtPoliceAgencyDesc);
            this.splitContainerTop.Panel2.Controls.Add(this.lblPoliceAgency);
            this.splitContainerTop.Size = new System.Drawing.Size(702, 113);
            this.splitContainerTop.SplitterDistance = 29;
            this.splitContainerTop.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(558, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "Note: Agency IDs should be formatted as <state>-<Organization Name>-<org type>  " +
    "Ex. ma-Aldera-pd  ma-Aldera-fd";
            // 
            // txtEMSAgencyDesc
            // 
            this.txtEMSAgencyDesc.Location = new System.Drawing.Point(517, 43);
            this.txtEMSAgencyDesc.MaxLength = 25;
            this.txtEMSAgencyDesc.Name = "txtEMSAgencyDesc";
            this.txtEMSAgencyDesc.Size = new System.Drawing.Size(152, 20);
            this.txtEMSAgencyDesc.TabIndex = 2;
            // 
            // lblEMSAgency
            // 
            this.lblEMSAgency.AutoSize = true;
            this.lblEMSAgency.Location = new System.Drawing.Point(461, 46);
            this.lblEMSAgency.Name = "lblEMSAgency";
            this.lblEMSAgency.Size = new System.Drawing.Size(47, 13);
            this.lblEMSAgency.TabIndex = 24;
            this.lblEMSAgency.Text = "EMS ID:";
            // 
            // txtFireAgencyDesc
            // 
            this.txtFireAgencyDesc.Location = new System.Drawing.Point(287, 43);
            this.txtFireAgencyDesc.MaxLength = 25;
            this.txtFireAgencyDesc.Name = "txtFireAgencyDesc";
            this.txtFireAgencyDesc.Size = new System.Drawing.Size(152, 20);
            this.txtFireAgencyDesc.TabIndex = 1;
            // 
            // lblFireAgency
            // 
            this.lblFireAgency.AutoSize = true;
            this.lblFireAgency.Location = new System.Drawing.Point(231, 46);
            this.lblFireAgency.Name = "lblFireAgency";
            this.lblFireAgency.Size = new System.Drawing.Size(41, 13);
            this.lblFireAgency.TabIndex = 22;
            this.lblFireAgency.Text = "Fire ID:";
            // 
            // txtPoliceAgencyDesc
            // 
            this.txtPoliceAgencyDesc.Location = new System.Drawing.Point(69, 42);
            this.txtPoliceAgencyDesc.MaxLength = 25;
            this.txtPoliceAgencyDesc.Name = "txtPoliceAgencyDesc";
            this.txtPoliceAgencyDesc.Size = new System.Drawing.Size(152, 20);
            this.txtPoliceAgencyDesc.TabIndex = 0;
            // 
            // lblPoliceAgency
            // 
            this.lblPoliceAgency.AutoSize = true;
            this.lblPoliceAgency.Location = new System.Drawing.Point(13, 45);
            this.lblPoliceAgency.Name = "lblPoliceAgency";
            this.lblPoliceAgency.Size = new System.Drawing.Size(53, 13);
            this.lblPoliceAgency.TabIndex = 2;
            this.lblPoliceAgency.Text = "Police ID:";
            // 
            // splitContainerSubMain
            // 
            this.splitContainerSubMain.BackColor = System.Drawing.Color.White;
            this.splitContainerSubMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSubMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSubMain.Name = "splitContainerSubMain";
            this.splitContainerSubMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSubMain.Panel1
            // 
            this.splitContainerSubMain.Panel1.Controls.Add(this.splitContainerTop);
            // 
            // splitContainerSubMain.Panel2
            // 
            this.splitContainerSubMain.Panel2.Controls.Add(this.labelHitIdentifierInstruct);
            this.splitContainerSubMain.Panel2.Controls.Add(this.splitContainerMiddle);
            this.splitContainerSubMain.Size = new System.Drawing.Size(702, 400);
            this.splitContainerSubMain.SplitterDistance = 113;
            this.splitContainerSubMain.TabIndex = 0;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerSubMain);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerbottom);
            this.splitContainerMain.Size = new System.Drawing.Size(702, 429);
            this.splitContainerMain.SplitterDistance = 400;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 1;
            // 
            // btnAddCertificates
            // 
            this.btnAddCertificates.Location = new System.Drawing.Point(586, 8);
            this.btnAddCertificates.Name = "btnAddCertificates";
            this.btnAddCertificates.Size = new System.Drawing.Size(99, 23);
            this.btnAddCertificates.TabIndex = 35;
            this.btnAddCertificates.Text = "Add Certificates";
            this.btnAddCertificates.UseVisualStyleBackColor = true;
            this.btnAddCertificates.Click += new System.EventHandler(this.btnAddCertificates_Click);
            // 
            // FieldOpsConnectorConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "FieldOpsConnectorConfigView";
            this.Size = new System.Drawing.Size(702, 429);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.splitContainerbottom.Panel1.ResumeLayout(false);
            this.splitContainerbottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerbottom)).EndInit();
            this.splitContainerbottom.ResumeLayout(false);
            this.groupBoxBottomRight.ResumeLayout(false);
            this.groupBoxMidLeft.ResumeLayout(false);
            this.groupBoxMidLeft.PerformLayout();
            this.splitContainerMiddle.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMiddle)).EndInit();
            this.splitContainerMiddle.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            this.splitContainerTop.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            this.splitContainerSubMain.Panel1.ResumeLayout(false);
            this.splitContainerSubMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSubMain)).EndInit();
            this.splitContainerSubMain.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        TextBox txtGoogleApiKey;
        TextBox txtCertPassphrase;
        TextBox txtCertName;
        TextBox txtURI;
        Label labelLogLevel;
        ComboBox comboBoxLogLevel;
        Label label7;
        TextBox txtEMSAgencyDesc;
        Label lblEMSAgency;
        TextBox txtFireAgencyDesc;
        Label lblFireAgency;
        TextBox txtPoliceAgencyDesc;
        Label lblPoliceAgency;
        Button btnSave;
        TextBox txtExistenceCheckInterval;

        Label label1;
        TextBox txtPollInterval;
        Label label3;
        CheckBox cbUseGeoCode;
        Label label6;
        Label label5;
        Label label4;
        Label label2;
        Button btnAddCertificates;
    }
}
