namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views
{
    partial class ConfigureFoxTalkView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.groupBoxMisc = new System.Windows.Forms.GroupBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxInterfaceSetup = new System.Windows.Forms.GroupBox();
            this.groupBoxAutoLookup = new System.Windows.Forms.GroupBox();
            this.checkBoxOwnerLookup = new System.Windows.Forms.CheckBox();
            this.checkBoxRequestImage = new System.Windows.Forms.CheckBox();
            this.textBoxCorrelationID = new System.Windows.Forms.TextBox();
            this.labelCorrelationID = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEncryption = new System.Windows.Forms.CheckBox();
            this.groupBoxProtocolSetup = new System.Windows.Forms.GroupBox();
            this.textBoxDAC = new System.Windows.Forms.TextBox();
            this.labelDAC = new System.Windows.Forms.Label();
            this.textBoxMajorVersion = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelMajorVersion = new System.Windows.Forms.Label();
            this.labelOneToNinetyNine = new System.Windows.Forms.Label();
            this.textBoxMinorVersion = new System.Windows.Forms.TextBox();
            this.labelMinorVersion = new System.Windows.Forms.Label();
            this.groupBoxComSetup = new System.Windows.Forms.GroupBox();
            this.textBoxRemoteIPAddress = new System.Windows.Forms.TextBox();
            this.textBoxRemotePort = new System.Windows.Forms.TextBox();
            this.labelRemoteIPAddress = new System.Windows.Forms.Label();
            this.labelRemotePort = new System.Windows.Forms.Label();
            this.comboBoxReconnectInterval = new System.Windows.Forms.ComboBox();
            this.labelReconnectInterval = new System.Windows.Forms.Label();
            this.groupBoxMain.SuspendLayout();
            this.groupBoxMisc.SuspendLayout();
            this.groupBoxInterfaceSetup.SuspendLayout();
            this.groupBoxAutoLookup.SuspendLayout();
            this.groupBoxProtocolSetup.SuspendLayout();
            this.groupBoxComSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Controls.Add(this.groupBoxMisc);
            this.groupBoxMain.Controls.Add(this.groupBoxInterfaceSetup);
            this.groupBoxMain.Controls.Add(this.groupBoxProtocolSetup);
            this.groupBoxMain.Controls.Add(this.groupBoxComSetup);
            this.groupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(640, 473);
            this.groupBoxMain.TabIndex = 0;
            this.groupBoxMain.TabStop = false;
            // 
            // groupBoxMisc
            // 
            this.groupBoxMisc.Controls.Add(this.buttonSave);
            this.groupBoxMisc.Location = new System.Drawing.Point(14, 317);
            this.groupBoxMisc.Name = "groupBoxMisc";
            this.groupBoxMisc.Size = new System.Drawing.Size(612, 143);
            this.groupBoxMisc.TabIndex = 45;
            this.groupBoxMisc.TabStop = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(500, 19);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(97, 28);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxInterfaceSetup
            // 
            this.groupBoxInterfaceSetup.Controls.Add(this.groupBoxAutoLookup);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxCorrelationID);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelCorrelationID);
            this.groupBoxInterfaceSetup.Controls.Add(this.txtDeviceID);
            this.groupBoxInterfaceSetup.Controls.Add(this.label1);
            this.groupBoxInterfaceSetup.Location = new System.Drawing.Point(14, 206);
            this.groupBoxInterfaceSetup.Name = "groupBoxInterfaceSetup";
            this.groupBoxInterfaceSetup.Size = new System.Drawing.Size(612, 100);
            this.groupBoxInterfaceSetup.TabIndex = 43;
            this.groupBoxInterfaceSetup.TabStop = false;
            this.groupBoxInterfaceSetup.Text = "Interface";
            // 
            // groupBoxAutoLookup
            // 
            this.groupBoxAutoLookup.Controls.Add(this.checkBoxOwnerLookup);
            this.groupBoxAutoLookup.Controls.Add(this.checkBoxRequestImage);
            this.groupBoxAutoLookup.Location = new System.Drawing.Point(143, 54);
            this.groupBoxAutoLookup.Name = "groupBoxAutoLookup";
            this.groupBoxAutoLookup.Size = new System.Drawing.Size(343, 36);
            this.groupBoxAutoLookup.TabIndex = 44;
            this.groupBoxAutoLookup.TabStop = false;
            // 
            // checkBoxOwnerLookup
            // 
            this.checkBoxOwnerLookup.AutoSize = true;
            this.checkBoxOwnerLookup.Location = new System.Drawing.Point(42, 13);
            this.checkBoxOwnerLookup.Name = "checkBoxOwnerLookup";
            this.checkBoxOwnerLookup.Size = new System.Drawing.Size(146, 17);
            this.checkBoxOwnerLookup.TabIndex = 9;
            this.checkBoxOwnerLookup.Text = "Automatic Owner Lookup";
            this.checkBoxOwnerLookup.UseVisualStyleBackColor = true;
            this.checkBoxOwnerLookup.CheckedChanged += new System.EventHandler(this.checkBoxOwnerLookup_CheckedChanged);
            // 
            // checkBoxRequestImage
            // 
            this.checkBoxRequestImage.AutoSize = true;
            this.checkBoxRequestImage.Location = new System.Drawing.Point(213, 13);
            this.checkBoxRequestImage.Name = "checkBoxRequestImage";
            this.checkBoxRequestImage.Size = new System.Drawing.Size(98, 17);
            this.checkBoxRequestImage.TabIndex = 10;
            this.checkBoxRequestImage.Text = "Request Image";
            this.checkBoxRequestImage.UseVisualStyleBackColor = true;
            this.checkBoxRequestImage.CheckedChanged += new System.EventHandler(this.checkBoxRequestImage_CheckedChanged);
            // 
            // textBoxCorrelationID
            // 
            this.textBoxCorrelationID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCorrelationID.Location = new System.Drawing.Point(449, 23);
            this.textBoxCorrelationID.Name = "textBoxCorrelationID";
            this.textBoxCorrelationID.Size = new System.Drawing.Size(96, 20);
            this.textBoxCorrelationID.TabIndex = 7;
            this.textBoxCorrelationID.TextChanged += new System.EventHandler(this.textBoxCorrelationID_TextChanged);
            // 
            // labelCorrelationID
            // 
            this.labelCorrelationID.AutoSize = true;
            this.labelCorrelationID.Location = new System.Drawing.Point(347, 30);
            this.labelCorrelationID.Name = "labelCorrelationID";
            this.labelCorrelationID.Size = new System.Drawing.Size(96, 13);
            this.labelCorrelationID.TabIndex = 40;
            this.labelCorrelationID.Text = "Next Correlation ID";
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviceID.Location = new System.Drawing.Point(137, 23);
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new System.Drawing.Size(96, 20);
            this.txtDeviceID.TabIndex = 6;
            this.txtDeviceID.TextChanged += new System.EventHandler(this.txtDeviceID_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Agency ORI";
            // 
            // checkBoxEncryption
            // 
            this.checkBoxEncryption.AutoSize = true;
            this.checkBoxEncryption.Location = new System.Drawing.Point(137, 59);
            this.checkBoxEncryption.Name = "checkBoxEncryption";
            this.checkBoxEncryption.Size = new System.Drawing.Size(98, 17);
            this.checkBoxEncryption.TabIndex = 8;
            this.checkBoxEncryption.Text = "Use Encryption";
            this.checkBoxEncryption.UseVisualStyleBackColor = true;
            this.checkBoxEncryption.CheckedChanged += new System.EventHandler(this.checkBoxEncryption_CheckedChanged);
            // 
            // groupBoxProtocolSetup
            // 
            this.groupBoxProtocolSetup.Controls.Add(this.textBoxDAC);
            this.groupBoxProtocolSetup.Controls.Add(this.labelDAC);
            this.groupBoxProtocolSetup.Controls.Add(this.textBoxMajorVersion);
            this.groupBoxProtocolSetup.Controls.Add(this.label2);
            this.groupBoxProtocolSetup.Controls.Add(this.labelMajorVersion);
            this.groupBoxProtocolSetup.Controls.Add(this.checkBoxEncryption);
            this.groupBoxProtocolSetup.Controls.Add(this.labelOneToNinetyNine);
            this.groupBoxProtocolSetup.Controls.Add(this.textBoxMinorVersion);
            this.groupBoxProtocolSetup.Controls.Add(this.labelMinorVersion);
            this.groupBoxProtocolSetup.Location = new System.Drawing.Point(14, 99);
            this.groupBoxProtocolSetup.Name = "groupBoxProtocolSetup";
            this.groupBoxProtocolSetup.Size = new System.Drawing.Size(612, 93);
            this.groupBoxProtocolSetup.TabIndex = 42;
            this.groupBoxProtocolSetup.TabStop = false;
            this.groupBoxProtocolSetup.Text = "FoxTalk";
            // 
            // textBoxDAC
            // 
            this.textBoxDAC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDAC.Location = new System.Drawing.Point(137, 22);
            this.textBoxDAC.Name = "textBoxDAC";
            this.textBoxDAC.Size = new System.Drawing.Size(96, 20);
            this.textBoxDAC.TabIndex = 3;
            this.textBoxDAC.TextChanged += new System.EventHandler(this.textBoxDAC_TextChanged);
            // 
            // labelDAC
            // 
            this.labelDAC.AutoSize = true;
            this.labelDAC.Location = new System.Drawing.Point(61, 29);
            this.labelDAC.Name = "labelDAC";
            this.labelDAC.Size = new System.Drawing.Size(70, 13);
            this.labelDAC.TabIndex = 34;
            this.labelDAC.Text = "FoxTalk DAC";
            // 
            // textBoxMajorVersion
            // 
            this.textBoxMajorVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMajorVersion.Location = new System.Drawing.Point(467, 22);
            this.textBoxMajorVersion.MaxLength = 2;
            this.textBoxMajorVersion.Name = "textBoxMajorVersion";
            this.textBoxMajorVersion.Size = new System.Drawing.Size(51, 20);
            this.textBoxMajorVersion.TabIndex = 4;
            this.textBoxMajorVersion.TextChanged += new System.EventHandler(this.textBoxMajorVersion_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(525, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "0 - 99";
            // 
            // labelMajorVersion
            // 
            this.labelMajorVersion.AutoSize = true;
            this.labelMajorVersion.Location = new System.Drawing.Point(349, 29);
            this.labelMajorVersion.Name = "labelMajorVersion";
            this.labelMajorVersion.Size = new System.Drawing.Size(112, 13);
            this.labelMajorVersion.TabIndex = 35;
            this.labelMajorVersion.Text = "FoxTalk Major Version";
            // 
            // labelOneToNinetyNine
            // 
            this.labelOneToNinetyNine.AutoSize = true;
            this.labelOneToNinetyNine.Location = new System.Drawing.Point(525, 29);
            this.labelOneToNinetyNine.Name = "labelOneToNinetyNine";
            this.labelOneToNinetyNine.Size = new System.Drawing.Size(34, 13);
            this.labelOneToNinetyNine.TabIndex = 36;
            this.labelOneToNinetyNine.Text = "1 - 99";
            // 
            // textBoxMinorVersion
            // 
            this.textBoxMinorVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMinorVersion.Location = new System.Drawing.Point(467, 56);
            this.textBoxMinorVersion.MaxLength = 2;
            this.textBoxMinorVersion.Name = "textBoxMinorVersion";
            this.textBoxMinorVersion.Size = new System.Drawing.Size(51, 20);
            this.textBoxMinorVersion.TabIndex = 5;
            this.textBoxMinorVersion.TextChanged += new System.EventHandler(this.textBoxMinorVersion_TextChanged);
            // 
            // labelMinorVersion
            // 
            this.labelMinorVersion.AutoSize = true;
            this.labelMinorVersion.Location = new System.Drawing.Point(349, 63);
            this.labelMinorVersion.Name = "labelMinorVersion";
            this.labelMinorVersion.Size = new System.Drawing.Size(112, 13);
            this.labelMinorVersion.TabIndex = 37;
            this.labelMinorVersion.Text = "FoxTalk Minor Version";
            // 
            // groupBoxComSetup
            // 
            this.groupBoxComSetup.Controls.Add(this.textBoxRemoteIPAddress);
            this.groupBoxComSetup.Controls.Add(this.textBoxRemotePort);
            this.groupBoxComSetup.Controls.Add(this.labelRemoteIPAddress);
            this.groupBoxComSetup.Controls.Add(this.labelRemotePort);
            this.groupBoxComSetup.Controls.Add(this.comboBoxReconnectInterval);
            this.groupBoxComSetup.Controls.Add(this.labelReconnectInterval);
            this.groupBoxComSetup.Location = new System.Drawing.Point(14, 19);
            this.groupBoxComSetup.Name = "groupBoxComSetup";
            this.groupBoxComSetup.Size = new System.Drawing.Size(612, 70);
            this.groupBoxComSetup.TabIndex = 41;
            this.groupBoxComSetup.TabStop = false;
            this.groupBoxComSetup.Text = "Communication";
            // 
            // textBoxRemoteIPAddress
            // 
            this.textBoxRemoteIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRemoteIPAddress.Location = new System.Drawing.Point(127, 27);
            this.textBoxRemoteIPAddress.Name = "textBoxRemoteIPAddress";
            this.textBoxRemoteIPAddress.Size = new System.Drawing.Size(96, 20);
            this.textBoxRemoteIPAddress.TabIndex = 0;
            this.textBoxRemoteIPAddress.TextChanged += new System.EventHandler(this.textBoxRemoteIPAddress_TextChanged);
            // 
            // textBoxRemotePort
            // 
            this.textBoxRemotePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRemotePort.Location = new System.Drawing.Point(318, 28);
            this.textBoxRemotePort.Name = "textBoxRemotePort";
            this.textBoxRemotePort.Size = new System.Drawing.Size(67, 20);
            this.textBoxRemotePort.TabIndex = 1;
            this.textBoxRemotePort.TextChanged += new System.EventHandler(this.textBoxRemotePort_TextChanged);
            // 
            // labelRemoteIPAddress
            // 
            this.labelRemoteIPAddress.AutoSize = true;
            this.labelRemoteIPAddress.Location = new System.Drawing.Point(26, 34);
            this.labelRemoteIPAddress.Name = "labelRemoteIPAddress";
            this.labelRemoteIPAddress.Size = new System.Drawing.Size(95, 13);
            this.labelRemoteIPAddress.TabIndex = 30;
            this.labelRemoteIPAddress.Text = "Remote IPAddress";
            // 
            // labelRemotePort
            // 
            this.labelRemotePort.AutoSize = true;
            this.labelRemotePort.Location = new System.Drawing.Point(246, 35);
            this.labelRemotePort.Name = "labelRemotePort";
            this.labelRemotePort.Size = new System.Drawing.Size(66, 13);
            this.labelRemotePort.TabIndex = 31;
            this.labelRemotePort.Text = "Remote Port";
            // 
            // comboBoxReconnectInterval
            // 
            this.comboBoxReconnectInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReconnectInterval.FormattingEnabled = true;
            this.comboBoxReconnectInterval.Items.AddRange(new object[] {
            "1",
            "15",
            "30",
            "60"});
            this.comboBoxReconnectInterval.Location = new System.Drawing.Point(512, 27);
            this.comboBoxReconnectInterval.Name = "comboBoxReconnectInterval";
            this.comboBoxReconnectInterval.Size = new System.Drawing.Size(67, 21);
            this.comboBoxReconnectInterval.TabIndex = 2;
            this.comboBoxReconnectInterval.SelectedIndexChanged += new System.EventHandler(this.comboBoxReconnectInterval_SelectedIndexChanged);
            // 
            // labelReconnectInterval
            // 
            this.labelReconnectInterval.AutoSize = true;
            this.labelReconnectInterval.Location = new System.Drawing.Point(408, 35);
            this.labelReconnectInterval.Name = "labelReconnectInterval";
            this.labelReconnectInterval.Size = new System.Drawing.Size(98, 13);
            this.labelReconnectInterval.TabIndex = 32;
            this.labelReconnectInterval.Text = "Reconnect Interval";
            // 
            // ConfigureFoxTalkView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxMain);
            this.Name = "ConfigureFoxTalkView";
            this.Size = new System.Drawing.Size(640, 473);
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMisc.ResumeLayout(false);
            this.groupBoxInterfaceSetup.ResumeLayout(false);
            this.groupBoxInterfaceSetup.PerformLayout();
            this.groupBoxAutoLookup.ResumeLayout(false);
            this.groupBoxAutoLookup.PerformLayout();
            this.groupBoxProtocolSetup.ResumeLayout(false);
            this.groupBoxProtocolSetup.PerformLayout();
            this.groupBoxComSetup.ResumeLayout(false);
            this.groupBoxComSetup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMain;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelReconnectInterval;
        private System.Windows.Forms.ComboBox comboBoxReconnectInterval;
        private System.Windows.Forms.CheckBox checkBoxOwnerLookup;
        private System.Windows.Forms.Label labelCorrelationID;
        private System.Windows.Forms.Label labelRemotePort;
        private System.Windows.Forms.Label labelRemoteIPAddress;
        private System.Windows.Forms.TextBox textBoxCorrelationID;
        private System.Windows.Forms.TextBox textBoxRemotePort;
        private System.Windows.Forms.TextBox textBoxRemoteIPAddress;
        private System.Windows.Forms.CheckBox checkBoxEncryption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label labelMinorVersion;
        private System.Windows.Forms.TextBox textBoxMinorVersion;
        private System.Windows.Forms.Label labelMajorVersion;
        private System.Windows.Forms.TextBox textBoxMajorVersion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelOneToNinetyNine;
        private System.Windows.Forms.Label labelDAC;
        private System.Windows.Forms.TextBox textBoxDAC;
        private System.Windows.Forms.CheckBox checkBoxRequestImage;
        private System.Windows.Forms.GroupBox groupBoxMisc;
        private System.Windows.Forms.GroupBox groupBoxInterfaceSetup;
        private System.Windows.Forms.GroupBox groupBoxAutoLookup;
        private System.Windows.Forms.GroupBox groupBoxProtocolSetup;
        private System.Windows.Forms.GroupBox groupBoxComSetup;
    }
}
