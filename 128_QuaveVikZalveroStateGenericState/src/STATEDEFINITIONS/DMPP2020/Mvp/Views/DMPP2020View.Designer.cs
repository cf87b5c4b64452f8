namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Views
{
    partial class DMPP2020View
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxInterfaceSetup;
        private System.Windows.Forms.CheckBox checkBoxAutoDriverLookup;
        private System.Windows.Forms.CheckBox checkBoxAutoImageLookup;
        private System.Windows.Forms.TextBox textBoxNextCorrelationID;
        private System.Windows.Forms.Label labelNextCorrelationID;
        private System.Windows.Forms.TextBox textBoxAgencyORI;
        private System.Windows.Forms.Label labelAgencyORI;
        private System.Windows.Forms.GroupBox groupBoxComSetup;
        private System.Windows.Forms.TextBox textBoxRemoteIP;
        private System.Windows.Forms.TextBox textBoxRemotePort;
        private System.Windows.Forms.Label labelRemoteIP;
        private System.Windows.Forms.Label labelRemotePort;
        private System.Windows.Forms.ComboBox comboBoxDelayTime;
        private System.Windows.Forms.Label labelDelayTime;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.GroupBox groupBoxDetails;
        private System.Windows.Forms.ListView listViewDetails;
        private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.Button buttonStatusCheck;
        private System.Windows.Forms.Label labelStatusCheck;
        private System.Windows.Forms.GroupBox groupBoxSaveCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSaveCancel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupBoxFooter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFooter;
        private System.Windows.Forms.Button buttonFooterClearList;
        private System.Windows.Forms.CheckBox checkBoxEnableDebug;
        private System.Windows.Forms.CheckBox checkBoxRelatedSearchHit;
        private System.Windows.Forms.Label labelExtendedDoBSearch;
        private System.Windows.Forms.ComboBox comboBoxExtendedDoBSearch;
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxInterfaceSetup = new System.Windows.Forms.GroupBox();
            this.labelExtendedDoBSearch = new System.Windows.Forms.Label();
            this.comboBoxExtendedDoBSearch = new System.Windows.Forms.ComboBox();
            this.checkBoxAutoDriverLookup = new System.Windows.Forms.CheckBox();
            this.checkBoxRelatedSearchHit = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoImageLookup = new System.Windows.Forms.CheckBox();
            this.textBoxNextCorrelationID = new System.Windows.Forms.TextBox();
            this.labelNextCorrelationID = new System.Windows.Forms.Label();
            this.textBoxAgencyORI = new System.Windows.Forms.TextBox();
            this.labelAgencyORI = new System.Windows.Forms.Label();
            this.groupBoxComSetup = new System.Windows.Forms.GroupBox();
            this.buttonStatusCheck = new System.Windows.Forms.Button();
            this.labelStatusCheck = new System.Windows.Forms.Label();
            this.textBoxRemoteIP = new System.Windows.Forms.TextBox();
            this.textBoxRemotePort = new System.Windows.Forms.TextBox();
            this.labelRemoteIP = new System.Windows.Forms.Label();
            this.labelRemotePort = new System.Windows.Forms.Label();
            this.comboBoxDelayTime = new System.Windows.Forms.ComboBox();
            this.labelDelayTime = new System.Windows.Forms.Label();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxSaveCancel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelSaveCancel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxDetails = new System.Windows.Forms.GroupBox();
            this.listViewDetails = new System.Windows.Forms.ListView();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterClearList = new System.Windows.Forms.Button();
            this.checkBoxEnableDebug = new System.Windows.Forms.CheckBox();
            this.groupBoxInterfaceSetup.SuspendLayout();
            this.groupBoxComSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxSaveCancel.SuspendLayout();
            this.flowLayoutPanelSaveCancel.SuspendLayout();
            this.groupBoxDetails.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInterfaceSetup
            // 
            this.groupBoxInterfaceSetup.Controls.Add(this.labelExtendedDoBSearch);
            this.groupBoxInterfaceSetup.Controls.Add(this.comboBoxExtendedDoBSearch);
            this.groupBoxInterfaceSetup.Controls.Add(this.checkBoxAutoDriverLookup);
            this.groupBoxInterfaceSetup.Controls.Add(this.checkBoxRelatedSearchHit);
            this.groupBoxInterfaceSetup.Controls.Add(this.checkBoxAutoImageLookup);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxNextCorrelationID);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelNextCorrelationID);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxAgencyORI);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelAgencyORI);
            this.groupBoxInterfaceSetup.Location = new System.Drawing.Point(0, 87);
            this.groupBoxInterfaceSetup.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxInterfaceSetup.Name = "groupBoxInterfaceSetup";
            this.groupBoxInterfaceSetup.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxInterfaceSetup.Size = new System.Drawing.Size(973, 150);
            this.groupBoxInterfaceSetup.TabIndex = 9;
            this.groupBoxInterfaceSetup.TabStop = false;
            this.groupBoxInterfaceSetup.Text = "Agency Settings";
            // 
            // labelExtendedDoBSearch
            // 
            this.labelExtendedDoBSearch.AutoSize = true;
            this.labelExtendedDoBSearch.Location = new System.Drawing.Point(707, 72);
            this.labelExtendedDoBSearch.Name = "labelExtendedDoBSearch";
            this.labelExtendedDoBSearch.Size = new System.Drawing.Size(147, 17);
            this.labelExtendedDoBSearch.TabIndex = 20;
            this.labelExtendedDoBSearch.Text = "Extended DoB Search";
            // 
            // comboBoxExtendedDoBSearch
            // 
            this.comboBoxExtendedDoBSearch.FormattingEnabled = true;
            this.comboBoxExtendedDoBSearch.Items.AddRange(new object[] {
            "N",
            "1",
            "2",
            "3"});
            this.comboBoxExtendedDoBSearch.Location = new System.Drawing.Point(655, 68);
            this.comboBoxExtendedDoBSearch.Name = "comboBoxExtendedDoBSearch";
            this.comboBoxExtendedDoBSearch.Size = new System.Drawing.Size(46, 24);
            this.comboBoxExtendedDoBSearch.TabIndex = 19;
            this.comboBoxExtendedDoBSearch.SelectedIndexChanged += new System.EventHandler(this.comboBoxExtendedDoBSearch_SelectedIndexChanged);
            // 
            // checkBoxAutoDriverLookup
            // 
            this.checkBoxAutoDriverLookup.AutoSize = true;
            this.checkBoxAutoDriverLookup.Location = new System.Drawing.Point(69, 70);
            this.checkBoxAutoDriverLookup.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAutoDriverLookup.Name = "checkBoxAutoDriverLookup";
            this.checkBoxAutoDriverLookup.Size = new System.Drawing.Size(185, 21);
            this.checkBoxAutoDriverLookup.TabIndex = 15;
            this.checkBoxAutoDriverLookup.Text = "Automatic Driver Lookup";
            this.checkBoxAutoDriverLookup.UseVisualStyleBackColor = true;
            this.checkBoxAutoDriverLookup.CheckedChanged += new System.EventHandler(this.checkBoxAutoDriverLookup_CheckedChanged);
            // 
            // checkBoxRelatedSearchHit
            // 
            this.checkBoxRelatedSearchHit.AutoSize = true;
            this.checkBoxRelatedSearchHit.Location = new System.Drawing.Point(481, 70);
            this.checkBoxRelatedSearchHit.Name = "checkBoxRelatedSearchHit";
            this.checkBoxRelatedSearchHit.Size = new System.Drawing.Size(149, 21);
            this.checkBoxRelatedSearchHit.TabIndex = 17;
            this.checkBoxRelatedSearchHit.Text = "Related Search Hit";
            this.checkBoxRelatedSearchHit.UseVisualStyleBackColor = true;
            this.checkBoxRelatedSearchHit.CheckedChanged += new System.EventHandler(this.checkBoxRelatedSearchHit_CheckedChanged);
            // 
            // checkBoxAutoImageLookup
            // 
            this.checkBoxAutoImageLookup.AutoSize = true;
            this.checkBoxAutoImageLookup.BackColor = System.Drawing.Color.White;
            this.checkBoxAutoImageLookup.Location = new System.Drawing.Point(273, 70);
            this.checkBoxAutoImageLookup.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAutoImageLookup.Name = "checkBoxAutoImageLookup";
            this.checkBoxAutoImageLookup.Size = new System.Drawing.Size(185, 21);
            this.checkBoxAutoImageLookup.TabIndex = 16;
            this.checkBoxAutoImageLookup.Text = "Automatic Image Lookup";
            this.checkBoxAutoImageLookup.UseVisualStyleBackColor = false;
            this.checkBoxAutoImageLookup.CheckedChanged += new System.EventHandler(this.checkBoxAutoImageLookup_CheckedChanged);
            // 
            // textBoxNextCorrelationID
            // 
            this.textBoxNextCorrelationID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNextCorrelationID.Location = new System.Drawing.Point(635, 28);
            this.textBoxNextCorrelationID.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxNextCorrelationID.Name = "textBoxNextCorrelationID";
            this.textBoxNextCorrelationID.Size = new System.Drawing.Size(127, 22);
            this.textBoxNextCorrelationID.TabIndex = 13;
            this.textBoxNextCorrelationID.TextChanged += new System.EventHandler(this.textBoxNextCorrelationID_TextChanged);
            // 
            // labelNextCorrelationID
            // 
            this.labelNextCorrelationID.AutoSize = true;
            this.labelNextCorrelationID.Location = new System.Drawing.Point(504, 33);
            this.labelNextCorrelationID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelNextCorrelationID.Name = "labelNextCorrelationID";
            this.labelNextCorrelationID.Size = new System.Drawing.Size(126, 17);
            this.labelNextCorrelationID.TabIndex = 12;
            this.labelNextCorrelationID.Text = "Next Correlation ID";
            // 
            // textBoxAgencyORI
            // 
            this.textBoxAgencyORI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAgencyORI.Location = new System.Drawing.Point(273, 28);
            this.textBoxAgencyORI.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxAgencyORI.Name = "textBoxAgencyORI";
            this.textBoxAgencyORI.Size = new System.Drawing.Size(127, 22);
            this.textBoxAgencyORI.TabIndex = 11;
            this.textBoxAgencyORI.TextChanged += new System.EventHandler(this.textBoxTDAC_TextChanged);
            // 
            // labelAgencyORI
            // 
            this.labelAgencyORI.AutoSize = true;
            this.labelAgencyORI.Location = new System.Drawing.Point(184, 33);
            this.labelAgencyORI.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAgencyORI.Name = "labelAgencyORI";
            this.labelAgencyORI.Size = new System.Drawing.Size(83, 17);
            this.labelAgencyORI.TabIndex = 10;
            this.labelAgencyORI.Text = "Agency ORI";
            // 
            // groupBoxComSetup
            // 
            this.groupBoxComSetup.Controls.Add(this.buttonStatusCheck);
            this.groupBoxComSetup.Controls.Add(this.labelStatusCheck);
            this.groupBoxComSetup.Controls.Add(this.textBoxRemoteIP);
            this.groupBoxComSetup.Controls.Add(this.textBoxRemotePort);
            this.groupBoxComSetup.Controls.Add(this.labelRemoteIP);
            this.groupBoxComSetup.Controls.Add(this.labelRemotePort);
            this.groupBoxComSetup.Controls.Add(this.comboBoxDelayTime);
            this.groupBoxComSetup.Controls.Add(this.labelDelayTime);
            this.groupBoxComSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxComSetup.Location = new System.Drawing.Point(0, 0);
            this.groupBoxComSetup.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxComSetup.Name = "groupBoxComSetup";
            this.groupBoxComSetup.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxComSetup.Size = new System.Drawing.Size(973, 87);
            this.groupBoxComSetup.TabIndex = 0;
            this.groupBoxComSetup.TabStop = false;
            this.groupBoxComSetup.Text = "State Connection Settings";
            // 
            // buttonStatusCheck
            // 
            this.buttonStatusCheck.Location = new System.Drawing.Point(811, 31);
            this.buttonStatusCheck.Margin = new System.Windows.Forms.Padding(4);
            this.buttonStatusCheck.Name = "buttonStatusCheck";
            this.buttonStatusCheck.Size = new System.Drawing.Size(111, 31);
            this.buttonStatusCheck.TabIndex = 8;
            this.buttonStatusCheck.Text = "Status Check";
            this.buttonStatusCheck.UseVisualStyleBackColor = true;
            this.buttonStatusCheck.Click += new System.EventHandler(this.buttonStatusCheck_Click);
            // 
            // labelStatusCheck
            // 
            this.labelStatusCheck.AutoSize = true;
            this.labelStatusCheck.Location = new System.Drawing.Point(715, 38);
            this.labelStatusCheck.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStatusCheck.Name = "labelStatusCheck";
            this.labelStatusCheck.Size = new System.Drawing.Size(91, 17);
            this.labelStatusCheck.TabIndex = 7;
            this.labelStatusCheck.Text = "Status Check";
            // 
            // textBoxRemoteIP
            // 
            this.textBoxRemoteIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRemoteIP.Location = new System.Drawing.Point(164, 31);
            this.textBoxRemoteIP.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRemoteIP.Name = "textBoxRemoteIP";
            this.textBoxRemoteIP.Size = new System.Drawing.Size(127, 22);
            this.textBoxRemoteIP.TabIndex = 2;
            this.textBoxRemoteIP.TextChanged += new System.EventHandler(this.textBoxRemoteIP_TextChanged);
            // 
            // textBoxRemotePort
            // 
            this.textBoxRemotePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRemotePort.Location = new System.Drawing.Point(405, 31);
            this.textBoxRemotePort.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRemotePort.Name = "textBoxRemotePort";
            this.textBoxRemotePort.Size = new System.Drawing.Size(89, 22);
            this.textBoxRemotePort.TabIndex = 4;
            this.textBoxRemotePort.TextChanged += new System.EventHandler(this.textBoxRemotePort_TextChanged);
            // 
            // labelRemoteIP
            // 
            this.labelRemoteIP.AutoSize = true;
            this.labelRemoteIP.Location = new System.Drawing.Point(33, 36);
            this.labelRemoteIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRemoteIP.Name = "labelRemoteIP";
            this.labelRemoteIP.Size = new System.Drawing.Size(125, 17);
            this.labelRemoteIP.TabIndex = 1;
            this.labelRemoteIP.Text = "Remote IPAddress";
            // 
            // labelRemotePort
            // 
            this.labelRemotePort.AutoSize = true;
            this.labelRemotePort.Location = new System.Drawing.Point(315, 36);
            this.labelRemotePort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRemotePort.Name = "labelRemotePort";
            this.labelRemotePort.Size = new System.Drawing.Size(87, 17);
            this.labelRemotePort.TabIndex = 3;
            this.labelRemotePort.Text = "Remote Port";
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
            this.comboBoxDelayTime.Location = new System.Drawing.Point(601, 31);
            this.comboBoxDelayTime.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxDelayTime.Name = "comboBoxDelayTime";
            this.comboBoxDelayTime.Size = new System.Drawing.Size(88, 24);
            this.comboBoxDelayTime.TabIndex = 6;
            this.comboBoxDelayTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxDelayTime_SelectedIndexChanged);
            // 
            // labelDelayTime
            // 
            this.labelDelayTime.AutoSize = true;
            this.labelDelayTime.Location = new System.Drawing.Point(519, 36);
            this.labelDelayTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDelayTime.Name = "labelDelayTime";
            this.labelDelayTime.Size = new System.Drawing.Size(79, 17);
            this.labelDelayTime.TabIndex = 5;
            this.labelDelayTime.Text = "Delay Time";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Margin = new System.Windows.Forms.Padding(4);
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
            this.splitContainerMain.Size = new System.Drawing.Size(973, 607);
            this.splitContainerMain.SplitterDistance = 250;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 2;
            // 
            // groupBoxSaveCancel
            // 
            this.groupBoxSaveCancel.Controls.Add(this.flowLayoutPanelSaveCancel);
            this.groupBoxSaveCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxSaveCancel.Location = new System.Drawing.Point(0, 182);
            this.groupBoxSaveCancel.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxSaveCancel.Name = "groupBoxSaveCancel";
            this.groupBoxSaveCancel.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxSaveCancel.Size = new System.Drawing.Size(973, 68);
            this.groupBoxSaveCancel.TabIndex = 17;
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
            this.flowLayoutPanelSaveCancel.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanelSaveCancel.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelSaveCancel.Name = "flowLayoutPanelSaveCancel";
            this.flowLayoutPanelSaveCancel.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.flowLayoutPanelSaveCancel.Size = new System.Drawing.Size(965, 45);
            this.flowLayoutPanelSaveCancel.TabIndex = 18;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(864, 6);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(92, 31);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(764, 6);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(92, 31);
            this.buttonSave.TabIndex = 19;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxDetails
            // 
            this.groupBoxDetails.Controls.Add(this.listViewDetails);
            this.groupBoxDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDetails.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDetails.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxDetails.Name = "groupBoxDetails";
            this.groupBoxDetails.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxDetails.Size = new System.Drawing.Size(973, 288);
            this.groupBoxDetails.TabIndex = 21;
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
            this.listViewDetails.Location = new System.Drawing.Point(4, 19);
            this.listViewDetails.Margin = new System.Windows.Forms.Padding(4);
            this.listViewDetails.MultiSelect = false;
            this.listViewDetails.Name = "listViewDetails";
            this.listViewDetails.Size = new System.Drawing.Size(965, 265);
            this.listViewDetails.TabIndex = 22;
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
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 288);
            this.groupBoxFooter.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxFooter.Size = new System.Drawing.Size(973, 68);
            this.groupBoxFooter.TabIndex = 23;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterClearList);
            this.flowLayoutPanelFooter.Controls.Add(this.checkBoxEnableDebug);
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanelFooter.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(965, 45);
            this.flowLayoutPanelFooter.TabIndex = 24;
            // 
            // buttonFooterClearList
            // 
            this.buttonFooterClearList.Location = new System.Drawing.Point(864, 6);
            this.buttonFooterClearList.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterClearList.Name = "buttonFooterClearList";
            this.buttonFooterClearList.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterClearList.TabIndex = 26;
            this.buttonFooterClearList.Text = "Clear List";
            this.buttonFooterClearList.UseVisualStyleBackColor = true;
            this.buttonFooterClearList.Click += new System.EventHandler(this.buttonFooterClearList_Click);
            // 
            // checkBoxEnableDebug
            // 
            this.checkBoxEnableDebug.AutoSize = true;
            this.checkBoxEnableDebug.Location = new System.Drawing.Point(736, 6);
            this.checkBoxEnableDebug.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxEnableDebug.Name = "checkBoxEnableDebug";
            this.checkBoxEnableDebug.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.checkBoxEnableDebug.Size = new System.Drawing.Size(120, 27);
            this.checkBoxEnableDebug.TabIndex = 25;
            this.checkBoxEnableDebug.Text = "Enable Debug";
            this.checkBoxEnableDebug.UseVisualStyleBackColor = true;
            // 
            // DMPP2020View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DMPP2020View";
            this.Size = new System.Drawing.Size(973, 607);
            this.groupBoxInterfaceSetup.ResumeLayout(false);
            this.groupBoxInterfaceSetup.PerformLayout();
            this.groupBoxComSetup.ResumeLayout(false);
            this.groupBoxComSetup.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxSaveCancel.ResumeLayout(false);
            this.flowLayoutPanelSaveCancel.ResumeLayout(false);
            this.groupBoxDetails.ResumeLayout(false);
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
