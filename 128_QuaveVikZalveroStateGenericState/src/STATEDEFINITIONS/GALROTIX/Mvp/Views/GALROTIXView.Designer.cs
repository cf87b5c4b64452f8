namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Views
{
    partial class GALROTIXView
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
            this.listViewDetails = new System.Windows.Forms.ListView();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxSaveCancel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelSaveCancel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxInterfaceSetup = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCertID = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.textBoxResponseWSUrl = new System.Windows.Forms.TextBox();
            this.labelResponseWSUrl = new System.Windows.Forms.Label();
            this.textBoxNextCorrelationID = new System.Windows.Forms.TextBox();
            this.labelNextCorrelationID = new System.Windows.Forms.Label();
            this.groupBoxComSetup = new System.Windows.Forms.GroupBox();
            this.buttonTestResponse = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labelMiscDomainWSUrl = new System.Windows.Forms.Label();
            this.textBoxMiscDomainWSUrl = new System.Windows.Forms.TextBox();
            this.comboBoxDelayTime = new System.Windows.Forms.ComboBox();
            this.labelDelayTime = new System.Windows.Forms.Label();
            this.labelRegDomainWSUrl = new System.Windows.Forms.Label();
            this.textBoxRegDomainWSUrl = new System.Windows.Forms.TextBox();
            this.textBoxPersonDomainWSUrl = new System.Windows.Forms.TextBox();
            this.labelPersonDomainWSUrl = new System.Windows.Forms.Label();
            this.labelPropertyDomainWSUrl = new System.Windows.Forms.Label();
            this.textBoxPropertyDomainWSUrl = new System.Windows.Forms.TextBox();
            this.groupBoxDetails = new System.Windows.Forms.GroupBox();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterClearList = new System.Windows.Forms.Button();
            this.checkBoxEnableDebug = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoDriverLookup = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoImageLookup = new System.Windows.Forms.CheckBox();
            this.buttonBrowseResponseFolder = new System.Windows.Forms.Button();
            this.folderBrowserDialogResponsePath = new System.Windows.Forms.FolderBrowserDialog();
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
            this.listViewDetails.TabIndex = 27;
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
            this.splitContainerMain.TabIndex = 4;
            // 
            // groupBoxSaveCancel
            // 
            this.groupBoxSaveCancel.Controls.Add(this.flowLayoutPanelSaveCancel);
            this.groupBoxSaveCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxSaveCancel.Location = new System.Drawing.Point(0, 215);
            this.groupBoxSaveCancel.Name = "groupBoxSaveCancel";
            this.groupBoxSaveCancel.Size = new System.Drawing.Size(730, 55);
            this.groupBoxSaveCancel.TabIndex = 22;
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
            this.flowLayoutPanelSaveCancel.TabIndex = 23;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(648, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 25);
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(573, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(69, 25);
            this.buttonSave.TabIndex = 24;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxInterfaceSetup
            // 
            this.groupBoxInterfaceSetup.Controls.Add(this.label3);
            this.groupBoxInterfaceSetup.Controls.Add(this.label2);
            this.groupBoxInterfaceSetup.Controls.Add(this.label1);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxCertID);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxPassword);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxUsername);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxResponseWSUrl);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelResponseWSUrl);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxNextCorrelationID);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelNextCorrelationID);
            this.groupBoxInterfaceSetup.Location = new System.Drawing.Point(0, 128);
            this.groupBoxInterfaceSetup.Name = "groupBoxInterfaceSetup";
            this.groupBoxInterfaceSetup.Size = new System.Drawing.Size(730, 86);
            this.groupBoxInterfaceSetup.TabIndex = 11;
            this.groupBoxInterfaceSetup.TabStop = false;
            this.groupBoxInterfaceSetup.Text = "Agency Settings";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(445, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "AgencyORI";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(244, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Password";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Username";
            // 
            // textBoxCertID
            // 
            this.textBoxCertID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCertID.Location = new System.Drawing.Point(509, 55);
            this.textBoxCertID.Name = "textBoxCertID";
            this.textBoxCertID.Size = new System.Drawing.Size(135, 20);
            this.textBoxCertID.TabIndex = 21;
            this.textBoxCertID.TextChanged += new System.EventHandler(this.textBoxCertID_TextChanged);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.Location = new System.Drawing.Point(299, 55);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(134, 20);
            this.textBoxPassword.TabIndex = 19;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUsername.Location = new System.Drawing.Point(105, 55);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(133, 20);
            this.textBoxUsername.TabIndex = 17;
            this.textBoxUsername.TextChanged += new System.EventHandler(this.textBoxUsername_TextChanged);
            // 
            // textBoxResponseWSUrl
            // 
            this.textBoxResponseWSUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxResponseWSUrl.Location = new System.Drawing.Point(168, 16);
            this.textBoxResponseWSUrl.Name = "textBoxResponseWSUrl";
            this.textBoxResponseWSUrl.Size = new System.Drawing.Size(179, 20);
            this.textBoxResponseWSUrl.TabIndex = 13;
            this.textBoxResponseWSUrl.TextChanged += new System.EventHandler(this.textBoxResponseWSUrl_TextChanged);
            // 
            // labelResponseWSUrl
            // 
            this.labelResponseWSUrl.AutoSize = true;
            this.labelResponseWSUrl.Location = new System.Drawing.Point(48, 20);
            this.labelResponseWSUrl.Name = "labelResponseWSUrl";
            this.labelResponseWSUrl.Size = new System.Drawing.Size(118, 13);
            this.labelResponseWSUrl.TabIndex = 12;
            this.labelResponseWSUrl.Text = "ResponseWS EPName";
            // 
            // textBoxNextCorrelationID
            // 
            this.textBoxNextCorrelationID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNextCorrelationID.Location = new System.Drawing.Point(548, 16);
            this.textBoxNextCorrelationID.Name = "textBoxNextCorrelationID";
            this.textBoxNextCorrelationID.Size = new System.Drawing.Size(96, 20);
            this.textBoxNextCorrelationID.TabIndex = 15;
            this.textBoxNextCorrelationID.TextChanged += new System.EventHandler(this.textBoxNextCorrelationID_TextChanged);
            // 
            // labelNextCorrelationID
            // 
            this.labelNextCorrelationID.AutoSize = true;
            this.labelNextCorrelationID.Location = new System.Drawing.Point(450, 20);
            this.labelNextCorrelationID.Name = "labelNextCorrelationID";
            this.labelNextCorrelationID.Size = new System.Drawing.Size(96, 13);
            this.labelNextCorrelationID.TabIndex = 14;
            this.labelNextCorrelationID.Text = "Next Correlation ID";
            // 
            // groupBoxComSetup
            // 
            this.groupBoxComSetup.Controls.Add(this.buttonBrowseResponseFolder);
            this.groupBoxComSetup.Controls.Add(this.buttonTestResponse);
            this.groupBoxComSetup.Controls.Add(this.button1);
            this.groupBoxComSetup.Controls.Add(this.labelMiscDomainWSUrl);
            this.groupBoxComSetup.Controls.Add(this.textBoxMiscDomainWSUrl);
            this.groupBoxComSetup.Controls.Add(this.comboBoxDelayTime);
            this.groupBoxComSetup.Controls.Add(this.labelDelayTime);
            this.groupBoxComSetup.Controls.Add(this.labelRegDomainWSUrl);
            this.groupBoxComSetup.Controls.Add(this.textBoxRegDomainWSUrl);
            this.groupBoxComSetup.Controls.Add(this.textBoxPersonDomainWSUrl);
            this.groupBoxComSetup.Controls.Add(this.labelPersonDomainWSUrl);
            this.groupBoxComSetup.Controls.Add(this.labelPropertyDomainWSUrl);
            this.groupBoxComSetup.Controls.Add(this.textBoxPropertyDomainWSUrl);
            this.groupBoxComSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxComSetup.Location = new System.Drawing.Point(0, 0);
            this.groupBoxComSetup.Name = "groupBoxComSetup";
            this.groupBoxComSetup.Size = new System.Drawing.Size(730, 122);
            this.groupBoxComSetup.TabIndex = 0;
            this.groupBoxComSetup.TabStop = false;
            this.groupBoxComSetup.Text = "State Connection Settings";
            // 
            // buttonTestResponse
            // 
            this.buttonTestResponse.Location = new System.Drawing.Point(553, 91);
            this.buttonTestResponse.Name = "buttonTestResponse";
            this.buttonTestResponse.Size = new System.Drawing.Size(93, 25);
            this.buttonTestResponse.TabIndex = 27;
            this.buttonTestResponse.Text = "Test Response";
            this.buttonTestResponse.UseVisualStyleBackColor = true;
            this.buttonTestResponse.Click += new System.EventHandler(this.buttonTestResponse_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(553, 62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(93, 25);
            this.button1.TabIndex = 26;
            this.button1.Text = "Test State";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelMiscDomainWSUrl
            // 
            this.labelMiscDomainWSUrl.AutoSize = true;
            this.labelMiscDomainWSUrl.Location = new System.Drawing.Point(55, 90);
            this.labelMiscDomainWSUrl.Name = "labelMiscDomainWSUrl";
            this.labelMiscDomainWSUrl.Size = new System.Drawing.Size(128, 13);
            this.labelMiscDomainWSUrl.TabIndex = 7;
            this.labelMiscDomainWSUrl.Text = "MiscDomainWS EPName";
            // 
            // textBoxMiscDomainWSUrl
            // 
            this.textBoxMiscDomainWSUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMiscDomainWSUrl.Location = new System.Drawing.Point(185, 86);
            this.textBoxMiscDomainWSUrl.Name = "textBoxMiscDomainWSUrl";
            this.textBoxMiscDomainWSUrl.Size = new System.Drawing.Size(339, 20);
            this.textBoxMiscDomainWSUrl.TabIndex = 8;
            this.textBoxMiscDomainWSUrl.TextChanged += new System.EventHandler(this.textBoxMiscDomainWSUrl_TextChanged);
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
            this.comboBoxDelayTime.Location = new System.Drawing.Point(600, 31);
            this.comboBoxDelayTime.Name = "comboBoxDelayTime";
            this.comboBoxDelayTime.Size = new System.Drawing.Size(67, 21);
            this.comboBoxDelayTime.TabIndex = 10;
            this.comboBoxDelayTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxDelayTime_SelectedIndexChanged);
            // 
            // labelDelayTime
            // 
            this.labelDelayTime.AutoSize = true;
            this.labelDelayTime.Location = new System.Drawing.Point(538, 35);
            this.labelDelayTime.Name = "labelDelayTime";
            this.labelDelayTime.Size = new System.Drawing.Size(60, 13);
            this.labelDelayTime.TabIndex = 9;
            this.labelDelayTime.Text = "Delay Time";
            // 
            // labelRegDomainWSUrl
            // 
            this.labelRegDomainWSUrl.AutoSize = true;
            this.labelRegDomainWSUrl.Location = new System.Drawing.Point(21, 24);
            this.labelRegDomainWSUrl.Name = "labelRegDomainWSUrl";
            this.labelRegDomainWSUrl.Size = new System.Drawing.Size(162, 13);
            this.labelRegDomainWSUrl.TabIndex = 1;
            this.labelRegDomainWSUrl.Text = "RegistrationDomainWS EPName";
            // 
            // textBoxRegDomainWSUrl
            // 
            this.textBoxRegDomainWSUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRegDomainWSUrl.Location = new System.Drawing.Point(185, 20);
            this.textBoxRegDomainWSUrl.Name = "textBoxRegDomainWSUrl";
            this.textBoxRegDomainWSUrl.Size = new System.Drawing.Size(339, 20);
            this.textBoxRegDomainWSUrl.TabIndex = 2;
            this.textBoxRegDomainWSUrl.TextChanged += new System.EventHandler(this.textBoxRegDomainWSUrl_TextChanged);
            // 
            // textBoxPersonDomainWSUrl
            // 
            this.textBoxPersonDomainWSUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPersonDomainWSUrl.Location = new System.Drawing.Point(185, 42);
            this.textBoxPersonDomainWSUrl.Name = "textBoxPersonDomainWSUrl";
            this.textBoxPersonDomainWSUrl.Size = new System.Drawing.Size(339, 20);
            this.textBoxPersonDomainWSUrl.TabIndex = 4;
            this.textBoxPersonDomainWSUrl.TextChanged += new System.EventHandler(this.textBoxPersonDomainWSUrl_TextChanged);
            // 
            // labelPersonDomainWSUrl
            // 
            this.labelPersonDomainWSUrl.AutoSize = true;
            this.labelPersonDomainWSUrl.Location = new System.Drawing.Point(44, 46);
            this.labelPersonDomainWSUrl.Name = "labelPersonDomainWSUrl";
            this.labelPersonDomainWSUrl.Size = new System.Drawing.Size(139, 13);
            this.labelPersonDomainWSUrl.TabIndex = 3;
            this.labelPersonDomainWSUrl.Text = "PersonDomainWS EPName";
            // 
            // labelPropertyDomainWSUrl
            // 
            this.labelPropertyDomainWSUrl.AutoSize = true;
            this.labelPropertyDomainWSUrl.Location = new System.Drawing.Point(38, 68);
            this.labelPropertyDomainWSUrl.Name = "labelPropertyDomainWSUrl";
            this.labelPropertyDomainWSUrl.Size = new System.Drawing.Size(145, 13);
            this.labelPropertyDomainWSUrl.TabIndex = 5;
            this.labelPropertyDomainWSUrl.Text = "PropertyDomainWS EPName";
            // 
            // textBoxPropertyDomainWSUrl
            // 
            this.textBoxPropertyDomainWSUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPropertyDomainWSUrl.Location = new System.Drawing.Point(185, 64);
            this.textBoxPropertyDomainWSUrl.Name = "textBoxPropertyDomainWSUrl";
            this.textBoxPropertyDomainWSUrl.Size = new System.Drawing.Size(339, 20);
            this.textBoxPropertyDomainWSUrl.TabIndex = 6;
            this.textBoxPropertyDomainWSUrl.TextChanged += new System.EventHandler(this.textBoxPropertyDomainWSUrl_TextChanged);
            // 
            // groupBoxDetails
            // 
            this.groupBoxDetails.Controls.Add(this.listViewDetails);
            this.groupBoxDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDetails.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDetails.Name = "groupBoxDetails";
            this.groupBoxDetails.Size = new System.Drawing.Size(730, 167);
            this.groupBoxDetails.TabIndex = 26;
            this.groupBoxDetails.TabStop = false;
            this.groupBoxDetails.Text = "Debug";
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 167);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(730, 55);
            this.groupBoxFooter.TabIndex = 28;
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
            this.flowLayoutPanelFooter.TabIndex = 29;
            // 
            // buttonFooterClearList
            // 
            this.buttonFooterClearList.Location = new System.Drawing.Point(648, 5);
            this.buttonFooterClearList.Name = "buttonFooterClearList";
            this.buttonFooterClearList.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterClearList.TabIndex = 31;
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
            this.checkBoxEnableDebug.TabIndex = 30;
            this.checkBoxEnableDebug.Text = "Enable Debug";
            this.checkBoxEnableDebug.UseVisualStyleBackColor = true;
            // 
            // buttonBrowseResponseFolder
            // 
            this.buttonBrowseResponseFolder.Location = new System.Drawing.Point(664, 90);
            this.buttonBrowseResponseFolder.Name = "buttonBrowseResponseFolder";
            this.buttonBrowseResponseFolder.Size = new System.Drawing.Size(41, 25);
            this.buttonBrowseResponseFolder.TabIndex = 28;
            this.buttonBrowseResponseFolder.Text = "...";
            this.buttonBrowseResponseFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseResponseFolder.Click += new System.EventHandler(this.buttonBrowseResponseFolder_Click);
            // 
            // folderBrowserDialogResponsePath
            // 
            this.folderBrowserDialogResponsePath.ShowNewFolderButton = false;
            // 
            // GALROTIXView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "GALROTIXView";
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

        private System.Windows.Forms.ListView listViewDetails;
        private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.GroupBox groupBoxDetails;
        private System.Windows.Forms.GroupBox groupBoxComSetup;
        private System.Windows.Forms.ComboBox comboBoxDelayTime;
        private System.Windows.Forms.Label labelDelayTime;
        private System.Windows.Forms.Label labelRegDomainWSUrl;
        private System.Windows.Forms.TextBox textBoxRegDomainWSUrl;
        private System.Windows.Forms.TextBox textBoxPersonDomainWSUrl;
        private System.Windows.Forms.Label labelPersonDomainWSUrl;
        private System.Windows.Forms.Label labelPropertyDomainWSUrl;
        private System.Windows.Forms.TextBox textBoxPropertyDomainWSUrl;
        private System.Windows.Forms.Label labelMiscDomainWSUrl;
        private System.Windows.Forms.TextBox textBoxMiscDomainWSUrl;
        private System.Windows.Forms.GroupBox groupBoxInterfaceSetup;
        private System.Windows.Forms.TextBox textBoxNextCorrelationID;
        private System.Windows.Forms.Label labelNextCorrelationID;
        private System.Windows.Forms.TextBox textBoxResponseWSUrl;
        private System.Windows.Forms.Label labelResponseWSUrl;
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
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxCertID;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonTestResponse;
        private System.Windows.Forms.Button buttonBrowseResponseFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogResponsePath;
    }
}
