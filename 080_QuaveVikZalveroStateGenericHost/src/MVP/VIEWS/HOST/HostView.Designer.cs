namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.HOST
{
    partial class HostView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostView));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageMsgSwitchNcicHit = new System.Windows.Forms.TabPage();
            this.tabControlPerformConfig = new System.Windows.Forms.TabControl();
            this.tabPageMsgSwitchStateHit = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchAdminMessage = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchSupAgencies = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchPrinters = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchCorID = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchConnection = new System.Windows.Forms.TabPage();
            this.tabControlPerformSwitch = new System.Windows.Forms.TabControl();
            this.tabPagePerformConfig = new System.Windows.Forms.TabPage();
            this.groupBoxBottom = new System.Windows.Forms.GroupBox();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePerformSwitch = new System.Windows.Forms.TabPage();
            this.tabPageStateSwitch = new System.Windows.Forms.TabPage();
            this.tabPageTracing = new System.Windows.Forms.TabPage();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.groupBoxStartStop = new System.Windows.Forms.GroupBox();
            this.buttonHostStartInterface = new System.Windows.Forms.Button();
            this.buttonHostStopInterface = new System.Windows.Forms.Button();
            this.labelHostInterfaceStatus = new System.Windows.Forms.Label();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxTop = new System.Windows.Forms.GroupBox();
            this.groupBoxReports = new System.Windows.Forms.GroupBox();
            this.buttonResponseReports = new System.Windows.Forms.Button();
            this.buttonRequestReports = new System.Windows.Forms.Button();
            this.groupBoxMpsPath = new System.Windows.Forms.GroupBox();
            this.buttonSaveGroupBoxMPSPath = new System.Windows.Forms.Button();
            this.buttonMpsPathBrowse = new System.Windows.Forms.Button();
            this.textBoxMPSPath = new System.Windows.Forms.TextBox();
            this.labelMPSPath = new System.Windows.Forms.Label();
            this.groupBoxFormat = new System.Windows.Forms.GroupBox();
            this.buttonSaveGroupBpxFormat = new System.Windows.Forms.Button();
            this.labelState = new System.Windows.Forms.Label();
            this.comboBoxState = new System.Windows.Forms.ComboBox();
            this.labelClientType = new System.Windows.Forms.Label();
            this.checkBoxHostAutoStart = new System.Windows.Forms.CheckBox();
            this.comboBoxClientType = new System.Windows.Forms.ComboBox();
            this.labelStateVersion = new System.Windows.Forms.Label();
            this.comboBoxStateVersion = new System.Windows.Forms.ComboBox();
            this.labelStateProtocol = new System.Windows.Forms.Label();
            this.comboBoxStateProtocol = new System.Windows.Forms.ComboBox();
            this.labelClientVersion = new System.Windows.Forms.Label();
            this.comboBoxClientVersion = new System.Windows.Forms.ComboBox();
            this.labelClientFormat = new System.Windows.Forms.Label();
            this.comboBoxClientFormat = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialogMpsPath = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuStrip.SuspendLayout();
            this.tabControlPerformConfig.SuspendLayout();
            this.tabControlPerformSwitch.SuspendLayout();
            this.tabPagePerformConfig.SuspendLayout();
            this.groupBoxBottom.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePerformSwitch.SuspendLayout();
            this.groupBoxStartStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxTop.SuspendLayout();
            this.groupBoxReports.SuspendLayout();
            this.groupBoxMpsPath.SuspendLayout();
            this.groupBoxFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeMenuItem,
            this.restoreMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(114, 48);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(113, 22);
            this.closeMenuItem.Text = "Close";
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(113, 22);
            this.restoreMenuItem.Text = "Restore";
            // 
            // tabPageMsgSwitchNcicHit
            // 
            this.tabPageMsgSwitchNcicHit.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchNcicHit.Name = "tabPageMsgSwitchNcicHit";
            this.tabPageMsgSwitchNcicHit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchNcicHit.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchNcicHit.TabIndex = 0;
            this.tabPageMsgSwitchNcicHit.Text = "NCIC Hit";
            this.tabPageMsgSwitchNcicHit.UseVisualStyleBackColor = true;
            // 
            // tabControlPerformConfig
            // 
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchNcicHit);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchStateHit);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchAdminMessage);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchSupAgencies);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchPrinters);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchCorID);
            this.tabControlPerformConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPerformConfig.Location = new System.Drawing.Point(3, 3);
            this.tabControlPerformConfig.Name = "tabControlPerformConfig";
            this.tabControlPerformConfig.SelectedIndex = 0;
            this.tabControlPerformConfig.Size = new System.Drawing.Size(716, 461);
            this.tabControlPerformConfig.TabIndex = 0;
            // 
            // tabPageMsgSwitchStateHit
            // 
            this.tabPageMsgSwitchStateHit.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchStateHit.Name = "tabPageMsgSwitchStateHit";
            this.tabPageMsgSwitchStateHit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchStateHit.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchStateHit.TabIndex = 1;
            this.tabPageMsgSwitchStateHit.Text = "State Hit";
            this.tabPageMsgSwitchStateHit.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchAdminMessage
            // 
            this.tabPageMsgSwitchAdminMessage.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchAdminMessage.Name = "tabPageMsgSwitchAdminMessage";
            this.tabPageMsgSwitchAdminMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchAdminMessage.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchAdminMessage.TabIndex = 4;
            this.tabPageMsgSwitchAdminMessage.Text = "Admin Message";
            this.tabPageMsgSwitchAdminMessage.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchSupAgencies
            // 
            this.tabPageMsgSwitchSupAgencies.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchSupAgencies.Name = "tabPageMsgSwitchSupAgencies";
            this.tabPageMsgSwitchSupAgencies.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchSupAgencies.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchSupAgencies.TabIndex = 6;
            this.tabPageMsgSwitchSupAgencies.Text = "Supported Agencies";
            this.tabPageMsgSwitchSupAgencies.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchPrinters
            // 
            this.tabPageMsgSwitchPrinters.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchPrinters.Name = "tabPageMsgSwitchPrinters";
            this.tabPageMsgSwitchPrinters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchPrinters.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchPrinters.TabIndex = 3;
            this.tabPageMsgSwitchPrinters.Text = "Printers";
            this.tabPageMsgSwitchPrinters.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchCorID
            // 
            this.tabPageMsgSwitchCorID.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchCorID.Name = "tabPageMsgSwitchCorID";
            this.tabPageMsgSwitchCorID.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchCorID.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchCorID.TabIndex = 5;
            this.tabPageMsgSwitchCorID.Text = "CorrelationID";
            this.tabPageMsgSwitchCorID.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchConnection
            // 
            this.tabPageMsgSwitchConnection.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchConnection.Name = "tabPageMsgSwitchConnection";
            this.tabPageMsgSwitchConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchConnection.Size = new System.Drawing.Size(722, 467);
            this.tabPageMsgSwitchConnection.TabIndex = 0;
            this.tabPageMsgSwitchConnection.Text = "Msg Switch Connection";
            this.tabPageMsgSwitchConnection.UseVisualStyleBackColor = true;
            // 
            // tabControlPerformSwitch
            // 
            this.tabControlPerformSwitch.Controls.Add(this.tabPageMsgSwitchConnection);
            this.tabControlPerformSwitch.Controls.Add(this.tabPagePerformConfig);
            this.tabControlPerformSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPerformSwitch.Location = new System.Drawing.Point(3, 3);
            this.tabControlPerformSwitch.Name = "tabControlPerformSwitch";
            this.tabControlPerformSwitch.SelectedIndex = 0;
            this.tabControlPerformSwitch.Size = new System.Drawing.Size(730, 493);
            this.tabControlPerformSwitch.TabIndex = 0;
            this.tabControlPerformSwitch.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlPerformSwitch_Selecting);
            // 
            // tabPagePerformConfig
            // 
            this.tabPagePerformConfig.Controls.Add(this.tabControlPerformConfig);
            this.tabPagePerformConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPagePerformConfig.Name = "tabPagePerformConfig";
            this.tabPagePerformConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePerformConfig.Size = new System.Drawing.Size(722, 467);
            this.tabPagePerformConfig.TabIndex = 1;
            this.tabPagePerformConfig.Text = "Utilities";
            this.tabPagePerformConfig.UseVisualStyleBackColor = true;
            // 
            // groupBoxBottom
            // 
            this.groupBoxBottom.BackColor = System.Drawing.Color.White;
            this.groupBoxBottom.Controls.Add(this.tabControlMain);
            this.groupBoxBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBottom.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBottom.Name = "groupBoxBottom";
            this.groupBoxBottom.Size = new System.Drawing.Size(750, 544);
            this.groupBoxBottom.TabIndex = 0;
            this.groupBoxBottom.TabStop = false;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePerformSwitch);
            this.tabControlMain.Controls.Add(this.tabPageStateSwitch);
            this.tabControlMain.Controls.Add(this.tabPageTracing);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMain.Location = new System.Drawing.Point(3, 16);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(744, 525);
            this.tabControlMain.TabIndex = 19;
            this.tabControlMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlMain_Selecting);
            // 
            // tabPagePerformSwitch
            // 
            this.tabPagePerformSwitch.Controls.Add(this.tabControlPerformSwitch);
            this.tabPagePerformSwitch.Location = new System.Drawing.Point(4, 22);
            this.tabPagePerformSwitch.Name = "tabPagePerformSwitch";
            this.tabPagePerformSwitch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePerformSwitch.Size = new System.Drawing.Size(736, 499);
            this.tabPagePerformSwitch.TabIndex = 0;
            this.tabPagePerformSwitch.Text = "Perform Switch";
            this.tabPagePerformSwitch.UseVisualStyleBackColor = true;
            // 
            // tabPageStateSwitch
            // 
            this.tabPageStateSwitch.Location = new System.Drawing.Point(4, 22);
            this.tabPageStateSwitch.Name = "tabPageStateSwitch";
            this.tabPageStateSwitch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStateSwitch.Size = new System.Drawing.Size(736, 499);
            this.tabPageStateSwitch.TabIndex = 1;
            this.tabPageStateSwitch.Text = "State Switch";
            this.tabPageStateSwitch.UseVisualStyleBackColor = true;
            // 
            // tabPageTracing
            // 
            this.tabPageTracing.Location = new System.Drawing.Point(4, 22);
            this.tabPageTracing.Name = "tabPageTracing";
            this.tabPageTracing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTracing.Size = new System.Drawing.Size(736, 499);
            this.tabPageTracing.TabIndex = 3;
            this.tabPageTracing.Text = "Tracing";
            this.tabPageTracing.UseVisualStyleBackColor = true;
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.Color.White;
            this.textBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStatus.Location = new System.Drawing.Point(97, 43);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(93, 13);
            this.textBoxStatus.TabIndex = 26;
            this.textBoxStatus.TabStop = false;
            // 
            // groupBoxStartStop
            // 
            this.groupBoxStartStop.Controls.Add(this.textBoxStatus);
            this.groupBoxStartStop.Controls.Add(this.buttonHostStartInterface);
            this.groupBoxStartStop.Controls.Add(this.buttonHostStopInterface);
            this.groupBoxStartStop.Controls.Add(this.labelHostInterfaceStatus);
            this.groupBoxStartStop.Location = new System.Drawing.Point(10, 378);
            this.groupBoxStartStop.Name = "groupBoxStartStop";
            this.groupBoxStartStop.Size = new System.Drawing.Size(201, 65);
            this.groupBoxStartStop.TabIndex = 22;
            this.groupBoxStartStop.TabStop = false;
            // 
            // buttonHostStartInterface
            // 
            this.buttonHostStartInterface.Location = new System.Drawing.Point(10, 13);
            this.buttonHostStartInterface.Name = "buttonHostStartInterface";
            this.buttonHostStartInterface.Size = new System.Drawing.Size(86, 25);
            this.buttonHostStartInterface.TabIndex = 23;
            this.buttonHostStartInterface.Text = "Start Interface";
            this.buttonHostStartInterface.UseVisualStyleBackColor = true;
            this.buttonHostStartInterface.Click += new System.EventHandler(this.buttonHostStartInterface_Click);
            // 
            // buttonHostStopInterface
            // 
            this.buttonHostStopInterface.Location = new System.Drawing.Point(104, 13);
            this.buttonHostStopInterface.Name = "buttonHostStopInterface";
            this.buttonHostStopInterface.Size = new System.Drawing.Size(86, 25);
            this.buttonHostStopInterface.TabIndex = 24;
            this.buttonHostStopInterface.Text = "Stop Interface";
            this.buttonHostStopInterface.UseVisualStyleBackColor = true;
            this.buttonHostStopInterface.Click += new System.EventHandler(this.buttonHostStopInterface_Click);
            // 
            // labelHostInterfaceStatus
            // 
            this.labelHostInterfaceStatus.AutoSize = true;
            this.labelHostInterfaceStatus.Location = new System.Drawing.Point(8, 43);
            this.labelHostInterfaceStatus.Name = "labelHostInterfaceStatus";
            this.labelHostInterfaceStatus.Size = new System.Drawing.Size(88, 13);
            this.labelHostInterfaceStatus.TabIndex = 25;
            this.labelHostInterfaceStatus.Text = "Interface Status :";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxTop);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxBottom);
            this.splitContainerMain.Size = new System.Drawing.Size(971, 544);
            this.splitContainerMain.SplitterDistance = 220;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 0;
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.BackColor = System.Drawing.Color.White;
            this.groupBoxTop.Controls.Add(this.groupBoxReports);
            this.groupBoxTop.Controls.Add(this.groupBoxMpsPath);
            this.groupBoxTop.Controls.Add(this.groupBoxFormat);
            this.groupBoxTop.Controls.Add(this.groupBoxStartStop);
            this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new System.Drawing.Size(220, 544);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // groupBoxReports
            // 
            this.groupBoxReports.Controls.Add(this.buttonResponseReports);
            this.groupBoxReports.Controls.Add(this.buttonRequestReports);
            this.groupBoxReports.Location = new System.Drawing.Point(10, 447);
            this.groupBoxReports.Name = "groupBoxReports";
            this.groupBoxReports.Size = new System.Drawing.Size(201, 87);
            this.groupBoxReports.TabIndex = 27;
            this.groupBoxReports.TabStop = false;
            this.groupBoxReports.Text = "Reports";
            // 
            // buttonResponseReports
            // 
            this.buttonResponseReports.Location = new System.Drawing.Point(32, 47);
            this.buttonResponseReports.Name = "buttonResponseReports";
            this.buttonResponseReports.Size = new System.Drawing.Size(137, 25);
            this.buttonResponseReports.TabIndex = 29;
            this.buttonResponseReports.Text = "State Response Reports";
            this.buttonResponseReports.UseVisualStyleBackColor = true;
            this.buttonResponseReports.Click += new System.EventHandler(this.buttonResponseReports_Click);
            // 
            // buttonRequestReports
            // 
            this.buttonRequestReports.Location = new System.Drawing.Point(32, 19);
            this.buttonRequestReports.Name = "buttonRequestReports";
            this.buttonRequestReports.Size = new System.Drawing.Size(137, 25);
            this.buttonRequestReports.TabIndex = 28;
            this.buttonRequestReports.Text = "State Request Reports";
            this.buttonRequestReports.UseVisualStyleBackColor = true;
            this.buttonRequestReports.Click += new System.EventHandler(this.buttonRequestReports_Click);
            // 
            // groupBoxMpsPath
            // 
            this.groupBoxMpsPath.Controls.Add(this.buttonSaveGroupBoxMPSPath);
            this.groupBoxMpsPath.Controls.Add(this.buttonMpsPathBrowse);
            this.groupBoxMpsPath.Controls.Add(this.textBoxMPSPath);
            this.groupBoxMpsPath.Controls.Add(this.labelMPSPath);
            this.groupBoxMpsPath.Location = new System.Drawing.Point(10, 10);
            this.groupBoxMpsPath.Name = "groupBoxMpsPath";
            this.groupBoxMpsPath.Size = new System.Drawing.Size(201, 108);
            this.groupBoxMpsPath.TabIndex = 1;
            this.groupBoxMpsPath.TabStop = false;
            // 
            // buttonSaveGroupBoxMPSPath
            // 
            this.buttonSaveGroupBoxMPSPath.Location = new System.Drawing.Point(119, 71);
            this.buttonSaveGroupBoxMPSPath.Name = "buttonSaveGroupBoxMPSPath";
            this.buttonSaveGroupBoxMPSPath.Size = new System.Drawing.Size(73, 25);
            this.buttonSaveGroupBoxMPSPath.TabIndex = 6;
            this.buttonSaveGroupBoxMPSPath.Text = "Save";
            this.buttonSaveGroupBoxMPSPath.UseVisualStyleBackColor = true;
            this.buttonSaveGroupBoxMPSPath.Click += new System.EventHandler(this.buttonSaveGroupBoxMPSPath_Click);
            // 
            // buttonMpsPathBrowse
            // 
            this.buttonMpsPathBrowse.Location = new System.Drawing.Point(154, 16);
            this.buttonMpsPathBrowse.Name = "buttonMpsPathBrowse";
            this.buttonMpsPathBrowse.Size = new System.Drawing.Size(38, 22);
            this.buttonMpsPathBrowse.TabIndex = 3;
            this.buttonMpsPathBrowse.Text = "...";
            this.buttonMpsPathBrowse.UseVisualStyleBackColor = true;
            this.buttonMpsPathBrowse.Click += new System.EventHandler(this.buttonMpsPathBrowse_Click);
            // 
            // textBoxMPSPath
            // 
            this.textBoxMPSPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMPSPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMPSPath.Location = new System.Drawing.Point(8, 41);
            this.textBoxMPSPath.Name = "textBoxMPSPath";
            this.textBoxMPSPath.Size = new System.Drawing.Size(184, 20);
            this.textBoxMPSPath.TabIndex = 4;
            this.textBoxMPSPath.TextChanged += new System.EventHandler(this.textBoxMPSPath_TextChanged);
            // 
            // labelMPSPath
            // 
            this.labelMPSPath.AutoSize = true;
            this.labelMPSPath.Location = new System.Drawing.Point(91, 21);
            this.labelMPSPath.Name = "labelMPSPath";
            this.labelMPSPath.Size = new System.Drawing.Size(62, 13);
            this.labelMPSPath.TabIndex = 2;
            this.labelMPSPath.Text = "* MPS Path";
            // 
            // groupBoxFormat
            // 
            this.groupBoxFormat.Controls.Add(this.buttonSaveGroupBpxFormat);
            this.groupBoxFormat.Controls.Add(this.labelState);
            this.groupBoxFormat.Controls.Add(this.comboBoxState);
            this.groupBoxFormat.Controls.Add(this.labelClientType);
            this.groupBoxFormat.Controls.Add(this.checkBoxHostAutoStart);
            this.groupBoxFormat.Controls.Add(this.comboBoxClientType);
            this.groupBoxFormat.Controls.Add(this.labelStateVersion);
            this.groupBoxFormat.Controls.Add(this.comboBoxStateVersion);
            this.groupBoxFormat.Controls.Add(this.labelStateProtocol);
            this.groupBoxFormat.Controls.Add(this.comboBoxStateProtocol);
            this.groupBoxFormat.Controls.Add(this.labelClientVersion);
            this.groupBoxFormat.Controls.Add(this.comboBoxClientVersion);
            this.groupBoxFormat.Controls.Add(this.labelClientFormat);
            this.groupBoxFormat.Controls.Add(this.comboBoxClientFormat);
            this.groupBoxFormat.Location = new System.Drawing.Point(10, 124);
            this.groupBoxFormat.Name = "groupBoxFormat";
            this.groupBoxFormat.Size = new System.Drawing.Size(201, 251);
            this.groupBoxFormat.TabIndex = 7;
            this.groupBoxFormat.TabStop = false;
            // 
            // buttonSaveGroupBpxFormat
            // 
            this.buttonSaveGroupBpxFormat.Location = new System.Drawing.Point(119, 218);
            this.buttonSaveGroupBpxFormat.Name = "buttonSaveGroupBpxFormat";
            this.buttonSaveGroupBpxFormat.Size = new System.Drawing.Size(73, 25);
            this.buttonSaveGroupBpxFormat.TabIndex = 21;
            this.buttonSaveGroupBpxFormat.Text = "Save";
            this.buttonSaveGroupBpxFormat.UseVisualStyleBackColor = true;
            this.buttonSaveGroupBpxFormat.Click += new System.EventHandler(this.buttonSaveGroupBpxFormat_Click);
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(41, 70);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(39, 13);
            this.labelState.TabIndex = 10;
            this.labelState.Text = "* State";
            // 
            // comboBoxState
            // 
            this.comboBoxState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxState.DropDownWidth = 180;
            this.comboBoxState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxState.FormattingEnabled = true;
            this.comboBoxState.Location = new System.Drawing.Point(82, 65);
            this.comboBoxState.Name = "comboBoxState";
            this.comboBoxState.Size = new System.Drawing.Size(108, 21);
            this.comboBoxState.TabIndex = 11;
            this.comboBoxState.SelectedIndexChanged += new System.EventHandler(this.comboBoxState_SelectedIndexChanged);
            // 
            // labelClientType
            // 
            this.labelClientType.AutoSize = true;
            this.labelClientType.Location = new System.Drawing.Point(13, 39);
            this.labelClientType.Name = "labelClientType";
            this.labelClientType.Size = new System.Drawing.Size(67, 13);
            this.labelClientType.TabIndex = 8;
            this.labelClientType.Text = "* Client Type";
            // 
            // checkBoxHostAutoStart
            // 
            this.checkBoxHostAutoStart.AutoSize = true;
            this.checkBoxHostAutoStart.Location = new System.Drawing.Point(123, 12);
            this.checkBoxHostAutoStart.Name = "checkBoxHostAutoStart";
            this.checkBoxHostAutoStart.Size = new System.Drawing.Size(73, 17);
            this.checkBoxHostAutoStart.TabIndex = 5;
            this.checkBoxHostAutoStart.Text = "Auto Start";
            this.checkBoxHostAutoStart.UseVisualStyleBackColor = true;
            this.checkBoxHostAutoStart.CheckedChanged += new System.EventHandler(this.checkBoxHostAutoStart_CheckedChanged);
            // 
            // comboBoxClientType
            // 
            this.comboBoxClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClientType.DropDownWidth = 180;
            this.comboBoxClientType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxClientType.FormattingEnabled = true;
            this.comboBoxClientType.Location = new System.Drawing.Point(82, 34);
            this.comboBoxClientType.Name = "comboBoxClientType";
            this.comboBoxClientType.Size = new System.Drawing.Size(108, 21);
            this.comboBoxClientType.TabIndex = 9;
            this.comboBoxClientType.SelectedIndexChanged += new System.EventHandler(this.comboBoxClientType_SelectedIndexChanged);
            // 
            // labelStateVersion
            // 
            this.labelStateVersion.AutoSize = true;
            this.labelStateVersion.Location = new System.Drawing.Point(3, 195);
            this.labelStateVersion.Name = "labelStateVersion";
            this.labelStateVersion.Size = new System.Drawing.Size(77, 13);
            this.labelStateVersion.TabIndex = 18;
            this.labelStateVersion.Text = "* State Version";
            // 
            // comboBoxStateVersion
            // 
            this.comboBoxStateVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStateVersion.DropDownWidth = 60;
            this.comboBoxStateVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxStateVersion.FormattingEnabled = true;
            this.comboBoxStateVersion.Items.AddRange(new object[] {
            "1.0",
            "2.0",
            "3.0"});
            this.comboBoxStateVersion.Location = new System.Drawing.Point(82, 190);
            this.comboBoxStateVersion.Name = "comboBoxStateVersion";
            this.comboBoxStateVersion.Size = new System.Drawing.Size(108, 21);
            this.comboBoxStateVersion.TabIndex = 19;
            this.comboBoxStateVersion.SelectedIndexChanged += new System.EventHandler(this.comboBoxStateVersion_SelectedIndexChanged);
            // 
            // labelStateProtocol
            // 
            this.labelStateProtocol.AutoSize = true;
            this.labelStateProtocol.Location = new System.Drawing.Point(-1, 164);
            this.labelStateProtocol.Name = "labelStateProtocol";
            this.labelStateProtocol.Size = new System.Drawing.Size(81, 13);
            this.labelStateProtocol.TabIndex = 16;
            this.labelStateProtocol.Text = "* State Protocol";
            // 
            // comboBoxStateProtocol
            // 
            this.comboBoxStateProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStateProtocol.DropDownWidth = 180;
            this.comboBoxStateProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxStateProtocol.FormattingEnabled = true;
            this.comboBoxStateProtocol.Items.AddRange(new object[] {
            "COLLECTV2",
            "DMPP2020"});
            this.comboBoxStateProtocol.Location = new System.Drawing.Point(82, 159);
            this.comboBoxStateProtocol.Name = "comboBoxStateProtocol";
            this.comboBoxStateProtocol.Size = new System.Drawing.Size(108, 21);
            this.comboBoxStateProtocol.TabIndex = 17;
            this.comboBoxStateProtocol.SelectedIndexChanged += new System.EventHandler(this.comboBoxStateProtocol_SelectedIndexChanged);
            // 
            // labelClientVersion
            // 
            this.labelClientVersion.AutoSize = true;
            this.labelClientVersion.Location = new System.Drawing.Point(2, 133);
            this.labelClientVersion.Name = "labelClientVersion";
            this.labelClientVersion.Size = new System.Drawing.Size(78, 13);
            this.labelClientVersion.TabIndex = 14;
            this.labelClientVersion.Text = "* Client Version";
            // 
            // comboBoxClientVersion
            // 
            this.comboBoxClientVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClientVersion.DropDownWidth = 60;
            this.comboBoxClientVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxClientVersion.FormattingEnabled = true;
            this.comboBoxClientVersion.Location = new System.Drawing.Point(82, 128);
            this.comboBoxClientVersion.Name = "comboBoxClientVersion";
            this.comboBoxClientVersion.Size = new System.Drawing.Size(108, 21);
            this.comboBoxClientVersion.TabIndex = 15;
            this.comboBoxClientVersion.SelectedIndexChanged += new System.EventHandler(this.comboBoxClientVersion_SelectedIndexChanged);
            // 
            // labelClientFormat
            // 
            this.labelClientFormat.AutoSize = true;
            this.labelClientFormat.Location = new System.Drawing.Point(5, 102);
            this.labelClientFormat.Name = "labelClientFormat";
            this.labelClientFormat.Size = new System.Drawing.Size(75, 13);
            this.labelClientFormat.TabIndex = 12;
            this.labelClientFormat.Text = "* Client Format";
            // 
            // comboBoxClientFormat
            // 
            this.comboBoxClientFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClientFormat.DropDownWidth = 180;
            this.comboBoxClientFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxClientFormat.FormattingEnabled = true;
            this.comboBoxClientFormat.Location = new System.Drawing.Point(82, 97);
            this.comboBoxClientFormat.Name = "comboBoxClientFormat";
            this.comboBoxClientFormat.Size = new System.Drawing.Size(108, 21);
            this.comboBoxClientFormat.TabIndex = 13;
            this.comboBoxClientFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxClientFormat_SelectedIndexChanged);
            // 
            // folderBrowserDialogMpsPath
            // 
            this.folderBrowserDialogMpsPath.Description = "Browse to MPS folder";
            this.folderBrowserDialogMpsPath.ShowNewFolderButton = false;
            // 
            // HostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(971, 544);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HostView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Perform State Interface";
            this.contextMenuStrip.ResumeLayout(false);
            this.tabControlPerformConfig.ResumeLayout(false);
            this.tabControlPerformSwitch.ResumeLayout(false);
            this.tabPagePerformConfig.ResumeLayout(false);
            this.groupBoxBottom.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePerformSwitch.ResumeLayout(false);
            this.groupBoxStartStop.ResumeLayout(false);
            this.groupBoxStartStop.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxReports.ResumeLayout(false);
            this.groupBoxMpsPath.ResumeLayout(false);
            this.groupBoxMpsPath.PerformLayout();
            this.groupBoxFormat.ResumeLayout(false);
            this.groupBoxFormat.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.TabPage tabPageMsgSwitchNcicHit;
        private System.Windows.Forms.TabControl tabControlPerformConfig;
        private System.Windows.Forms.TabPage tabPageMsgSwitchStateHit;
        private System.Windows.Forms.TabPage tabPageMsgSwitchAdminMessage;
        private System.Windows.Forms.TabPage tabPageMsgSwitchSupAgencies;
        private System.Windows.Forms.TabPage tabPageMsgSwitchPrinters;
        private System.Windows.Forms.TabPage tabPageMsgSwitchCorID;
        private System.Windows.Forms.TabPage tabPageMsgSwitchConnection;
        private System.Windows.Forms.TabControl tabControlPerformSwitch;
        private System.Windows.Forms.TabPage tabPagePerformConfig;
        private System.Windows.Forms.GroupBox groupBoxBottom;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPagePerformSwitch;
        private System.Windows.Forms.TabPage tabPageStateSwitch;
        private System.Windows.Forms.TabPage tabPageTracing;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.GroupBox groupBoxStartStop;
        private System.Windows.Forms.Button buttonHostStartInterface;
        private System.Windows.Forms.Button buttonHostStopInterface;
        private System.Windows.Forms.Label labelHostInterfaceStatus;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.GroupBox groupBoxReports;
        private System.Windows.Forms.Button buttonResponseReports;
        private System.Windows.Forms.Button buttonRequestReports;
        private System.Windows.Forms.GroupBox groupBoxMpsPath;
        private System.Windows.Forms.TextBox textBoxMPSPath;
        private System.Windows.Forms.Label labelMPSPath;
        private System.Windows.Forms.CheckBox checkBoxHostAutoStart;
        private System.Windows.Forms.GroupBox groupBoxFormat;
        private System.Windows.Forms.Label labelClientType;
        private System.Windows.Forms.ComboBox comboBoxClientType;
        private System.Windows.Forms.Label labelStateVersion;
        private System.Windows.Forms.ComboBox comboBoxStateVersion;
        private System.Windows.Forms.Label labelStateProtocol;
        private System.Windows.Forms.ComboBox comboBoxStateProtocol;
        private System.Windows.Forms.Label labelClientVersion;
        private System.Windows.Forms.ComboBox comboBoxClientVersion;
        private System.Windows.Forms.Label labelClientFormat;
        private System.Windows.Forms.ComboBox comboBoxClientFormat;
        private System.Windows.Forms.Button buttonMpsPathBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogMpsPath;
        private System.Windows.Forms.Button buttonSaveGroupBoxMPSPath;
        private System.Windows.Forms.Button buttonSaveGroupBpxFormat;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.ComboBox comboBoxState;
    }
}
