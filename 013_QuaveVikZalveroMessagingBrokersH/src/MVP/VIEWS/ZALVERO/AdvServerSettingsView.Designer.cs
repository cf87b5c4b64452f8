using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    partial class AdvServerSettingsView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxMessageserver = new System.Windows.Forms.GroupBox();
            this.buttonSetToDefault = new System.Windows.Forms.Button();
            this.labelMessageServerID = new System.Windows.Forms.Label();
            this.multiColumnComboBoxMessageServerID = new MultiColumnComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.groupBoxServer = new System.Windows.Forms.GroupBox();
            this.maskedTextBoxExpiredQueue = new System.Windows.Forms.MaskedTextBox();
            this.labelExpiredQueue = new System.Windows.Forms.Label();
            this.maskedTextBoxCheckWinsock = new System.Windows.Forms.MaskedTextBox();
            this.labelCheckWinsock = new System.Windows.Forms.Label();
            this.maskedTextBoxTimeRetry = new System.Windows.Forms.MaskedTextBox();
            this.labelTimeRetry = new System.Windows.Forms.Label();
            this.maskedTextBoxPollInterval = new System.Windows.Forms.MaskedTextBox();
            this.labelPollInterval = new System.Windows.Forms.Label();
            this.groupBoxConnect2HubServer = new System.Windows.Forms.GroupBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.multiColumnComboBoxEncryptionType = new MultiColumnComboBox();
            this.labelEncryptionType = new System.Windows.Forms.Label();
            this.maskedTextBoxEndPortNum = new System.Windows.Forms.MaskedTextBox();
            this.labelEndPortNum = new System.Windows.Forms.Label();
            this.labelMissedHeartbeat = new System.Windows.Forms.Label();
            this.multiColumnComboBoxMissedHeartbeat = new MultiColumnComboBox();
            this.checkBoxUseEncryption = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxStartPortNumber = new System.Windows.Forms.MaskedTextBox();
            this.labelStartPortNumber = new System.Windows.Forms.Label();
            this.checkBoxUseCompression = new System.Windows.Forms.CheckBox();
            this.checkBoxLimitHubPortRange = new System.Windows.Forms.CheckBox();
            this.checkBoxEchoHeartbeat = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxHeartbeat = new System.Windows.Forms.MaskedTextBox();
            this.labelHeartbeat = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxMessageserver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).BeginInit();
            this.splitContainerBottom.Panel1.SuspendLayout();
            this.splitContainerBottom.Panel2.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            this.groupBoxServer.SuspendLayout();
            this.groupBoxConnect2HubServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxMessageserver);
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerBottom);
            this.splitContainerMain.Size = new System.Drawing.Size(702, 429);
            this.splitContainerMain.SplitterDistance = 120;
            this.splitContainerMain.TabIndex = 0;
            // 
            // groupBoxMessageserver
            // 
            this.groupBoxMessageserver.BackColor = System.Drawing.Color.White;
            this.groupBoxMessageserver.Controls.Add(this.buttonSetToDefault);
            this.groupBoxMessageserver.Controls.Add(this.labelMessageServerID);
            this.groupBoxMessageserver.Controls.Add(this.multiColumnComboBoxMessageServerID);
            this.groupBoxMessageserver.Controls.Add(this.label1);
            this.groupBoxMessageserver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMessageserver.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMessageserver.Name = "groupBoxMessageserver";
            this.groupBoxMessageserver.Size = new System.Drawing.Size(702, 120);
            this.groupBoxMessageserver.TabIndex = 0;
            this.groupBoxMessageserver.TabStop = false;
            this.groupBoxMessageserver.Text = "Message Server ID";
            // 
            // buttonSetToDefault
            // 
            this.buttonSetToDefault.Location = new System.Drawing.Point(419, 52);
            this.buttonSetToDefault.Name = "buttonSetToDefault";
            this.buttonSetToDefault.Size = new System.Drawing.Size(96, 25);
            this.buttonSetToDefault.TabIndex = 6;
            this.buttonSetToDefault.Text = "Set to Default";
            this.buttonSetToDefault.UseVisualStyleBackColor = true;
            this.buttonSetToDefault.Click += new System.EventHandler(this.buttonSetToDefault_Click);
            // 
            // labelMessageServerID
            // 
            this.labelMessageServerID.AutoSize = true;
            this.labelMessageServerID.Location = new System.Drawing.Point(22, 58);
            this.labelMessageServerID.Name = "labelMessageServerID";
            this.labelMessageServerID.Size = new System.Drawing.Size(98, 13);
            this.labelMessageServerID.TabIndex = 3;
            this.labelMessageServerID.Text = "Message Server ID";
            // 
            // multiColumnComboBoxMessageServerID
            // 
            this.multiColumnComboBoxMessageServerID.ColumnHeaders = new List<string>();
            this.multiColumnComboBoxMessageServerID.ColumnWidths = new List<int>();
            this.multiColumnComboBoxMessageServerID.DisplayContinue = true;
            this.multiColumnComboBoxMessageServerID.DisplaySelectAll = true;
            this.multiColumnComboBoxMessageServerID.FormattingEnabled = true;
            this.multiColumnComboBoxMessageServerID.ListTitle = "";
            this.multiColumnComboBoxMessageServerID.LoadedRecordItems = new List<string[]>();
            this.multiColumnComboBoxMessageServerID.Location = new System.Drawing.Point(139, 55);
            this.multiColumnComboBoxMessageServerID.MaxLength = 10;
            this.multiColumnComboBoxMessageServerID.MuliSelect = true;
            this.multiColumnComboBoxMessageServerID.Name = "multiColumnComboBoxMessageServerID";
            this.multiColumnComboBoxMessageServerID.SelectedRecordItems = new List<string>();
            this.multiColumnComboBoxMessageServerID.Size = new System.Drawing.Size(255, 21);
            this.multiColumnComboBoxMessageServerID.TabIndex = 2;
            this.multiColumnComboBoxMessageServerID.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxMessageServerID_PopupListClosed);
            this.multiColumnComboBoxMessageServerID.DropDown += new System.EventHandler(this.multiColumnComboBoxMessageServerID_DropDown);
            this.multiColumnComboBoxMessageServerID.Enter += new System.EventHandler(this.multiColumnComboBoxMessageServerID_Enter);
            this.multiColumnComboBoxMessageServerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxMessageServerID_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(136, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(397, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Warning: Changing Settings May Cause Cross Agency Messaging to Stop Working";
            // 
            // splitContainerBottom
            // 
            this.splitContainerBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerBottom.Location = new System.Drawing.Point(0, 0);
            this.splitContainerBottom.Name = "splitContainerBottom";
            this.splitContainerBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerBottom.Panel1.Controls.Add(this.groupBoxServer);
            this.splitContainerBottom.Panel2.Controls.Add(this.groupBoxConnect2HubServer);
            this.splitContainerBottom.Size = new System.Drawing.Size(702, 305);
            this.splitContainerBottom.SplitterDistance = 133;
            this.splitContainerBottom.TabIndex = 0;
            // 
            // groupBoxServer
            // 
            this.groupBoxServer.BackColor = System.Drawing.Color.White;
            this.groupBoxServer.Controls.Add(this.maskedTextBoxExpiredQueue);
            this.groupBoxServer.Controls.Add(this.labelExpiredQueue);
            this.groupBoxServer.Controls.Add(this.maskedTextBoxCheckWinsock);
            this.groupBoxServer.Controls.Add(this.labelCheckWinsock);
            this.groupBoxServer.Controls.Add(this.maskedTextBoxTimeRetry);
            this.groupBoxServer.Controls.Add(this.labelTimeRetry);
            this.groupBoxServer.Controls.Add(this.maskedTextBoxPollInterval);
            this.groupBoxServer.Controls.Add(this.labelPollInterval);
            this.groupBoxServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxServer.Location = new System.Drawing.Point(0, 0);
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.Size = new System.Drawing.Size(702, 133);
            this.groupBoxServer.TabIndex = 0;
            this.groupBoxServer.TabStop = false;
            this.groupBoxServer.Text = "Server";
            // 
            // maskedTextBoxExpiredQueue
            // 
            this.maskedTextBoxExpiredQueue.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxExpiredQueue.HidePromptOnLeave = true;
            this.maskedTextBoxExpiredQueue.HideSelection = false;
            this.maskedTextBoxExpiredQueue.Location = new System.Drawing.Point(482, 76);
            this.maskedTextBoxExpiredQueue.Mask = "000000";
            this.maskedTextBoxExpiredQueue.Name = "maskedTextBoxExpiredQueue";
            this.maskedTextBoxExpiredQueue.PromptChar = ' ';
            this.maskedTextBoxExpiredQueue.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBoxExpiredQueue.TabIndex = 7;
            this.maskedTextBoxExpiredQueue.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxExpiredQueue.ValidatingType = typeof(int);
            this.maskedTextBoxExpiredQueue.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxExpiredQueue_MaskInputRejected);
            this.maskedTextBoxExpiredQueue.TextChanged += new System.EventHandler(this.maskedTextBoxExpiredQueue_TextChanged);
            // 
            // labelExpiredQueue
            // 
            this.labelExpiredQueue.AutoSize = true;
            this.labelExpiredQueue.Location = new System.Drawing.Point(361, 79);
            this.labelExpiredQueue.Name = "labelExpiredQueue";
            this.labelExpiredQueue.Size = new System.Drawing.Size(115, 13);
            this.labelExpiredQueue.TabIndex = 6;
            this.labelExpiredQueue.Text = "Time to Expired Queue";
            // 
            // maskedTextBoxCheckWinsock
            // 
            this.maskedTextBoxCheckWinsock.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxCheckWinsock.HidePromptOnLeave = true;
            this.maskedTextBoxCheckWinsock.HideSelection = false;
            this.maskedTextBoxCheckWinsock.Location = new System.Drawing.Point(482, 30);
            this.maskedTextBoxCheckWinsock.Mask = "000000";
            this.maskedTextBoxCheckWinsock.Name = "maskedTextBoxCheckWinsock";
            this.maskedTextBoxCheckWinsock.PromptChar = ' ';
            this.maskedTextBoxCheckWinsock.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBoxCheckWinsock.TabIndex = 5;
            this.maskedTextBoxCheckWinsock.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxCheckWinsock.ValidatingType = typeof(int);
            this.maskedTextBoxCheckWinsock.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxCheckWinsock_MaskInputRejected);
            this.maskedTextBoxCheckWinsock.TextChanged += new System.EventHandler(this.maskedTextBoxCheckWinsock_TextChanged);
            // 
            // labelCheckWinsock
            // 
            this.labelCheckWinsock.AutoSize = true;
            this.labelCheckWinsock.Location = new System.Drawing.Point(333, 33);
            this.labelCheckWinsock.Name = "labelCheckWinsock";
            this.labelCheckWinsock.Size = new System.Drawing.Size(143, 13);
            this.labelCheckWinsock.TabIndex = 4;
            this.labelCheckWinsock.Text = "Check Winsock Interval (ms)";
            // 
            // maskedTextBoxTimeRetry
            // 
            this.maskedTextBoxTimeRetry.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxTimeRetry.HidePromptOnLeave = true;
            this.maskedTextBoxTimeRetry.HideSelection = false;
            this.maskedTextBoxTimeRetry.Location = new System.Drawing.Point(169, 76);
            this.maskedTextBoxTimeRetry.Mask = "000000";
            this.maskedTextBoxTimeRetry.Name = "maskedTextBoxTimeRetry";
            this.maskedTextBoxTimeRetry.PromptChar = ' ';
            this.maskedTextBoxTimeRetry.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBoxTimeRetry.TabIndex = 3;
            this.maskedTextBoxTimeRetry.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxTimeRetry.ValidatingType = typeof(int);
            this.maskedTextBoxTimeRetry.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxTimeRetry_MaskInputRejected);
            this.maskedTextBoxTimeRetry.TextChanged += new System.EventHandler(this.maskedTextBoxTimeRetry_TextChanged);
            // 
            // labelTimeRetry
            // 
            this.labelTimeRetry.AutoSize = true;
            this.labelTimeRetry.Location = new System.Drawing.Point(47, 79);
            this.labelTimeRetry.Name = "labelTimeRetry";
            this.labelTimeRetry.Size = new System.Drawing.Size(116, 13);
            this.labelTimeRetry.TabIndex = 2;
            this.labelTimeRetry.Text = "Time to Retry Message";
            // 
            // maskedTextBoxPollInterval
            // 
            this.maskedTextBoxPollInterval.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxPollInterval.HidePromptOnLeave = true;
            this.maskedTextBoxPollInterval.HideSelection = false;
            this.maskedTextBoxPollInterval.Location = new System.Drawing.Point(169, 30);
            this.maskedTextBoxPollInterval.Mask = "000000";
            this.maskedTextBoxPollInterval.Name = "maskedTextBoxPollInterval";
            this.maskedTextBoxPollInterval.PromptChar = ' ';
            this.maskedTextBoxPollInterval.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBoxPollInterval.TabIndex = 1;
            this.maskedTextBoxPollInterval.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxPollInterval.ValidatingType = typeof(int);
            this.maskedTextBoxPollInterval.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxPollInterval_MaskInputRejected);
            this.maskedTextBoxPollInterval.TextChanged += new System.EventHandler(this.maskedTextBoxPollInterval_TextChanged);
            // 
            // labelPollInterval
            // 
            this.labelPollInterval.AutoSize = true;
            this.labelPollInterval.Location = new System.Drawing.Point(79, 33);
            this.labelPollInterval.Name = "labelPollInterval";
            this.labelPollInterval.Size = new System.Drawing.Size(84, 13);
            this.labelPollInterval.TabIndex = 0;
            this.labelPollInterval.Text = "Poll Interval (ms)";
            // 
            // groupBoxConnect2HubServer
            // 
            this.groupBoxConnect2HubServer.BackColor = System.Drawing.Color.White;
            this.groupBoxConnect2HubServer.Controls.Add(this.buttonSave);
            this.groupBoxConnect2HubServer.Controls.Add(this.multiColumnComboBoxEncryptionType);
            this.groupBoxConnect2HubServer.Controls.Add(this.labelEncryptionType);
            this.groupBoxConnect2HubServer.Controls.Add(this.maskedTextBoxEndPortNum);
            this.groupBoxConnect2HubServer.Controls.Add(this.labelEndPortNum);
            this.groupBoxConnect2HubServer.Controls.Add(this.labelMissedHeartbeat);
            this.groupBoxConnect2HubServer.Controls.Add(this.multiColumnComboBoxMissedHeartbeat);
            this.groupBoxConnect2HubServer.Controls.Add(this.checkBoxUseEncryption);
            this.groupBoxConnect2HubServer.Controls.Add(this.maskedTextBoxStartPortNumber);
            this.groupBoxConnect2HubServer.Controls.Add(this.labelStartPortNumber);
            this.groupBoxConnect2HubServer.Controls.Add(this.checkBoxUseCompression);
            this.groupBoxConnect2HubServer.Controls.Add(this.checkBoxLimitHubPortRange);
            this.groupBoxConnect2HubServer.Controls.Add(this.checkBoxEchoHeartbeat);
            this.groupBoxConnect2HubServer.Controls.Add(this.maskedTextBoxHeartbeat);
            this.groupBoxConnect2HubServer.Controls.Add(this.labelHeartbeat);
            this.groupBoxConnect2HubServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnect2HubServer.Location = new System.Drawing.Point(0, 0);
            this.groupBoxConnect2HubServer.Name = "groupBoxConnect2HubServer";
            this.groupBoxConnect2HubServer.Size = new System.Drawing.Size(702, 168);
            this.groupBoxConnect2HubServer.TabIndex = 0;
            this.groupBoxConnect2HubServer.TabStop = false;
            this.groupBoxConnect2HubServer.Text = "Connect to Hub Server";
            this.groupBoxConnect2HubServer.Visible = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(602, 137);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(61, 25);
            this.buttonSave.TabIndex = 101;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // multiColumnComboBoxEncryptionType
            // 
            this.multiColumnComboBoxEncryptionType.ColumnHeaders = new List<string>();
            this.multiColumnComboBoxEncryptionType.ColumnWidths = new List<int>();
            this.multiColumnComboBoxEncryptionType.DisplayContinue = true;
            this.multiColumnComboBoxEncryptionType.DisplaySelectAll = true;
            this.multiColumnComboBoxEncryptionType.FormattingEnabled = true;
            this.multiColumnComboBoxEncryptionType.ListTitle = "";
            this.multiColumnComboBoxEncryptionType.LoadedRecordItems = new List<string[]>();
            this.multiColumnComboBoxEncryptionType.Location = new System.Drawing.Point(583, 104);
            this.multiColumnComboBoxEncryptionType.MaxLength = 1;
            this.multiColumnComboBoxEncryptionType.MuliSelect = true;
            this.multiColumnComboBoxEncryptionType.Name = "multiColumnComboBoxEncryptionType";
            this.multiColumnComboBoxEncryptionType.SelectedRecordItems = new List<string>();
            this.multiColumnComboBoxEncryptionType.Size = new System.Drawing.Size(80, 21);
            this.multiColumnComboBoxEncryptionType.TabIndex = 14;
            this.multiColumnComboBoxEncryptionType.Visible = false;
            this.multiColumnComboBoxEncryptionType.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxEncryptionType_PopupListClosed);
            this.multiColumnComboBoxEncryptionType.Enter += new System.EventHandler(this.multiColumnComboBoxEncryptionType_Enter);
            this.multiColumnComboBoxEncryptionType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxEncryptionType_KeyPress);
            // 
            // labelEncryptionType
            // 
            this.labelEncryptionType.AutoSize = true;
            this.labelEncryptionType.Location = new System.Drawing.Point(493, 107);
            this.labelEncryptionType.Name = "labelEncryptionType";
            this.labelEncryptionType.Size = new System.Drawing.Size(84, 13);
            this.labelEncryptionType.TabIndex = 13;
            this.labelEncryptionType.Text = "Encryption Type";
            this.labelEncryptionType.Visible = false;
            // 
            // maskedTextBoxEndPortNum
            // 
            this.maskedTextBoxEndPortNum.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxEndPortNum.HidePromptOnLeave = true;
            this.maskedTextBoxEndPortNum.HideSelection = false;
            this.maskedTextBoxEndPortNum.Location = new System.Drawing.Point(583, 68);
            this.maskedTextBoxEndPortNum.Mask = "00000";
            this.maskedTextBoxEndPortNum.Name = "maskedTextBoxEndPortNum";
            this.maskedTextBoxEndPortNum.PromptChar = ' ';
            this.maskedTextBoxEndPortNum.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxEndPortNum.TabIndex = 12;
            this.maskedTextBoxEndPortNum.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxEndPortNum.ValidatingType = typeof(int);
            this.maskedTextBoxEndPortNum.Visible = false;
            this.maskedTextBoxEndPortNum.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxEndPortNum_MaskInputRejected);
            this.maskedTextBoxEndPortNum.TextChanged += new System.EventHandler(this.maskedTextBoxEndPortNum_TextChanged);
            // 
            // labelEndPortNum
            // 
            this.labelEndPortNum.AutoSize = true;
            this.labelEndPortNum.Location = new System.Drawing.Point(489, 70);
            this.labelEndPortNum.Name = "labelEndPortNum";
            this.labelEndPortNum.Size = new System.Drawing.Size(88, 13);
            this.labelEndPortNum.TabIndex = 11;
            this.labelEndPortNum.Text = "End Port Number";
            this.labelEndPortNum.Visible = false;
            // 
            // labelMissedHeartbeat
            // 
            this.labelMissedHeartbeat.AutoSize = true;
            this.labelMissedHeartbeat.Location = new System.Drawing.Point(477, 34);
            this.labelMissedHeartbeat.Name = "labelMissedHeartbeat";
            this.labelMissedHeartbeat.Size = new System.Drawing.Size(100, 13);
            this.labelMissedHeartbeat.TabIndex = 10;
            this.labelMissedHeartbeat.Text = "Missed Heartbeat #";
            // 
            // multiColumnComboBoxMissedHeartbeat
            // 
            this.multiColumnComboBoxMissedHeartbeat.ColumnHeaders = new List<string>();
            this.multiColumnComboBoxMissedHeartbeat.ColumnWidths = new List<int>();
            this.multiColumnComboBoxMissedHeartbeat.DisplayContinue = true;
            this.multiColumnComboBoxMissedHeartbeat.DisplaySelectAll = true;
            this.multiColumnComboBoxMissedHeartbeat.FormattingEnabled = true;
            this.multiColumnComboBoxMissedHeartbeat.ListTitle = "";
            this.multiColumnComboBoxMissedHeartbeat.LoadedRecordItems = new List<string[]>();
            this.multiColumnComboBoxMissedHeartbeat.Location = new System.Drawing.Point(583, 32);
            this.multiColumnComboBoxMissedHeartbeat.MaxLength = 1;
            this.multiColumnComboBoxMissedHeartbeat.MuliSelect = true;
            this.multiColumnComboBoxMissedHeartbeat.Name = "multiColumnComboBoxMissedHeartbeat";
            this.multiColumnComboBoxMissedHeartbeat.SelectedRecordItems = new List<string>();
            this.multiColumnComboBoxMissedHeartbeat.Size = new System.Drawing.Size(80, 21);
            this.multiColumnComboBoxMissedHeartbeat.TabIndex = 9;
            this.multiColumnComboBoxMissedHeartbeat.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxMissedHeartbeat_PopupListClosed);
            this.multiColumnComboBoxMissedHeartbeat.Enter += new System.EventHandler(this.multiColumnComboBoxMissedHeartbeat_Enter);
            this.multiColumnComboBoxMissedHeartbeat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxMissedHeartbeat_KeyPress);
            // 
            // checkBoxUseEncryption
            // 
            this.checkBoxUseEncryption.AutoSize = true;
            this.checkBoxUseEncryption.Location = new System.Drawing.Point(288, 108);
            this.checkBoxUseEncryption.Name = "checkBoxUseEncryption";
            this.checkBoxUseEncryption.Size = new System.Drawing.Size(104, 17);
            this.checkBoxUseEncryption.TabIndex = 8;
            this.checkBoxUseEncryption.Text = "Use Encryption?";
            this.checkBoxUseEncryption.UseVisualStyleBackColor = true;
            this.checkBoxUseEncryption.CheckedChanged += new System.EventHandler(this.checkBoxUseEncryption_CheckedChanged);
            // 
            // maskedTextBoxStartPortNumber
            // 
            this.maskedTextBoxStartPortNumber.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxStartPortNumber.HidePromptOnLeave = true;
            this.maskedTextBoxStartPortNumber.HideSelection = false;
            this.maskedTextBoxStartPortNumber.Location = new System.Drawing.Point(382, 68);
            this.maskedTextBoxStartPortNumber.Mask = "00000";
            this.maskedTextBoxStartPortNumber.Name = "maskedTextBoxStartPortNumber";
            this.maskedTextBoxStartPortNumber.PromptChar = ' ';
            this.maskedTextBoxStartPortNumber.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxStartPortNumber.TabIndex = 7;
            this.maskedTextBoxStartPortNumber.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxStartPortNumber.ValidatingType = typeof(int);
            this.maskedTextBoxStartPortNumber.Visible = false;
            this.maskedTextBoxStartPortNumber.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxStartPortNumber_MaskInputRejected);
            this.maskedTextBoxStartPortNumber.TextChanged += new System.EventHandler(this.maskedTextBoxStartPortNumber_TextChanged);
            // 
            // labelStartPortNumber
            // 
            this.labelStartPortNumber.AutoSize = true;
            this.labelStartPortNumber.Location = new System.Drawing.Point(285, 70);
            this.labelStartPortNumber.Name = "labelStartPortNumber";
            this.labelStartPortNumber.Size = new System.Drawing.Size(91, 13);
            this.labelStartPortNumber.TabIndex = 6;
            this.labelStartPortNumber.Text = "Start Port Number";
            this.labelStartPortNumber.Visible = false;
            // 
            // checkBoxUseCompression
            // 
            this.checkBoxUseCompression.AutoSize = true;
            this.checkBoxUseCompression.Location = new System.Drawing.Point(140, 108);
            this.checkBoxUseCompression.Name = "checkBoxUseCompression";
            this.checkBoxUseCompression.Size = new System.Drawing.Size(114, 17);
            this.checkBoxUseCompression.TabIndex = 5;
            this.checkBoxUseCompression.Text = "Use Compression?";
            this.checkBoxUseCompression.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitHubPortRange
            // 
            this.checkBoxLimitHubPortRange.AutoSize = true;
            this.checkBoxLimitHubPortRange.Location = new System.Drawing.Point(140, 70);
            this.checkBoxLimitHubPortRange.Name = "checkBoxLimitHubPortRange";
            this.checkBoxLimitHubPortRange.Size = new System.Drawing.Size(133, 17);
            this.checkBoxLimitHubPortRange.TabIndex = 4;
            this.checkBoxLimitHubPortRange.Text = "Limit Hub Port Range?";
            this.checkBoxLimitHubPortRange.UseVisualStyleBackColor = true;
            this.checkBoxLimitHubPortRange.CheckedChanged += new System.EventHandler(this.checkBoxLimitHub_CheckedChanged);
            // 
            // checkBoxEchoHeartbeat
            // 
            this.checkBoxEchoHeartbeat.AutoSize = true;
            this.checkBoxEchoHeartbeat.Location = new System.Drawing.Point(288, 34);
            this.checkBoxEchoHeartbeat.Name = "checkBoxEchoHeartbeat";
            this.checkBoxEchoHeartbeat.Size = new System.Drawing.Size(107, 17);
            this.checkBoxEchoHeartbeat.TabIndex = 3;
            this.checkBoxEchoHeartbeat.Text = "Echo Heartbeat?";
            this.checkBoxEchoHeartbeat.UseVisualStyleBackColor = true;
            // 
            // maskedTextBoxHeartbeat
            // 
            this.maskedTextBoxHeartbeat.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxHeartbeat.HidePromptOnLeave = true;
            this.maskedTextBoxHeartbeat.HideSelection = false;
            this.maskedTextBoxHeartbeat.Location = new System.Drawing.Point(140, 32);
            this.maskedTextBoxHeartbeat.Mask = "0000";
            this.maskedTextBoxHeartbeat.Name = "maskedTextBoxHeartbeat";
            this.maskedTextBoxHeartbeat.PromptChar = ' ';
            this.maskedTextBoxHeartbeat.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxHeartbeat.TabIndex = 2;
            this.maskedTextBoxHeartbeat.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxHeartbeat.ValidatingType = typeof(int);
            this.maskedTextBoxHeartbeat.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxHeartbeat_MaskInputRejected);
            this.maskedTextBoxHeartbeat.TextChanged += new System.EventHandler(this.maskedTextBoxHeartbeat_TextChanged);
            // 
            // labelHeartbeat
            // 
            this.labelHeartbeat.AutoSize = true;
            this.labelHeartbeat.Location = new System.Drawing.Point(16, 34);
            this.labelHeartbeat.Name = "labelHeartbeat";
            this.labelHeartbeat.Size = new System.Drawing.Size(118, 13);
            this.labelHeartbeat.TabIndex = 1;
            this.labelHeartbeat.Text = "Heartbeat Interval (sec)";
            // 
            // AdvServerSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "AdvServerSettingsView";
            this.Size = new System.Drawing.Size(702, 429);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxMessageserver.ResumeLayout(false);
            this.groupBoxMessageserver.PerformLayout();
            this.splitContainerBottom.Panel1.ResumeLayout(false);
            this.splitContainerBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).EndInit();
            this.splitContainerBottom.ResumeLayout(false);
            this.groupBoxServer.ResumeLayout(false);
            this.groupBoxServer.PerformLayout();
            this.groupBoxConnect2HubServer.ResumeLayout(false);
            this.groupBoxConnect2HubServer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerBottom;
        private System.Windows.Forms.GroupBox groupBoxMessageserver;
        private System.Windows.Forms.GroupBox groupBoxServer;
        private System.Windows.Forms.GroupBox groupBoxConnect2HubServer;
        private System.Windows.Forms.Label label1;
        private MultiColumnComboBox multiColumnComboBoxMessageServerID;
        private System.Windows.Forms.Label labelMessageServerID;
        private System.Windows.Forms.Button buttonSetToDefault;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPollInterval;
        private System.Windows.Forms.Label labelPollInterval;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxExpiredQueue;
        private System.Windows.Forms.Label labelExpiredQueue;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxCheckWinsock;
        private System.Windows.Forms.Label labelCheckWinsock;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxTimeRetry;
        private System.Windows.Forms.Label labelTimeRetry;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxHeartbeat;
        private System.Windows.Forms.Label labelHeartbeat;
        private System.Windows.Forms.CheckBox checkBoxUseEncryption;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxStartPortNumber;
        private System.Windows.Forms.Label labelStartPortNumber;
        private System.Windows.Forms.CheckBox checkBoxUseCompression;
        private System.Windows.Forms.CheckBox checkBoxLimitHubPortRange;
        private System.Windows.Forms.CheckBox checkBoxEchoHeartbeat;
        private MultiColumnComboBox multiColumnComboBoxEncryptionType;
        private System.Windows.Forms.Label labelEncryptionType;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxEndPortNum;
        private System.Windows.Forms.Label labelEndPortNum;
        private System.Windows.Forms.Label labelMissedHeartbeat;
        private MultiColumnComboBox multiColumnComboBoxMissedHeartbeat;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
