namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO
{
    partial class FieldOpsAgencyConfigView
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
            this.groupBoxTop = new System.Windows.Forms.GroupBox();
            this.labelDisplayServerID = new System.Windows.Forms.Label();
            this.labelMessageServerID = new System.Windows.Forms.Label();
            this.splitContainerbottom = new System.Windows.Forms.SplitContainer();
            this.groupBoxBottomLeft = new System.Windows.Forms.GroupBox();
            this.groupBoxBottomRight = new System.Windows.Forms.GroupBox();
            this.buttonSaveIdentifier = new System.Windows.Forms.Button();
            this.groupBoxMidLeft = new System.Windows.Forms.GroupBox();
            this.lblSearchListLimit = new System.Windows.Forms.Label();
            this.txtBoxSearchListLimit = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cbAllowSetOnAir = new System.Windows.Forms.CheckBox();
            this.cbAllowSetOutOfVehicle = new System.Windows.Forms.CheckBox();
            this.cbAllowAddGas = new System.Windows.Forms.CheckBox();
            this.cbAllowResetAlarm = new System.Windows.Forms.CheckBox();
            this.cbAllowClearStateHit = new System.Windows.Forms.CheckBox();
            this.cbAllowDispatchToCalls = new System.Windows.Forms.CheckBox();
            this.cbAllowClearPanic = new System.Windows.Forms.CheckBox();
            this.cbAllowPanic = new System.Windows.Forms.CheckBox();
            this.cbUseDeviceAVL = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.labelConsoleThemeID = new System.Windows.Forms.Label();
            this.consoleThemeID = new System.Windows.Forms.ComboBox();
            this.cbUserLogOff = new System.Windows.Forms.CheckBox();
            this.cbUseAVL = new System.Windows.Forms.CheckBox();
            this.cbChangeStatus = new System.Windows.Forms.CheckBox();
            this.cbCaseSearch = new System.Windows.Forms.CheckBox();
            this.cbMediaUpload = new System.Windows.Forms.CheckBox();
            this.cbAddNarrative = new System.Windows.Forms.CheckBox();
            this.cbUserAssignments = new System.Windows.Forms.CheckBox();
            this.labelHitIdentifierInstruct = new System.Windows.Forms.Label();
            this.splitContainerMiddle = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxAgencyID = new System.Windows.Forms.ComboBox();
            this.splitContainerSubMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerbottom)).BeginInit();
            this.splitContainerbottom.Panel1.SuspendLayout();
            this.splitContainerbottom.Panel2.SuspendLayout();
            this.splitContainerbottom.SuspendLayout();
            this.groupBoxBottomRight.SuspendLayout();
            this.groupBoxMidLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMiddle)).BeginInit();
            this.splitContainerMiddle.Panel1.SuspendLayout();
            this.splitContainerMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSubMain)).BeginInit();
            this.splitContainerSubMain.Panel1.SuspendLayout();
            this.splitContainerSubMain.Panel2.SuspendLayout();
            this.splitContainerSubMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.labelDisplayServerID);
            this.groupBoxTop.Controls.Add(this.labelMessageServerID);
            this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new System.Drawing.Size(702, 29);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // labelDisplayServerID
            // 
            this.labelDisplayServerID.AutoSize = true;
            this.labelDisplayServerID.Location = new System.Drawing.Point(171, 17);
            this.labelDisplayServerID.Name = "labelDisplayServerID";
            this.labelDisplayServerID.Size = new System.Drawing.Size(0, 13);
            this.labelDisplayServerID.TabIndex = 7;
            // 
            // labelMessageServerID
            // 
            this.labelMessageServerID.AutoSize = true;
            this.labelMessageServerID.Location = new System.Drawing.Point(66, 17);
            this.labelMessageServerID.Name = "labelMessageServerID";
            this.labelMessageServerID.Size = new System.Drawing.Size(0, 13);
            this.labelMessageServerID.TabIndex = 6;
            // 
            // splitContainerbottom
            // 
            this.splitContainerbottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerbottom.Location = new System.Drawing.Point(0, 0);
            this.splitContainerbottom.Name = "splitContainerbottom";
            // 
            // splitContainerbottom.Panel1
            // 
            this.splitContainerbottom.Panel1.Controls.Add(this.groupBoxBottomLeft);
            // 
            // splitContainerbottom.Panel2
            // 
            this.splitContainerbottom.Panel2.Controls.Add(this.groupBoxBottomRight);
            this.splitContainerbottom.Panel2Collapsed = true;
            this.splitContainerbottom.Size = new System.Drawing.Size(702, 28);
            this.splitContainerbottom.SplitterDistance = 601;
            this.splitContainerbottom.TabIndex = 0;
            // 
            // groupBoxBottomLeft
            // 
            this.groupBoxBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBottomLeft.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBottomLeft.Name = "groupBoxBottomLeft";
            this.groupBoxBottomLeft.Size = new System.Drawing.Size(702, 28);
            this.groupBoxBottomLeft.TabIndex = 0;
            this.groupBoxBottomLeft.TabStop = false;
            // 
            // groupBoxBottomRight
            // 
            this.groupBoxBottomRight.Controls.Add(this.buttonSaveIdentifier);
            this.groupBoxBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBottomRight.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBottomRight.Name = "groupBoxBottomRight";
            this.groupBoxBottomRight.Size = new System.Drawing.Size(96, 100);
            this.groupBoxBottomRight.TabIndex = 0;
            this.groupBoxBottomRight.TabStop = false;
            // 
            // buttonSaveIdentifier
            // 
            this.buttonSaveIdentifier.Location = new System.Drawing.Point(17, 40);
            this.buttonSaveIdentifier.Name = "buttonSaveIdentifier";
            this.buttonSaveIdentifier.Size = new System.Drawing.Size(61, 25);
            this.buttonSaveIdentifier.TabIndex = 0;
            this.buttonSaveIdentifier.Text = "Save";
            this.buttonSaveIdentifier.UseVisualStyleBackColor = true;
            this.buttonSaveIdentifier.Click += new System.EventHandler(this.buttonSaveIdentifier_Click);
            // 
            // groupBoxMidLeft
            // 
            this.groupBoxMidLeft.Controls.Add(this.lblSearchListLimit);
            this.groupBoxMidLeft.Controls.Add(this.txtBoxSearchListLimit);
            this.groupBoxMidLeft.Controls.Add(this.btnDelete);
            this.groupBoxMidLeft.Controls.Add(this.cbAllowSetOnAir);
            this.groupBoxMidLeft.Controls.Add(this.cbAllowSetOutOfVehicle);
            this.groupBoxMidLeft.Controls.Add(this.cbAllowAddGas);
            this.groupBoxMidLeft.Controls.Add(this.cbAllowResetAlarm);
            this.groupBoxMidLeft.Controls.Add(this.cbAllowClearStateHit);
            this.groupBoxMidLeft.Controls.Add(this.cbAllowDispatchToCalls);
            this.groupBoxMidLeft.Controls.Add(this.cbAllowClearPanic);
            this.groupBoxMidLeft.Controls.Add(this.cbAllowPanic);
            this.groupBoxMidLeft.Controls.Add(this.cbUseDeviceAVL);
            this.groupBoxMidLeft.Controls.Add(this.btnSave);
            this.groupBoxMidLeft.Controls.Add(this.labelConsoleThemeID);
            this.groupBoxMidLeft.Controls.Add(this.consoleThemeID);
            this.groupBoxMidLeft.Controls.Add(this.cbUserLogOff);
            this.groupBoxMidLeft.Controls.Add(this.cbUseAVL);
            this.groupBoxMidLeft.Controls.Add(this.cbChangeStatus);
            this.groupBoxMidLeft.Controls.Add(this.cbCaseSearch);
            this.groupBoxMidLeft.Controls.Add(this.cbMediaUpload);
            this.groupBoxMidLeft.Controls.Add(this.cbAddNarrative);
            this.groupBoxMidLeft.Controls.Add(this.cbUserAssignments);
            this.groupBoxMidLeft.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxMidLeft.Location = new System.Drawing.Point(0, 18);
            this.groupBoxMidLeft.Name = "groupBoxMidLeft";
            this.groupBoxMidLeft.Size = new System.Drawing.Size(702, 265);
            this.groupBoxMidLeft.TabIndex = 0;
            this.groupBoxMidLeft.TabStop = false;
            // 
            // lblSearchListLimit
            // 
            this.lblSearchListLimit.AutoSize = true;
            this.lblSearchListLimit.Location = new System.Drawing.Point(374, 70);
            this.lblSearchListLimit.Name = "lblSearchListLimit";
            this.lblSearchListLimit.Size = new System.Drawing.Size(84, 13);
            this.lblSearchListLimit.TabIndex = 23;
            this.lblSearchListLimit.Text = "Search List Limit";
            // 
            // txtBoxSearchListLimit
            // 
            this.txtBoxSearchListLimit.Location = new System.Drawing.Point(460, 67);
            this.txtBoxSearchListLimit.MaxLength = 3;
            this.txtBoxSearchListLimit.Name = "txtBoxSearchListLimit";
            this.txtBoxSearchListLimit.Size = new System.Drawing.Size(82, 20);
            this.txtBoxSearchListLimit.TabIndex = 17;
            this.txtBoxSearchListLimit.TextChanged += new System.EventHandler(this.txtBoxSearchListLimit_TextChanged);
            this.txtBoxSearchListLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSearchListLimit_KeyPress);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(192, 225);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(82, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cbAllowSetOnAir
            // 
            this.cbAllowSetOnAir.AutoSize = true;
            this.cbAllowSetOnAir.Location = new System.Drawing.Point(190, 185);
            this.cbAllowSetOnAir.Name = "cbAllowSetOnAir";
            this.cbAllowSetOnAir.Size = new System.Drawing.Size(102, 17);
            this.cbAllowSetOnAir.TabIndex = 15;
            this.cbAllowSetOnAir.Text = "Allow Set On Air";
            this.cbAllowSetOnAir.UseVisualStyleBackColor = true;
            this.cbAllowSetOnAir.Visible = false;
            // 
            // cbAllowSetOutOfVehicle
            // 
            this.cbAllowSetOutOfVehicle.AutoSize = true;
            this.cbAllowSetOutOfVehicle.Location = new System.Drawing.Point(190, 162);
            this.cbAllowSetOutOfVehicle.Name = "cbAllowSetOutOfVehicle";
            this.cbAllowSetOutOfVehicle.Size = new System.Drawing.Size(146, 17);
            this.cbAllowSetOutOfVehicle.TabIndex = 14;
            this.cbAllowSetOutOfVehicle.Text = "Allow Set Out of Vehicle?";
            this.cbAllowSetOutOfVehicle.UseVisualStyleBackColor = true;
            this.cbAllowSetOutOfVehicle.Visible = false;
            // 
            // cbAllowAddGas
            // 
            this.cbAllowAddGas.AutoSize = true;
            this.cbAllowAddGas.Location = new System.Drawing.Point(190, 139);
            this.cbAllowAddGas.Name = "cbAllowAddGas";
            this.cbAllowAddGas.Size = new System.Drawing.Size(115, 17);
            this.cbAllowAddGas.TabIndex = 13;
            this.cbAllowAddGas.Text = "Allow Adding Gas?";
            this.cbAllowAddGas.UseVisualStyleBackColor = true;
            this.cbAllowAddGas.Visible = false;
            // 
            // cbAllowResetAlarm
            // 
            this.cbAllowResetAlarm.AutoSize = true;
            this.cbAllowResetAlarm.Location = new System.Drawing.Point(190, 116);
            this.cbAllowResetAlarm.Name = "cbAllowResetAlarm";
            this.cbAllowResetAlarm.Size = new System.Drawing.Size(117, 17);
            this.cbAllowResetAlarm.TabIndex = 12;
            this.cbAllowResetAlarm.Text = "Allow Reset Alarm?";
            this.cbAllowResetAlarm.UseVisualStyleBackColor = true;
            // 
            // cbAllowClearStateHit
            // 
            this.cbAllowClearStateHit.AutoSize = true;
            this.cbAllowClearStateHit.Location = new System.Drawing.Point(190, 93);
            this.cbAllowClearStateHit.Name = "cbAllowClearStateHit";
            this.cbAllowClearStateHit.Size = new System.Drawing.Size(128, 17);
            this.cbAllowClearStateHit.TabIndex = 11;
            this.cbAllowClearStateHit.Text = "Allow Clear State Hit?";
            this.cbAllowClearStateHit.UseVisualStyleBackColor = true;
            // 
            // cbAllowDispatchToCalls
            // 
            this.cbAllowDispatchToCalls.AutoSize = true;
            this.cbAllowDispatchToCalls.Location = new System.Drawing.Point(190, 70);
            this.cbAllowDispatchToCalls.Name = "cbAllowDispatchToCalls";
            this.cbAllowDispatchToCalls.Size = new System.Drawing.Size(139, 17);
            this.cbAllowDispatchToCalls.TabIndex = 10;
            this.cbAllowDispatchToCalls.Text = "Allow Dispatch to Calls?";
            this.cbAllowDispatchToCalls.UseVisualStyleBackColor = true;
            // 
            // cbAllowClearPanic
            // 
            this.cbAllowClearPanic.AutoSize = true;
            this.cbAllowClearPanic.Location = new System.Drawing.Point(190, 47);
            this.cbAllowClearPanic.Name = "cbAllowClearPanic";
            this.cbAllowClearPanic.Size = new System.Drawing.Size(114, 17);
            this.cbAllowClearPanic.TabIndex = 9;
            this.cbAllowClearPanic.Text = "Allow Clear Panic?";
            this.cbAllowClearPanic.UseVisualStyleBackColor = true;
            // 
            // cbAllowPanic
            // 
            this.cbAllowPanic.AutoSize = true;
            this.cbAllowPanic.Location = new System.Drawing.Point(190, 24);
            this.cbAllowPanic.Name = "cbAllowPanic";
            this.cbAllowPanic.Size = new System.Drawing.Size(87, 17);
            this.cbAllowPanic.TabIndex = 8;
            this.cbAllowPanic.Text = "Allow Panic?";
            this.cbAllowPanic.UseVisualStyleBackColor = true;
            // 
            // cbUseDeviceAVL
            // 
            this.cbUseDeviceAVL.AutoSize = true;
            this.cbUseDeviceAVL.Location = new System.Drawing.Point(32, 187);
            this.cbUseDeviceAVL.Name = "cbUseDeviceAVL";
            this.cbUseDeviceAVL.Size = new System.Drawing.Size(111, 17);
            this.cbUseDeviceAVL.TabIndex = 7;
            this.cbUseDeviceAVL.Text = "Use Device AVL?";
            this.cbUseDeviceAVL.UseVisualStyleBackColor = true;
            this.cbUseDeviceAVL.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(549, 225);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelConsoleThemeID
            // 
            this.labelConsoleThemeID.AutoSize = true;
            this.labelConsoleThemeID.Location = new System.Drawing.Point(348, 27);
            this.labelConsoleThemeID.Name = "labelConsoleThemeID";
            this.labelConsoleThemeID.Size = new System.Drawing.Size(84, 13);
            this.labelConsoleThemeID.TabIndex = 18;
            this.labelConsoleThemeID.Text = "Console Theme:";
            // 
            // consoleThemeID
            // 
            this.consoleThemeID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.consoleThemeID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.consoleThemeID.FormattingEnabled = true;
            this.consoleThemeID.Location = new System.Drawing.Point(432, 24);
            this.consoleThemeID.Name = "consoleThemeID";
            this.consoleThemeID.Size = new System.Drawing.Size(199, 21);
            this.consoleThemeID.TabIndex = 16;
            // 
            // cbUserLogOff
            // 
            this.cbUserLogOff.AutoSize = true;
            this.cbUserLogOff.Location = new System.Drawing.Point(32, 164);
            this.cbUserLogOff.Name = "cbUserLogOff";
            this.cbUserLogOff.Size = new System.Drawing.Size(89, 17);
            this.cbUserLogOff.TabIndex = 6;
            this.cbUserLogOff.Text = "User LogOff?";
            this.cbUserLogOff.UseVisualStyleBackColor = true;
            this.cbUserLogOff.Visible = false;
            // 
            // cbUseAVL
            // 
            this.cbUseAVL.AutoSize = true;
            this.cbUseAVL.Location = new System.Drawing.Point(32, 95);
            this.cbUseAVL.Name = "cbUseAVL";
            this.cbUseAVL.Size = new System.Drawing.Size(74, 17);
            this.cbUseAVL.TabIndex = 3;
            this.cbUseAVL.Text = "Use AVL?";
            this.cbUseAVL.UseVisualStyleBackColor = true;
            // 
            // cbChangeStatus
            // 
            this.cbChangeStatus.AutoSize = true;
            this.cbChangeStatus.Location = new System.Drawing.Point(32, 72);
            this.cbChangeStatus.Name = "cbChangeStatus";
            this.cbChangeStatus.Size = new System.Drawing.Size(102, 17);
            this.cbChangeStatus.TabIndex = 2;
            this.cbChangeStatus.Text = "Change Status?";
            this.cbChangeStatus.UseVisualStyleBackColor = true;
            // 
            // cbCaseSearch
            // 
            this.cbCaseSearch.AutoSize = true;
            this.cbCaseSearch.Location = new System.Drawing.Point(32, 141);
            this.cbCaseSearch.Name = "cbCaseSearch";
            this.cbCaseSearch.Size = new System.Drawing.Size(93, 17);
            this.cbCaseSearch.TabIndex = 5;
            this.cbCaseSearch.Text = "Case Search?";
            this.cbCaseSearch.UseVisualStyleBackColor = true;
            // 
            // cbMediaUpload
            // 
            this.cbMediaUpload.AutoSize = true;
            this.cbMediaUpload.Location = new System.Drawing.Point(32, 118);
            this.cbMediaUpload.Name = "cbMediaUpload";
            this.cbMediaUpload.Size = new System.Drawing.Size(98, 17);
            this.cbMediaUpload.TabIndex = 4;
            this.cbMediaUpload.Text = "Media Upload?";
            this.cbMediaUpload.UseVisualStyleBackColor = true;
            // 
            // cbAddNarrative
            // 
            this.cbAddNarrative.AutoSize = true;
            this.cbAddNarrative.Location = new System.Drawing.Point(32, 47);
            this.cbAddNarrative.Name = "cbAddNarrative";
            this.cbAddNarrative.Size = new System.Drawing.Size(102, 17);
            this.cbAddNarrative.TabIndex = 1;
            this.cbAddNarrative.Text = "Add Narratives?";
            this.cbAddNarrative.UseVisualStyleBackColor = true;
            // 
            // cbUserAssignments
            // 
            this.cbUserAssignments.AutoSize = true;
            this.cbUserAssignments.Location = new System.Drawing.Point(32, 24);
            this.cbUserAssignments.Name = "cbUserAssignments";
            this.cbUserAssignments.Size = new System.Drawing.Size(116, 17);
            this.cbUserAssignments.TabIndex = 0;
            this.cbUserAssignments.Text = "User Assignments?";
            this.cbUserAssignments.UseVisualStyleBackColor = true;
            // 
            // labelHitIdentifierInstruct
            // 
            this.labelHitIdentifierInstruct.BackColor = System.Drawing.Color.LightBlue;
            this.labelHitIdentifierInstruct.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHitIdentifierInstruct.Location = new System.Drawing.Point(0, 0);
            this.labelHitIdentifierInstruct.Name = "labelHitIdentifierInstruct";
            this.labelHitIdentifierInstruct.Size = new System.Drawing.Size(702, 15);
            this.labelHitIdentifierInstruct.TabIndex = 1;
            this.labelHitIdentifierInstruct.Text = "Field Ops Settings by Agency";
            this.labelHitIdentifierInstruct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainerMiddle
            // 
            this.splitContainerMiddle.BackColor = System.Drawing.Color.White;
            this.splitContainerMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMiddle.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMiddle.Name = "splitContainerMiddle";
            // 
            // splitContainerMiddle.Panel1
            // 
            this.splitContainerMiddle.Panel1.Controls.Add(this.groupBoxMidLeft);
            this.splitContainerMiddle.Panel2Collapsed = true;
            this.splitContainerMiddle.Size = new System.Drawing.Size(702, 283);
            this.splitContainerMiddle.SplitterDistance = 601;
            this.splitContainerMiddle.TabIndex = 0;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BackColor = System.Drawing.Color.White;
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            this.splitContainerTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.groupBoxTop);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.label2);
            this.splitContainerTop.Panel2.Controls.Add(this.comboBoxAgencyID);
            this.splitContainerTop.Size = new System.Drawing.Size(702, 113);
            this.splitContainerTop.SplitterDistance = 29;
            this.splitContainerTop.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(103, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Agency:";
            // 
            // comboBoxAgencyID
            // 
            this.comboBoxAgencyID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAgencyID.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAgencyID.FormattingEnabled = true;
            this.comboBoxAgencyID.Location = new System.Drawing.Point(155, 31);
            this.comboBoxAgencyID.Name = "comboBoxAgencyID";
            this.comboBoxAgencyID.Size = new System.Drawing.Size(476, 22);
            this.comboBoxAgencyID.TabIndex = 0;
            this.comboBoxAgencyID.SelectedIndexChanged += new System.EventHandler(this.comboBoxAgencyID_SelectedIndexChanged);
            // 
            // splitContainerSubMain
            // 
            this.splitContainerSubMain.BackColor = System.Drawing.Color.White;
            this.splitContainerSubMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSubMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSubMain.Name = "splitContainerSubMain";
            this.splitContainerSubMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSubMain.Panel1
            // 
            this.splitContainerSubMain.Panel1.Controls.Add(this.splitContainerTop);
            // 
            // splitContainerSubMain.Panel2
            // 
            this.splitContainerSubMain.Panel2.Controls.Add(this.labelHitIdentifierInstruct);
            this.splitContainerSubMain.Panel2.Controls.Add(this.splitContainerMiddle);
            this.splitContainerSubMain.Size = new System.Drawing.Size(702, 400);
            this.splitContainerSubMain.SplitterDistance = 113;
            this.splitContainerSubMain.TabIndex = 0;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerSubMain);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerbottom);
            this.splitContainerMain.Size = new System.Drawing.Size(702, 429);
            this.splitContainerMain.SplitterDistance = 400;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 1;
            // 
            // FieldOpsAgencyConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "FieldOpsAgencyConfigView";
            this.Size = new System.Drawing.Size(702, 429);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.splitContainerbottom.Panel1.ResumeLayout(false);
            this.splitContainerbottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerbottom)).EndInit();
            this.splitContainerbottom.ResumeLayout(false);
            this.groupBoxBottomRight.ResumeLayout(false);
            this.groupBoxMidLeft.ResumeLayout(false);
            this.groupBoxMidLeft.PerformLayout();
            this.splitContainerMiddle.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMiddle)).EndInit();
            this.splitContainerMiddle.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            this.splitContainerTop.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            this.splitContainerSubMain.Panel1.ResumeLayout(false);
            this.splitContainerSubMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSubMain)).EndInit();
            this.splitContainerSubMain.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.Label labelDisplayServerID;
        private System.Windows.Forms.Label labelMessageServerID;
        private System.Windows.Forms.SplitContainer splitContainerbottom;
        private System.Windows.Forms.GroupBox groupBoxBottomLeft;
        private System.Windows.Forms.GroupBox groupBoxBottomRight;
        private System.Windows.Forms.Button buttonSaveIdentifier;
        private System.Windows.Forms.GroupBox groupBoxMidLeft;
        private System.Windows.Forms.Label labelHitIdentifierInstruct;
        private System.Windows.Forms.SplitContainer splitContainerMiddle;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.SplitContainer splitContainerSubMain;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.CheckBox cbUserLogOff;
        private System.Windows.Forms.CheckBox cbUseAVL;
        private System.Windows.Forms.CheckBox cbChangeStatus;
        private System.Windows.Forms.CheckBox cbCaseSearch;
        private System.Windows.Forms.CheckBox cbMediaUpload;
        private System.Windows.Forms.CheckBox cbAddNarrative;
        private System.Windows.Forms.CheckBox cbUserAssignments;
        private System.Windows.Forms.Label labelConsoleThemeID;
        private System.Windows.Forms.ComboBox consoleThemeID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxAgencyID;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox cbUseDeviceAVL;
        private System.Windows.Forms.CheckBox cbAllowResetAlarm;
        private System.Windows.Forms.CheckBox cbAllowClearStateHit;
        private System.Windows.Forms.CheckBox cbAllowDispatchToCalls;
        private System.Windows.Forms.CheckBox cbAllowClearPanic;
        private System.Windows.Forms.CheckBox cbAllowPanic;
        private System.Windows.Forms.CheckBox cbAllowAddGas;
        private System.Windows.Forms.CheckBox cbAllowSetOnAir;
        private System.Windows.Forms.CheckBox cbAllowSetOutOfVehicle;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblSearchListLimit;
        private System.Windows.Forms.TextBox txtBoxSearchListLimit;
    }
}
