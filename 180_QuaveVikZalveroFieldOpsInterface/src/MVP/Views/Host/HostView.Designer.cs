namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.Host
{
    partial class HostView
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.GroupBox groupBoxBottom;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageTracing;
        private System.Windows.Forms.GroupBox groupBoxStartStop;
        private System.Windows.Forms.Button buttonHostStartInterface;
        private System.Windows.Forms.Button buttonHostStopInterface;
        private System.Windows.Forms.Label labelHostInterfaceStatus;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.GroupBox groupBoxReports;
        private System.Windows.Forms.Button buttonStateResponseReports;
        private System.Windows.Forms.Button buttonRequestReports;
        private System.Windows.Forms.GroupBox groupBoxMpsPath;
        private System.Windows.Forms.TextBox textBoxMPSPath;
        private System.Windows.Forms.Label labelMPSPath;
        private System.Windows.Forms.CheckBox checkBoxHostAutoStart;
        private System.Windows.Forms.CheckBox checkBoxHostTracing;
        private System.Windows.Forms.TabPage tabPagePerformSwitch;
        private System.Windows.Forms.TabControl tabControlPerformSwitch;
        private System.Windows.Forms.TabPage tabPagePerformConfig;
        private System.Windows.Forms.TabControl tabControlPerformConfig;
        private System.Windows.Forms.TabPage tabPageMsgSwitchPrinters;
        private System.Windows.Forms.TabPage tabPageMsgSwitchSupAgencies;
        private System.Windows.Forms.TabPage tabPageMsgSwitchAdminMessage;
        private System.Windows.Forms.TabPage tabPageMsgSwitchStateHit;
        private System.Windows.Forms.TabPage tabPageMsgSwitchNcicHit;
        private System.Windows.Forms.TabPage tabPageMsgSwitchConnection;
        private System.Windows.Forms.TabPage tabPageMsgSwitchSupDeviceIDs;
        private System.Windows.Forms.Button buttonMpsPathBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogMpsPath;
        private System.Windows.Forms.TabPage tabPageMsgSwitchMelvatoTest;
        private System.Windows.Forms.TabPage tabPageMsgSwitchFieldOpsConnectorConfig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageMsgSwitchRenewConfig;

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
            this.groupBoxBottom = new System.Windows.Forms.GroupBox();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePerformSwitch = new System.Windows.Forms.TabPage();
            this.tabControlPerformSwitch = new System.Windows.Forms.TabControl();
            this.tabPageMsgSwitchConnection = new System.Windows.Forms.TabPage();
            this.tabPagePerformConfig = new System.Windows.Forms.TabPage();
            this.tabControlPerformConfig = new System.Windows.Forms.TabControl();
            this.tabPageMsgSwitchFieldOpsConnectorConfig = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchSupDeviceIDs = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchRenewConfig = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchSupAgencies = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchMelvatoTest = new System.Windows.Forms.TabPage();
            this.tabPageTracing = new System.Windows.Forms.TabPage();
            this.groupBoxStartStop = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonHostStartInterface = new System.Windows.Forms.Button();
            this.buttonHostStopInterface = new System.Windows.Forms.Button();
            this.labelHostInterfaceStatus = new System.Windows.Forms.Label();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxTop = new System.Windows.Forms.GroupBox();
            this.groupBoxReports = new System.Windows.Forms.GroupBox();
            this.buttonStateResponseReports = new System.Windows.Forms.Button();
            this.buttonRequestReports = new System.Windows.Forms.Button();
            this.groupBoxMpsPath = new System.Windows.Forms.GroupBox();
            this.buttonMpsPathBrowse = new System.Windows.Forms.Button();
            this.textBoxMPSPath = new System.Windows.Forms.TextBox();
            this.labelMPSPath = new System.Windows.Forms.Label();
            this.checkBoxHostAutoStart = new System.Windows.Forms.CheckBox();
            this.checkBoxHostTracing = new System.Windows.Forms.CheckBox();
            this.tabPageMsgSwitchPrinters = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchAdminMessage = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchStateHit = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchNcicHit = new System.Windows.Forms.TabPage();
            this.folderBrowserDialogMpsPath = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuStrip.SuspendLayout();
            this.groupBoxBottom.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePerformSwitch.SuspendLayout();
            this.tabControlPerformSwitch.SuspendLayout();
            this.tabPagePerformConfig.SuspendLayout();
            this.tabControlPerformConfig.SuspendLayout();
            this.groupBoxStartStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxTop.SuspendLayout();
            this.groupBoxReports.SuspendLayout();
            this.groupBoxMpsPath.SuspendLayout();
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
            this.tabControlMain.Controls.Add(this.tabPageTracing);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMain.Location = new System.Drawing.Point(3, 16);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(744, 525);
            this.tabControlMain.TabIndex = 19;
            // 
            // tabPagePerformSwitch
            // 
            this.tabPagePerformSwitch.Controls.Add(this.tabControlPerformSwitch);
            this.tabPagePerformSwitch.Location = new System.Drawing.Point(4, 22);
            this.tabPagePerformSwitch.Name = "tabPagePerformSwitch";
            this.tabPagePerformSwitch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePerformSwitch.Size = new System.Drawing.Size(736, 499);
            this.tabPagePerformSwitch.TabIndex = 0;
            this.tabPagePerformSwitch.Text = "ZALVERO Switch";
            this.tabPagePerformSwitch.UseVisualStyleBackColor = true;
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
            // tabControlPerformConfig
            // 
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchFieldOpsConnectorConfig);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchSupDeviceIDs);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchRenewConfig);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchSupAgencies);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchMelvatoTest);
            this.tabControlPerformConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPerformConfig.Location = new System.Drawing.Point(3, 3);
            this.tabControlPerformConfig.Name = "tabControlPerformConfig";
            this.tabControlPerformConfig.SelectedIndex = 0;
            this.tabControlPerformConfig.Size = new System.Drawing.Size(716, 461);
            this.tabControlPerformConfig.TabIndex = 0;
            this.tabControlPerformConfig.SelectedIndexChanged += new System.EventHandler(this.OnTabControlPerformSwitch_SelectedIndexChanged);
            // 
            // tabPageMsgSwitchFieldOpsConnectorConfig
            // 
            this.tabPageMsgSwitchFieldOpsConnectorConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchFieldOpsConnectorConfig.Name = "tabPageMsgSwitchFieldOpsConnectorConfig";
            this.tabPageMsgSwitchFieldOpsConnectorConfig.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchFieldOpsConnectorConfig.TabIndex = 10;
            this.tabPageMsgSwitchFieldOpsConnectorConfig.Text = "Field Ops Connector Config";
            this.tabPageMsgSwitchFieldOpsConnectorConfig.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchSupDeviceIDs
            // 
            this.tabPageMsgSwitchSupDeviceIDs.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchSupDeviceIDs.Name = "tabPageMsgSwitchSupDeviceIDs";
            this.tabPageMsgSwitchSupDeviceIDs.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchSupDeviceIDs.TabIndex = 8;
            this.tabPageMsgSwitchSupDeviceIDs.Text = "Field Ops Agency Config";
            this.tabPageMsgSwitchSupDeviceIDs.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchRenewConfig
            // 
            this.tabPageMsgSwitchRenewConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchRenewConfig.Name = "tabPageMsgSwitchRenewConfig";
            this.tabPageMsgSwitchRenewConfig.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchRenewConfig.TabIndex = 11;
            this.tabPageMsgSwitchRenewConfig.Text = "Field Ops Certificate Renewal";
            this.tabPageMsgSwitchRenewConfig.UseVisualStyleBackColor = true;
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
            // tabPageMsgSwitchMelvatoTest
            // 
            this.tabPageMsgSwitchMelvatoTest.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchMelvatoTest.Name = "tabPageMsgSwitchMelvatoTest";
            this.tabPageMsgSwitchMelvatoTest.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchMelvatoTest.TabIndex = 9;
            this.tabPageMsgSwitchMelvatoTest.Text = "Melvato Test";
            this.tabPageMsgSwitchMelvatoTest.UseVisualStyleBackColor = true;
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
            // groupBoxStartStop
            // 
            this.groupBoxStartStop.Controls.Add(this.label1);
            this.groupBoxStartStop.Controls.Add(this.buttonHostStartInterface);
            this.groupBoxStartStop.Controls.Add(this.buttonHostStopInterface);
            this.groupBoxStartStop.Controls.Add(this.labelHostInterfaceStatus);
            this.groupBoxStartStop.Location = new System.Drawing.Point(10, 461);
            this.groupBoxStartStop.Name = "groupBoxStartStop";
            this.groupBoxStartStop.Size = new System.Drawing.Size(201, 79);
            this.groupBoxStartStop.TabIndex = 9;
            this.groupBoxStartStop.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(108, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // buttonHostStartInterface
            // 
            this.buttonHostStartInterface.Location = new System.Drawing.Point(11, 19);
            this.buttonHostStartInterface.Name = "buttonHostStartInterface";
            this.buttonHostStartInterface.Size = new System.Drawing.Size(86, 25);
            this.buttonHostStartInterface.TabIndex = 10;
            this.buttonHostStartInterface.Text = "Start Interface";
            this.buttonHostStartInterface.UseVisualStyleBackColor = true;
            this.buttonHostStartInterface.Click += new System.EventHandler(this.buttonHostStartInterface_Click);
            // 
            // buttonHostStopInterface
            // 
            this.buttonHostStopInterface.Location = new System.Drawing.Point(103, 19);
            this.buttonHostStopInterface.Name = "buttonHostStopInterface";
            this.buttonHostStopInterface.Size = new System.Drawing.Size(86, 25);
            this.buttonHostStopInterface.TabIndex = 11;
            this.buttonHostStopInterface.Text = "Stop Interface";
            this.buttonHostStopInterface.UseVisualStyleBackColor = true;
            this.buttonHostStopInterface.Click += new System.EventHandler(this.buttonHostStopInterface_Click);
            // 
            // labelHostInterfaceStatus
            // 
            this.labelHostInterfaceStatus.AutoSize = true;
            this.labelHostInterfaceStatus.Location = new System.Drawing.Point(5, 54);
            this.labelHostInterfaceStatus.Name = "labelHostInterfaceStatus";
            this.labelHostInterfaceStatus.Size = new System.Drawing.Size(103, 13);
            this.labelHostInterfaceStatus.TabIndex = 18;
            this.labelHostInterfaceStatus.Text = "Interface Status >>>";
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
            this.splitContainerMain.TabIndex = 2;
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.BackColor = System.Drawing.Color.White;
            this.groupBoxTop.Controls.Add(this.groupBoxReports);
            this.groupBoxTop.Controls.Add(this.groupBoxMpsPath);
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
            this.groupBoxReports.Controls.Add(this.buttonStateResponseReports);
            this.groupBoxReports.Controls.Add(this.buttonRequestReports);
            this.groupBoxReports.Location = new System.Drawing.Point(10, 115);
            this.groupBoxReports.Name = "groupBoxReports";
            this.groupBoxReports.Size = new System.Drawing.Size(201, 148);
            this.groupBoxReports.TabIndex = 10;
            this.groupBoxReports.TabStop = false;
            this.groupBoxReports.Text = "Reports";
            this.groupBoxReports.Visible = false;
            // 
            // buttonStateResponseReports
            // 
            this.buttonStateResponseReports.Location = new System.Drawing.Point(11, 68);
            this.buttonStateResponseReports.Name = "buttonStateResponseReports";
            this.buttonStateResponseReports.Size = new System.Drawing.Size(137, 25);
            this.buttonStateResponseReports.TabIndex = 12;
            this.buttonStateResponseReports.Text = "State Response Reports";
            this.buttonStateResponseReports.UseVisualStyleBackColor = true;
            this.buttonStateResponseReports.Click += new System.EventHandler(this.buttonStateResponseReports_Click);
            // 
            // buttonRequestReports
            // 
            this.buttonRequestReports.Location = new System.Drawing.Point(11, 35);
            this.buttonRequestReports.Name = "buttonRequestReports";
            this.buttonRequestReports.Size = new System.Drawing.Size(137, 25);
            this.buttonRequestReports.TabIndex = 11;
            this.buttonRequestReports.Text = "State Request Reports";
            this.buttonRequestReports.UseVisualStyleBackColor = true;
            this.buttonRequestReports.Click += new System.EventHandler(this.buttonRequestReports_Click);
            // 
            // groupBoxMpsPath
            // 
            this.groupBoxMpsPath.Controls.Add(this.buttonMpsPathBrowse);
            this.groupBoxMpsPath.Controls.Add(this.textBoxMPSPath);
            this.groupBoxMpsPath.Controls.Add(this.labelMPSPath);
            this.groupBoxMpsPath.Controls.Add(this.checkBoxHostAutoStart);
            this.groupBoxMpsPath.Controls.Add(this.checkBoxHostTracing);
            this.groupBoxMpsPath.Location = new System.Drawing.Point(10, 10);
            this.groupBoxMpsPath.Name = "groupBoxMpsPath";
            this.groupBoxMpsPath.Size = new System.Drawing.Size(201, 99);
            this.groupBoxMpsPath.TabIndex = 0;
            this.groupBoxMpsPath.TabStop = false;
            // 
            // buttonMpsPathBrowse
            // 
            this.buttonMpsPathBrowse.Location = new System.Drawing.Point(105, 11);
            this.buttonMpsPathBrowse.Name = "buttonMpsPathBrowse";
            this.buttonMpsPathBrowse.Size = new System.Drawing.Size(48, 22);
            this.buttonMpsPathBrowse.TabIndex = 15;
            this.buttonMpsPathBrowse.Text = "...";
            this.buttonMpsPathBrowse.UseVisualStyleBackColor = true;
            this.buttonMpsPathBrowse.Click += new System.EventHandler(this.buttonMpsPathBrowse_Click);
            // 
            // textBoxMPSPath
            // 
            this.textBoxMPSPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMPSPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMPSPath.Location = new System.Drawing.Point(6, 39);
            this.textBoxMPSPath.Name = "textBoxMPSPath";
            this.textBoxMPSPath.Size = new System.Drawing.Size(189, 20);
            this.textBoxMPSPath.TabIndex = 1;
            this.textBoxMPSPath.TextChanged += new System.EventHandler(this.textBoxMPSPath_TextChanged);
            // 
            // labelMPSPath
            // 
            this.labelMPSPath.AutoSize = true;
            this.labelMPSPath.Location = new System.Drawing.Point(44, 16);
            this.labelMPSPath.Name = "labelMPSPath";
            this.labelMPSPath.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelMPSPath.Size = new System.Drawing.Size(55, 13);
            this.labelMPSPath.TabIndex = 13;
            this.labelMPSPath.Text = "MPS Path";
            // 
            // checkBoxHostAutoStart
            // 
            this.checkBoxHostAutoStart.AutoSize = true;
            this.checkBoxHostAutoStart.Location = new System.Drawing.Point(106, 77);
            this.checkBoxHostAutoStart.Name = "checkBoxHostAutoStart";
            this.checkBoxHostAutoStart.Size = new System.Drawing.Size(73, 17);
            this.checkBoxHostAutoStart.TabIndex = 3;
            this.checkBoxHostAutoStart.Text = "Auto Start";
            this.checkBoxHostAutoStart.UseVisualStyleBackColor = true;
            this.checkBoxHostAutoStart.CheckedChanged += new System.EventHandler(this.checkBoxHostAutoStart_CheckedChanged);
            // 
            // checkBoxHostTracing
            // 
            this.checkBoxHostTracing.AutoSize = true;
            this.checkBoxHostTracing.Location = new System.Drawing.Point(28, 77);
            this.checkBoxHostTracing.Name = "checkBoxHostTracing";
            this.checkBoxHostTracing.Size = new System.Drawing.Size(62, 17);
            this.checkBoxHostTracing.TabIndex = 2;
            this.checkBoxHostTracing.Text = "Tracing";
            this.checkBoxHostTracing.UseVisualStyleBackColor = true;
            this.checkBoxHostTracing.CheckedChanged += new System.EventHandler(this.checkBoxHostTracing_CheckedChanged);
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
            this.Text = "ZALVERO Field Ops Interface";
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBoxBottom.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePerformSwitch.ResumeLayout(false);
            this.tabControlPerformSwitch.ResumeLayout(false);
            this.tabPagePerformConfig.ResumeLayout(false);
            this.tabControlPerformConfig.ResumeLayout(false);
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
            this.ResumeLayout(false);
        }

        #endregion
    }
}
