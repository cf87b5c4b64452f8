namespace QuaveVik.Zalvero.Export.Service
{
  partial class PluginConfiguration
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
        components.Dispose();

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (PluginConfiguration));
      this.btnSave = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnTest = new System.Windows.Forms.Button();
      this.TabLabelSMTP = new System.Windows.Forms.Label();
      this.TabLabelFile = new System.Windows.Forms.Label();
      this.TabLabelWeb = new System.Windows.Forms.Label();
      this.PanelSMTP = new System.Windows.Forms.Panel();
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
      this.PanelFile = new System.Windows.Forms.Panel();
      this.chkUseFile = new System.Windows.Forms.CheckBox();
      this.label13 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.txtFilePassword = new System.Windows.Forms.TextBox();
      this.txtFileUser = new System.Windows.Forms.TextBox();
      this.txtFileFolder = new System.Windows.Forms.TextBox();
      this.PanelWeb = new System.Windows.Forms.Panel();
      this.label19 = new System.Windows.Forms.Label();
      this.txtVerificationUrl = new System.Windows.Forms.TextBox();
      this.chkUseWeb = new System.Windows.Forms.CheckBox();
      this.label11 = new System.Windows.Forms.Label();
      this.txtSecurityKey = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.txtWebServiceUrl = new System.Windows.Forms.TextBox();
      this.PanelFTP = new System.Windows.Forms.Panel();
      this.chkUseFtp = new System.Windows.Forms.CheckBox();
      this.label12 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.txtFtpPassword = new System.Windows.Forms.TextBox();
      this.txtFtpUser = new System.Windows.Forms.TextBox();
      this.txtFtpServerIP = new System.Windows.Forms.TextBox();
      this.TabLabelFtp = new System.Windows.Forms.Label();
      this.PanelGENRMS = new System.Windows.Forms.Panel();
      this.GENRMSSettingsDataGridView = new System.Windows.Forms.DataGridView();
      this.ExportRulesGroupBox = new System.Windows.Forms.GroupBox();
      this.TimeDelayUpdateTextBox = new System.Windows.Forms.TextBox();
      this.label18 = new System.Windows.Forms.Label();
      this.TimeDelayUpdateCheckBox = new System.Windows.Forms.CheckBox();
      this.TimeDelayInsertTextBox = new System.Windows.Forms.TextBox();
      this.DurationLabel = new System.Windows.Forms.Label();
      this.TimeDelayInsertCheckBox = new System.Windows.Forms.CheckBox();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.TabLabelSftp = new System.Windows.Forms.Label();
      this.PanelSFTP = new System.Windows.Forms.Panel();
      this.label23 = new System.Windows.Forms.Label();
      this.txtSftpPassword = new System.Windows.Forms.TextBox();
      this.chkUseSftp = new System.Windows.Forms.CheckBox();
      this.label20 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.label22 = new System.Windows.Forms.Label();
      this.txtSftpUsername = new System.Windows.Forms.TextBox();
      this.txtSftpPort = new System.Windows.Forms.TextBox();
      this.txtSftpHostname = new System.Windows.Forms.TextBox();
      this.PanelSMTP.SuspendLayout();
      this.PanelFile.SuspendLayout();
      this.PanelWeb.SuspendLayout();
      this.PanelFTP.SuspendLayout();
      this.PanelGENRMS.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GENRMSSettingsDataGridView)).BeginInit();
      this.ExportRulesGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.PanelSFTP.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(273, 447);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 23);
      this.btnSave.TabIndex = 10;
      this.btnSave.Tag = "Click to save your changes.";
      this.btnSave.Text = "Save";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      this.btnSave.MouseHover += new System.EventHandler(this.SetTooltip);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(354, 447);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 11;
      this.btnCancel.Tag = "Click to cancel your changes.";
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      this.btnCancel.MouseHover += new System.EventHandler(this.SetTooltip);
      // 
      // btnTest
      // 
      this.btnTest.Location = new System.Drawing.Point(11, 447);
      this.btnTest.Name = "btnTest";
      this.btnTest.Size = new System.Drawing.Size(75, 23);
      this.btnTest.TabIndex = 9;
      this.btnTest.Tag = "Click to test connectivity.";
      this.btnTest.Text = "Test";
      this.btnTest.UseVisualStyleBackColor = true;
      this.btnTest.Visible = false;
      this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
      this.btnTest.MouseHover += new System.EventHandler(this.SetTooltip);
      // 
      // TabLabelSMTP
      // 
      this.TabLabelSMTP.BackColor = System.Drawing.Color.White;
      this.TabLabelSMTP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.TabLabelSMTP.Location = new System.Drawing.Point(11, 18);
      this.TabLabelSMTP.Name = "TabLabelSMTP";
      this.TabLabelSMTP.Size = new System.Drawing.Size(71, 20);
      this.TabLabelSMTP.TabIndex = 0;
      this.TabLabelSMTP.Text = "SMTP";
      this.TabLabelSMTP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.TabLabelSMTP.Click += new System.EventHandler(this.TabLabel_Click);
      // 
      // TabLabelFile
      // 
      this.TabLabelFile.BackColor = System.Drawing.Color.White;
      this.TabLabelFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.TabLabelFile.Location = new System.Drawing.Point(88, 18);
      this.TabLabelFile.Name = "TabLabelFile";
      this.TabLabelFile.Size = new System.Drawing.Size(71, 20);
      this.TabLabelFile.TabIndex = 1;
      this.TabLabelFile.Text = "File";
      this.TabLabelFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.TabLabelFile.Click += new System.EventHandler(this.TabLabel_Click);
      // 
      // TabLabelWeb
      // 
      this.TabLabelWeb.BackColor = System.Drawing.Color.White;
      this.TabLabelWeb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.TabLabelWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TabLabelWeb.Location = new System.Drawing.Point(165, 18);
      this.TabLabelWeb.Name = "TabLabelWeb";
      this.TabLabelWeb.Size = new System.Drawing.Size(71, 20);
      this.TabLabelWeb.TabIndex = 2;
      this.TabLabelWeb.Text = "Web Service";
      this.TabLabelWeb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.TabLabelWeb.Click += new System.EventHandler(this.TabLabel_Click);
      // 
      // PanelSMTP
      // 
      this.PanelSMTP.BackColor = System.Drawing.Color.White;
      this.PanelSMTP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelSMTP.Controls.Add(this.chkUseSmtp);
      this.PanelSMTP.Controls.Add(this.label9);
      this.PanelSMTP.Controls.Add(this.txtDisplayName);
      this.PanelSMTP.Controls.Add(this.label8);
      this.PanelSMTP.Controls.Add(this.cboAuthentication);
      this.PanelSMTP.Controls.Add(this.chkSSL);
      this.PanelSMTP.Controls.Add(this.label7);
      this.PanelSMTP.Controls.Add(this.label6);
      this.PanelSMTP.Controls.Add(this.label5);
      this.PanelSMTP.Controls.Add(this.label4);
      this.PanelSMTP.Controls.Add(this.label3);
      this.PanelSMTP.Controls.Add(this.label2);
      this.PanelSMTP.Controls.Add(this.label1);
      this.PanelSMTP.Controls.Add(this.txtPort);
      this.PanelSMTP.Controls.Add(this.txtPassword);
      this.PanelSMTP.Controls.Add(this.txtUsername);
      this.PanelSMTP.Controls.Add(this.txtConnectionTimeout);
      this.PanelSMTP.Controls.Add(this.txtServer);
      this.PanelSMTP.Controls.Add(this.txtFromAddress);
      this.PanelSMTP.Controls.Add(this.txtToAddress);
      this.PanelSMTP.Location = new System.Drawing.Point(11, 37);
      this.PanelSMTP.Name = "PanelSMTP";
      this.PanelSMTP.Size = new System.Drawing.Size(418, 330);
      this.PanelSMTP.TabIndex = 4;
      // 
      // chkUseSmtp
      // 
      this.chkUseSmtp.AutoSize = true;
      this.chkUseSmtp.Location = new System.Drawing.Point(43, 5);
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
      this.label9.Location = new System.Drawing.Point(40, 97);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(64, 13);
      this.label9.TabIndex = 5;
      this.label9.Text = "From Name:";
      // 
      // txtDisplayName
      // 
      this.txtDisplayName.Enabled = false;
      this.txtDisplayName.Location = new System.Drawing.Point(153, 94);
      this.txtDisplayName.Name = "txtDisplayName";
      this.txtDisplayName.Size = new System.Drawing.Size(206, 20);
      this.txtDisplayName.TabIndex = 6;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(40, 163);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(29, 13);
      this.label8.TabIndex = 9;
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
      this.cboAuthentication.Location = new System.Drawing.Point(153, 193);
      this.cboAuthentication.Name = "cboAuthentication";
      this.cboAuthentication.Size = new System.Drawing.Size(206, 21);
      this.cboAuthentication.TabIndex = 12;
      // 
      // chkSSL
      // 
      this.chkSSL.AutoSize = true;
      this.chkSSL.Checked = true;
      this.chkSSL.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkSSL.Enabled = false;
      this.chkSSL.Location = new System.Drawing.Point(291, 229);
      this.chkSSL.Name = "chkSSL";
      this.chkSSL.Size = new System.Drawing.Size(68, 17);
      this.chkSSL.TabIndex = 15;
      this.chkSSL.Text = "Use SSL";
      this.chkSSL.UseVisualStyleBackColor = true;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(40, 196);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(78, 13);
      this.label7.TabIndex = 11;
      this.label7.Text = "Authentication:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(40, 296);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(56, 13);
      this.label6.TabIndex = 18;
      this.label6.Text = "Password:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(40, 263);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(58, 13);
      this.label5.TabIndex = 16;
      this.label5.Text = "Username:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(40, 230);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(105, 13);
      this.label4.TabIndex = 13;
      this.label4.Text = "Connection Timeout:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(40, 130);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(66, 13);
      this.label3.TabIndex = 7;
      this.label3.Text = "Server or IP:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(40, 64);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(74, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "From Address:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(40, 31);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(64, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "To Address:";
      // 
      // txtPort
      // 
      this.txtPort.Enabled = false;
      this.txtPort.Location = new System.Drawing.Point(153, 160);
      this.txtPort.Name = "txtPort";
      this.txtPort.Size = new System.Drawing.Size(206, 20);
      this.txtPort.TabIndex = 10;
      this.txtPort.Text = "25";
      // 
      // txtPassword
      // 
      this.txtPassword.Enabled = false;
      this.txtPassword.Location = new System.Drawing.Point(153, 293);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.PasswordChar = '*';
      this.txtPassword.Size = new System.Drawing.Size(206, 20);
      this.txtPassword.TabIndex = 19;
      // 
      // txtUsername
      // 
      this.txtUsername.Enabled = false;
      this.txtUsername.Location = new System.Drawing.Point(153, 260);
      this.txtUsername.Name = "txtUsername";
      this.txtUsername.Size = new System.Drawing.Size(206, 20);
      this.txtUsername.TabIndex = 17;
      // 
      // txtConnectionTimeout
      // 
      this.txtConnectionTimeout.Enabled = false;
      this.txtConnectionTimeout.Location = new System.Drawing.Point(153, 227);
      this.txtConnectionTimeout.Name = "txtConnectionTimeout";
      this.txtConnectionTimeout.Size = new System.Drawing.Size(39, 20);
      this.txtConnectionTimeout.TabIndex = 14;
      this.txtConnectionTimeout.Text = "30";
      // 
      // txtServer
      // 
      this.txtServer.Enabled = false;
      this.txtServer.Location = new System.Drawing.Point(153, 127);
      this.txtServer.Name = "txtServer";
      this.txtServer.Size = new System.Drawing.Size(206, 20);
      this.txtServer.TabIndex = 8;
      // 
      // txtFromAddress
      // 
      this.txtFromAddress.Enabled = false;
      this.txtFromAddress.Location = new System.Drawing.Point(153, 61);
      this.txtFromAddress.Name = "txtFromAddress";
      this.txtFromAddress.Size = new System.Drawing.Size(206, 20);
      this.txtFromAddress.TabIndex = 4;
      // 
      // txtToAddress
      // 
      this.txtToAddress.Enabled = false;
      this.txtToAddress.Location = new System.Drawing.Point(153, 28);
      this.txtToAddress.Name = "txtToAddress";
      this.txtToAddress.Size = new System.Drawing.Size(206, 20);
      this.txtToAddress.TabIndex = 2;
      // 
      // PanelFile
      // 
      this.PanelFile.BackColor = System.Drawing.Color.White;
      this.PanelFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelFile.Controls.Add(this.chkUseFile);
      this.PanelFile.Controls.Add(this.label13);
      this.PanelFile.Controls.Add(this.label14);
      this.PanelFile.Controls.Add(this.label16);
      this.PanelFile.Controls.Add(this.txtFilePassword);
      this.PanelFile.Controls.Add(this.txtFileUser);
      this.PanelFile.Controls.Add(this.txtFileFolder);
      this.PanelFile.Location = new System.Drawing.Point(460, 37);
      this.PanelFile.Name = "PanelFile";
      this.PanelFile.Size = new System.Drawing.Size(418, 330);
      this.PanelFile.TabIndex = 5;
      // 
      // chkUseFile
      // 
      this.chkUseFile.AutoSize = true;
      this.chkUseFile.Location = new System.Drawing.Point(43, 5);
      this.chkUseFile.Name = "chkUseFile";
      this.chkUseFile.Size = new System.Drawing.Size(105, 17);
      this.chkUseFile.TabIndex = 0;
      this.chkUseFile.Text = "Use File Delivery";
      this.chkUseFile.UseVisualStyleBackColor = true;
      this.chkUseFile.CheckedChanged += new System.EventHandler(this.chkUseFile_CheckedChanged);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(40, 97);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(56, 13);
      this.label13.TabIndex = 5;
      this.label13.Text = "Password:";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(40, 64);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(58, 13);
      this.label14.TabIndex = 3;
      this.label14.Text = "Username:";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(40, 31);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(102, 13);
      this.label16.TabIndex = 1;
      this.label16.Text = "UNC Path to Folder:";
      // 
      // txtFilePassword
      // 
      this.txtFilePassword.Enabled = false;
      this.txtFilePassword.Location = new System.Drawing.Point(153, 94);
      this.txtFilePassword.Name = "txtFilePassword";
      this.txtFilePassword.PasswordChar = '*';
      this.txtFilePassword.Size = new System.Drawing.Size(206, 20);
      this.txtFilePassword.TabIndex = 6;
      // 
      // txtFileUser
      // 
      this.txtFileUser.Enabled = false;
      this.txtFileUser.Location = new System.Drawing.Point(153, 61);
      this.txtFileUser.Name = "txtFileUser";
      this.txtFileUser.Size = new System.Drawing.Size(206, 20);
      this.txtFileUser.TabIndex = 4;
      // 
      // txtFileFolder
      // 
      this.txtFileFolder.Enabled = false;
      this.txtFileFolder.Location = new System.Drawing.Point(153, 28);
      this.txtFileFolder.Name = "txtFileFolder";
      this.txtFileFolder.Size = new System.Drawing.Size(206, 20);
      this.txtFileFolder.TabIndex = 2;
      // 
      // PanelWeb
      // 
      this.PanelWeb.BackColor = System.Drawing.Color.White;
      this.PanelWeb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelWeb.Controls.Add(this.label19);
      this.PanelWeb.Controls.Add(this.txtVerificationUrl);
      this.PanelWeb.Controls.Add(this.chkUseWeb);
      this.PanelWeb.Controls.Add(this.label11);
      this.PanelWeb.Controls.Add(this.txtSecurityKey);
      this.PanelWeb.Controls.Add(this.label10);
      this.PanelWeb.Controls.Add(this.txtWebServiceUrl);
      this.PanelWeb.Location = new System.Drawing.Point(900, 379);
      this.PanelWeb.Name = "PanelWeb";
      this.PanelWeb.Size = new System.Drawing.Size(418, 330);
      this.PanelWeb.TabIndex = 7;
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(41, 64);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(90, 13);
      this.label19.TabIndex = 3;
      this.label19.Text = "Verification URL :";
      // 
      // txtVerificationUrl
      // 
      this.txtVerificationUrl.Enabled = false;
      this.txtVerificationUrl.Location = new System.Drawing.Point(153, 61);
      this.txtVerificationUrl.Name = "txtVerificationUrl";
      this.txtVerificationUrl.Size = new System.Drawing.Size(240, 20);
      this.txtVerificationUrl.TabIndex = 4;
      // 
      // chkUseWeb
      // 
      this.chkUseWeb.AutoSize = true;
      this.chkUseWeb.Location = new System.Drawing.Point(43, 5);
      this.chkUseWeb.Name = "chkUseWeb";
      this.chkUseWeb.Size = new System.Drawing.Size(112, 17);
      this.chkUseWeb.TabIndex = 0;
      this.chkUseWeb.Text = "Use Web Delivery";
      this.chkUseWeb.UseVisualStyleBackColor = true;
      this.chkUseWeb.CheckedChanged += new System.EventHandler(this.chkUseWeb_CheckedChanged);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(41, 97);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(69, 13);
      this.label11.TabIndex = 5;
      this.label11.Text = "Security Key:";
      // 
      // txtSecurityKey
      // 
      this.txtSecurityKey.Enabled = false;
      this.txtSecurityKey.Location = new System.Drawing.Point(153, 94);
      this.txtSecurityKey.Name = "txtSecurityKey";
      this.txtSecurityKey.Size = new System.Drawing.Size(240, 20);
      this.txtSecurityKey.TabIndex = 6;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(40, 31);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(100, 13);
      this.label10.TabIndex = 1;
      this.label10.Text = "Web Service URL :";
      // 
      // txtWebServiceUrl
      // 
      this.txtWebServiceUrl.Enabled = false;
      this.txtWebServiceUrl.Location = new System.Drawing.Point(153, 28);
      this.txtWebServiceUrl.Name = "txtWebServiceUrl";
      this.txtWebServiceUrl.Size = new System.Drawing.Size(240, 20);
      this.txtWebServiceUrl.TabIndex = 2;
      // 
      // PanelFTP
      // 
      this.PanelFTP.BackColor = System.Drawing.Color.White;
      this.PanelFTP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelFTP.Controls.Add(this.chkUseFtp);
      this.PanelFTP.Controls.Add(this.label12);
      this.PanelFTP.Controls.Add(this.label15);
      this.PanelFTP.Controls.Add(this.label17);
      this.PanelFTP.Controls.Add(this.txtFtpPassword);
      this.PanelFTP.Controls.Add(this.txtFtpUser);
      this.PanelFTP.Controls.Add(this.txtFtpServerIP);
      this.PanelFTP.Location = new System.Drawing.Point(460, 379);
      this.PanelFTP.Name = "PanelFTP";
      this.PanelFTP.Size = new System.Drawing.Size(418, 330);
      this.PanelFTP.TabIndex = 6;
      // 
      // chkUseFtp
      // 
      this.chkUseFtp.AutoSize = true;
      this.chkUseFtp.Location = new System.Drawing.Point(43, 5);
      this.chkUseFtp.Name = "chkUseFtp";
      this.chkUseFtp.Size = new System.Drawing.Size(109, 17);
      this.chkUseFtp.TabIndex = 0;
      this.chkUseFtp.Text = "Use FTP Delivery";
      this.chkUseFtp.UseVisualStyleBackColor = true;
      this.chkUseFtp.CheckedChanged += new System.EventHandler(this.chkUseFtp_CheckedChanged);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(40, 97);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(79, 13);
      this.label12.TabIndex = 5;
      this.label12.Text = "FTP Password:";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(40, 64);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(81, 13);
      this.label15.TabIndex = 3;
      this.label15.Text = "FTP Username:";
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(40, 31);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(77, 13);
      this.label17.TabIndex = 1;
      this.label17.Text = "FTP Server IP:";
      // 
      // txtFtpPassword
      // 
      this.txtFtpPassword.Enabled = false;
      this.txtFtpPassword.Location = new System.Drawing.Point(153, 94);
      this.txtFtpPassword.Name = "txtFtpPassword";
      this.txtFtpPassword.PasswordChar = '*';
      this.txtFtpPassword.Size = new System.Drawing.Size(206, 20);
      this.txtFtpPassword.TabIndex = 6;
      // 
      // txtFtpUser
      // 
      this.txtFtpUser.Enabled = false;
      this.txtFtpUser.Location = new System.Drawing.Point(153, 61);
      this.txtFtpUser.Name = "txtFtpUser";
      this.txtFtpUser.Size = new System.Drawing.Size(206, 20);
      this.txtFtpUser.TabIndex = 4;
      // 
      // txtFtpServerIP
      // 
      this.txtFtpServerIP.Enabled = false;
      this.txtFtpServerIP.Location = new System.Drawing.Point(153, 28);
      this.txtFtpServerIP.Name = "txtFtpServerIP";
      this.txtFtpServerIP.Size = new System.Drawing.Size(206, 20);
      this.txtFtpServerIP.TabIndex = 2;
      // 
      // TabLabelFtp
      // 
      this.TabLabelFtp.BackColor = System.Drawing.Color.White;
      this.TabLabelFtp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.TabLabelFtp.Location = new System.Drawing.Point(242, 18);
      this.TabLabelFtp.Name = "TabLabelFtp";
      this.TabLabelFtp.Size = new System.Drawing.Size(71, 20);
      this.TabLabelFtp.TabIndex = 3;
      this.TabLabelFtp.Text = "FTP";
      this.TabLabelFtp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.TabLabelFtp.Click += new System.EventHandler(this.TabLabel_Click);
      // 
      // PanelGENRMS
      // 
      this.PanelGENRMS.BackColor = System.Drawing.Color.White;
      this.PanelGENRMS.Controls.Add(this.GENRMSSettingsDataGridView);
      this.PanelGENRMS.Location = new System.Drawing.Point(900, 60);
      this.PanelGENRMS.Name = "PanelGENRMS";
      this.PanelGENRMS.Size = new System.Drawing.Size(410, 291);
      this.PanelGENRMS.TabIndex = 6;
      // 
      // GENRMSSettingsDataGridView
      // 
      this.GENRMSSettingsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right;
      this.GENRMSSettingsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.GENRMSSettingsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.GENRMSSettingsDataGridView.Location = new System.Drawing.Point(0, 0);
      this.GENRMSSettingsDataGridView.Name = "GENRMSSettingsDataGridView";
      this.GENRMSSettingsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.GENRMSSettingsDataGridView.Size = new System.Drawing.Size(407, 288);
      this.GENRMSSettingsDataGridView.TabIndex = 0;
      this.GENRMSSettingsDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.GENRMSSettingsDataGridView_CellValidating);
      this.GENRMSSettingsDataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.GENRMSSettingsDataGridView_UserAddedRow);
      this.GENRMSSettingsDataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.GENRMSSettingsDataGridView_UserDeletedRow);
      // 
      // ExportRulesGroupBox
      // 
      this.ExportRulesGroupBox.BackColor = System.Drawing.Color.White;
      this.ExportRulesGroupBox.Controls.Add(this.TimeDelayUpdateTextBox);
      this.ExportRulesGroupBox.Controls.Add(this.label18);
      this.ExportRulesGroupBox.Controls.Add(this.TimeDelayUpdateCheckBox);
      this.ExportRulesGroupBox.Controls.Add(this.TimeDelayInsertTextBox);
      this.ExportRulesGroupBox.Controls.Add(this.DurationLabel);
      this.ExportRulesGroupBox.Controls.Add(this.TimeDelayInsertCheckBox);
      this.ExportRulesGroupBox.Location = new System.Drawing.Point(12, 373);
      this.ExportRulesGroupBox.Name = "ExportRulesGroupBox";
      this.ExportRulesGroupBox.Size = new System.Drawing.Size(417, 68);
      this.ExportRulesGroupBox.TabIndex = 8;
      this.ExportRulesGroupBox.TabStop = false;
      this.ExportRulesGroupBox.Text = "Export Rules";
      // 
      // TimeDelayUpdateTextBox
      // 
      this.TimeDelayUpdateTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TimeDelayUpdateTextBox.Location = new System.Drawing.Point(133, 42);
      this.TimeDelayUpdateTextBox.MaxLength = 6;
      this.TimeDelayUpdateTextBox.Name = "TimeDelayUpdateTextBox";
      this.TimeDelayUpdateTextBox.Size = new System.Drawing.Size(50, 20);
      this.TimeDelayUpdateTextBox.TabIndex = 3;
      this.TimeDelayUpdateTextBox.Tag = "Enter the number of minutes from case modification after which a case is ready to" +
                                       " be exported.";
      this.TimeDelayUpdateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
      this.TimeDelayUpdateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.TimeDelayTextBox_Validating);
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label18.Location = new System.Drawing.Point(189, 45);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(155, 13);
      this.label18.TabIndex = 8;
      this.label18.Text = "minutes after case modification.";
      // 
      // TimeDelayUpdateCheckBox
      // 
      this.TimeDelayUpdateCheckBox.AutoSize = true;
      this.TimeDelayUpdateCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TimeDelayUpdateCheckBox.Location = new System.Drawing.Point(11, 43);
      this.TimeDelayUpdateCheckBox.Name = "TimeDelayUpdateCheckBox";
      this.TimeDelayUpdateCheckBox.Size = new System.Drawing.Size(128, 17);
      this.TimeDelayUpdateCheckBox.TabIndex = 2;
      this.TimeDelayUpdateCheckBox.Tag = "Check this box to export cases only after a set number of minutes have expired af" +
                                         "ter case modification.";
      this.TimeDelayUpdateCheckBox.Text = "Require time delay of ";
      this.TimeDelayUpdateCheckBox.UseVisualStyleBackColor = true;
      this.TimeDelayUpdateCheckBox.CheckedChanged += new System.EventHandler(this.TimeDelayUpdateCheckBox_CheckedChanged);
      this.TimeDelayUpdateCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
      // 
      // TimeDelayInsertTextBox
      // 
      this.TimeDelayInsertTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TimeDelayInsertTextBox.Location = new System.Drawing.Point(133, 18);
      this.TimeDelayInsertTextBox.MaxLength = 6;
      this.TimeDelayInsertTextBox.Name = "TimeDelayInsertTextBox";
      this.TimeDelayInsertTextBox.Size = new System.Drawing.Size(50, 20);
      this.TimeDelayInsertTextBox.TabIndex = 1;
      this.TimeDelayInsertTextBox.Tag = "Enter the number of minutes from case creation after which a case is ready to be" +
                                       " exported.";
      this.TimeDelayInsertTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
      this.TimeDelayInsertTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.TimeDelayTextBox_Validating);
      // 
      // DurationLabel
      // 
      this.DurationLabel.AutoSize = true;
      this.DurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DurationLabel.Location = new System.Drawing.Point(189, 21);
      this.DurationLabel.Name = "DurationLabel";
      this.DurationLabel.Size = new System.Drawing.Size(137, 13);
      this.DurationLabel.TabIndex = 1;
      this.DurationLabel.Text = "minutes after case creation.";
      // 
      // TimeDelayInsertCheckBox
      // 
      this.TimeDelayInsertCheckBox.AutoSize = true;
      this.TimeDelayInsertCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TimeDelayInsertCheckBox.Location = new System.Drawing.Point(11, 20);
      this.TimeDelayInsertCheckBox.Name = "TimeDelayInsertCheckBox";
      this.TimeDelayInsertCheckBox.Size = new System.Drawing.Size(128, 17);
      this.TimeDelayInsertCheckBox.TabIndex = 0;
      this.TimeDelayInsertCheckBox.Tag = "Check this box to export cases only after a set number of minutes have expired af" +
                                         "ter case creation.";
      this.TimeDelayInsertCheckBox.Text = "Require time delay of ";
      this.TimeDelayInsertCheckBox.UseVisualStyleBackColor = true;
      this.TimeDelayInsertCheckBox.CheckedChanged += new System.EventHandler(this.TimeDelayInsertCheckBox_CheckedChanged);
      this.TimeDelayInsertCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // TabLabelSftp
      // 
      this.TabLabelSftp.BackColor = System.Drawing.Color.White;
      this.TabLabelSftp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.TabLabelSftp.Location = new System.Drawing.Point(319, 18);
      this.TabLabelSftp.Name = "TabLabelSftp";
      this.TabLabelSftp.Size = new System.Drawing.Size(71, 20);
      this.TabLabelSftp.TabIndex = 4;
      this.TabLabelSftp.Text = "SFTP";
      this.TabLabelSftp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.TabLabelSftp.Click += new System.EventHandler(this.TabLabel_Click);
      // 
      // PanelSFTP
      // 
      this.PanelSFTP.BackColor = System.Drawing.Color.White;
      this.PanelSFTP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelSFTP.Controls.Add(this.label23);
      this.PanelSFTP.Controls.Add(this.txtSftpPassword);
      this.PanelSFTP.Controls.Add(this.chkUseSftp);
      this.PanelSFTP.Controls.Add(this.label20);
      this.PanelSFTP.Controls.Add(this.label21);
      this.PanelSFTP.Controls.Add(this.label22);
      this.PanelSFTP.Controls.Add(this.txtSftpUsername);
      this.PanelSFTP.Controls.Add(this.txtSftpPort);
      this.PanelSFTP.Controls.Add(this.txtSftpHostname);
      this.PanelSFTP.Location = new System.Drawing.Point(1335, 379);
      this.PanelSFTP.Name = "PanelSFTP";
      this.PanelSFTP.Size = new System.Drawing.Size(418, 330);
      this.PanelSFTP.TabIndex = 12;
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(40, 134);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(56, 13);
      this.label23.TabIndex = 7;
      this.label23.Text = "Password:";
      // 
      // txtSftpPassword
      // 
      this.txtSftpPassword.Enabled = false;
      this.txtSftpPassword.Location = new System.Drawing.Point(153, 131);
      this.txtSftpPassword.Name = "txtSftpPassword";
      this.txtSftpPassword.PasswordChar = '*';
      this.txtSftpPassword.Size = new System.Drawing.Size(206, 20);
      this.txtSftpPassword.TabIndex = 8;
      // 
      // chkUseSftp
      // 
      this.chkUseSftp.AutoSize = true;
      this.chkUseSftp.Location = new System.Drawing.Point(43, 5);
      this.chkUseSftp.Name = "chkUseSftp";
      this.chkUseSftp.Size = new System.Drawing.Size(116, 17);
      this.chkUseSftp.TabIndex = 0;
      this.chkUseSftp.Text = "Use SFTP Delivery";
      this.chkUseSftp.UseVisualStyleBackColor = true;
      this.chkUseSftp.CheckedChanged += new System.EventHandler(this.chkUseSftp_CheckedChanged);
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(40, 97);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(58, 13);
      this.label20.TabIndex = 5;
      this.label20.Text = "Username:";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(40, 64);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(29, 13);
      this.label21.TabIndex = 3;
      this.label21.Text = "Port:";
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(40, 31);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(89, 13);
      this.label22.TabIndex = 1;
      this.label22.Text = "Hostname (or IP):";
      // 
      // txtSftpUsername
      // 
      this.txtSftpUsername.Enabled = false;
      this.txtSftpUsername.Location = new System.Drawing.Point(153, 94);
      this.txtSftpUsername.Name = "txtSftpUsername";
      this.txtSftpUsername.Size = new System.Drawing.Size(206, 20);
      this.txtSftpUsername.TabIndex = 6;
      // 
      // txtSftpPort
      // 
      this.txtSftpPort.Enabled = false;
      this.txtSftpPort.Location = new System.Drawing.Point(153, 61);
      this.txtSftpPort.Name = "txtSftpPort";
      this.txtSftpPort.Size = new System.Drawing.Size(206, 20);
      this.txtSftpPort.TabIndex = 4;
      // 
      // txtSftpHostname
      // 
      this.txtSftpHostname.Enabled = false;
      this.txtSftpHostname.Location = new System.Drawing.Point(153, 28);
      this.txtSftpHostname.Name = "txtSftpHostname";
      this.txtSftpHostname.Size = new System.Drawing.Size(206, 20);
      this.txtSftpHostname.TabIndex = 2;
      // 
      // PluginConfiguration
      // 
      this.AcceptButton = this.btnSave;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(1768, 718);
      this.Controls.Add(this.PanelSFTP);
      this.Controls.Add(this.TabLabelSftp);
      this.Controls.Add(this.ExportRulesGroupBox);
      this.Controls.Add(this.PanelGENRMS);
      this.Controls.Add(this.TabLabelFtp);
      this.Controls.Add(this.PanelFTP);
      this.Controls.Add(this.PanelWeb);
      this.Controls.Add(this.PanelSMTP);
      this.Controls.Add(this.PanelFile);
      this.Controls.Add(this.TabLabelSMTP);
      this.Controls.Add(this.TabLabelFile);
      this.Controls.Add(this.TabLabelWeb);
      this.Controls.Add(this.btnTest);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnSave);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "PluginConfiguration";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Plugin Configuration Settings";
      this.PanelSMTP.ResumeLayout(false);
      this.PanelSMTP.PerformLayout();
      this.PanelFile.ResumeLayout(false);
      this.PanelFile.PerformLayout();
      this.PanelWeb.ResumeLayout(false);
      this.PanelWeb.PerformLayout();
      this.PanelFTP.ResumeLayout(false);
      this.PanelFTP.PerformLayout();
      this.PanelGENRMS.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.GENRMSSettingsDataGridView)).EndInit();
      this.ExportRulesGroupBox.ResumeLayout(false);
      this.ExportRulesGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.PanelSFTP.ResumeLayout(false);
      this.PanelSFTP.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnTest;
    private System.Windows.Forms.Label TabLabelSMTP;
    private System.Windows.Forms.Label TabLabelFile;
    private System.Windows.Forms.Label TabLabelWeb;
    private System.Windows.Forms.Panel PanelSMTP;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox txtDisplayName;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.ComboBox cboAuthentication;
    private System.Windows.Forms.CheckBox chkSSL;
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
    private System.Windows.Forms.Panel PanelFile;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox txtFilePassword;
    private System.Windows.Forms.TextBox txtFileUser;
    private System.Windows.Forms.TextBox txtFileFolder;
    private System.Windows.Forms.Panel PanelWeb;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox txtSecurityKey;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox txtWebServiceUrl;
    private System.Windows.Forms.CheckBox chkUseSmtp;
    private System.Windows.Forms.CheckBox chkUseFile;
    private System.Windows.Forms.CheckBox chkUseWeb;
    private System.Windows.Forms.Panel PanelFTP;
    private System.Windows.Forms.CheckBox chkUseFtp;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox txtFtpPassword;
    private System.Windows.Forms.TextBox txtFtpUser;
    private System.Windows.Forms.TextBox txtFtpServerIP;
    private System.Windows.Forms.Label TabLabelFtp;
    private System.Windows.Forms.Panel PanelGENRMS;
    private System.Windows.Forms.DataGridView GENRMSSettingsDataGridView;
    internal System.Windows.Forms.GroupBox ExportRulesGroupBox;
    internal System.Windows.Forms.TextBox TimeDelayInsertTextBox;
    internal System.Windows.Forms.Label DurationLabel;
    internal System.Windows.Forms.CheckBox TimeDelayInsertCheckBox;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.ErrorProvider errorProvider;
    internal System.Windows.Forms.TextBox TimeDelayUpdateTextBox;
    internal System.Windows.Forms.Label label18;
    internal System.Windows.Forms.CheckBox TimeDelayUpdateCheckBox;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.TextBox txtVerificationUrl;
    private System.Windows.Forms.Label TabLabelSftp;
    private System.Windows.Forms.Panel PanelSFTP;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.TextBox txtSftpPassword;
    private System.Windows.Forms.CheckBox chkUseSftp;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.TextBox txtSftpUsername;
    private System.Windows.Forms.TextBox txtSftpPort;
    private System.Windows.Forms.TextBox txtSftpHostname;
  }
}
