namespace VelnoLix.Forms
{
    partial class frmStatus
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStatus));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFile_Stop3270Client = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFile_Start3270Client = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView_Status = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView_ZALVEROStateInterface = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView_StateServer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView_Messages = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView_LoggingOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_ResetMessageCounters = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_ZALVEROInterface = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_ZALVEROInterface_PlainText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_ZALVEROInterface_RawData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_StateServer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_StateServer_MsgHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_StateServer_PlainText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_StateServer_MsgParsing = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_StateServer_RawData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleShoot_Logging_StateServer_HeartBeat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp_About = new System.Windows.Forms.ToolStripMenuItem();
            this.gbZALVEROStateInterface = new System.Windows.Forms.GroupBox();
            this.tbZALVEROPort = new System.Windows.Forms.TextBox();
            this.tbIMCIPAddress = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbZALVEROMessagesSent = new System.Windows.Forms.TextBox();
            this.tbZALVEROMessagesReceived = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbCTStateServer = new System.Windows.Forms.GroupBox();
            this.dgvSessionStatus = new System.Windows.Forms.DataGridView();
            this.Session = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TN3270Conn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastScreen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbStatePort = new System.Windows.Forms.TextBox();
            this.tbStateIPAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbStateMessagesSent = new System.Windows.Forms.TextBox();
            this.tbStateMessagesReceived = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.tbRequestsReceived = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbDroppedRequests = new System.Windows.Forms.TextBox();
            this.tbRequestsPending = new System.Windows.Forms.TextBox();
            this.tbUniqueCorrelationIDs = new System.Windows.Forms.TextBox();
            this.tbRequestsProcessed = new System.Windows.Forms.TextBox();
            this.tbUpTime = new System.Windows.Forms.TextBox();
            this.tbStateServerStatus = new System.Windows.Forms.TextBox();
            this.tbZALVEROInterfaceStatus = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.gbMessages = new System.Windows.Forms.GroupBox();
            this.tbNumberOfMessages = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dgvMessageList = new System.Windows.Forms.DataGridView();
            this.MessageTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageConnection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbLoggingOptions = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.lbZALVEROInterfaceLogNone = new System.Windows.Forms.Label();
            this.lbZALVEROInterfaceLogMsgHeader = new System.Windows.Forms.Label();
            this.lbZALVEROInterfaceLogPlainText = new System.Windows.Forms.Label();
            this.lbZALVEROInterfaceLogRawData = new System.Windows.Forms.Label();
            this.lbZALVEROInterfaceLogHeartBeat = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.lbStateServerLogNone = new System.Windows.Forms.Label();
            this.lbStateServerLogMsgHeader = new System.Windows.Forms.Label();
            this.lbStateServerLogPlainText = new System.Windows.Forms.Label();
            this.lbStateServerLogMsgParsing = new System.Windows.Forms.Label();
            this.lbStateServerLogRawData = new System.Windows.Forms.Label();
            this.lbStateServerLogHeartBeat = new System.Windows.Forms.Label();
            this.timerUpTime = new System.Windows.Forms.Timer(this.components);
            this.timerStartConnection = new System.Windows.Forms.Timer(this.components);
            this.sysTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1.SuspendLayout();
            this.gbZALVEROStateInterface.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbCTStateServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSessionStatus)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbStatus.SuspendLayout();
            this.gbMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessageList)).BeginInit();
            this.gbLoggingOptions.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuTroubleShoot,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(854, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile_Stop3270Client,
            this.mnuFile_Start3270Client,
            this.toolStripMenuItem1,
            this.mnuFile_Exit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuFile_Stop3270Client
            // 
            this.mnuFile_Stop3270Client.Name = "mnuFile_Stop3270Client";
            this.mnuFile_Stop3270Client.Size = new System.Drawing.Size(159, 22);
            this.mnuFile_Stop3270Client.Text = "Stop 3270 Client";
            this.mnuFile_Stop3270Client.Click += new System.EventHandler(this.mnuFile_Stop3270Client_Click);
            // 
            // mnuFile_Start3270Client
            // 
            this.mnuFile_Start3270Client.Name = "mnuFile_Start3270Client";
            this.mnuFile_Start3270Client.Size = new System.Drawing.Size(159, 22);
            this.mnuFile_Start3270Client.Text = "Start 3270 Client";
            this.mnuFile_Start3270Client.Click += new System.EventHandler(this.mnuFile_Start3270Client_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(156, 6);
            // 
            // mnuFile_Exit
            // 
            this.mnuFile_Exit.Name = "mnuFile_Exit";
            this.mnuFile_Exit.Size = new System.Drawing.Size(159, 22);
            this.mnuFile_Exit.Text = "Exit";
            this.mnuFile_Exit.Click += new System.EventHandler(this.mnuFile_Exit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuView_Status,
            this.mnuView_ZALVEROStateInterface,
            this.mnuView_StateServer,
            this.mnuView_Messages,
            this.mnuView_LoggingOptions});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(44, 20);
            this.mnuView.Text = "View";
            // 
            // mnuView_Status
            // 
            this.mnuView_Status.Checked = true;
            this.mnuView_Status.CheckOnClick = true;
            this.mnuView_Status.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView_Status.Name = "mnuView_Status";
            this.mnuView_Status.Size = new System.Drawing.Size(214, 22);
            this.mnuView_Status.Text = "Status";
            this.mnuView_Status.Click += new System.EventHandler(this.mnuView_Item_Click);
            // 
            // mnuView_ZALVEROStateInterface
            // 
            this.mnuView_ZALVEROStateInterface.Checked = true;
            this.mnuView_ZALVEROStateInterface.CheckOnClick = true;
            this.mnuView_ZALVEROStateInterface.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView_ZALVEROStateInterface.Name = "mnuView_ZALVEROStateInterface";
            this.mnuView_ZALVEROStateInterface.Size = new System.Drawing.Size(214, 22);
            this.mnuView_ZALVEROStateInterface.Text = "ZALVERO State Interface";
            this.mnuView_ZALVEROStateInterface.Click += new System.EventHandler(this.mnuView_Item_Click);
            // 
            // mnuView_StateServer
            // 
            this.mnuView_StateServer.Checked = true;
            this.mnuView_StateServer.CheckOnClick = true;
            this.mnuView_StateServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView_StateServer.Name = "mnuView_StateServer";
            this.mnuView_StateServer.Size = new System.Drawing.Size(214, 22);
            this.mnuView_StateServer.Text = "CT State Server (COLLECT)";
            this.mnuView_StateServer.Click += new System.EventHandler(this.mnuView_Item_Click);
            // 
            // mnuView_Messages
            // 
            this.mnuView_Messages.Checked = true;
            this.mnuView_Messages.CheckOnClick = true;
            this.mnuView_Messages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView_Messages.Name = "mnuView_Messages";
            this.mnuView_Messages.Size = new System.Drawing.Size(214, 22);
            this.mnuView_Messages.Text = "Messages";
            this.mnuView_Messages.Click += new System.EventHandler(this.mnuView_Item_Click);
            // 
            // mnuView_LoggingOptions
            // 
            this.mnuView_LoggingOptions.CheckOnClick = true;
            this.mnuView_LoggingOptions.Name = "mnuView_LoggingOptions";
            this.mnuView_LoggingOptions.Size = new System.Drawing.Size(214, 22);
            this.mnuView_LoggingOptions.Text = "Logging Options";
            this.mnuView_LoggingOptions.Click += new System.EventHandler(this.mnuView_Item_Click);
            // 
            // mnuTroubleShoot
            // 
            this.mnuTroubleShoot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTroubleShoot_ResetMessageCounters,
            this.mnuTroubleShoot_Logging});
            this.mnuTroubleShoot.Name = "mnuTroubleShoot";
            this.mnuTroubleShoot.Size = new System.Drawing.Size(91, 20);
            this.mnuTroubleShoot.Text = "TroubleShoot";
            // 
            // mnuTroubleShoot_ResetMessageCounters
            // 
            this.mnuTroubleShoot_ResetMessageCounters.Name = "mnuTroubleShoot_ResetMessageCounters";
            this.mnuTroubleShoot_ResetMessageCounters.Size = new System.Drawing.Size(212, 22);
            this.mnuTroubleShoot_ResetMessageCounters.Text = "Reset Messages Processed";
            this.mnuTroubleShoot_ResetMessageCounters.Click += new System.EventHandler(this.mnuTroubleShoot_ResetMessageCounters_Click);
            // 
            // mnuTroubleShoot_Logging
            // 
            this.mnuTroubleShoot_Logging.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTroubleShoot_Logging_ZALVEROInterface,
            this.mnuTroubleShoot_Logging_StateServer});
            this.mnuTroubleShoot_Logging.Name = "mnuTroubleShoot_Logging";
            this.mnuTroubleShoot_Logging.Size = new System.Drawing.Size(212, 22);
            this.mnuTroubleShoot_Logging.Text = "Logging";
            // 
            // mnuTroubleShoot_Logging_ZALVEROInterface
            // 
            this.mnuTroubleShoot_Logging_ZALVEROInterface.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_ZALVEROInterface.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader,
            this.mnuTroubleShoot_Logging_ZALVEROInterface_PlainText,
            this.mnuTroubleShoot_Logging_ZALVEROInterface_RawData,
            this.mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat});
            this.mnuTroubleShoot_Logging_ZALVEROInterface.Name = "mnuTroubleShoot_Logging_ZALVEROInterface";
            this.mnuTroubleShoot_Logging_ZALVEROInterface.Size = new System.Drawing.Size(214, 22);
            this.mnuTroubleShoot_Logging_ZALVEROInterface.Text = "ZALVERO State Interface";
            // 
            // mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader
            // 
            this.mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader.Name = "mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader";
            this.mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader.Text = "Message Headers";
            this.mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuTroubleShoot_Logging_ZALVEROInterface_PlainText
            // 
            this.mnuTroubleShoot_Logging_ZALVEROInterface_PlainText.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_ZALVEROInterface_PlainText.Name = "mnuTroubleShoot_Logging_ZALVEROInterface_PlainText";
            this.mnuTroubleShoot_Logging_ZALVEROInterface_PlainText.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_ZALVEROInterface_PlainText.Text = "Plain Text";
            this.mnuTroubleShoot_Logging_ZALVEROInterface_PlainText.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuTroubleShoot_Logging_ZALVEROInterface_RawData
            // 
            this.mnuTroubleShoot_Logging_ZALVEROInterface_RawData.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_ZALVEROInterface_RawData.Name = "mnuTroubleShoot_Logging_ZALVEROInterface_RawData";
            this.mnuTroubleShoot_Logging_ZALVEROInterface_RawData.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_ZALVEROInterface_RawData.Text = "Raw Data Stream";
            this.mnuTroubleShoot_Logging_ZALVEROInterface_RawData.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat
            // 
            this.mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat.Name = "mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat";
            this.mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat.Text = "HeartBeat";
            this.mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuTroubleShoot_Logging_StateServer
            // 
            this.mnuTroubleShoot_Logging_StateServer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTroubleShoot_Logging_StateServer_MsgHeader,
            this.mnuTroubleShoot_Logging_StateServer_PlainText,
            this.mnuTroubleShoot_Logging_StateServer_MsgParsing,
            this.mnuTroubleShoot_Logging_StateServer_RawData,
            this.mnuTroubleShoot_Logging_StateServer_HeartBeat});
            this.mnuTroubleShoot_Logging_StateServer.Name = "mnuTroubleShoot_Logging_StateServer";
            this.mnuTroubleShoot_Logging_StateServer.Size = new System.Drawing.Size(214, 22);
            this.mnuTroubleShoot_Logging_StateServer.Text = "CT State Server (COLLECT)";
            // 
            // mnuTroubleShoot_Logging_StateServer_MsgHeader
            // 
            this.mnuTroubleShoot_Logging_StateServer_MsgHeader.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_StateServer_MsgHeader.Name = "mnuTroubleShoot_Logging_StateServer_MsgHeader";
            this.mnuTroubleShoot_Logging_StateServer_MsgHeader.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_StateServer_MsgHeader.Text = "Message Headers";
            this.mnuTroubleShoot_Logging_StateServer_MsgHeader.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuTroubleShoot_Logging_StateServer_PlainText
            // 
            this.mnuTroubleShoot_Logging_StateServer_PlainText.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_StateServer_PlainText.Name = "mnuTroubleShoot_Logging_StateServer_PlainText";
            this.mnuTroubleShoot_Logging_StateServer_PlainText.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_StateServer_PlainText.Text = "Plain Text";
            this.mnuTroubleShoot_Logging_StateServer_PlainText.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuTroubleShoot_Logging_StateServer_MsgParsing
            // 
            this.mnuTroubleShoot_Logging_StateServer_MsgParsing.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_StateServer_MsgParsing.Name = "mnuTroubleShoot_Logging_StateServer_MsgParsing";
            this.mnuTroubleShoot_Logging_StateServer_MsgParsing.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_StateServer_MsgParsing.Text = "Message Parsing";
            this.mnuTroubleShoot_Logging_StateServer_MsgParsing.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuTroubleShoot_Logging_StateServer_RawData
            // 
            this.mnuTroubleShoot_Logging_StateServer_RawData.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_StateServer_RawData.Name = "mnuTroubleShoot_Logging_StateServer_RawData";
            this.mnuTroubleShoot_Logging_StateServer_RawData.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_StateServer_RawData.Text = "Raw Data Stream";
            this.mnuTroubleShoot_Logging_StateServer_RawData.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuTroubleShoot_Logging_StateServer_HeartBeat
            // 
            this.mnuTroubleShoot_Logging_StateServer_HeartBeat.CheckOnClick = true;
            this.mnuTroubleShoot_Logging_StateServer_HeartBeat.Name = "mnuTroubleShoot_Logging_StateServer_HeartBeat";
            this.mnuTroubleShoot_Logging_StateServer_HeartBeat.Size = new System.Drawing.Size(166, 22);
            this.mnuTroubleShoot_Logging_StateServer_HeartBeat.Text = "HeartBeat";
            this.mnuTroubleShoot_Logging_StateServer_HeartBeat.Click += new System.EventHandler(this.mnuTroubleShoot_LoggingOptions_Item_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp_Help,
            this.mnuHelp_About});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "Help";
            // 
            // mnuHelp_Help
            // 
            this.mnuHelp_Help.Name = "mnuHelp_Help";
            this.mnuHelp_Help.Size = new System.Drawing.Size(107, 22);
            this.mnuHelp_Help.Text = "Help";
            this.mnuHelp_Help.Click += new System.EventHandler(this.mnuHelp_Help_Click);
            // 
            // mnuHelp_About
            // 
            this.mnuHelp_About.Name = "mnuHelp_About";
            this.mnuHelp_About.Size = new System.Drawing.Size(107, 22);
            this.mnuHelp_About.Text = "About";
            this.mnuHelp_About.Click += new System.EventHandler(this.mnuHelp_About_Click);
            // 
            // gbZALVEROStateInterface
            // 
            this.gbZALVEROStateInterface.Controls.Add(this.tbZALVEROPort);
            this.gbZALVEROStateInterface.Controls.Add(this.tbIMCIPAddress);
            this.gbZALVEROStateInterface.Controls.Add(this.groupBox2);
            this.gbZALVEROStateInterface.Controls.Add(this.label3);
            this.gbZALVEROStateInterface.Controls.Add(this.label1);
            this.gbZALVEROStateInterface.Location = new System.Drawing.Point(3, 161);
            this.gbZALVEROStateInterface.Name = "gbZALVEROStateInterface";
            this.gbZALVEROStateInterface.Size = new System.Drawing.Size(513, 96);
            this.gbZALVEROStateInterface.TabIndex = 3;
            this.gbZALVEROStateInterface.TabStop = false;
            this.gbZALVEROStateInterface.Text = "ZALVERO State Interface";
            // 
            // tbZALVEROPort
            // 
            this.tbZALVEROPort.Location = new System.Drawing.Point(118, 54);
            this.tbZALVEROPort.Name = "tbZALVEROPort";
            this.tbZALVEROPort.ReadOnly = true;
            this.tbZALVEROPort.Size = new System.Drawing.Size(110, 20);
            this.tbZALVEROPort.TabIndex = 5;
            this.tbZALVEROPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbIMCIPAddress
            // 
            this.tbIMCIPAddress.Location = new System.Drawing.Point(118, 31);
            this.tbIMCIPAddress.Name = "tbIMCIPAddress";
            this.tbIMCIPAddress.ReadOnly = true;
            this.tbIMCIPAddress.Size = new System.Drawing.Size(110, 20);
            this.tbIMCIPAddress.TabIndex = 4;
            this.tbIMCIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.tbZALVEROMessagesSent);
            this.groupBox2.Controls.Add(this.tbZALVEROMessagesReceived);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(280, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 64);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Messages";
            // 
            // tbZALVEROMessagesSent
            // 
            this.tbZALVEROMessagesSent.Location = new System.Drawing.Point(65, 38);
            this.tbZALVEROMessagesSent.Name = "tbZALVEROMessagesSent";
            this.tbZALVEROMessagesSent.ReadOnly = true;
            this.tbZALVEROMessagesSent.Size = new System.Drawing.Size(100, 20);
            this.tbZALVEROMessagesSent.TabIndex = 5;
            this.tbZALVEROMessagesSent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbZALVEROMessagesReceived
            // 
            this.tbZALVEROMessagesReceived.Location = new System.Drawing.Point(65, 16);
            this.tbZALVEROMessagesReceived.Name = "tbZALVEROMessagesReceived";
            this.tbZALVEROMessagesReceived.ReadOnly = true;
            this.tbZALVEROMessagesReceived.Size = new System.Drawing.Size(100, 20);
            this.tbZALVEROMessagesReceived.TabIndex = 4;
            this.tbZALVEROMessagesReceived.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Sent";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Received";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Port";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "IP Address";
            // 
            // gbCTStateServer
            // 
            this.gbCTStateServer.Controls.Add(this.dgvSessionStatus);
            this.gbCTStateServer.Controls.Add(this.tbStatePort);
            this.gbCTStateServer.Controls.Add(this.tbStateIPAddress);
            this.gbCTStateServer.Controls.Add(this.label2);
            this.gbCTStateServer.Controls.Add(this.groupBox4);
            this.gbCTStateServer.Controls.Add(this.label8);
            this.gbCTStateServer.Controls.Add(this.label9);
            this.gbCTStateServer.Location = new System.Drawing.Point(3, 263);
            this.gbCTStateServer.Name = "gbCTStateServer";
            this.gbCTStateServer.Size = new System.Drawing.Size(513, 271);
            this.gbCTStateServer.TabIndex = 4;
            this.gbCTStateServer.TabStop = false;
            this.gbCTStateServer.Text = "CT State Server (COLLECT)";
            // 
            // dgvSessionStatus
            // 
            this.dgvSessionStatus.AllowUserToAddRows = false;
            this.dgvSessionStatus.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSessionStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSessionStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSessionStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Session,
            this.LUName,
            this.Status,
            this.TN3270Conn,
            this.LastActive,
            this.LastScreen});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSessionStatus.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSessionStatus.Location = new System.Drawing.Point(10, 108);
            this.dgvSessionStatus.Name = "dgvSessionStatus";
            this.dgvSessionStatus.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSessionStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSessionStatus.RowHeadersVisible = false;
            this.dgvSessionStatus.Size = new System.Drawing.Size(462, 143);
            this.dgvSessionStatus.TabIndex = 8;
            // 
            // Session
            // 
            this.Session.HeaderText = "Session";
            this.Session.Name = "Session";
            this.Session.ReadOnly = true;
            this.Session.Width = 50;
            // 
            // LUName
            // 
            this.LUName.HeaderText = "LUName";
            this.LUName.Name = "LUName";
            this.LUName.ReadOnly = true;
            this.LUName.Width = 60;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // TN3270Conn
            // 
            this.TN3270Conn.HeaderText = "TN3270 Conn";
            this.TN3270Conn.Name = "TN3270Conn";
            this.TN3270Conn.ReadOnly = true;
            // 
            // LastActive
            // 
            this.LastActive.HeaderText = "Last Active";
            this.LastActive.Name = "LastActive";
            this.LastActive.ReadOnly = true;
            // 
            // LastScreen
            // 
            this.LastScreen.HeaderText = "LastScreen";
            this.LastScreen.Name = "LastScreen";
            this.LastScreen.ReadOnly = true;
            // 
            // tbStatePort
            // 
            this.tbStatePort.Location = new System.Drawing.Point(118, 55);
            this.tbStatePort.Name = "tbStatePort";
            this.tbStatePort.ReadOnly = true;
            this.tbStatePort.Size = new System.Drawing.Size(110, 20);
            this.tbStatePort.TabIndex = 7;
            this.tbStatePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbStateIPAddress
            // 
            this.tbStateIPAddress.Location = new System.Drawing.Point(118, 31);
            this.tbStateIPAddress.Name = "tbStateIPAddress";
            this.tbStateIPAddress.ReadOnly = true;
            this.tbStateIPAddress.Size = new System.Drawing.Size(110, 20);
            this.tbStateIPAddress.TabIndex = 6;
            this.tbStateIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "LU's in use";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.tbStateMessagesSent);
            this.groupBox4.Controls.Add(this.tbStateMessagesReceived);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Location = new System.Drawing.Point(272, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 64);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Messages";
            // 
            // tbStateMessagesSent
            // 
            this.tbStateMessagesSent.Location = new System.Drawing.Point(65, 37);
            this.tbStateMessagesSent.Name = "tbStateMessagesSent";
            this.tbStateMessagesSent.ReadOnly = true;
            this.tbStateMessagesSent.Size = new System.Drawing.Size(100, 20);
            this.tbStateMessagesSent.TabIndex = 7;
            this.tbStateMessagesSent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbStateMessagesReceived
            // 
            this.tbStateMessagesReceived.Location = new System.Drawing.Point(65, 14);
            this.tbStateMessagesReceived.Name = "tbStateMessagesReceived";
            this.tbStateMessagesReceived.ReadOnly = true;
            this.tbStateMessagesReceived.Size = new System.Drawing.Size(100, 20);
            this.tbStateMessagesReceived.TabIndex = 6;
            this.tbStateMessagesReceived.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Sent";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Received";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Port";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "IP Address / URL";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.gbStatus);
            this.flowLayoutPanel1.Controls.Add(this.gbZALVEROStateInterface);
            this.flowLayoutPanel1.Controls.Add(this.gbCTStateServer);
            this.flowLayoutPanel1.Controls.Add(this.gbMessages);
            this.flowLayoutPanel1.Controls.Add(this.gbLoggingOptions);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(854, 824);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // gbStatus
            // 
            this.gbStatus.Controls.Add(this.tbRequestsReceived);
            this.gbStatus.Controls.Add(this.label17);
            this.gbStatus.Controls.Add(this.tbDroppedRequests);
            this.gbStatus.Controls.Add(this.tbRequestsPending);
            this.gbStatus.Controls.Add(this.tbUniqueCorrelationIDs);
            this.gbStatus.Controls.Add(this.tbRequestsProcessed);
            this.gbStatus.Controls.Add(this.tbUpTime);
            this.gbStatus.Controls.Add(this.tbStateServerStatus);
            this.gbStatus.Controls.Add(this.tbZALVEROInterfaceStatus);
            this.gbStatus.Controls.Add(this.label16);
            this.gbStatus.Controls.Add(this.label15);
            this.gbStatus.Controls.Add(this.label14);
            this.gbStatus.Controls.Add(this.label13);
            this.gbStatus.Controls.Add(this.label12);
            this.gbStatus.Controls.Add(this.label11);
            this.gbStatus.Controls.Add(this.label10);
            this.gbStatus.Location = new System.Drawing.Point(3, 3);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(513, 152);
            this.gbStatus.TabIndex = 2;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Status";
            // 
            // tbRequestsReceived
            // 
            this.tbRequestsReceived.Location = new System.Drawing.Point(118, 82);
            this.tbRequestsReceived.Name = "tbRequestsReceived";
            this.tbRequestsReceived.ReadOnly = true;
            this.tbRequestsReceived.Size = new System.Drawing.Size(110, 20);
            this.tbRequestsReceived.TabIndex = 15;
            this.tbRequestsReceived.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(251, 86);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "Requests Completed";
            // 
            // tbDroppedRequests
            // 
            this.tbDroppedRequests.Location = new System.Drawing.Point(397, 109);
            this.tbDroppedRequests.Name = "tbDroppedRequests";
            this.tbDroppedRequests.ReadOnly = true;
            this.tbDroppedRequests.Size = new System.Drawing.Size(83, 20);
            this.tbDroppedRequests.TabIndex = 13;
            this.tbDroppedRequests.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbRequestsPending
            // 
            this.tbRequestsPending.Location = new System.Drawing.Point(118, 109);
            this.tbRequestsPending.Name = "tbRequestsPending";
            this.tbRequestsPending.ReadOnly = true;
            this.tbRequestsPending.Size = new System.Drawing.Size(110, 20);
            this.tbRequestsPending.TabIndex = 12;
            this.tbRequestsPending.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbUniqueCorrelationIDs
            // 
            this.tbUniqueCorrelationIDs.Location = new System.Drawing.Point(397, 40);
            this.tbUniqueCorrelationIDs.Name = "tbUniqueCorrelationIDs";
            this.tbUniqueCorrelationIDs.ReadOnly = true;
            this.tbUniqueCorrelationIDs.Size = new System.Drawing.Size(83, 20);
            this.tbUniqueCorrelationIDs.TabIndex = 11;
            this.tbUniqueCorrelationIDs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbRequestsProcessed
            // 
            this.tbRequestsProcessed.Location = new System.Drawing.Point(397, 82);
            this.tbRequestsProcessed.Name = "tbRequestsProcessed";
            this.tbRequestsProcessed.ReadOnly = true;
            this.tbRequestsProcessed.Size = new System.Drawing.Size(83, 20);
            this.tbRequestsProcessed.TabIndex = 10;
            this.tbRequestsProcessed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbUpTime
            // 
            this.tbUpTime.Location = new System.Drawing.Point(118, 40);
            this.tbUpTime.Name = "tbUpTime";
            this.tbUpTime.ReadOnly = true;
            this.tbUpTime.Size = new System.Drawing.Size(110, 20);
            this.tbUpTime.TabIndex = 9;
            this.tbUpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbStateServerStatus
            // 
            this.tbStateServerStatus.Location = new System.Drawing.Point(397, 15);
            this.tbStateServerStatus.Name = "tbStateServerStatus";
            this.tbStateServerStatus.ReadOnly = true;
            this.tbStateServerStatus.Size = new System.Drawing.Size(83, 20);
            this.tbStateServerStatus.TabIndex = 8;
            // 
            // tbZALVEROInterfaceStatus
            // 
            this.tbZALVEROInterfaceStatus.Location = new System.Drawing.Point(118, 15);
            this.tbZALVEROInterfaceStatus.Name = "tbZALVEROInterfaceStatus";
            this.tbZALVEROInterfaceStatus.ReadOnly = true;
            this.tbZALVEROInterfaceStatus.Size = new System.Drawing.Size(110, 20);
            this.tbZALVEROInterfaceStatus.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(251, 106);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(113, 26);
            this.label16.TabIndex = 6;
            this.label16.Text = "Dropped Requests (Timed Out)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 113);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "Requests Pending";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 86);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Requests Received";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(251, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(113, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Unique Correlation IDs";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Uptime";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(251, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(140, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "CT State Server (COLLECT)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "ZALVERO State Interface";
            // 
            // gbMessages
            // 
            this.gbMessages.Controls.Add(this.tbNumberOfMessages);
            this.gbMessages.Controls.Add(this.label21);
            this.gbMessages.Controls.Add(this.dgvMessageList);
            this.gbMessages.Location = new System.Drawing.Point(3, 540);
            this.gbMessages.Name = "gbMessages";
            this.gbMessages.Size = new System.Drawing.Size(513, 263);
            this.gbMessages.TabIndex = 6;
            this.gbMessages.TabStop = false;
            this.gbMessages.Text = "Messages";
            // 
            // tbNumberOfMessages
            // 
            this.tbNumberOfMessages.Location = new System.Drawing.Point(180, 16);
            this.tbNumberOfMessages.Name = "tbNumberOfMessages";
            this.tbNumberOfMessages.Size = new System.Drawing.Size(48, 20);
            this.tbNumberOfMessages.TabIndex = 2;
            this.tbNumberOfMessages.Text = "10";
            this.tbNumberOfMessages.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumberOfMessages.TextChanged += new System.EventHandler(this.tbNumberOfMessages_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "Number of Messages to show:";
            // 
            // dgvMessageList
            // 
            this.dgvMessageList.AllowUserToAddRows = false;
            this.dgvMessageList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessageList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvMessageList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMessageList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MessageTime,
            this.MessageConnection,
            this.MessageDirection,
            this.MessageData});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMessageList.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvMessageList.Location = new System.Drawing.Point(10, 47);
            this.dgvMessageList.Name = "dgvMessageList";
            this.dgvMessageList.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessageList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvMessageList.RowHeadersVisible = false;
            this.dgvMessageList.Size = new System.Drawing.Size(444, 210);
            this.dgvMessageList.TabIndex = 0;
            // 
            // MessageTime
            // 
            this.MessageTime.HeaderText = "Date / Time";
            this.MessageTime.Name = "MessageTime";
            this.MessageTime.ReadOnly = true;
            // 
            // MessageConnection
            // 
            this.MessageConnection.HeaderText = "Where";
            this.MessageConnection.Name = "MessageConnection";
            this.MessageConnection.ReadOnly = true;
            // 
            // MessageDirection
            // 
            this.MessageDirection.HeaderText = "Direction";
            this.MessageDirection.Name = "MessageDirection";
            this.MessageDirection.ReadOnly = true;
            // 
            // MessageData
            // 
            this.MessageData.HeaderText = "Data";
            this.MessageData.Name = "MessageData";
            this.MessageData.ReadOnly = true;
            // 
            // gbLoggingOptions
            // 
            this.gbLoggingOptions.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.SetFlowBreak(this.gbLoggingOptions, true);
            this.gbLoggingOptions.Location = new System.Drawing.Point(522, 3);
            this.gbLoggingOptions.Name = "gbLoggingOptions";
            this.gbLoggingOptions.Size = new System.Drawing.Size(296, 229);
            this.gbLoggingOptions.TabIndex = 1;
            this.gbLoggingOptions.TabStop = false;
            this.gbLoggingOptions.Text = "Logging Options";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel4.Controls.Add(this.label20);
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(6, 19);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(273, 200);
            this.flowLayoutPanel4.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.label18);
            this.flowLayoutPanel2.Controls.Add(this.lbZALVEROInterfaceLogNone);
            this.flowLayoutPanel2.Controls.Add(this.lbZALVEROInterfaceLogMsgHeader);
            this.flowLayoutPanel2.Controls.Add(this.lbZALVEROInterfaceLogPlainText);
            this.flowLayoutPanel2.Controls.Add(this.lbZALVEROInterfaceLogRawData);
            this.flowLayoutPanel2.Controls.Add(this.lbZALVEROInterfaceLogHeartBeat);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(220, 78);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(3, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(214, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "ZALVERO State Interface Logging Options";
            // 
            // lbZALVEROInterfaceLogNone
            // 
            this.lbZALVEROInterfaceLogNone.AutoSize = true;
            this.lbZALVEROInterfaceLogNone.Location = new System.Drawing.Point(15, 13);
            this.lbZALVEROInterfaceLogNone.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbZALVEROInterfaceLogNone.Name = "lbZALVEROInterfaceLogNone";
            this.lbZALVEROInterfaceLogNone.Size = new System.Drawing.Size(78, 13);
            this.lbZALVEROInterfaceLogNone.TabIndex = 1;
            this.lbZALVEROInterfaceLogNone.Text = "None Selected";
            // 
            // lbZALVEROInterfaceLogMsgHeader
            // 
            this.lbZALVEROInterfaceLogMsgHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbZALVEROInterfaceLogMsgHeader.AutoSize = true;
            this.lbZALVEROInterfaceLogMsgHeader.Location = new System.Drawing.Point(15, 26);
            this.lbZALVEROInterfaceLogMsgHeader.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbZALVEROInterfaceLogMsgHeader.Name = "lbZALVEROInterfaceLogMsgHeader";
            this.lbZALVEROInterfaceLogMsgHeader.Size = new System.Drawing.Size(93, 13);
            this.lbZALVEROInterfaceLogMsgHeader.TabIndex = 2;
            this.lbZALVEROInterfaceLogMsgHeader.Text = "Message Headers";
            // 
            // lbZALVEROInterfaceLogPlainText
            // 
            this.lbZALVEROInterfaceLogPlainText.AutoSize = true;
            this.lbZALVEROInterfaceLogPlainText.Location = new System.Drawing.Point(15, 39);
            this.lbZALVEROInterfaceLogPlainText.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbZALVEROInterfaceLogPlainText.Name = "lbZALVEROInterfaceLogPlainText";
            this.lbZALVEROInterfaceLogPlainText.Size = new System.Drawing.Size(54, 13);
            this.lbZALVEROInterfaceLogPlainText.TabIndex = 3;
            this.lbZALVEROInterfaceLogPlainText.Text = "Plain Text";
            // 
            // lbZALVEROInterfaceLogRawData
            // 
            this.lbZALVEROInterfaceLogRawData.AutoSize = true;
            this.lbZALVEROInterfaceLogRawData.Location = new System.Drawing.Point(15, 52);
            this.lbZALVEROInterfaceLogRawData.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbZALVEROInterfaceLogRawData.Name = "lbZALVEROInterfaceLogRawData";
            this.lbZALVEROInterfaceLogRawData.Size = new System.Drawing.Size(91, 13);
            this.lbZALVEROInterfaceLogRawData.TabIndex = 4;
            this.lbZALVEROInterfaceLogRawData.Text = "Raw Data Stream";
            // 
            // lbZALVEROInterfaceLogHeartBeat
            // 
            this.lbZALVEROInterfaceLogHeartBeat.AutoSize = true;
            this.lbZALVEROInterfaceLogHeartBeat.Location = new System.Drawing.Point(15, 65);
            this.lbZALVEROInterfaceLogHeartBeat.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbZALVEROInterfaceLogHeartBeat.Name = "lbZALVEROInterfaceLogHeartBeat";
            this.lbZALVEROInterfaceLogHeartBeat.Size = new System.Drawing.Size(109, 13);
            this.lbZALVEROInterfaceLogHeartBeat.TabIndex = 5;
            this.lbZALVEROInterfaceLogHeartBeat.Text = "ZALVERO HeartBeat Signal";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 87);
            this.label20.Margin = new System.Windows.Forms.Padding(3);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0, 13);
            this.label20.TabIndex = 2;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.label19);
            this.flowLayoutPanel3.Controls.Add(this.lbStateServerLogNone);
            this.flowLayoutPanel3.Controls.Add(this.lbStateServerLogMsgHeader);
            this.flowLayoutPanel3.Controls.Add(this.lbStateServerLogPlainText);
            this.flowLayoutPanel3.Controls.Add(this.lbStateServerLogMsgParsing);
            this.flowLayoutPanel3.Controls.Add(this.lbStateServerLogRawData);
            this.flowLayoutPanel3.Controls.Add(this.lbStateServerLogHeartBeat);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 106);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(267, 91);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(3, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(261, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "CT State Server (COLLECT) Logging Options";
            // 
            // lbStateServerLogNone
            // 
            this.lbStateServerLogNone.AutoSize = true;
            this.lbStateServerLogNone.Location = new System.Drawing.Point(15, 13);
            this.lbStateServerLogNone.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbStateServerLogNone.Name = "lbStateServerLogNone";
            this.lbStateServerLogNone.Size = new System.Drawing.Size(78, 13);
            this.lbStateServerLogNone.TabIndex = 2;
            this.lbStateServerLogNone.Text = "None Selected";
            // 
            // lbStateServerLogMsgHeader
            // 
            this.lbStateServerLogMsgHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbStateServerLogMsgHeader.AutoSize = true;
            this.lbStateServerLogMsgHeader.Location = new System.Drawing.Point(15, 26);
            this.lbStateServerLogMsgHeader.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbStateServerLogMsgHeader.Name = "lbStateServerLogMsgHeader";
            this.lbStateServerLogMsgHeader.Size = new System.Drawing.Size(93, 13);
            this.lbStateServerLogMsgHeader.TabIndex = 5;
            this.lbStateServerLogMsgHeader.Text = "Message Headers";
            // 
            // lbStateServerLogPlainText
            // 
            this.lbStateServerLogPlainText.AutoSize = true;
            this.lbStateServerLogPlainText.Location = new System.Drawing.Point(15, 39);
            this.lbStateServerLogPlainText.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbStateServerLogPlainText.Name = "lbStateServerLogPlainText";
            this.lbStateServerLogPlainText.Size = new System.Drawing.Size(54, 13);
            this.lbStateServerLogPlainText.TabIndex = 6;
            this.lbStateServerLogPlainText.Text = "Plain Text";
            // 
            // lbStateServerLogMsgParsing
            // 
            this.lbStateServerLogMsgParsing.AutoSize = true;
            this.lbStateServerLogMsgParsing.Location = new System.Drawing.Point(15, 52);
            this.lbStateServerLogMsgParsing.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbStateServerLogMsgParsing.Name = "lbStateServerLogMsgParsing";
            this.lbStateServerLogMsgParsing.Size = new System.Drawing.Size(88, 13);
            this.lbStateServerLogMsgParsing.TabIndex = 8;
            this.lbStateServerLogMsgParsing.Text = "Message Parsing";
            // 
            // lbStateServerLogRawData
            // 
            this.lbStateServerLogRawData.AutoSize = true;
            this.lbStateServerLogRawData.Location = new System.Drawing.Point(15, 65);
            this.lbStateServerLogRawData.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbStateServerLogRawData.Name = "lbStateServerLogRawData";
            this.lbStateServerLogRawData.Size = new System.Drawing.Size(91, 13);
            this.lbStateServerLogRawData.TabIndex = 7;
            this.lbStateServerLogRawData.Text = "Raw Data Stream";
            // 
            // lbStateServerLogHeartBeat
            // 
            this.lbStateServerLogHeartBeat.AutoSize = true;
            this.lbStateServerLogHeartBeat.Location = new System.Drawing.Point(15, 78);
            this.lbStateServerLogHeartBeat.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbStateServerLogHeartBeat.Name = "lbStateServerLogHeartBeat";
            this.lbStateServerLogHeartBeat.Size = new System.Drawing.Size(137, 13);
            this.lbStateServerLogHeartBeat.TabIndex = 9;
            this.lbStateServerLogHeartBeat.Text = "COLLECT Heartbeat Signal";
            // 
            // timerUpTime
            // 
            this.timerUpTime.Interval = 4000;
            this.timerUpTime.Tick += new System.EventHandler(this.timerUpTime_Tick);
            // 
            // timerStartConnection
            // 
            this.timerStartConnection.Interval = 30000;
            this.timerStartConnection.Tick += new System.EventHandler(this.timerStartConnection_Tick);
            // 
            // sysTrayIcon
            // 
            this.sysTrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.sysTrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("sysTrayIcon.Icon")));
            this.sysTrayIcon.Text = "Connecticut State Interface";
            this.sysTrayIcon.DoubleClick += new System.EventHandler(this.sysTrayIcon_DoubleClick);
            // 
            // frmStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 848);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmStatus";
            this.Text = "3270 Terminal Interface";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStatus_FormClosing);
            this.Load += new System.EventHandler(this.frmStatus_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gbZALVEROStateInterface.ResumeLayout(false);
            this.gbZALVEROStateInterface.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbCTStateServer.ResumeLayout(false);
            this.gbCTStateServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSessionStatus)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbStatus.ResumeLayout(false);
            this.gbStatus.PerformLayout();
            this.gbMessages.ResumeLayout(false);
            this.gbMessages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessageList)).EndInit();
            this.gbLoggingOptions.ResumeLayout(false);
            this.gbLoggingOptions.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_Stop3270Client;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_Start3270Client;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_Exit;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp_Help;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp_About;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_ResetMessageCounters;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_ZALVEROInterface;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_StateServer;
        private System.Windows.Forms.GroupBox gbZALVEROStateInterface;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gbCTStateServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuView_Status;
        private System.Windows.Forms.ToolStripMenuItem mnuView_ZALVEROStateInterface;
        private System.Windows.Forms.ToolStripMenuItem mnuView_StateServer;
        private System.Windows.Forms.ToolStripMenuItem mnuView_Messages;
        private System.Windows.Forms.ToolStripMenuItem mnuView_LoggingOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_StateServer_MsgHeader;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_StateServer_PlainText;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_StateServer_MsgParsing;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_StateServer_RawData;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_ZALVEROInterface_PlainText;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_ZALVEROInterface_RawData;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbRequestsProcessed;
        private System.Windows.Forms.TextBox tbUpTime;
        private System.Windows.Forms.TextBox tbStateServerStatus;
        private System.Windows.Forms.TextBox tbZALVEROInterfaceStatus;
        private System.Windows.Forms.TextBox tbDroppedRequests;
        private System.Windows.Forms.TextBox tbRequestsPending;
        private System.Windows.Forms.TextBox tbUniqueCorrelationIDs;
        private System.Windows.Forms.GroupBox gbMessages;
        private System.Windows.Forms.GroupBox gbLoggingOptions;
        private System.Windows.Forms.TextBox tbZALVEROPort;
        private System.Windows.Forms.TextBox tbIMCIPAddress;
        private System.Windows.Forms.TextBox tbZALVEROMessagesSent;
        private System.Windows.Forms.TextBox tbZALVEROMessagesReceived;
        private System.Windows.Forms.DataGridView dgvSessionStatus;
        private System.Windows.Forms.TextBox tbStatePort;
        private System.Windows.Forms.TextBox tbStateIPAddress;
        private System.Windows.Forms.TextBox tbStateMessagesSent;
        private System.Windows.Forms.TextBox tbStateMessagesReceived;
        private System.Windows.Forms.DataGridView dgvMessageList;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageConnection;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageData;
        private System.Windows.Forms.TextBox tbRequestsReceived;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Timer timerUpTime;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbStateServerLogNone;
        private System.Windows.Forms.Label lbZALVEROInterfaceLogNone;
        private System.Windows.Forms.Label lbZALVEROInterfaceLogMsgHeader;
        private System.Windows.Forms.Label lbZALVEROInterfaceLogPlainText;
        private System.Windows.Forms.Label lbZALVEROInterfaceLogRawData;
        private System.Windows.Forms.Label lbStateServerLogMsgHeader;
        private System.Windows.Forms.Label lbStateServerLogPlainText;
        private System.Windows.Forms.Label lbStateServerLogRawData;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label lbStateServerLogMsgParsing;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbNumberOfMessages;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Timer timerStartConnection;
        private System.Windows.Forms.DataGridViewTextBoxColumn Session;
        private System.Windows.Forms.DataGridViewTextBoxColumn LUName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn TN3270Conn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastScreen;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat;
        private System.Windows.Forms.Label lbZALVEROInterfaceLogHeartBeat;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleShoot_Logging_StateServer_HeartBeat;
        private System.Windows.Forms.Label lbStateServerLogHeartBeat;
        private System.Windows.Forms.NotifyIcon sysTrayIcon;
    }
}
