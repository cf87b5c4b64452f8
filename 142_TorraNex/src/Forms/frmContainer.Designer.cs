using System;

namespace TorraNex.Forms {
    public partial class frmContainer {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlOptions;
        internal System.Windows.Forms.GroupBox ServiceControlGroupBox;
        internal System.Windows.Forms.Label StopServiceLabel;
        internal System.Windows.Forms.Label StartServiceLabel;
        internal System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblConfiguration;
        private System.Windows.Forms.Label lblActivityMessages;
        private System.Windows.Forms.Panel pnlDescription;
        private System.Windows.Forms.Label lblHelpConfiguration;
        private System.Windows.Forms.Label lblHelpActivityMessages;
        private System.Windows.Forms.Label lblDescConfiguration;
        private System.Windows.Forms.Label lblDescActivityMessages;
        internal System.Windows.Forms.ToolTip ToolTip;
        internal System.Windows.Forms.Timer loginTimer;
        internal Coplink_Interface.CustomControls.usrActivityMessages usrActivityMessages1;
        internal CustomControls.usrConfiguration usrConfiguration1;
        internal CustomControls.usrWebServiceUpload usrWebServiceUpload1;
        private System.Windows.Forms.Label lblWebService;
        private System.Windows.Forms.Label lblHelpWebService;
        private System.Windows.Forms.Label lblDescWebService;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContainer));
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.lblWebService = new System.Windows.Forms.Label();
            this.ServiceControlGroupBox = new System.Windows.Forms.GroupBox();
            this.StopServiceLabel = new System.Windows.Forms.Label();
            this.StartServiceLabel = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblConfiguration = new System.Windows.Forms.Label();
            this.lblActivityMessages = new System.Windows.Forms.Label();
            this.pnlDescription = new System.Windows.Forms.Panel();
            this.lblHelpWebService = new System.Windows.Forms.Label();
            this.lblDescWebService = new System.Windows.Forms.Label();
            this.lblHelpConfiguration = new System.Windows.Forms.Label();
            this.lblHelpActivityMessages = new System.Windows.Forms.Label();
            this.lblDescConfiguration = new System.Windows.Forms.Label();
            this.lblDescActivityMessages = new System.Windows.Forms.Label();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.loginTimer = new System.Windows.Forms.Timer(this.components);
            this.usrWebServiceUpload1 = new CustomControls.usrWebServiceUpload();
            this.usrConfiguration1 = new CustomControls.usrConfiguration();
            this.usrActivityMessages1 = new Coplink_Interface.CustomControls.usrActivityMessages();
            this.pnlOptions.SuspendLayout();
            this.ServiceControlGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.pnlDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOptions
            // 
            this.pnlOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(252)))));
            this.pnlOptions.Controls.Add(this.lblWebService);
            this.pnlOptions.Controls.Add(this.ServiceControlGroupBox);
            this.pnlOptions.Controls.Add(this.PictureBox1);
            this.pnlOptions.Controls.Add(this.lblHelp);
            this.pnlOptions.Controls.Add(this.lblConfiguration);
            this.pnlOptions.Controls.Add(this.lblActivityMessages);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(222, 434);
            this.pnlOptions.TabIndex = 1;
            // 
            // lblWebService
            // 
            this.lblWebService.BackColor = System.Drawing.Color.Transparent;
            this.lblWebService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebService.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebService.ForeColor = System.Drawing.Color.Blue;
            this.lblWebService.Location = new System.Drawing.Point(24, 127);
            this.lblWebService.Name = "lblWebService";
            this.lblWebService.Size = new System.Drawing.Size(120, 18);
            this.lblWebService.TabIndex = 3;
            this.lblWebService.Tag = "Click here to display the Web Service window";
            this.lblWebService.Text = "Web Service";
            this.lblWebService.MouseLeave += new System.EventHandler(this.MouseLeaveLabel);
            this.lblWebService.Click += new System.EventHandler(this.lblWebService_Click);
            this.lblWebService.MouseHover += new System.EventHandler(this.SetTooltip);
            this.lblWebService.MouseEnter += new System.EventHandler(this.MouseEnterLabel);
            // 
            // ServiceControlGroupBox
            // 
            this.ServiceControlGroupBox.Controls.Add(this.StopServiceLabel);
            this.ServiceControlGroupBox.Controls.Add(this.StartServiceLabel);
            this.ServiceControlGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ServiceControlGroupBox.Name = "ServiceControlGroupBox";
            this.ServiceControlGroupBox.Size = new System.Drawing.Size(182, 39);
            this.ServiceControlGroupBox.TabIndex = 0;
            this.ServiceControlGroupBox.TabStop = false;
            // 
            // StopServiceLabel
            // 
            this.StopServiceLabel.BackColor = System.Drawing.Color.Transparent;
            this.StopServiceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StopServiceLabel.Enabled = false;
            this.StopServiceLabel.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopServiceLabel.ForeColor = System.Drawing.Color.Blue;
            this.StopServiceLabel.Location = new System.Drawing.Point(95, 17);
            this.StopServiceLabel.Name = "StopServiceLabel";
            this.StopServiceLabel.Size = new System.Drawing.Size(80, 18);
            this.StopServiceLabel.TabIndex = 1;
            this.StopServiceLabel.Tag = "Click here to stop processing";
            this.StopServiceLabel.Text = "Stop Service";
            this.StopServiceLabel.MouseLeave += new System.EventHandler(this.MouseLeaveLabel);
            this.StopServiceLabel.Click += new System.EventHandler(this.StopServiceLabel_Click);
            this.StopServiceLabel.MouseHover += new System.EventHandler(this.SetTooltip);
            this.StopServiceLabel.MouseEnter += new System.EventHandler(this.MouseEnterLabel);
            // 
            // StartServiceLabel
            // 
            this.StartServiceLabel.BackColor = System.Drawing.Color.Transparent;
            this.StartServiceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StartServiceLabel.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartServiceLabel.ForeColor = System.Drawing.Color.Blue;
            this.StartServiceLabel.Location = new System.Drawing.Point(6, 17);
            this.StartServiceLabel.Name = "StartServiceLabel";
            this.StartServiceLabel.Size = new System.Drawing.Size(83, 18);
            this.StartServiceLabel.TabIndex = 0;
            this.StartServiceLabel.Tag = "Click here to start processing";
            this.StartServiceLabel.Text = "Start Service";
            this.StartServiceLabel.MouseLeave += new System.EventHandler(this.MouseLeaveLabel);
            this.StartServiceLabel.Click += new System.EventHandler(this.StartServiceLabel_Click);
            this.StartServiceLabel.MouseHover += new System.EventHandler(this.SetTooltip);
            this.StartServiceLabel.MouseEnter += new System.EventHandler(this.MouseEnterLabel);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(3, 176);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(216, 49);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 4;
            this.PictureBox1.TabStop = false;
            // 
            // lblHelp
            // 
            this.lblHelp.BackColor = System.Drawing.Color.Transparent;
            this.lblHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHelp.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.ForeColor = System.Drawing.Color.Blue;
            this.lblHelp.Location = new System.Drawing.Point(24, 155);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(120, 18);
            this.lblHelp.TabIndex = 4;
            this.lblHelp.Tag = "Click here for general help";
            this.lblHelp.Text = "Help";
            this.lblHelp.MouseLeave += new System.EventHandler(this.MouseLeaveLabel);
            this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
            this.lblHelp.MouseHover += new System.EventHandler(this.SetTooltip);
            this.lblHelp.MouseEnter += new System.EventHandler(this.MouseEnterLabel);
            // 
            // lblConfiguration
            // 
            this.lblConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.lblConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConfiguration.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfiguration.ForeColor = System.Drawing.Color.Blue;
            this.lblConfiguration.Location = new System.Drawing.Point(24, 99);
            this.lblConfiguration.Name = "lblConfiguration";
            this.lblConfiguration.Size = new System.Drawing.Size(120, 18);
            this.lblConfiguration.TabIndex = 2;
            this.lblConfiguration.Tag = "Click here to display the Configuration window";
            this.lblConfiguration.Text = "Configuration";
            this.lblConfiguration.MouseLeave += new System.EventHandler(this.MouseLeaveLabel);
            this.lblConfiguration.Click += new System.EventHandler(this.lblConfiguration_Click);
            this.lblConfiguration.MouseHover += new System.EventHandler(this.SetTooltip);
            this.lblConfiguration.MouseEnter += new System.EventHandler(this.MouseEnterLabel);
            // 
            // lblActivityMessages
            // 
            this.lblActivityMessages.BackColor = System.Drawing.Color.Transparent;
            this.lblActivityMessages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblActivityMessages.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActivityMessages.ForeColor = System.Drawing.Color.Blue;
            this.lblActivityMessages.Location = new System.Drawing.Point(24, 71);
            this.lblActivityMessages.Name = "lblActivityMessages";
            this.lblActivityMessages.Size = new System.Drawing.Size(120, 18);
            this.lblActivityMessages.TabIndex = 1;
            this.lblActivityMessages.Tag = "Click here to display the Activity Messages window";
            this.lblActivityMessages.Text = "Activity Messages";
            this.lblActivityMessages.MouseLeave += new System.EventHandler(this.MouseLeaveLabel);
            this.lblActivityMessages.Click += new System.EventHandler(this.lblActivityMessages_Click);
            this.lblActivityMessages.MouseHover += new System.EventHandler(this.SetTooltip);
            this.lblActivityMessages.MouseEnter += new System.EventHandler(this.MouseEnterLabel);
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.lblHelpWebService);
            this.pnlDescription.Controls.Add(this.lblDescWebService);
            this.pnlDescription.Controls.Add(this.lblHelpConfiguration);
            this.pnlDescription.Controls.Add(this.lblHelpActivityMessages);
            this.pnlDescription.Controls.Add(this.lblDescConfiguration);
            this.pnlDescription.Controls.Add(this.lblDescActivityMessages);
            this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDescription.Location = new System.Drawing.Point(222, 0);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Padding = new System.Windows.Forms.Padding(3);
            this.pnlDescription.Size = new System.Drawing.Size(387, 434);
            this.pnlDescription.TabIndex = 2;
            // 
            // lblHelpWebService
            // 
            this.lblHelpWebService.Location = new System.Drawing.Point(21, 141);
            this.lblHelpWebService.Name = "lblHelpWebService";
            this.lblHelpWebService.Size = new System.Drawing.Size(363, 29);
            this.lblHelpWebService.TabIndex = 9;
            this.lblHelpWebService.Text = "Displays the Web Service window.";
            // 
            // lblDescWebService
            // 
            this.lblDescWebService.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescWebService.Location = new System.Drawing.Point(21, 120);
            this.lblDescWebService.Name = "lblDescWebService";
            this.lblDescWebService.Size = new System.Drawing.Size(363, 18);
            this.lblDescWebService.TabIndex = 8;
            this.lblDescWebService.Text = "Web Service";
            // 
            // lblHelpConfiguration
            // 
            this.lblHelpConfiguration.Location = new System.Drawing.Point(21, 92);
            this.lblHelpConfiguration.Name = "lblHelpConfiguration";
            this.lblHelpConfiguration.Size = new System.Drawing.Size(550, 25);
            this.lblHelpConfiguration.TabIndex = 3;
            this.lblHelpConfiguration.Text = "Displays the Configuration window and allows a user to edit the application\'s co" +
    "nfiguration settings.";
            // 
            // lblHelpActivityMessages
            // 
            this.lblHelpActivityMessages.Location = new System.Drawing.Point(21, 43);
            this.lblHelpActivityMessages.Name = "lblHelpActivityMessages";
            this.lblHelpActivityMessages.Size = new System.Drawing.Size(363, 20);
            this.lblHelpActivityMessages.TabIndex = 2;
            this.lblHelpActivityMessages.Text = "Displays the Activity Messages window.";
            // 
            // lblDescConfiguration
            // 
            this.lblDescConfiguration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescConfiguration.Location = new System.Drawing.Point(21, 71);
            this.lblDescConfiguration.Name = "lblDescConfiguration";
            this.lblDescConfiguration.Size = new System.Drawing.Size(363, 18);
            this.lblDescConfiguration.TabIndex = 1;
            this.lblDescConfiguration.Text = "Configuration";
            // 
            // lblDescActivityMessages
            // 
            this.lblDescActivityMessages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescActivityMessages.Location = new System.Drawing.Point(21, 22);
            this.lblDescActivityMessages.Name = "lblDescActivityMessages";
            this.lblDescActivityMessages.Size = new System.Drawing.Size(363, 18);
            this.lblDescActivityMessages.TabIndex = 0;
            this.lblDescActivityMessages.Text = "Activity Messages";
            // 
            // loginTimer
            // 
            this.loginTimer.Interval = 900000;
            this.loginTimer.Tick += new System.EventHandler(this.loginTimer_Tick);
            // 
            // usrWebServiceUpload1
            // 
            this.usrWebServiceUpload1.BackColor = System.Drawing.Color.White;
            this.usrWebServiceUpload1.DeleteFiles = false;
            this.usrWebServiceUpload1.Location = new System.Drawing.Point(617, 81);
            this.usrWebServiceUpload1.Margin = new System.Windows.Forms.Padding(0);
            this.usrWebServiceUpload1.Name = "usrWebServiceUpload1";
            this.usrWebServiceUpload1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.usrWebServiceUpload1.Size = new System.Drawing.Size(119, 64);
            this.usrWebServiceUpload1.TabIndex = 5;
            // 
            // usrConfiguration1
            // 
            this.usrConfiguration1.ActivityMessagesOnOff = false;
            this.usrConfiguration1.DeleteFilesOnOff = false;
            this.usrConfiguration1.DestinationPath = "\\";
            this.usrConfiguration1.DurationDays = 0;
            this.usrConfiguration1.EndTime = "11:59 PM";
            this.usrConfiguration1.ExportPath = "\\";
            this.usrConfiguration1.FormLoading = false;
            this.usrConfiguration1.HistoricalArrestActivated = false;
            this.usrConfiguration1.HistoricalArrestFromDate = "";
            this.usrConfiguration1.HistoricalArrestTimeSpan = null;
            this.usrConfiguration1.HistoricalEndDate = "";
            this.usrConfiguration1.HistoricalIncidentActivated = false;
            this.usrConfiguration1.HistoricalIncidentFromDate = "";
            this.usrConfiguration1.HistoricalIncidentTimeSpan = null;
            this.usrConfiguration1.ZALVEROGenericSourcePath = "\\";
            this.usrConfiguration1.Location = new System.Drawing.Point(617, 12);
            this.usrConfiguration1.LogToFileOnOff = false;
            this.usrConfiguration1.Margin = new System.Windows.Forms.Padding(0);
            this.usrConfiguration1.Name = "usrConfiguration1";
            this.usrConfiguration1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.usrConfiguration1.PollingInterval = 0;
            this.usrConfiguration1.Size = new System.Drawing.Size(120, 33);
            this.usrConfiguration1.StartTime = "12:00 AM";
            this.usrConfiguration1.SubmissionByApproval = false;
            this.usrConfiguration1.SubmissionByTimePeriod = false;
            this.usrConfiguration1.TabIndex = 4;
            this.usrConfiguration1.ConfigurationSettingsChanged += new CustomControls.usrConfiguration.ConfigurationSettingsChangedEventHandler(this.SaveConfigSettings);
            // 
            // usrActivityMessages1
            // 
            this.usrActivityMessages1.BackColor = System.Drawing.Color.White;
            this.usrActivityMessages1.Location = new System.Drawing.Point(618, 47);
            this.usrActivityMessages1.Name = "usrActivityMessages1";
            this.usrActivityMessages1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.usrActivityMessages1.Size = new System.Drawing.Size(118, 31);
            this.usrActivityMessages1.TabIndex = 3;
            // 
            // frmContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(805, 434);
            this.Controls.Add(this.usrWebServiceUpload1);
            this.Controls.Add(this.usrConfiguration1);
            this.Controls.Add(this.usrActivityMessages1);
            this.Controls.Add(this.pnlDescription);
            this.Controls.Add(this.pnlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmContainer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TorraNex";
            this.Load += new System.EventHandler(this.frmContainer_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmContainer_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmContainer_FormClosing);
            this.pnlOptions.ResumeLayout(false);
            this.ServiceControlGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.pnlDescription.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
