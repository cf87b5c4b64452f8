namespace QuaveVik.Zalvero.InformIQ.Historical.Forms
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using QuaveVik.Zalvero.InformIQ.Historical.CustomControls;
    
    public partial class frmContainer
    {
	    #region Windows Designer Generated Code

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContainer));
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.FlagAttachmentsGroupBox = new System.Windows.Forms.GroupBox();
            this.StopAttachmentsLabel = new System.Windows.Forms.Label();
            this.StartAttachmentsLabel = new System.Windows.Forms.Label();
            this.ServiceControlGroupBox = new System.Windows.Forms.GroupBox();
            this.StopServiceLabel = new System.Windows.Forms.Label();
            this.StartServiceLabel = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblConfiguration = new System.Windows.Forms.Label();
            this.lblActivityMessages = new System.Windows.Forms.Label();
            this.pnlDescription = new System.Windows.Forms.Panel();
            this.lblHelpStopAttachments = new System.Windows.Forms.Label();
            this.lblDescStopAttachments = new System.Windows.Forms.Label();
            this.lblHelpStartAttachments = new System.Windows.Forms.Label();
            this.lblDescStartAttachments = new System.Windows.Forms.Label();
            this.lblDescAttachmentsControl = new System.Windows.Forms.Label();
            this.lblHelpStopService = new System.Windows.Forms.Label();
            this.lblDescStopService = new System.Windows.Forms.Label();
            this.lblHelpStartService = new System.Windows.Forms.Label();
            this.lblDescStartService = new System.Windows.Forms.Label();
            this.lblDescServiceControl = new System.Windows.Forms.Label();
            this.lblHelpConfiguration = new System.Windows.Forms.Label();
            this.lblHelpActivityMessages = new System.Windows.Forms.Label();
            this.lblDescConfiguration = new System.Windows.Forms.Label();
            this.lblDescActivityMessages = new System.Windows.Forms.Label();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.loginTimer = new System.Windows.Forms.Timer(this.components);
            this.FlagImagesGroupBox = new System.Windows.Forms.GroupBox();
            this.StopImagesLabel = new System.Windows.Forms.Label();
            this.StartImagesLabel = new System.Windows.Forms.Label();
            this.lblHelpStopImages = new System.Windows.Forms.Label();
            this.lblDescStopImages = new System.Windows.Forms.Label();
            this.lblHelpStartImages = new System.Windows.Forms.Label();
            this.lblDescStartImages = new System.Windows.Forms.Label();
            this.lblDescImagesControl = new System.Windows.Forms.Label();
            this.usrConfiguration2 = new usrConfiguration();
            this.usrActivityMessages2 = new Coplink_Interface.CustomControls.usrActivityMessages();
            this.pnlOptions.SuspendLayout();
            this.FlagAttachmentsGroupBox.SuspendLayout();
            this.ServiceControlGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.pnlDescription.SuspendLayout();
            this.FlagImagesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOptions
            // 
            this.pnlOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(252)))));
            this.pnlOptions.Controls.Add(this.FlagImagesGroupBox);
            this.pnlOptions.Controls.Add(this.FlagAttachmentsGroupBox);
            this.pnlOptions.Controls.Add(this.ServiceControlGroupBox);
            this.pnlOptions.Controls.Add(this.PictureBox1);
            this.pnlOptions.Controls.Add(this.lblHelp);
            this.pnlOptions.Controls.Add(this.lblConfiguration);
            this.pnlOptions.Controls.Add(this.lblActivityMessages);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(222, 472);
            this.pnlOptions.TabIndex = 1;
            // 
            // FlagAttachmentsGroupBox
            // 
            this.FlagAttachmentsGroupBox.Controls.Add(this.StopAttachmentsLabel);
            this.FlagAttachmentsGroupBox.Controls.Add(this.StartAttachmentsLabel);
            this.FlagAttachmentsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlagAttachmentsGroupBox.Location = new System.Drawing.Point(12, 62);
            this.FlagAttachmentsGroupBox.Name = "FlagAttachmentsGroupBox";
            this.FlagAttachmentsGroupBox.Size = new System.Drawing.Size(195, 40);
            this.FlagAttachmentsGroupBox.TabIndex = 5;
            this.FlagAttachmentsGroupBox.TabStop = false;
            this.FlagAttachmentsGroupBox.Text = "Attachments Control";
            // 
            // StopAttachmentsLabel
            // 
            this.StopAttachmentsLabel.BackColor = System.Drawing.Color.Transparent;
            this.StopAttachmentsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StopAttachmentsLabel.Enabled = false;
            this.StopAttachmentsLabel.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopAttachmentsLabel.ForeColor = System.Drawing.Color.Blue;
            this.StopAttachmentsLabel.Location = new System.Drawing.Point(95, 16);
            this.StopAttachmentsLabel.Name = "StopAttachmentsLabel";
            this.StopAttachmentsLabel.Size = new System.Drawing.Size(80, 18);
            this.StopAttachmentsLabel.TabIndex = 1;
            this.StopAttachmentsLabel.Tag = "Click here to stop flagging attachments";
            this.StopAttachmentsLabel.Text = "Stop";
            this.StopAttachmentsLabel.Click += StopAttachmentsLabel_Click;
            this.StopAttachmentsLabel.MouseEnter += MouseEnterLabel;
            this.StopAttachmentsLabel.MouseLeave += MouseLeaveLabel;
            this.StopAttachmentsLabel.MouseHover += SetTooltip;
            // 
            // StartAttachmentsLabel
            // 
            this.StartAttachmentsLabel.BackColor = System.Drawing.Color.Transparent;
            this.StartAttachmentsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StartAttachmentsLabel.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartAttachmentsLabel.ForeColor = System.Drawing.Color.Blue;
            this.StartAttachmentsLabel.Location = new System.Drawing.Point(6, 16);
            this.StartAttachmentsLabel.Name = "StartAttachmentsLabel";
            this.StartAttachmentsLabel.Size = new System.Drawing.Size(83, 18);
            this.StartAttachmentsLabel.TabIndex = 0;
            this.StartAttachmentsLabel.Tag = "Click here to start flagging attachments to be uploaded for ZALVERO cases already in" +
    " IQ";
            this.StartAttachmentsLabel.Text = "Start";
            this.StartAttachmentsLabel.Click += StartAttachmentsLabel_Click;
            this.StartAttachmentsLabel.MouseEnter += MouseEnterLabel;
            this.StartAttachmentsLabel.MouseLeave += MouseLeaveLabel;
            this.StartAttachmentsLabel.MouseHover += SetTooltip;
            // 
            // ServiceControlGroupBox
            // 
            this.ServiceControlGroupBox.Controls.Add(this.StopServiceLabel);
            this.ServiceControlGroupBox.Controls.Add(this.StartServiceLabel);
            this.ServiceControlGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServiceControlGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ServiceControlGroupBox.Name = "ServiceControlGroupBox";
            this.ServiceControlGroupBox.Size = new System.Drawing.Size(195, 39);
            this.ServiceControlGroupBox.TabIndex = 0;
            this.ServiceControlGroupBox.TabStop = false;
            this.ServiceControlGroupBox.Text = "Service Control";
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
            this.StopServiceLabel.Click += StopServiceLabel_Click;
            this.StopServiceLabel.MouseEnter += MouseEnterLabel;
            this.StopServiceLabel.MouseLeave += MouseLeaveLabel;
            this.StopServiceLabel.MouseHover += SetTooltip;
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
            this.StartServiceLabel.Tag = "Click here to start processing historical ZALVERO cases to IQ";
            this.StartServiceLabel.Text = "Start Service";
            this.StartServiceLabel.Click += StartServiceLabel_Click;
            this.StartServiceLabel.MouseEnter += MouseEnterLabel;
            this.StartServiceLabel.MouseLeave += MouseLeaveLabel;
            this.StartServiceLabel.MouseHover += SetTooltip;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(QuaveVik.Zalvero.InformIQ.Historical.Properties.Resources.update2_00));
            this.PictureBox1.Location = new System.Drawing.Point(3, 242);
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
            this.lblHelp.Location = new System.Drawing.Point(24, 221);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(120, 18);
            this.lblHelp.TabIndex = 4;
            this.lblHelp.Tag = "Click here for general help";
            this.lblHelp.Text = "Help";
            this.lblHelp.Click += lblHelp_Click;
            this.lblHelp.MouseEnter += MouseEnterLabel;
            this.lblHelp.MouseLeave += MouseLeaveLabel;
            this.lblHelp.MouseHover += SetTooltip;
            // 
            // lblConfiguration
            // 
            this.lblConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.lblConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConfiguration.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfiguration.ForeColor = System.Drawing.Color.Blue;
            this.lblConfiguration.Location = new System.Drawing.Point(24, 196);
            this.lblConfiguration.Name = "lblConfiguration";
            this.lblConfiguration.Size = new System.Drawing.Size(120, 19);
            this.lblConfiguration.TabIndex = 2;
            this.lblConfiguration.Tag = "Click here to display the Configuration window";
            this.lblConfiguration.Text = "Configuration";
            this.lblConfiguration.Click += lblConfiguration_Click;
            this.lblConfiguration.MouseEnter += MouseEnterLabel;
            this.lblConfiguration.MouseLeave += MouseLeaveLabel;
            this.lblConfiguration.MouseHover += SetTooltip;
            // 
            // lblActivityMessages
            // 
            this.lblActivityMessages.BackColor = System.Drawing.Color.Transparent;
            this.lblActivityMessages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblActivityMessages.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActivityMessages.ForeColor = System.Drawing.Color.Blue;
            this.lblActivityMessages.Location = new System.Drawing.Point(24, 172);
            this.lblActivityMessages.Name = "lblActivityMessages";
            this.lblActivityMessages.Size = new System.Drawing.Size(120, 18);
            this.lblActivityMessages.TabIndex = 1;
            this.lblActivityMessages.Tag = "Click here to display the Activity Messages window";
            this.lblActivityMessages.Text = "Activity Messages";
            this.lblActivityMessages.Click += lblActivityMessages_Click;
            this.lblActivityMessages.MouseEnter += MouseEnterLabel;
            this.lblActivityMessages.MouseLeave += MouseLeaveLabel;
            this.lblActivityMessages.MouseHover += SetTooltip;
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.lblHelpStopImages);
            this.pnlDescription.Controls.Add(this.lblDescStopImages);
            this.pnlDescription.Controls.Add(this.lblHelpStartImages);
            this.pnlDescription.Controls.Add(this.lblDescStartImages);
            this.pnlDescription.Controls.Add(this.lblDescImagesControl);
            this.pnlDescription.Controls.Add(this.lblHelpStopAttachments);
            this.pnlDescription.Controls.Add(this.lblDescStopAttachments);
            this.pnlDescription.Controls.Add(this.lblHelpStartAttachments);
            this.pnlDescription.Controls.Add(this.lblDescStartAttachments);
            this.pnlDescription.Controls.Add(this.lblDescAttachmentsControl);
            this.pnlDescription.Controls.Add(this.lblHelpStopService);
            this.pnlDescription.Controls.Add(this.lblDescStopService);
            this.pnlDescription.Controls.Add(this.lblHelpStartService);
            this.pnlDescription.Controls.Add(this.lblDescStartService);
            this.pnlDescription.Controls.Add(this.lblDescServiceControl);
            this.pnlDescription.Controls.Add(this.lblHelpConfiguration);
            this.pnlDescription.Controls.Add(this.lblHelpActivityMessages);
            this.pnlDescription.Controls.Add(this.lblDescConfiguration);
            this.pnlDescription.Controls.Add(this.lblDescActivityMessages);
            this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDescription.Location = new System.Drawing.Point(222, 0);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Padding = new System.Windows.Forms.Padding(3);
            this.pnlDescription.Size = new System.Drawing.Size(387, 472);
            this.pnlDescription.TabIndex = 2;
            // 
            // lblHelpStopAttachments
            // 
            this.lblHelpStopAttachments.Location = new System.Drawing.Point(159, 144);
            this.lblHelpStopAttachments.Name = "lblHelpStopAttachments";
            this.lblHelpStopAttachments.Size = new System.Drawing.Size(216, 25);
            this.lblHelpStopAttachments.TabIndex = 13;
            this.lblHelpStopAttachments.Text = "Stops flagging attachments for upload to IQ.";
            // 
            // lblDescStopAttachments
            // 
            this.lblDescStopAttachments.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescStopAttachments.Location = new System.Drawing.Point(33, 142);
            this.lblDescStopAttachments.Name = "lblDescStopAttachments";
            this.lblDescStopAttachments.Size = new System.Drawing.Size(95, 18);
            this.lblDescStopAttachments.TabIndex = 12;
            this.lblDescStopAttachments.Text = "Stop";
            // 
            // lblHelpStartAttachments
            // 
            this.lblHelpStartAttachments.Location = new System.Drawing.Point(159, 119);
            this.lblHelpStartAttachments.Name = "lblHelpStartAttachments";
            this.lblHelpStartAttachments.Size = new System.Drawing.Size(216, 25);
            this.lblHelpStartAttachments.TabIndex = 11;
            this.lblHelpStartAttachments.Text = "Starts flagging attachments for upload to IQ.";
            // 
            // lblDescStartAttachments
            // 
            this.lblDescStartAttachments.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescStartAttachments.Location = new System.Drawing.Point(33, 117);
            this.lblDescStartAttachments.Name = "lblDescStartAttachments";
            this.lblDescStartAttachments.Size = new System.Drawing.Size(95, 18);
            this.lblDescStartAttachments.TabIndex = 10;
            this.lblDescStartAttachments.Text = "Start";
            // 
            // lblDescAttachmentsControl
            // 
            this.lblDescAttachmentsControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescAttachmentsControl.Location = new System.Drawing.Point(18, 99);
            this.lblDescAttachmentsControl.Name = "lblDescAttachmentsControl";
            this.lblDescAttachmentsControl.Size = new System.Drawing.Size(142, 18);
            this.lblDescAttachmentsControl.TabIndex = 9;
            this.lblDescAttachmentsControl.Text = "Attachments Control";
            // 
            // lblHelpStopService
            // 
            this.lblHelpStopService.Location = new System.Drawing.Point(159, 65);
            this.lblHelpStopService.Name = "lblHelpStopService";
            this.lblHelpStopService.Size = new System.Drawing.Size(216, 25);
            this.lblHelpStopService.TabIndex = 8;
            this.lblHelpStopService.Text = "Disables the processing of historical cases.";
            // 
            // lblDescStopService
            // 
            this.lblDescStopService.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescStopService.Location = new System.Drawing.Point(33, 63);
            this.lblDescStopService.Name = "lblDescStopService";
            this.lblDescStopService.Size = new System.Drawing.Size(95, 18);
            this.lblDescStopService.TabIndex = 7;
            this.lblDescStopService.Text = "Stop Service";
            // 
            // lblHelpStartService
            // 
            this.lblHelpStartService.Location = new System.Drawing.Point(159, 37);
            this.lblHelpStartService.Name = "lblHelpStartService";
            this.lblHelpStartService.Size = new System.Drawing.Size(216, 28);
            this.lblHelpStartService.TabIndex = 6;
            this.lblHelpStartService.Text = "Enables the processing of historical cases.";
            // 
            // lblDescStartService
            // 
            this.lblDescStartService.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescStartService.Location = new System.Drawing.Point(33, 35);
            this.lblDescStartService.Name = "lblDescStartService";
            this.lblDescStartService.Size = new System.Drawing.Size(95, 18);
            this.lblDescStartService.TabIndex = 5;
            this.lblDescStartService.Text = "Start Service";
            // 
            // lblDescServiceControl
            // 
            this.lblDescServiceControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescServiceControl.Location = new System.Drawing.Point(18, 17);
            this.lblDescServiceControl.Name = "lblDescServiceControl";
            this.lblDescServiceControl.Size = new System.Drawing.Size(133, 18);
            this.lblDescServiceControl.TabIndex = 4;
            this.lblDescServiceControl.Text = "Service Control";
            // 
            // lblHelpConfiguration
            // 
            this.lblHelpConfiguration.Location = new System.Drawing.Point(159, 311);
            this.lblHelpConfiguration.Name = "lblHelpConfiguration";
            this.lblHelpConfiguration.Size = new System.Drawing.Size(216, 25);
            this.lblHelpConfiguration.TabIndex = 3;
            this.lblHelpConfiguration.Text = "Displays the Configuration window.";
            // 
            // lblHelpActivityMessages
            // 
            this.lblHelpActivityMessages.Location = new System.Drawing.Point(159, 275);
            this.lblHelpActivityMessages.Name = "lblHelpActivityMessages";
            this.lblHelpActivityMessages.Size = new System.Drawing.Size(216, 25);
            this.lblHelpActivityMessages.TabIndex = 2;
            this.lblHelpActivityMessages.Text = "Displays the Activity Messages window.";
            // 
            // lblDescConfiguration
            // 
            this.lblDescConfiguration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescConfiguration.Location = new System.Drawing.Point(18, 309);
            this.lblDescConfiguration.Name = "lblDescConfiguration";
            this.lblDescConfiguration.Size = new System.Drawing.Size(110, 18);
            this.lblDescConfiguration.TabIndex = 1;
            this.lblDescConfiguration.Text = "Configuration";
            // 
            // lblDescActivityMessages
            // 
            this.lblDescActivityMessages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescActivityMessages.Location = new System.Drawing.Point(18, 273);
            this.lblDescActivityMessages.Name = "lblDescActivityMessages";
            this.lblDescActivityMessages.Size = new System.Drawing.Size(133, 18);
            this.lblDescActivityMessages.TabIndex = 0;
            this.lblDescActivityMessages.Text = "Activity Messages";
            // 
            // loginTimer
            // 
            this.loginTimer.Interval = 900000;
            this.loginTimer.Tick += new System.EventHandler(this.loginTimer_Tick);
            // 
            // FlagImagesGroupBox
            // 
            this.FlagImagesGroupBox.Controls.Add(this.StopImagesLabel);
            this.FlagImagesGroupBox.Controls.Add(this.StartImagesLabel);
            this.FlagImagesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlagImagesGroupBox.Location = new System.Drawing.Point(12, 111);
            this.FlagImagesGroupBox.Name = "FlagImagesGroupBox";
            this.FlagImagesGroupBox.Size = new System.Drawing.Size(195, 40);
            this.FlagImagesGroupBox.TabIndex = 6;
            this.FlagImagesGroupBox.TabStop = false;
            this.FlagImagesGroupBox.Text = "Images Control";
            // 
            // StopImagesLabel
            // 
            this.StopImagesLabel.BackColor = System.Drawing.Color.Transparent;
            this.StopImagesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StopImagesLabel.Enabled = false;
            this.StopImagesLabel.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopImagesLabel.ForeColor = System.Drawing.Color.Blue;
            this.StopImagesLabel.Location = new System.Drawing.Point(95, 16);
            this.StopImagesLabel.Name = "StopImagesLabel";
            this.StopImagesLabel.Size = new System.Drawing.Size(80, 18);
            this.StopImagesLabel.TabIndex = 1;
            this.StopImagesLabel.Tag = "Click here to stop flagging images";
            this.StopImagesLabel.Text = "Stop";
            this.StopImagesLabel.Click += StopImagesLabel_Click;
            this.StopImagesLabel.MouseEnter += MouseEnterLabel;
            this.StopImagesLabel.MouseLeave += MouseLeaveLabel;
            this.StopImagesLabel.MouseHover += SetTooltip;
            // 
            // StartImagesLabel
            // 
            this.StartImagesLabel.BackColor = System.Drawing.Color.Transparent;
            this.StartImagesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StartImagesLabel.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartImagesLabel.ForeColor = System.Drawing.Color.Blue;
            this.StartImagesLabel.Location = new System.Drawing.Point(6, 16);
            this.StartImagesLabel.Name = "StartImagesLabel";
            this.StartImagesLabel.Size = new System.Drawing.Size(83, 18);
            this.StartImagesLabel.TabIndex = 0;
            this.StartImagesLabel.Tag = "Click here to start flagging images to be uploaded for ZALVERO cases already in IQ";
            this.StartImagesLabel.Text = "Start";
            this.StartImagesLabel.Click += StartImageasLabel_Click;
            this.StartImagesLabel.MouseEnter += MouseEnterLabel;
            this.StartImagesLabel.MouseLeave += MouseLeaveLabel;
            this.StartImagesLabel.MouseHover += SetTooltip;
            // 
            // lblHelpStopImages
            // 
            this.lblHelpStopImages.Location = new System.Drawing.Point(159, 227);
            this.lblHelpStopImages.Name = "lblHelpStopImages";
            this.lblHelpStopImages.Size = new System.Drawing.Size(216, 25);
            this.lblHelpStopImages.TabIndex = 18;
            this.lblHelpStopImages.Text = "Stops flagging images for upload to IQ.";
            // 
            // lblDescStopImages
            // 
            this.lblDescStopImages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescStopImages.Location = new System.Drawing.Point(33, 225);
            this.lblDescStopImages.Name = "lblDescStopImages";
            this.lblDescStopImages.Size = new System.Drawing.Size(95, 18);
            this.lblDescStopImages.TabIndex = 17;
            this.lblDescStopImages.Text = "Stop";
            // 
            // lblHelpStartImages
            // 
            this.lblHelpStartImages.Location = new System.Drawing.Point(159, 202);
            this.lblHelpStartImages.Name = "lblHelpStartImages";
            this.lblHelpStartImages.Size = new System.Drawing.Size(216, 25);
            this.lblHelpStartImages.TabIndex = 16;
            this.lblHelpStartImages.Text = "Starts flagging images for upload to IQ.";
            // 
            // lblDescStartImages
            // 
            this.lblDescStartImages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescStartImages.Location = new System.Drawing.Point(33, 200);
            this.lblDescStartImages.Name = "lblDescStartImages";
            this.lblDescStartImages.Size = new System.Drawing.Size(95, 18);
            this.lblDescStartImages.TabIndex = 15;
            this.lblDescStartImages.Text = "Start";
            // 
            // lblDescImagesControl
            // 
            this.lblDescImagesControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescImagesControl.Location = new System.Drawing.Point(18, 182);
            this.lblDescImagesControl.Name = "lblDescImagesControl";
            this.lblDescImagesControl.Size = new System.Drawing.Size(133, 18);
            this.lblDescImagesControl.TabIndex = 14;
            this.lblDescImagesControl.Text = "Images Control";
            // 
            // usrConfiguration2
            // 
            this.usrConfiguration2.ActivityMessagesOnOff = false;
            this.usrConfiguration2.EndTime = "11:59 PM";
            this.usrConfiguration2.ExcludeDrugs = false;
            this.usrConfiguration2.ExcludeJuveniles = false;
            this.usrConfiguration2.ExcludeSexCrimes = false;
            this.usrConfiguration2.ExportAttachments = false;
            this.usrConfiguration2.ExportImages = false;
            this.usrConfiguration2.FormLoading = false;
            this.usrConfiguration2.HistoricalArrestActivated = false;
            this.usrConfiguration2.HistoricalArrestFromDate = "";
            this.usrConfiguration2.HistoricalArrestTimeSpan = null;
            this.usrConfiguration2.HistoricalCitationActivated = false;
            this.usrConfiguration2.HistoricalCitationFromDate = "";
            this.usrConfiguration2.HistoricalCitationTimeSpan = null;
            this.usrConfiguration2.HistoricalDispatchActivated = false;
            this.usrConfiguration2.HistoricalDispatchFromDate = "";
            this.usrConfiguration2.HistoricalDispatchTimeSpan = null;
            this.usrConfiguration2.HistoricalEndDate = "";
            this.usrConfiguration2.HistoricalIncidentActivated = false;
            this.usrConfiguration2.HistoricalIncidentFromDate = "";
            this.usrConfiguration2.HistoricalIncidentTimeSpan = null;
            this.usrConfiguration2.HistoricalWarrantActivated = false;
            this.usrConfiguration2.HistoricalWarrantFromDate = "";
            this.usrConfiguration2.HistoricalWarrantTimeSpan = null;
            this.usrConfiguration2.Location = new System.Drawing.Point(650, 71);
            this.usrConfiguration2.LogToFileOnOff = false;
            this.usrConfiguration2.Name = "usrConfiguration2";
            this.usrConfiguration2.PollingInterval = 0;
            this.usrConfiguration2.RequireApproval = false;
            this.usrConfiguration2.Size = new System.Drawing.Size(129, 76);
            this.usrConfiguration2.StartTime = "12:00 AM";
            this.usrConfiguration2.TabIndex = 4;
            this.usrConfiguration2.ConfigurationSettingsChanged += SaveConfigSettings;
            // 
            // usrActivityMessages2
            // 
            this.usrActivityMessages2.BackColor = System.Drawing.Color.White;
            this.usrActivityMessages2.Location = new System.Drawing.Point(650, 17);
            this.usrActivityMessages2.Name = "usrActivityMessages2";
            this.usrActivityMessages2.Size = new System.Drawing.Size(106, 34);
            this.usrActivityMessages2.TabIndex = 3;
            // 
            // frmContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(802, 472);
            this.Controls.Add(this.usrConfiguration2);
            this.Controls.Add(this.usrActivityMessages2);
            this.Controls.Add(this.pnlDescription);
            this.Controls.Add(this.pnlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmContainer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Application.ProductName";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmContainer_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmContainer_FormClosed);
            this.Load += new System.EventHandler(this.frmContainer_Load);
            this.pnlOptions.ResumeLayout(false);
            this.FlagAttachmentsGroupBox.ResumeLayout(false);
            this.ServiceControlGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.pnlDescription.ResumeLayout(false);
            this.FlagImagesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel pnlOptions;

        internal GroupBox ServiceControlGroupBox;
        internal Label StopServiceLabel;
        internal Label StartServiceLabel;
        internal PictureBox PictureBox1;
        private Label lblHelp;
        private Label lblConfiguration;
        private Label lblActivityMessages;
        private Panel pnlDescription;
        private Label lblHelpConfiguration;
        private Label lblHelpActivityMessages;
        private Label lblDescConfiguration;
        private Label lblDescActivityMessages;
        internal ToolTip ToolTip;
        private Coplink_Interface.CustomControls.usrActivityMessages usrActivityMessages2;
        private QuaveVik.Zalvero.InformIQ.Historical.CustomControls.usrConfiguration usrConfiguration2;
        private Label lblDescServiceControl;
        internal Timer loginTimer;
        internal GroupBox FlagAttachmentsGroupBox;
        internal Label StopAttachmentsLabel;
        internal Label StartAttachmentsLabel;
        private Label lblHelpStopAttachments;
        private Label lblDescStopAttachments;
        private Label lblHelpStartAttachments;
        private Label lblDescStartAttachments;
        private Label lblDescAttachmentsControl;
        private Label lblHelpStopService;
        private Label lblDescStopService;
        private Label lblHelpStartService;
        private Label lblDescStartService;
        internal GroupBox FlagImagesGroupBox;
        internal Label StopImagesLabel;
        internal Label StartImagesLabel;
        private Label lblHelpStopImages;
        private Label lblDescStopImages;
        private Label lblHelpStartImages;
        private Label lblDescStartImages;
        private Label lblDescImagesControl;
	    #endregion
    }
}
