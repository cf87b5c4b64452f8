namespace QuaveVik.Zalvero.Fox.Host.Views
{
    partial class OutputConfigView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

 

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxTCP = new System.Windows.Forms.GroupBox();
            this.labelMinorInt = new System.Windows.Forms.Label();
            this.labelMajorInt = new System.Windows.Forms.Label();
            this.textBoxMinorVersion = new System.Windows.Forms.TextBox();
            this.labelMinorVersion = new System.Windows.Forms.Label();
            this.textBoxMajorVersion = new System.Windows.Forms.TextBox();
            this.labelMajorVersion = new System.Windows.Forms.Label();
            this.textBoxDST = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxClientORI = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxUseEncryption = new System.Windows.Forms.CheckBox();
            this.textBoxExchangeID = new System.Windows.Forms.TextBox();
            this.labelExchangeID = new System.Windows.Forms.Label();
            this.labelSecs = new System.Windows.Forms.Label();
            this.labelRetryAttempts = new System.Windows.Forms.Label();
            this.labelRetryInterval = new System.Windows.Forms.Label();
            this.comboBoxRetryAttempts = new System.Windows.Forms.ComboBox();
            this.comboBoxRetryInterval = new System.Windows.Forms.ComboBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxTCP.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTCP
            // 
            this.groupBoxTCP.BackColor = System.Drawing.Color.White;
            this.groupBoxTCP.Controls.Add(this.labelMinorInt);
            this.groupBoxTCP.Controls.Add(this.labelMajorInt);
            this.groupBoxTCP.Controls.Add(this.textBoxMinorVersion);
            this.groupBoxTCP.Controls.Add(this.labelMinorVersion);
            this.groupBoxTCP.Controls.Add(this.textBoxMajorVersion);
            this.groupBoxTCP.Controls.Add(this.labelMajorVersion);
            this.groupBoxTCP.Controls.Add(this.textBoxDST);
            this.groupBoxTCP.Controls.Add(this.label2);
            this.groupBoxTCP.Controls.Add(this.textBoxClientORI);
            this.groupBoxTCP.Controls.Add(this.label1);
            this.groupBoxTCP.Controls.Add(this.checkBoxUseEncryption);
            this.groupBoxTCP.Controls.Add(this.textBoxExchangeID);
            this.groupBoxTCP.Controls.Add(this.labelExchangeID);
            this.groupBoxTCP.Controls.Add(this.labelSecs);
            this.groupBoxTCP.Controls.Add(this.labelRetryAttempts);
            this.groupBoxTCP.Controls.Add(this.labelRetryInterval);
            this.groupBoxTCP.Controls.Add(this.comboBoxRetryAttempts);
            this.groupBoxTCP.Controls.Add(this.comboBoxRetryInterval);
            this.groupBoxTCP.Controls.Add(this.labelPort);
            this.groupBoxTCP.Controls.Add(this.labelIPAddress);
            this.groupBoxTCP.Controls.Add(this.textBoxPort);
            this.groupBoxTCP.Controls.Add(this.textBoxIPAddress);
            this.groupBoxTCP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTCP.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTCP.Name = "groupBoxTCP";
            this.groupBoxTCP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxTCP.Size = new System.Drawing.Size(520, 344);
            this.groupBoxTCP.TabIndex = 1;
            this.groupBoxTCP.TabStop = false;
            this.groupBoxTCP.Text = "TCP";
            // 
            // labelMinorInt
            // 
            this.labelMinorInt.AutoSize = true;
            this.labelMinorInt.Location = new System.Drawing.Point(287, 264);
            this.labelMinorInt.Name = "labelMinorInt";
            this.labelMinorInt.Size = new System.Drawing.Size(34, 13);
            this.labelMinorInt.TabIndex = 23;
            this.labelMinorInt.Text = "0 - 99";
            // 
            // labelMajorInt
            // 
            this.labelMajorInt.AutoSize = true;
            this.labelMajorInt.Location = new System.Drawing.Point(287, 236);
            this.labelMajorInt.Name = "labelMajorInt";
            this.labelMajorInt.Size = new System.Drawing.Size(34, 13);
            this.labelMajorInt.TabIndex = 22;
            this.labelMajorInt.Text = "1 - 99";
            // 
            // textBoxMinorVersion
            // 
            this.textBoxMinorVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMinorVersion.Location = new System.Drawing.Point(209, 257);
            this.textBoxMinorVersion.Name = "textBoxMinorVersion";
            this.textBoxMinorVersion.Size = new System.Drawing.Size(72, 20);
            this.textBoxMinorVersion.TabIndex = 9;
            this.textBoxMinorVersion.Tag = "The FoxTalk protocol minor version number.";
            this.textBoxMinorVersion.TextChanged += new System.EventHandler(this.textBoxMinorVersion_TextChanged);
            this.textBoxMinorVersion.MouseHover += new System.EventHandler(this.textBoxMinorVersion_MouseHover);
            // 
            // labelMinorVersion
            // 
            this.labelMinorVersion.AutoSize = true;
            this.labelMinorVersion.Location = new System.Drawing.Point(122, 264);
            this.labelMinorVersion.Name = "labelMinorVersion";
            this.labelMinorVersion.Size = new System.Drawing.Size(71, 13);
            this.labelMinorVersion.TabIndex = 20;
            this.labelMinorVersion.Text = "Minor Version";
            // 
            // textBoxMajorVersion
            // 
            this.textBoxMajorVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMajorVersion.Location = new System.Drawing.Point(209, 229);
            this.textBoxMajorVersion.Name = "textBoxMajorVersion";
            this.textBoxMajorVersion.Size = new System.Drawing.Size(72, 20);
            this.textBoxMajorVersion.TabIndex = 8;
            this.textBoxMajorVersion.Tag = "The FoxTalk protocol major version number.";
            this.textBoxMajorVersion.TextChanged += new System.EventHandler(this.textBoxMajorVersion_TextChanged);
            this.textBoxMajorVersion.MouseHover += new System.EventHandler(this.textBoxMajorVersion_MouseHover);
            // 
            // labelMajorVersion
            // 
            this.labelMajorVersion.AutoSize = true;
            this.labelMajorVersion.Location = new System.Drawing.Point(123, 236);
            this.labelMajorVersion.Name = "labelMajorVersion";
            this.labelMajorVersion.Size = new System.Drawing.Size(71, 13);
            this.labelMajorVersion.TabIndex = 18;
            this.labelMajorVersion.Text = "Major Version";
            // 
            // textBoxDST
            // 
            this.textBoxDST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDST.Enabled = false;
            this.textBoxDST.Location = new System.Drawing.Point(209, 201);
            this.textBoxDST.Name = "textBoxDST";
            this.textBoxDST.Size = new System.Drawing.Size(129, 20);
            this.textBoxDST.TabIndex = 7;
            this.textBoxDST.Tag = "The name  of the destination (e.g. \"ODY\" for Odyssey\")";
            this.textBoxDST.Text = "ODY";
            this.textBoxDST.TextChanged += new System.EventHandler(this.textBoxDST_TextChanged);
            this.textBoxDST.MouseHover += new System.EventHandler(this.textBoxDST_MouseHover);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "DST";
            // 
            // textBoxClientORI
            // 
            this.textBoxClientORI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxClientORI.Location = new System.Drawing.Point(209, 173);
            this.textBoxClientORI.Name = "textBoxClientORI";
            this.textBoxClientORI.Size = new System.Drawing.Size(129, 20);
            this.textBoxClientORI.TabIndex = 6;
            this.textBoxClientORI.Tag = "The ORI of the agency running FoxHost.";
            this.textBoxClientORI.TextChanged += new System.EventHandler(this.textBoxClientORI_TextChanged);
            this.textBoxClientORI.MouseHover += new System.EventHandler(this.textBoxClientORI_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(141, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "ClientORI";
            // 
            // checkBoxUseEncryption
            // 
            this.checkBoxUseEncryption.AutoSize = true;
            this.checkBoxUseEncryption.Location = new System.Drawing.Point(210, 286);
            this.checkBoxUseEncryption.Name = "checkBoxUseEncryption";
            this.checkBoxUseEncryption.Size = new System.Drawing.Size(98, 17);
            this.checkBoxUseEncryption.TabIndex = 10;
            this.checkBoxUseEncryption.Tag = "Check to use encryption of FoxTalk.";
            this.checkBoxUseEncryption.Text = "Use Encryption";
            this.checkBoxUseEncryption.UseVisualStyleBackColor = true;
            this.checkBoxUseEncryption.CheckedChanged += new System.EventHandler(this.checkBoxUseEncryption_CheckedChanged);
            this.checkBoxUseEncryption.MouseHover += new System.EventHandler(this.checkBoxUseEncryption_MouseHover);
            // 
            // textBoxExchangeID
            // 
            this.textBoxExchangeID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxExchangeID.Location = new System.Drawing.Point(209, 145);
            this.textBoxExchangeID.Name = "textBoxExchangeID";
            this.textBoxExchangeID.Size = new System.Drawing.Size(129, 20);
            this.textBoxExchangeID.TabIndex = 5;
            this.textBoxExchangeID.Tag = "The next in the sequence of exchange IDs (used in message identification).";
            this.textBoxExchangeID.TextChanged += new System.EventHandler(this.textBoxExchangeID_TextChanged);
            this.textBoxExchangeID.MouseHover += new System.EventHandler(this.textBoxExchangeID_MouseHover);
            // 
            // labelExchangeID
            // 
            this.labelExchangeID.AutoSize = true;
            this.labelExchangeID.Location = new System.Drawing.Point(100, 152);
            this.labelExchangeID.Name = "labelExchangeID";
            this.labelExchangeID.Size = new System.Drawing.Size(94, 13);
            this.labelExchangeID.TabIndex = 11;
            this.labelExchangeID.Text = "Next Exchange ID";
            // 
            // labelSecs
            // 
            this.labelSecs.AutoSize = true;
            this.labelSecs.Location = new System.Drawing.Point(319, 95);
            this.labelSecs.Name = "labelSecs";
            this.labelSecs.Size = new System.Drawing.Size(49, 13);
            this.labelSecs.TabIndex = 10;
            this.labelSecs.Text = "Seconds";
            // 
            // labelRetryAttempts
            // 
            this.labelRetryAttempts.AutoSize = true;
            this.labelRetryAttempts.Location = new System.Drawing.Point(117, 124);
            this.labelRetryAttempts.Name = "labelRetryAttempts";
            this.labelRetryAttempts.Size = new System.Drawing.Size(76, 13);
            this.labelRetryAttempts.TabIndex = 9;
            this.labelRetryAttempts.Text = "Retry Attempts";
            // 
            // labelRetryInterval
            // 
            this.labelRetryInterval.AutoSize = true;
            this.labelRetryInterval.Location = new System.Drawing.Point(124, 95);
            this.labelRetryInterval.Name = "labelRetryInterval";
            this.labelRetryInterval.Size = new System.Drawing.Size(70, 13);
            this.labelRetryInterval.TabIndex = 8;
            this.labelRetryInterval.Text = "Retry Interval";
            // 
            // comboBoxRetryAttempts
            // 
            this.comboBoxRetryAttempts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRetryAttempts.FormattingEnabled = true;
            this.comboBoxRetryAttempts.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "Infinite"});
            this.comboBoxRetryAttempts.Location = new System.Drawing.Point(209, 116);
            this.comboBoxRetryAttempts.Name = "comboBoxRetryAttempts";
            this.comboBoxRetryAttempts.Size = new System.Drawing.Size(98, 21);
            this.comboBoxRetryAttempts.TabIndex = 4;
            this.comboBoxRetryAttempts.Tag = "The number of times the software will attempt to reconnect in case of a disconnec" +
    "t.";
            this.comboBoxRetryAttempts.SelectedIndexChanged += new System.EventHandler(this.comboBoxRetryAttempts_SelectedIndexChanged);
            this.comboBoxRetryAttempts.MouseHover += new System.EventHandler(this.comboBoxRetryAttempts_MouseHover);
            // 
            // comboBoxRetryInterval
            // 
            this.comboBoxRetryInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRetryInterval.FormattingEnabled = true;
            this.comboBoxRetryInterval.Items.AddRange(new object[] {
            "30",
            "60",
            "90",
            "120"});
            this.comboBoxRetryInterval.Location = new System.Drawing.Point(209, 87);
            this.comboBoxRetryInterval.Name = "comboBoxRetryInterval";
            this.comboBoxRetryInterval.Size = new System.Drawing.Size(98, 21);
            this.comboBoxRetryInterval.TabIndex = 3;
            this.comboBoxRetryInterval.Tag = "The number of seconds between retries after a disconnect.";
            this.comboBoxRetryInterval.SelectedIndexChanged += new System.EventHandler(this.comboBoxRetryInterval_SelectedIndexChanged);
            this.comboBoxRetryInterval.MouseHover += new System.EventHandler(this.comboBoxRetryInterval_MouseHover);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(128, 66);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(66, 13);
            this.labelPort.TabIndex = 3;
            this.labelPort.Text = "Remote Port";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(99, 39);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(95, 13);
            this.labelIPAddress.TabIndex = 2;
            this.labelIPAddress.Text = "Remote IPAddress";
            // 
            // textBoxPort
            // 
            this.textBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPort.Location = new System.Drawing.Point(209, 59);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(197, 20);
            this.textBoxPort.TabIndex = 1;
            this.textBoxPort.Tag = "The socket port, e.g., \"6200\"";
            this.textBoxPort.TextChanged += new System.EventHandler(this.textBoxPort_TextChanged);
            this.textBoxPort.MouseHover += new System.EventHandler(this.textBoxPort_MouseHover);
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxIPAddress.Location = new System.Drawing.Point(209, 32);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(197, 20);
            this.textBoxIPAddress.TabIndex = 0;
            this.textBoxIPAddress.Tag = "The IP Address of the CPI socket server in 3 decimal format, e.g., \"192.168.22.17" +
    "\"";
            this.textBoxIPAddress.TextChanged += new System.EventHandler(this.textBoxIPAddress_TextChanged);
            this.textBoxIPAddress.MouseHover += new System.EventHandler(this.textBoxIPAddress_MouseHover);
            // 
            // OutputConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxTCP);
            this.Name = "OutputConfigView";
            this.Size = new System.Drawing.Size(520, 344);
            this.groupBoxTCP.ResumeLayout(false);
            this.groupBoxTCP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTCP;
        private System.Windows.Forms.Label labelSecs;
        private System.Windows.Forms.Label labelRetryAttempts;
        private System.Windows.Forms.Label labelRetryInterval;
        private System.Windows.Forms.ComboBox comboBoxRetryAttempts;
        private System.Windows.Forms.ComboBox comboBoxRetryInterval;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.TextBox textBoxExchangeID;
        private System.Windows.Forms.Label labelExchangeID;
        private System.Windows.Forms.CheckBox checkBoxUseEncryption;
        private System.Windows.Forms.TextBox textBoxClientORI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxDST;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelMinorInt;
        private System.Windows.Forms.Label labelMajorInt;
        private System.Windows.Forms.TextBox textBoxMinorVersion;
        private System.Windows.Forms.Label labelMinorVersion;
        private System.Windows.Forms.TextBox textBoxMajorVersion;
        private System.Windows.Forms.Label labelMajorVersion;
        private System.Windows.Forms.ToolTip tooltip;
    }
}
