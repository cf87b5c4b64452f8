namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Views
{
    partial class COLLECTV2View
    {
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxSaveCancel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelSaveCancel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxInterfaceSetup = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.buttonBrowseResponseFolder = new System.Windows.Forms.Button();
            this.buttonTestResponse = new System.Windows.Forms.Button();
            this.textBoxCredentialPassword = new System.Windows.Forms.TextBox();
            this.textBoxHeaderID = new System.Windows.Forms.TextBox();
            this.textBoxHeaderORI = new System.Windows.Forms.TextBox();
            this.labelHeaderID = new System.Windows.Forms.Label();
            this.labelHeaderORI = new System.Windows.Forms.Label();
            this.textBoxCredentialName = new System.Windows.Forms.TextBox();
            this.labelCredentialPassword = new System.Windows.Forms.Label();
            this.labelCredentialName = new System.Windows.Forms.Label();
            this.textBoxNextCorrelationID = new System.Windows.Forms.TextBox();
            this.labelNextCorrelationID = new System.Windows.Forms.Label();
            this.groupBoxComSetup = new System.Windows.Forms.GroupBox();
            this.comboBoxDelayTime = new System.Windows.Forms.ComboBox();
            this.labelDelayTime = new System.Windows.Forms.Label();
            this.labelPVBServiceURL = new System.Windows.Forms.Label();
            this.textBoxPVBServiceURL = new System.Windows.Forms.TextBox();
            this.textBoxCMServiceURL = new System.Windows.Forms.TextBox();
            this.labelCMServiceURL = new System.Windows.Forms.Label();
            this.labelCFQServiceURL = new System.Windows.Forms.Label();
            this.textBoxCFQServiceURL = new System.Windows.Forms.TextBox();
            this.groupBoxDetails = new System.Windows.Forms.GroupBox();
            this.listViewDetails = new System.Windows.Forms.ListView();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterClearList = new System.Windows.Forms.Button();
            this.checkBoxEnableDebug = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoDriverLookup = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoImageLookup = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialogResponsePath = new System.Windows.Forms.FolderBrowserDialog();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxSaveCancel.SuspendLayout();
            this.flowLayoutPanelSaveCancel.SuspendLayout();
            this.groupBoxInterfaceSetup.SuspendLayout();
            this.groupBoxComSetup.SuspendLayout();
            this.groupBoxDetails.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxSaveCancel);
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxInterfaceSetup);
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxComSetup);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxDetails);
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxFooter);
            this.splitContainerMain.Size = new System.Drawing.Size(730, 493);
            this.splitContainerMain.SplitterDistance = 270;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 2;
            // 
            // groupBoxSaveCancel
            // 
            this.groupBoxSaveCancel.Controls.Add(this.flowLayoutPanelSaveCancel);
            this.groupBoxSaveCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxSaveCancel.Location = new System.Drawing.Point(0, 215);
            this.groupBoxSaveCancel.Name = "groupBoxSaveCancel";
            this.groupBoxSaveCancel.Size = new System.Drawing.Size(730, 55);
            this.groupBoxSaveCancel.TabIndex = 20;
            this.groupBoxSaveCancel.TabStop = false;
            // 
            // flowLayoutPanelSaveCancel
            // 
            this.flowLayoutPanelSaveCancel.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelSaveCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelSaveCancel.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelSaveCancel.Controls.Add(this.buttonSave);
            this.flowLayoutPanelSaveCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSaveCancel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelSaveCancel.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelSaveCancel.Name = "flowLayoutPanelSaveCancel";
            this.flowLayoutPanelSaveCancel.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.flowLayoutPanelSaveCancel.Size = new System.Drawing.Size(724, 36);
            this.flowLayoutPanelSaveCancel.TabIndex = 21;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(648, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 25);
            this.buttonCancel.TabIndex = 23;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(573, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(69, 25);
            this.buttonSave.TabIndex = 22;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxInterfaceSetup
            // 
            this.groupBoxInterfaceSetup.Controls.Add(this.comboBox2);
            this.groupBoxInterfaceSetup.Controls.Add(this.comboBox1);
            this.groupBoxInterfaceSetup.Controls.Add(this.buttonBrowseResponseFolder);
            this.groupBoxInterfaceSetup.Controls.Add(this.buttonTestResponse);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxCredentialPassword);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxHeaderID);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxHeaderORI);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelHeaderID);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelHeaderORI);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxCredentialName);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelCredentialPassword);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelCredentialName);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxNextCorrelationID);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelNextCorrelationID);
            this.groupBoxInterfaceSetup.Location = new System.Drawing.Point(0, 87);
            this.groupBoxInterfaceSetup.Name = "groupBoxInterfaceSetup";
            this.groupBoxInterfaceSetup.Size = new System.Drawing.Size(730, 127);
            this.groupBoxInterfaceSetup.TabIndex = 9;
            this.groupBoxInterfaceSetup.TabStop = false;
            this.groupBoxInterfaceSetup.Text = "Agency Settings";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "PersonVehicleBoat",
            "CorrelatedMessage",
            "CaseFile"});
            this.comboBox1.Location = new System.Drawing.Point(422, 94);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(122, 21);
            this.comboBox1.TabIndex = 31;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // buttonBrowseResponseFolder
            // 
            this.buttonBrowseResponseFolder.Location = new System.Drawing.Point(661, 94);
            this.buttonBrowseResponseFolder.Name = "buttonBrowseResponseFolder";
            this.buttonBrowseResponseFolder.Size = new System.Drawing.Size(44, 23);
            this.buttonBrowseResponseFolder.TabIndex = 30;
            this.buttonBrowseResponseFolder.Text = "...";
            this.buttonBrowseResponseFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseResponseFolder.Click += new System.EventHandler(this.buttonBrowseResponseFolder_Click);
            // 
            // buttonTestResponse
            // 
            this.buttonTestResponse.Location = new System.Drawing.Point(550, 93);
            this.buttonTestResponse.Name = "buttonTestResponse";
            this.buttonTestResponse.Size = new System.Drawing.Size(96, 24);
            this.buttonTestResponse.TabIndex = 29;
            this.buttonTestResponse.Text = "Test Response";
            this.buttonTestResponse.UseVisualStyleBackColor = true;
            this.buttonTestResponse.Click += new System.EventHandler(this.buttonTestResponse_Click);
            // 
            // textBoxCredentialPassword
            // 
            this.textBoxCredentialPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCredentialPassword.Location = new System.Drawing.Point(203, 40);
            this.textBoxCredentialPassword.MaxLength = 8;
            this.textBoxCredentialPassword.Name = "textBoxCredentialPassword";
            this.textBoxCredentialPassword.PasswordChar = '*';
            this.textBoxCredentialPassword.Size = new System.Drawing.Size(159, 20);
            this.textBoxCredentialPassword.TabIndex = 13;
            this.textBoxCredentialPassword.TextChanged += new System.EventHandler(this.textBoxCredentialPassword_TextChanged);
            // 
            // textBoxHeaderID
            // 
            this.textBoxHeaderID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHeaderID.Location = new System.Drawing.Point(203, 95);
            this.textBoxHeaderID.Name = "textBoxHeaderID";
            this.textBoxHeaderID.Size = new System.Drawing.Size(159, 20);
            this.textBoxHeaderID.TabIndex = 17;
            this.textBoxHeaderID.TextChanged += new System.EventHandler(this.textBoxHeaderID_TextChanged);
            // 
            // textBoxHeaderORI
            // 
            this.textBoxHeaderORI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHeaderORI.Location = new System.Drawing.Point(203, 72);
            this.textBoxHeaderORI.Name = "textBoxHeaderORI";
            this.textBoxHeaderORI.Size = new System.Drawing.Size(159, 20);
            this.textBoxHeaderORI.TabIndex = 15;
            this.textBoxHeaderORI.TextChanged += new System.EventHandler(this.textBoxHeaderORI_TextChanged);
            // 
            // labelHeaderID
            // 
            this.labelHeaderID.AutoSize = true;
            this.labelHeaderID.Location = new System.Drawing.Point(81, 99);
            this.labelHeaderID.Name = "labelHeaderID";
            this.labelHeaderID.Size = new System.Drawing.Size(120, 13);
            this.labelHeaderID.TabIndex = 16;
            this.labelHeaderID.Text = "Service Header User ID";
            // 
            // labelHeaderORI
            // 
            this.labelHeaderORI.AutoSize = true;
            this.labelHeaderORI.Location = new System.Drawing.Point(61, 76);
            this.labelHeaderORI.Name = "labelHeaderORI";
            this.labelHeaderORI.Size = new System.Drawing.Size(140, 13);
            this.labelHeaderORI.TabIndex = 14;
            this.labelHeaderORI.Text = "Service Header Source ORI";
            // 
            // textBoxCredentialName
            // 
            this.textBoxCredentialName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCredentialName.Location = new System.Drawing.Point(203, 17);
            this.textBoxCredentialName.Name = "textBoxCredentialName";
            this.textBoxCredentialName.Size = new System.Drawing.Size(159, 20);
            this.textBoxCredentialName.TabIndex = 11;
            this.textBoxCredentialName.TextChanged += new System.EventHandler(this.textBoxCredentialName_TextChanged);
            // 
            // labelCredentialPassword
            // 
            this.labelCredentialPassword.AutoSize = true;
            this.labelCredentialPassword.Location = new System.Drawing.Point(55, 44);
            this.labelCredentialPassword.Name = "labelCredentialPassword";
            this.labelCredentialPassword.Size = new System.Drawing.Size(146, 13);
            this.labelCredentialPassword.TabIndex = 12;
            this.labelCredentialPassword.Text = "Network Credential Password";
            // 
            // labelCredentialName
            // 
            this.labelCredentialName.AutoSize = true;
            this.labelCredentialName.Location = new System.Drawing.Point(73, 21);
            this.labelCredentialName.Name = "labelCredentialName";
            this.labelCredentialName.Size = new System.Drawing.Size(128, 13);
            this.labelCredentialName.TabIndex = 10;
            this.labelCredentialName.Text = "Network Credential Name";
            // 
            // textBoxNextCorrelationID
            // 
            this.textBoxNextCorrelationID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNextCorrelationID.Location = new System.Drawing.Point(550, 52);
            this.textBoxNextCorrelationID.Name = "textBoxNextCorrelationID";
            this.textBoxNextCorrelationID.Size = new System.Drawing.Size(96, 20);
            this.textBoxNextCorrelationID.TabIndex = 19;
            this.textBoxNextCorrelationID.TextChanged += new System.EventHandler(this.textBoxNextCorrelationID_TextChanged);
            // 
            // labelNextCorrelationID
            // 
            this.labelNextCorrelationID.AutoSize = true;
            this.labelNextCorrelationID.Location = new System.Drawing.Point(452, 56);
            this.labelNextCorrelationID.Name = "labelNextCorrelationID";
            this.labelNextCorrelationID.Size = new System.Drawing.Size(96, 13);
            this.labelNextCorrelationID.TabIndex = 18;
            this.labelNextCorrelationID.Text = "Next Correlation ID";
            // 
            // groupBoxComSetup
            // 
            this.groupBoxComSetup.Controls.Add(this.comboBoxDelayTime);
            this.groupBoxComSetup.Controls.Add(this.labelDelayTime);
            this.groupBoxComSetup.Controls.Add(this.labelPVBServiceURL);
            this.groupBoxComSetup.Controls.Add(this.textBoxPVBServiceURL);
            this.groupBoxComSetup.Controls.Add(this.textBoxCMServiceURL);
            this.groupBoxComSetup.Controls.Add(this.labelCMServiceURL);
            this.groupBoxComSetup.Controls.Add(this.labelCFQServiceURL);
            this.groupBoxComSetup.Controls.Add(this.textBoxCFQServiceURL);
            this.groupBoxComSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxComSetup.Location = new System.Drawing.Point(0, 0);
            this.groupBoxComSetup.Name = "groupBoxComSetup";
            this.groupBoxComSetup.Size = new System.Drawing.Size(730, 85);
            this.groupBoxComSetup.TabIndex = 0;
            this.groupBoxComSetup.TabStop = false;
            this.groupBoxComSetup.Text = "State Connection Settings";
            // 
            // comboBoxDelayTime
            // 
            this.comboBoxDelayTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDelayTime.FormattingEnabled = true;
            this.comboBoxDelayTime.Items.AddRange(new object[] {
            "1",
            "15",
            "30",
            "60"});
            this.comboBoxDelayTime.Location = new System.Drawing.Point(645, 25);
            this.comboBoxDelayTime.Name = "comboBoxDelayTime";
            this.comboBoxDelayTime.Size = new System.Drawing.Size(67, 21);
            this.comboBoxDelayTime.TabIndex = 8;
            this.comboBoxDelayTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxDelayTime_SelectedIndexChanged);
            // 
            // labelDelayTime
            // 
            this.labelDelayTime.AutoSize = true;
            this.labelDelayTime.Location = new System.Drawing.Point(583, 29);
            this.labelDelayTime.Name = "labelDelayTime";
            this.labelDelayTime.Size = new System.Drawing.Size(60, 13);
            this.labelDelayTime.TabIndex = 7;
            this.labelDelayTime.Text = "Delay Time";
            // 
            // labelPVBServiceURL
            // 
            this.labelPVBServiceURL.AutoSize = true;
            this.labelPVBServiceURL.Location = new System.Drawing.Point(35, 17);
            this.labelPVBServiceURL.Name = "labelPVBServiceURL";
            this.labelPVBServiceURL.Size = new System.Drawing.Size(158, 13);
            this.labelPVBServiceURL.TabIndex = 1;
            this.labelPVBServiceURL.Text = "PersonVehicleBoatService URL";
            // 
            // textBoxPVBServiceURL
            // 
            this.textBoxPVBServiceURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPVBServiceURL.Location = new System.Drawing.Point(195, 13);
            this.textBoxPVBServiceURL.Name = "textBoxPVBServiceURL";
            this.textBoxPVBServiceURL.Size = new System.Drawing.Size(376, 20);
            this.textBoxPVBServiceURL.TabIndex = 2;
            this.textBoxPVBServiceURL.TextChanged += new System.EventHandler(this.textBoxPVBServiceURL_TextChanged);
            // 
            // textBoxCMServiceURL
            // 
            this.textBoxCMServiceURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCMServiceURL.Location = new System.Drawing.Point(195, 35);
            this.textBoxCMServiceURL.Name = "textBoxCMServiceURL";
            this.textBoxCMServiceURL.Size = new System.Drawing.Size(376, 20);
            this.textBoxCMServiceURL.TabIndex = 4;
            this.textBoxCMServiceURL.TextChanged += new System.EventHandler(this.textBoxCMServiceURL_TextChanged);
            // 
            // labelCMServiceURL
            // 
            this.labelCMServiceURL.AutoSize = true;
            this.labelCMServiceURL.Location = new System.Drawing.Point(34, 39);
            this.labelCMServiceURL.Name = "labelCMServiceURL";
            this.labelCMServiceURL.Size = new System.Drawing.Size(159, 13);
            this.labelCMServiceURL.TabIndex = 3;
            this.labelCMServiceURL.Text = "CorrelatedMessageService URL";
            // 
            // labelCFQServiceURL
            // 
            this.labelCFQServiceURL.AutoSize = true;
            this.labelCFQServiceURL.Location = new System.Drawing.Point(57, 61);
            this.labelCFQServiceURL.Name = "labelCFQServiceURL";
            this.labelCFQServiceURL.Size = new System.Drawing.Size(136, 13);
            this.labelCFQServiceURL.TabIndex = 5;
            this.labelCFQServiceURL.Text = "CaseFileQueryService URL";
            // 
            // textBoxCFQServiceURL
            // 
            this.textBoxCFQServiceURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCFQServiceURL.Location = new System.Drawing.Point(195, 57);
            this.textBoxCFQServiceURL.Name = "textBoxCFQServiceURL";
            this.textBoxCFQServiceURL.Size = new System.Drawing.Size(376, 20);
            this.textBoxCFQServiceURL.TabIndex = 6;
            this.textBoxCFQServiceURL.TextChanged += new System.EventHandler(this.textBoxCFQServiceURL_TextChanged);
            // 
            // groupBoxDetails
            // 
            this.groupBoxDetails.Controls.Add(this.listViewDetails);
            this.groupBoxDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDetails.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDetails.Name = "groupBoxDetails";
            this.groupBoxDetails.Size = new System.Drawing.Size(730, 167);
            this.groupBoxDetails.TabIndex = 24;
            this.groupBoxDetails.TabStop = false;
            this.groupBoxDetails.Text = "Debug";
            // 
            // listViewDetails
            // 
            this.listViewDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDateTime,
            this.columnHeaderMessage});
            this.listViewDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDetails.FullRowSelect = true;
            this.listViewDetails.GridLines = true;
            this.listViewDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDetails.LabelWrap = false;
            this.listViewDetails.Location = new System.Drawing.Point(3, 16);
            this.listViewDetails.MultiSelect = false;
            this.listViewDetails.Name = "listViewDetails";
            this.listViewDetails.Size = new System.Drawing.Size(724, 148);
            this.listViewDetails.TabIndex = 25;
            this.listViewDetails.UseCompatibleStateImageBehavior = false;
            this.listViewDetails.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderDateTime
            // 
            this.columnHeaderDateTime.Text = "Date/Time";
            this.columnHeaderDateTime.Width = 110;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 600;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 167);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(730, 55);
            this.groupBoxFooter.TabIndex = 26;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterClearList);
            this.flowLayoutPanelFooter.Controls.Add(this.checkBoxEnableDebug);
            this.flowLayoutPanelFooter.Controls.Add(this.checkBoxAutoDriverLookup);
            this.flowLayoutPanelFooter.Controls.Add(this.checkBoxAutoImageLookup);
            this.checkBoxAutoDriverLookup.AutoSize = true;
            this.checkBoxAutoDriverLookup.Name = "checkBoxAutoDriverLookup";
            this.checkBoxAutoDriverLookup.Text = "Automatic Driver Lookup";
            this.checkBoxAutoImageLookup.AutoSize = true;
            this.checkBoxAutoImageLookup.Name = "checkBoxAutoImageLookup";
            this.checkBoxAutoImageLookup.Text = "Automatic Image Lookup";
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(724, 36);
            this.flowLayoutPanelFooter.TabIndex = 27;
            // 
            // buttonFooterClearList
            // 
            this.buttonFooterClearList.Location = new System.Drawing.Point(648, 5);
            this.buttonFooterClearList.Name = "buttonFooterClearList";
            this.buttonFooterClearList.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterClearList.TabIndex = 29;
            this.buttonFooterClearList.Text = "Clear List";
            this.buttonFooterClearList.UseVisualStyleBackColor = true;
            this.buttonFooterClearList.Click += new System.EventHandler(this.buttonFooterClearList_Click);
            // 
            // checkBoxEnableDebug
            // 
            this.checkBoxEnableDebug.AutoSize = true;
            this.checkBoxEnableDebug.Location = new System.Drawing.Point(548, 5);
            this.checkBoxEnableDebug.Name = "checkBoxEnableDebug";
            this.checkBoxEnableDebug.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.checkBoxEnableDebug.Size = new System.Drawing.Size(94, 22);
            this.checkBoxEnableDebug.TabIndex = 28;
            this.checkBoxEnableDebug.Text = "Enable Debug";
            this.checkBoxEnableDebug.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialogResponsePath
            // 
            this.folderBrowserDialogResponsePath.ShowNewFolderButton = false;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "DmvDriverDetails",
            "DmvRegDetails"});
            this.comboBox2.Location = new System.Drawing.Point(422, 72);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(122, 21);
            this.comboBox2.TabIndex = 32;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // COLLECTV2View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "COLLECTV2View";
            this.Size = new System.Drawing.Size(730, 493);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxSaveCancel.ResumeLayout(false);
            this.flowLayoutPanelSaveCancel.ResumeLayout(false);
            this.groupBoxInterfaceSetup.ResumeLayout(false);
            this.groupBoxInterfaceSetup.PerformLayout();
            this.groupBoxComSetup.ResumeLayout(false);
            this.groupBoxComSetup.PerformLayout();
            this.groupBoxDetails.ResumeLayout(false);
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.GroupBox groupBoxDetails;
        private System.Windows.Forms.ListView listViewDetails;
        private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.GroupBox groupBoxComSetup;
        private System.Windows.Forms.ComboBox comboBoxDelayTime;
        private System.Windows.Forms.Label labelDelayTime;
        private System.Windows.Forms.GroupBox groupBoxInterfaceSetup;
        private System.Windows.Forms.TextBox textBoxNextCorrelationID;
        private System.Windows.Forms.Label labelNextCorrelationID;
        private System.Windows.Forms.TextBox textBoxCredentialPassword;
        private System.Windows.Forms.TextBox textBoxHeaderID;
        private System.Windows.Forms.TextBox textBoxHeaderORI;
        private System.Windows.Forms.Label labelHeaderID;
        private System.Windows.Forms.Label labelHeaderORI;
        private System.Windows.Forms.TextBox textBoxCredentialName;
        private System.Windows.Forms.Label labelCredentialPassword;
        private System.Windows.Forms.Label labelCredentialName;
        private System.Windows.Forms.TextBox textBoxCFQServiceURL;
        private System.Windows.Forms.Label labelCFQServiceURL;
        private System.Windows.Forms.Label labelCMServiceURL;
        private System.Windows.Forms.TextBox textBoxCMServiceURL;
        private System.Windows.Forms.TextBox textBoxPVBServiceURL;
        private System.Windows.Forms.Label labelPVBServiceURL;
        private System.Windows.Forms.GroupBox groupBoxSaveCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSaveCancel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupBoxFooter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFooter;
        private System.Windows.Forms.Button buttonFooterClearList;
        private System.Windows.Forms.CheckBox checkBoxEnableDebug;
        private System.Windows.Forms.CheckBox checkBoxAutoDriverLookup;
        private System.Windows.Forms.CheckBox checkBoxAutoImageLookup;
        private System.Windows.Forms.Button buttonBrowseResponseFolder;
        private System.Windows.Forms.Button buttonTestResponse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogResponsePath;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
    }
}
