namespace QuaveVik.Zalvero.Rms.Crash.Export
{
    partial class DeliveryMethod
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
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabSMTP = new System.Windows.Forms.TabPage();
            this.chkUseSmtp = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboAuthentication = new System.Windows.Forms.ComboBox();
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtConnectionTimeout = new System.Windows.Forms.TextBox();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.txtFromAddress = new System.Windows.Forms.TextBox();
            this.txtToAddress = new System.Windows.Forms.TextBox();
            this.tabFile = new System.Windows.Forms.TabPage();
            this.chkUseFile = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFilePassword = new System.Windows.Forms.TextBox();
            this.txtFileUser = new System.Windows.Forms.TextBox();
            this.txtFileFolder = new System.Windows.Forms.TextBox();
            this.tabWeb = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.txtVendorKey = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtVerificationUrl = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSecurityKey = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtWebServiceUrl = new System.Windows.Forms.TextBox();
            this.chkUseWeb = new System.Windows.Forms.CheckBox();
            this.tabFTP = new System.Windows.Forms.TabPage();
            this.lblTransmitterEmail = new System.Windows.Forms.Label();
            this.txtTransmitterEmail = new System.Windows.Forms.TextBox();
            this.lblTranmitterID = new System.Windows.Forms.Label();
            this.txtTransmitterID = new System.Windows.Forms.TextBox();
            this.txtTestFile = new System.Windows.Forms.TextBox();
            this.cmdSampleFile = new System.Windows.Forms.Button();
            this.lblSFTPPortNumber = new System.Windows.Forms.Label();
            this.lblSFTPHostName = new System.Windows.Forms.Label();
            this.txtSFTPPortNumber = new System.Windows.Forms.TextBox();
            this.txtSFTPHostName = new System.Windows.Forms.TextBox();
            this.chkUseSecureFTP = new System.Windows.Forms.CheckBox();
            this.chkUseFTP = new System.Windows.Forms.CheckBox();
            this.lblEitherFTPPassword = new System.Windows.Forms.Label();
            this.lblEitherFTPUserName = new System.Windows.Forms.Label();
            this.lblFTPServerIP = new System.Windows.Forms.Label();
            this.txtEitherFTPPassword = new System.Windows.Forms.TextBox();
            this.txtEitherFTPUsername = new System.Windows.Forms.TextBox();
            this.txtFTPServerIP = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.tabSettings.SuspendLayout();
            this.tabSMTP.SuspendLayout();
            this.tabFile.SuspendLayout();
            this.tabWeb.SuspendLayout();
            this.tabFTP.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabSMTP);
            this.tabSettings.Controls.Add(this.tabFile);
            this.tabSettings.Controls.Add(this.tabWeb);
            this.tabSettings.Controls.Add(this.tabFTP);
            this.tabSettings.Location = new System.Drawing.Point(12, 12);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(422, 390);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.SelectedIndexChanged += new System.EventHandler(this.tabSettings_SelectedIndexChanged);
            // 
            // tabSMTP
            // 
            this.tabSMTP.Controls.Add(this.chkUseSmtp);
            this.tabSMTP.Controls.Add(this.label9);
            this.tabSMTP.Controls.Add(this.txtDisplayName);
            this.tabSMTP.Controls.Add(this.label8);
            this.tabSMTP.Controls.Add(this.cboAuthentication);
            this.tabSMTP.Controls.Add(this.chkSSL);
            this.tabSMTP.Controls.Add(this.label7);
            this.tabSMTP.Controls.Add(this.label6);
            this.tabSMTP.Controls.Add(this.label5);
            this.tabSMTP.Controls.Add(this.label4);
            this.tabSMTP.Controls.Add(this.label3);
            this.tabSMTP.Controls.Add(this.label2);
            this.tabSMTP.Controls.Add(this.label1);
            this.tabSMTP.Controls.Add(this.txtPort);
            this.tabSMTP.Controls.Add(this.txtPassword);
            this.tabSMTP.Controls.Add(this.txtUsername);
            this.tabSMTP.Controls.Add(this.txtConnectionTimeout);
            this.tabSMTP.Controls.Add(this.txtServer);
            this.tabSMTP.Controls.Add(this.txtFromAddress);
            this.tabSMTP.Controls.Add(this.txtToAddress);
            this.tabSMTP.Location = new System.Drawing.Point(4, 22);
            this.tabSMTP.Name = "tabSMTP";
            this.tabSMTP.Padding = new System.Windows.Forms.Padding(3);
            this.tabSMTP.Size = new System.Drawing.Size(414, 364);
            this.tabSMTP.TabIndex = 1;
            this.tabSMTP.Text = "SMTP";
            this.tabSMTP.UseVisualStyleBackColor = true;
            // 
            // chkUseSmtp
            // 
            this.chkUseSmtp.AutoSize = true;
            this.chkUseSmtp.Location = new System.Drawing.Point(34, 15);
            this.chkUseSmtp.Name = "chkUseSmtp";
            this.chkUseSmtp.Size = new System.Drawing.Size(119, 17);
            this.chkUseSmtp.TabIndex = 0;
            this.chkUseSmtp.Text = "Use SMTP Delivery";
            this.chkUseSmtp.UseVisualStyleBackColor = true;
            this.chkUseSmtp.CheckedChanged += new System.EventHandler(this.chkUseSmtp_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(31, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "From Name:";
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Enabled = false;
            this.txtDisplayName.Location = new System.Drawing.Point(144, 117);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(206, 20);
            this.txtDisplayName.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 186);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Port:";
            // 
            // cboAuthentication
            // 
            this.cboAuthentication.Enabled = false;
            this.cboAuthentication.FormattingEnabled = true;
            this.cboAuthentication.Items.AddRange(new object[] {
            "0 - Do Not Authenticate",
            "1 - Use Basic Authentication (Default)",
            "2 - Use NTLM"});
            this.cboAuthentication.Location = new System.Drawing.Point(144, 216);
            this.cboAuthentication.Name = "cboAuthentication";
            this.cboAuthentication.Size = new System.Drawing.Size(206, 21);
            this.cboAuthentication.TabIndex = 5;
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Checked = true;
            this.chkSSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSSL.Enabled = false;
            this.chkSSL.Location = new System.Drawing.Point(282, 252);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Size = new System.Drawing.Size(68, 17);
            this.chkSSL.TabIndex = 7;
            this.chkSSL.Text = "Use SSL";
            this.chkSSL.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(31, 219);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Authentication:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 319);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Password:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 286);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Username:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 253);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Connection Timeout:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Server or IP:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "From Address:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "To Address:";
            // 
            // txtPort
            // 
            this.txtPort.Enabled = false;
            this.txtPort.Location = new System.Drawing.Point(144, 183);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(206, 20);
            this.txtPort.TabIndex = 4;
            this.txtPort.Text = "25";
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(144, 316);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(206, 20);
            this.txtPassword.TabIndex = 9;
            // 
            // txtUsername
            // 
            this.txtUsername.Enabled = false;
            this.txtUsername.Location = new System.Drawing.Point(144, 283);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(206, 20);
            this.txtUsername.TabIndex = 8;
            // 
            // txtConnectionTimeout
            // 
            this.txtConnectionTimeout.Enabled = false;
            this.txtConnectionTimeout.Location = new System.Drawing.Point(144, 250);
            this.txtConnectionTimeout.Name = "txtConnectionTimeout";
            this.txtConnectionTimeout.Size = new System.Drawing.Size(39, 20);
            this.txtConnectionTimeout.TabIndex = 6;
            this.txtConnectionTimeout.Text = "30";
            // 
            // txtServer
            // 
            this.txtServer.Enabled = false;
            this.txtServer.Location = new System.Drawing.Point(144, 150);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(206, 20);
            this.txtServer.TabIndex = 3;
            // 
            // txtFromAddress
            // 
            this.txtFromAddress.Enabled = false;
            this.txtFromAddress.Location = new System.Drawing.Point(144, 84);
            this.txtFromAddress.Name = "txtFromAddress";
            this.txtFromAddress.Size = new System.Drawing.Size(206, 20);
            this.txtFromAddress.TabIndex = 1;
            // 
            // txtToAddress
            // 
            this.txtToAddress.Enabled = false;
            this.txtToAddress.Location = new System.Drawing.Point(144, 51);
            this.txtToAddress.Name = "txtToAddress";
            this.txtToAddress.Size = new System.Drawing.Size(206, 20);
            this.txtToAddress.TabIndex = 0;
            // 
            // tabFile
            // 
            this.tabFile.Controls.Add(this.chkUseFile);
            this.tabFile.Controls.Add(this.label13);
            this.tabFile.Controls.Add(this.label14);
            this.tabFile.Controls.Add(this.label16);
            this.tabFile.Controls.Add(this.txtFilePassword);
            this.tabFile.Controls.Add(this.txtFileUser);
            this.tabFile.Controls.Add(this.txtFileFolder);
            this.tabFile.Location = new System.Drawing.Point(4, 22);
            this.tabFile.Name = "tabFile";
            this.tabFile.Size = new System.Drawing.Size(414, 364);
            this.tabFile.TabIndex = 2;
            this.tabFile.Text = "File";
            this.tabFile.UseVisualStyleBackColor = true;
            // 
            // chkUseFile
            // 
            this.chkUseFile.AutoSize = true;
            this.chkUseFile.Location = new System.Drawing.Point(51, 22);
            this.chkUseFile.Name = "chkUseFile";
            this.chkUseFile.Size = new System.Drawing.Size(105, 17);
            this.chkUseFile.TabIndex = 21;
            this.chkUseFile.Text = "Use File Delivery";
            this.chkUseFile.UseVisualStyleBackColor = true;
            this.chkUseFile.CheckedChanged += new System.EventHandler(this.chkUseFile_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(48, 127);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 13);
            this.label13.TabIndex = 31;
            this.label13.Text = "Password:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(48, 94);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 30;
            this.label14.Text = "Username:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(48, 62);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(102, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "UNC Path to Folder:";
            // 
            // txtFilePassword
            // 
            this.txtFilePassword.Enabled = false;
            this.txtFilePassword.Location = new System.Drawing.Point(161, 124);
            this.txtFilePassword.Name = "txtFilePassword";
            this.txtFilePassword.PasswordChar = '*';
            this.txtFilePassword.Size = new System.Drawing.Size(206, 20);
            this.txtFilePassword.TabIndex = 24;
            // 
            // txtFileUser
            // 
            this.txtFileUser.Enabled = false;
            this.txtFileUser.Location = new System.Drawing.Point(161, 91);
            this.txtFileUser.Name = "txtFileUser";
            this.txtFileUser.Size = new System.Drawing.Size(206, 20);
            this.txtFileUser.TabIndex = 23;
            // 
            // txtFileFolder
            // 
            this.txtFileFolder.Enabled = false;
            this.txtFileFolder.Location = new System.Drawing.Point(161, 59);
            this.txtFileFolder.Name = "txtFileFolder";
            this.txtFileFolder.Size = new System.Drawing.Size(206, 20);
            this.txtFileFolder.TabIndex = 22;
            // 
            // tabWeb
            // 
            this.tabWeb.Controls.Add(this.label15);
            this.tabWeb.Controls.Add(this.txtVendorKey);
            this.tabWeb.Controls.Add(this.label12);
            this.tabWeb.Controls.Add(this.txtVerificationUrl);
            this.tabWeb.Controls.Add(this.label11);
            this.tabWeb.Controls.Add(this.txtSecurityKey);
            this.tabWeb.Controls.Add(this.label10);
            this.tabWeb.Controls.Add(this.txtWebServiceUrl);
            this.tabWeb.Controls.Add(this.chkUseWeb);
            this.tabWeb.Location = new System.Drawing.Point(4, 22);
            this.tabWeb.Name = "tabWeb";
            this.tabWeb.Size = new System.Drawing.Size(414, 364);
            this.tabWeb.TabIndex = 3;
            this.tabWeb.Text = "WebService";
            this.tabWeb.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(31, 125);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Vendor Key:";
            // 
            // txtVendorKey
            // 
            this.txtVendorKey.Enabled = false;
            this.txtVendorKey.Location = new System.Drawing.Point(147, 122);
            this.txtVendorKey.Name = "txtVendorKey";
            this.txtVendorKey.Size = new System.Drawing.Size(240, 20);
            this.txtVendorKey.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(31, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Verification URL :";
            // 
            // txtVerificationUrl
            // 
            this.txtVerificationUrl.Enabled = false;
            this.txtVerificationUrl.Location = new System.Drawing.Point(147, 70);
            this.txtVerificationUrl.Name = "txtVerificationUrl";
            this.txtVerificationUrl.Size = new System.Drawing.Size(240, 20);
            this.txtVerificationUrl.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(31, 99);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Security Key:";
            // 
            // txtSecurityKey
            // 
            this.txtSecurityKey.Enabled = false;
            this.txtSecurityKey.Location = new System.Drawing.Point(147, 96);
            this.txtSecurityKey.Name = "txtSecurityKey";
            this.txtSecurityKey.Size = new System.Drawing.Size(240, 20);
            this.txtSecurityKey.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(31, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Web Service URL :";
            // 
            // txtWebServiceUrl
            // 
            this.txtWebServiceUrl.Enabled = false;
            this.txtWebServiceUrl.Location = new System.Drawing.Point(147, 44);
            this.txtWebServiceUrl.Name = "txtWebServiceUrl";
            this.txtWebServiceUrl.Size = new System.Drawing.Size(240, 20);
            this.txtWebServiceUrl.TabIndex = 1;
            // 
            // chkUseWeb
            // 
            this.chkUseWeb.AutoSize = true;
            this.chkUseWeb.Location = new System.Drawing.Point(34, 15);
            this.chkUseWeb.Name = "chkUseWeb";
            this.chkUseWeb.Size = new System.Drawing.Size(112, 17);
            this.chkUseWeb.TabIndex = 22;
            this.chkUseWeb.Text = "Use Web Delivery";
            this.chkUseWeb.UseVisualStyleBackColor = true;
            this.chkUseWeb.CheckedChanged += new System.EventHandler(this.chkUseWeb_CheckedChanged);
            // 
            // tabFTP
            // 
            this.tabFTP.Controls.Add(this.lblTransmitterEmail);
            this.tabFTP.Controls.Add(this.txtTransmitterEmail);
            this.tabFTP.Controls.Add(this.lblTranmitterID);
            this.tabFTP.Controls.Add(this.txtTransmitterID);
            this.tabFTP.Controls.Add(this.txtTestFile);
            this.tabFTP.Controls.Add(this.cmdSampleFile);
            this.tabFTP.Controls.Add(this.lblSFTPPortNumber);
            this.tabFTP.Controls.Add(this.lblSFTPHostName);
            this.tabFTP.Controls.Add(this.txtSFTPPortNumber);
            this.tabFTP.Controls.Add(this.txtSFTPHostName);
            this.tabFTP.Controls.Add(this.chkUseSecureFTP);
            this.tabFTP.Controls.Add(this.chkUseFTP);
            this.tabFTP.Controls.Add(this.lblEitherFTPPassword);
            this.tabFTP.Controls.Add(this.lblEitherFTPUserName);
            this.tabFTP.Controls.Add(this.lblFTPServerIP);
            this.tabFTP.Controls.Add(this.txtEitherFTPPassword);
            this.tabFTP.Controls.Add(this.txtEitherFTPUsername);
            this.tabFTP.Controls.Add(this.txtFTPServerIP);
            this.tabFTP.Location = new System.Drawing.Point(4, 22);
            this.tabFTP.Name = "tabFTP";
            this.tabFTP.Size = new System.Drawing.Size(414, 364);
            this.tabFTP.TabIndex = 4;
            this.tabFTP.Text = "FTP";
            this.tabFTP.UseVisualStyleBackColor = true;
            // 
            // lblTransmitterEmail
            // 
            this.lblTransmitterEmail.AutoSize = true;
            this.lblTransmitterEmail.Location = new System.Drawing.Point(43, 253);
            this.lblTransmitterEmail.Name = "lblTransmitterEmail";
            this.lblTransmitterEmail.Size = new System.Drawing.Size(90, 13);
            this.lblTransmitterEmail.TabIndex = 30;
            this.lblTransmitterEmail.Text = "Transmitter Email:";
            // 
            // txtTransmitterEmail
            // 
            this.txtTransmitterEmail.Location = new System.Drawing.Point(151, 253);
            this.txtTransmitterEmail.MaxLength = 100;
            this.txtTransmitterEmail.Name = "txtTransmitterEmail";
            this.txtTransmitterEmail.Size = new System.Drawing.Size(206, 20);
            this.txtTransmitterEmail.TabIndex = 27;
            // 
            // lblTranmitterID
            // 
            this.lblTranmitterID.AutoSize = true;
            this.lblTranmitterID.Location = new System.Drawing.Point(57, 222);
            this.lblTranmitterID.Name = "lblTranmitterID";
            this.lblTranmitterID.Size = new System.Drawing.Size(76, 13);
            this.lblTranmitterID.TabIndex = 28;
            this.lblTranmitterID.Text = "Transmitter ID:";
            // 
            // txtTransmitterID
            // 
            this.txtTransmitterID.Location = new System.Drawing.Point(151, 222);
            this.txtTransmitterID.MaxLength = 6;
            this.txtTransmitterID.Name = "txtTransmitterID";
            this.txtTransmitterID.Size = new System.Drawing.Size(206, 20);
            this.txtTransmitterID.TabIndex = 26;
            this.txtTransmitterID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransmitterID_KeyPress);
            // 
            // txtTestFile
            // 
            this.txtTestFile.Location = new System.Drawing.Point(17, 326);
            this.txtTestFile.Name = "txtTestFile";
            this.txtTestFile.Size = new System.Drawing.Size(340, 20);
            this.txtTestFile.TabIndex = 29;
            // 
            // cmdSampleFile
            // 
            this.cmdSampleFile.Location = new System.Drawing.Point(17, 297);
            this.cmdSampleFile.Name = "cmdSampleFile";
            this.cmdSampleFile.Size = new System.Drawing.Size(340, 23);
            this.cmdSampleFile.TabIndex = 28;
            this.cmdSampleFile.Text = "Load Test File (leave blank to test connectivity only)";
            this.cmdSampleFile.UseVisualStyleBackColor = true;
            this.cmdSampleFile.Click += new System.EventHandler(this.cmdSampleFile_Click);
            // 
            // lblSFTPPortNumber
            // 
            this.lblSFTPPortNumber.AutoSize = true;
            this.lblSFTPPortNumber.Location = new System.Drawing.Point(34, 191);
            this.lblSFTPPortNumber.Name = "lblSFTPPortNumber";
            this.lblSFTPPortNumber.Size = new System.Drawing.Size(99, 13);
            this.lblSFTPPortNumber.TabIndex = 24;
            this.lblSFTPPortNumber.Text = "SFTP Port Number:";
            // 
            // lblSFTPHostName
            // 
            this.lblSFTPHostName.AutoSize = true;
            this.lblSFTPHostName.Location = new System.Drawing.Point(40, 160);
            this.lblSFTPHostName.Name = "lblSFTPHostName";
            this.lblSFTPHostName.Size = new System.Drawing.Size(93, 13);
            this.lblSFTPHostName.TabIndex = 22;
            this.lblSFTPHostName.Text = "SFTP Host Name:";
            // 
            // txtSFTPPortNumber
            // 
            this.txtSFTPPortNumber.Location = new System.Drawing.Point(151, 191);
            this.txtSFTPPortNumber.Name = "txtSFTPPortNumber";
            this.txtSFTPPortNumber.Size = new System.Drawing.Size(206, 20);
            this.txtSFTPPortNumber.TabIndex = 25;
            this.txtSFTPPortNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecureFTPPortNumber_KeyPress);
            // 
            // txtSFTPHostName
            // 
            this.txtSFTPHostName.Location = new System.Drawing.Point(151, 160);
            this.txtSFTPHostName.Name = "txtSFTPHostName";
            this.txtSFTPHostName.Size = new System.Drawing.Size(206, 20);
            this.txtSFTPHostName.TabIndex = 23;
            // 
            // chkUseSecureFTP
            // 
            this.chkUseSecureFTP.AutoSize = true;
            this.chkUseSecureFTP.Location = new System.Drawing.Point(187, 34);
            this.chkUseSecureFTP.Name = "chkUseSecureFTP";
            this.chkUseSecureFTP.Size = new System.Drawing.Size(105, 17);
            this.chkUseSecureFTP.TabIndex = 15;
            this.chkUseSecureFTP.Text = "Use Secure FTP";
            this.chkUseSecureFTP.UseVisualStyleBackColor = true;
            this.chkUseSecureFTP.CheckedChanged += new System.EventHandler(this.chkUseSecureFTP_CheckedChanged);
            // 
            // chkUseFTP
            // 
            this.chkUseFTP.AutoSize = true;
            this.chkUseFTP.Location = new System.Drawing.Point(41, 34);
            this.chkUseFTP.Name = "chkUseFTP";
            this.chkUseFTP.Size = new System.Drawing.Size(109, 17);
            this.chkUseFTP.TabIndex = 14;
            this.chkUseFTP.Text = "Use FTP Delivery";
            this.chkUseFTP.UseVisualStyleBackColor = true;
            this.chkUseFTP.CheckedChanged += new System.EventHandler(this.chkUseFTP_CheckedChanged);
            // 
            // lblEitherFTPPassword
            // 
            this.lblEitherFTPPassword.AutoSize = true;
            this.lblEitherFTPPassword.Location = new System.Drawing.Point(41, 129);
            this.lblEitherFTPPassword.Name = "lblEitherFTPPassword";
            this.lblEitherFTPPassword.Size = new System.Drawing.Size(92, 13);
            this.lblEitherFTPPassword.TabIndex = 19;
            this.lblEitherFTPPassword.Text = "(S)FTP Password:";
            // 
            // lblEitherFTPUserName
            // 
            this.lblEitherFTPUserName.AutoSize = true;
            this.lblEitherFTPUserName.Location = new System.Drawing.Point(39, 98);
            this.lblEitherFTPUserName.Name = "lblEitherFTPUserName";
            this.lblEitherFTPUserName.Size = new System.Drawing.Size(94, 13);
            this.lblEitherFTPUserName.TabIndex = 17;
            this.lblEitherFTPUserName.Text = "(S)FTP Username:";
            // 
            // lblFTPServerIP
            // 
            this.lblFTPServerIP.AutoSize = true;
            this.lblFTPServerIP.Location = new System.Drawing.Point(56, 67);
            this.lblFTPServerIP.Name = "lblFTPServerIP";
            this.lblFTPServerIP.Size = new System.Drawing.Size(77, 13);
            this.lblFTPServerIP.TabIndex = 15;
            this.lblFTPServerIP.Text = "FTP Server IP:";
            // 
            // txtEitherFTPPassword
            // 
            this.txtEitherFTPPassword.Location = new System.Drawing.Point(151, 129);
            this.txtEitherFTPPassword.Name = "txtEitherFTPPassword";
            this.txtEitherFTPPassword.PasswordChar = '*';
            this.txtEitherFTPPassword.Size = new System.Drawing.Size(206, 20);
            this.txtEitherFTPPassword.TabIndex = 20;
            // 
            // txtEitherFTPUsername
            // 
            this.txtEitherFTPUsername.Location = new System.Drawing.Point(151, 98);
            this.txtEitherFTPUsername.Name = "txtEitherFTPUsername";
            this.txtEitherFTPUsername.Size = new System.Drawing.Size(206, 20);
            this.txtEitherFTPUsername.TabIndex = 18;
            // 
            // txtFTPServerIP
            // 
            this.txtFTPServerIP.Location = new System.Drawing.Point(151, 67);
            this.txtFTPServerIP.Name = "txtFTPServerIP";
            this.txtFTPServerIP.Size = new System.Drawing.Size(206, 20);
            this.txtFTPServerIP.TabIndex = 16;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(272, 424);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(359, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(16, 424);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // ofd
            // 
            this.ofd.FileName = "openFileDialog1";
            // 
            // DeliveryMethod
            // 
            this.ClientSize = new System.Drawing.Size(446, 458);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabSettings);
            this.Name = "DeliveryMethod";
            this.Text = "Export Delivery Method";
            this.tabSettings.ResumeLayout(false);
            this.tabSMTP.ResumeLayout(false);
            this.tabSMTP.PerformLayout();
            this.tabFile.ResumeLayout(false);
            this.tabFile.PerformLayout();
            this.tabWeb.ResumeLayout(false);
            this.tabWeb.PerformLayout();
            this.tabFTP.ResumeLayout(false);
            this.tabFTP.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabSMTP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtConnectionTimeout;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.TextBox txtFromAddress;
        private System.Windows.Forms.TextBox txtToAddress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboAuthentication;
        private System.Windows.Forms.CheckBox chkSSL;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.TabPage tabFile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtFilePassword;
        private System.Windows.Forms.TextBox txtFileUser;
        private System.Windows.Forms.TextBox txtFileFolder;
        private System.Windows.Forms.CheckBox chkUseSmtp;
        private System.Windows.Forms.CheckBox chkUseFile;
        private System.Windows.Forms.TabPage tabWeb;
        private System.Windows.Forms.CheckBox chkUseWeb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtWebServiceUrl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSecurityKey;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtVerificationUrl;
        private System.Windows.Forms.TabPage tabFTP;
        private System.Windows.Forms.CheckBox chkUseFTP;
        private System.Windows.Forms.Label lblEitherFTPPassword;
        private System.Windows.Forms.Label lblEitherFTPUserName;
        private System.Windows.Forms.Label lblFTPServerIP;
        private System.Windows.Forms.TextBox txtEitherFTPPassword;
        private System.Windows.Forms.TextBox txtEitherFTPUsername;
        private System.Windows.Forms.TextBox txtFTPServerIP;
        private System.Windows.Forms.Label lblSFTPPortNumber;
        private System.Windows.Forms.Label lblSFTPHostName;
        private System.Windows.Forms.TextBox txtSFTPPortNumber;
        private System.Windows.Forms.TextBox txtSFTPHostName;
        private System.Windows.Forms.CheckBox chkUseSecureFTP;
        private System.Windows.Forms.TextBox txtTestFile;
        private System.Windows.Forms.Button cmdSampleFile;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Label lblTransmitterEmail;
        private System.Windows.Forms.TextBox txtTransmitterEmail;
        private System.Windows.Forms.Label lblTranmitterID;
        private System.Windows.Forms.TextBox txtTransmitterID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtVendorKey;
    }
}
