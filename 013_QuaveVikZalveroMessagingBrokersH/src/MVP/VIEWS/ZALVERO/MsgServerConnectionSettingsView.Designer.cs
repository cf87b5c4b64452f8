namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    partial class MsgServerConnectionSettingsView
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

        private void InitializeComponent()
        {
            this.groupBoxTop = new System.Windows.Forms.GroupBox();
            this.multiColumnComboBoxMsgSvrID = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.buttonSetToDefaults = new System.Windows.Forms.Button();
            this.checkBoxSetAsHubServer = new System.Windows.Forms.CheckBox();
            this.textBoxServerSideMobilePort = new System.Windows.Forms.TextBox();
            this.labelServerSideMobilePort = new System.Windows.Forms.Label();
            this.textBoxMsgServerDescription = new System.Windows.Forms.TextBox();
            this.labelMsgServerDesc = new System.Windows.Forms.Label();
            this.textBoxServerSideMobileIPAddress = new System.Windows.Forms.TextBox();
            this.labelServerSideMobileIPAddress = new System.Windows.Forms.Label();
            this.labelMsgServerID = new System.Windows.Forms.Label();
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxMobileSideServerPort = new System.Windows.Forms.TextBox();
            this.labelMobileSideServerIPAddress = new System.Windows.Forms.Label();
            this.textBoxMobileSideServerIPAddress = new System.Windows.Forms.TextBox();
            this.labelMsgServerPort = new System.Windows.Forms.Label();
            this.textBoxLastModifiedTime = new System.Windows.Forms.TextBox();
            this.labelLastModifiedTime = new System.Windows.Forms.Label();
            this.textBoxLastModifiedDate = new System.Windows.Forms.TextBox();
            this.labelLastModifiedDate = new System.Windows.Forms.Label();
            this.textBoxConnectToPortNumber = new System.Windows.Forms.TextBox();
            this.labelConnectToPortNumber = new System.Windows.Forms.Label();
            this.textBoxConnectToIPAddress = new System.Windows.Forms.TextBox();
            this.labelConnectToIPAddress = new System.Windows.Forms.Label();
            this.textBoxServerListenPortNumber = new System.Windows.Forms.TextBox();
            this.labelServerListenPortNumber = new System.Windows.Forms.Label();
            this.textBoxServerModulePortNumber = new System.Windows.Forms.TextBox();
            this.labelModulePortNumber = new System.Windows.Forms.Label();
            this.textBoxServerLanPortNumber = new System.Windows.Forms.TextBox();
            this.labelServerLanPortNumber = new System.Windows.Forms.Label();
            this.checkBoxConnectToAnotherMsgServer = new System.Windows.Forms.CheckBox();
            this.textBoxServerListenIPAddress = new System.Windows.Forms.TextBox();
            this.labelServerListenIPAddress = new System.Windows.Forms.Label();
            this.checkBoxAllowOtherMsgSvrToConnect = new System.Windows.Forms.CheckBox();
            this.textBoxServerModuleIPAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxServerLanIPAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).BeginInit();
            this.splitContainerBottom.Panel1.SuspendLayout();
            this.splitContainerBottom.Panel2.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.multiColumnComboBoxMsgSvrID);
            this.groupBoxTop.Controls.Add(this.buttonSetToDefaults);
            this.groupBoxTop.Controls.Add(this.checkBoxSetAsHubServer);
            this.groupBoxTop.Controls.Add(this.textBoxServerSideMobilePort);
            this.groupBoxTop.Controls.Add(this.labelServerSideMobilePort);
            this.groupBoxTop.Controls.Add(this.textBoxMsgServerDescription);
            this.groupBoxTop.Controls.Add(this.labelMsgServerDesc);
            this.groupBoxTop.Controls.Add(this.textBoxServerSideMobileIPAddress);
            this.groupBoxTop.Controls.Add(this.labelServerSideMobileIPAddress);
            this.groupBoxTop.Controls.Add(this.labelMsgServerID);
            this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new System.Drawing.Size(724, 135);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // multiColumnComboBoxMsgSvrID
            // 
            this.multiColumnComboBoxMsgSvrID.ColumnHeaders = new System.Collections.Generic.List<string>();
            this.multiColumnComboBoxMsgSvrID.ColumnWidths = new System.Collections.Generic.List<int>();
            this.multiColumnComboBoxMsgSvrID.DisplayContinue = true;
            this.multiColumnComboBoxMsgSvrID.DisplaySelectAll = true;
            this.multiColumnComboBoxMsgSvrID.FormattingEnabled = true;
            this.multiColumnComboBoxMsgSvrID.ListTitle = "";
            this.multiColumnComboBoxMsgSvrID.LoadedRecordItems = new System.Collections.Generic.List<string[]>();
            this.multiColumnComboBoxMsgSvrID.Location = new System.Drawing.Point(169, 54);
            this.multiColumnComboBoxMsgSvrID.MaxLength = 10;
            this.multiColumnComboBoxMsgSvrID.MuliSelect = true;
            this.multiColumnComboBoxMsgSvrID.Name = "multiColumnComboBoxMsgSvrID";
            this.multiColumnComboBoxMsgSvrID.SelectedRecordItems = new System.Collections.Generic.List<string>();
            this.multiColumnComboBoxMsgSvrID.Size = new System.Drawing.Size(106, 21);
            this.multiColumnComboBoxMsgSvrID.TabIndex = 1;
            this.multiColumnComboBoxMsgSvrID.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxMsgSvrID_PopupListClosed);
            this.multiColumnComboBoxMsgSvrID.DropDown += new System.EventHandler(this.multiColumnComboBoxMsgSvrID_DropDown);
            this.multiColumnComboBoxMsgSvrID.SelectedIndexChanged += new System.EventHandler(this.multiColumnComboBoxMsgSvrID_SelectedIndexChanged);
            this.multiColumnComboBoxMsgSvrID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxMsgSvrID_KeyPress);
            // 
            // buttonSetToDefaults
            // 
            this.buttonSetToDefaults.Location = new System.Drawing.Point(270, 19);
            this.buttonSetToDefaults.Name = "buttonSetToDefaults";
            this.buttonSetToDefaults.Size = new System.Drawing.Size(163, 25);
            this.buttonSetToDefaults.TabIndex = 0;
            this.buttonSetToDefaults.Text = "Set To Defaults";
            this.buttonSetToDefaults.UseVisualStyleBackColor = true;
            this.buttonSetToDefaults.Click += new System.EventHandler(this.buttonSetToDefaults_Click);
            // 
            // checkBoxSetAsHubServer
            // 
            this.checkBoxSetAsHubServer.AutoSize = true;
            this.checkBoxSetAsHubServer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSetAsHubServer.Location = new System.Drawing.Point(293, 78);
            this.checkBoxSetAsHubServer.Name = "checkBoxSetAsHubServer";
            this.checkBoxSetAsHubServer.Size = new System.Drawing.Size(145, 17);
            this.checkBoxSetAsHubServer.TabIndex = 3;
            this.checkBoxSetAsHubServer.Text = "Set Up as a Hub Server?";
            this.checkBoxSetAsHubServer.UseVisualStyleBackColor = true;
            this.checkBoxSetAsHubServer.CheckedChanged += new System.EventHandler(this.checkBoxSetAsHubServer_CheckedChanged);
            // 
            // textBoxServerSideMobilePort
            // 
            this.textBoxServerSideMobilePort.BackColor = System.Drawing.Color.White;
            this.textBoxServerSideMobilePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServerSideMobilePort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerSideMobilePort.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerSideMobilePort.Location = new System.Drawing.Point(571, 99);
            this.textBoxServerSideMobilePort.Name = "textBoxServerSideMobilePort";
            this.textBoxServerSideMobilePort.Size = new System.Drawing.Size(95, 20);
            this.textBoxServerSideMobilePort.TabIndex = 5;
            // 
            // labelServerSideMobilePort
            // 
            this.labelServerSideMobilePort.AutoSize = true;
            this.labelServerSideMobilePort.Location = new System.Drawing.Point(436, 101);
            this.labelServerSideMobilePort.Name = "labelServerSideMobilePort";
            this.labelServerSideMobilePort.Size = new System.Drawing.Size(118, 13);
            this.labelServerSideMobilePort.TabIndex = 26;
            this.labelServerSideMobilePort.Text = "Server Side Mobile Port";
            // 
            // textBoxMsgServerDescription
            // 
            this.textBoxMsgServerDescription.BackColor = System.Drawing.Color.White;
            this.textBoxMsgServerDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgServerDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgServerDescription.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgServerDescription.Location = new System.Drawing.Point(333, 52);
            this.textBoxMsgServerDescription.MaxLength = 30;
            this.textBoxMsgServerDescription.Name = "textBoxMsgServerDescription";
            this.textBoxMsgServerDescription.Size = new System.Drawing.Size(358, 20);
            this.textBoxMsgServerDescription.TabIndex = 2;
            // 
            // labelMsgServerDesc
            // 
            this.labelMsgServerDesc.AutoSize = true;
            this.labelMsgServerDesc.Location = new System.Drawing.Point(295, 57);
            this.labelMsgServerDesc.Name = "labelMsgServerDesc";
            this.labelMsgServerDesc.Size = new System.Drawing.Size(32, 13);
            this.labelMsgServerDesc.TabIndex = 22;
            this.labelMsgServerDesc.Text = "Desc";
            // 
            // textBoxServerSideMobileIPAddress
            // 
            this.textBoxServerSideMobileIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxServerSideMobileIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServerSideMobileIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerSideMobileIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerSideMobileIPAddress.Location = new System.Drawing.Point(169, 97);
            this.textBoxServerSideMobileIPAddress.MaxLength = 15;
            this.textBoxServerSideMobileIPAddress.Name = "textBoxServerSideMobileIPAddress";
            this.textBoxServerSideMobileIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxServerSideMobileIPAddress.TabIndex = 4;
            // 
            // labelServerSideMobileIPAddress
            // 
            this.labelServerSideMobileIPAddress.AutoSize = true;
            this.labelServerSideMobileIPAddress.Location = new System.Drawing.Point(13, 99);
            this.labelServerSideMobileIPAddress.Name = "labelServerSideMobileIPAddress";
            this.labelServerSideMobileIPAddress.Size = new System.Drawing.Size(150, 13);
            this.labelServerSideMobileIPAddress.TabIndex = 18;
            this.labelServerSideMobileIPAddress.Text = "Server Side Mobile IP Address";
            // 
            // labelMsgServerID
            // 
            this.labelMsgServerID.AutoSize = true;
            this.labelMsgServerID.Location = new System.Drawing.Point(63, 57);
            this.labelMsgServerID.Name = "labelMsgServerID";
            this.labelMsgServerID.Size = new System.Drawing.Size(98, 13);
            this.labelMsgServerID.TabIndex = 16;
            this.labelMsgServerID.Text = "Message Server ID";
            // 
            // splitContainerBottom
            // 
            this.splitContainerBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerBottom.Location = new System.Drawing.Point(0, 0);
            this.splitContainerBottom.Name = "splitContainerBottom";
            this.splitContainerBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerBottom.Panel1
            // 
            this.splitContainerBottom.Panel1.Controls.Add(this.groupBox1);
            this.splitContainerBottom.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainerBottom.Panel2
            // 
            this.splitContainerBottom.Panel2.BackColor = System.Drawing.Color.LightBlue;
            this.splitContainerBottom.Panel2.Controls.Add(this.buttonDelete);
            this.splitContainerBottom.Panel2.Controls.Add(this.buttonSave);
            this.splitContainerBottom.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerBottom.Size = new System.Drawing.Size(724, 348);
            this.splitContainerBottom.SplitterDistance = 311;
            this.splitContainerBottom.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxMobileSideServerPort);
            this.groupBox1.Controls.Add(this.labelMobileSideServerIPAddress);
            this.groupBox1.Controls.Add(this.textBoxMobileSideServerIPAddress);
            this.groupBox1.Controls.Add(this.labelMsgServerPort);
            this.groupBox1.Controls.Add(this.textBoxLastModifiedTime);
            this.groupBox1.Controls.Add(this.labelLastModifiedTime);
            this.groupBox1.Controls.Add(this.textBoxLastModifiedDate);
            this.groupBox1.Controls.Add(this.labelLastModifiedDate);
            this.groupBox1.Controls.Add(this.textBoxConnectToPortNumber);
            this.groupBox1.Controls.Add(this.labelConnectToPortNumber);
            this.groupBox1.Controls.Add(this.textBoxConnectToIPAddress);
            this.groupBox1.Controls.Add(this.labelConnectToIPAddress);
            this.groupBox1.Controls.Add(this.textBoxServerListenPortNumber);
            this.groupBox1.Controls.Add(this.labelServerListenPortNumber);
            this.groupBox1.Controls.Add(this.textBoxServerModulePortNumber);
            this.groupBox1.Controls.Add(this.labelModulePortNumber);
            this.groupBox1.Controls.Add(this.textBoxServerLanPortNumber);
            this.groupBox1.Controls.Add(this.labelServerLanPortNumber);
            this.groupBox1.Controls.Add(this.checkBoxConnectToAnotherMsgServer);
            this.groupBox1.Controls.Add(this.textBoxServerListenIPAddress);
            this.groupBox1.Controls.Add(this.labelServerListenIPAddress);
            this.groupBox1.Controls.Add(this.checkBoxAllowOtherMsgSvrToConnect);
            this.groupBox1.Controls.Add(this.textBoxServerModuleIPAddress);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxServerLanIPAddress);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(724, 305);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // textBoxMobileSideServerPort
            // 
            this.textBoxMobileSideServerPort.BackColor = System.Drawing.Color.White;
            this.textBoxMobileSideServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMobileSideServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMobileSideServerPort.ForeColor = System.Drawing.Color.Black;
            this.textBoxMobileSideServerPort.Location = new System.Drawing.Point(571, 21);
            this.textBoxMobileSideServerPort.Name = "textBoxMobileSideServerPort";
            this.textBoxMobileSideServerPort.Size = new System.Drawing.Size(95, 20);
            this.textBoxMobileSideServerPort.TabIndex = 7;
            // 
            // labelMobileSideServerIPAddress
            // 
            this.labelMobileSideServerIPAddress.AutoSize = true;
            this.labelMobileSideServerIPAddress.Location = new System.Drawing.Point(437, 26);
            this.labelMobileSideServerIPAddress.Name = "labelMobileSideServerIPAddress";
            this.labelMobileSideServerIPAddress.Size = new System.Drawing.Size(118, 13);
            this.labelMobileSideServerIPAddress.TabIndex = 46;
            this.labelMobileSideServerIPAddress.Text = "Mobile Side Server Port";
            // 
            // textBoxMobileSideServerIPAddress
            // 
            this.textBoxMobileSideServerIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxMobileSideServerIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMobileSideServerIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMobileSideServerIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxMobileSideServerIPAddress.Location = new System.Drawing.Point(169, 19);
            this.textBoxMobileSideServerIPAddress.MaxLength = 15;
            this.textBoxMobileSideServerIPAddress.Name = "textBoxMobileSideServerIPAddress";
            this.textBoxMobileSideServerIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxMobileSideServerIPAddress.TabIndex = 6;
            // 
            // labelMsgServerPort
            // 
            this.labelMsgServerPort.AutoSize = true;
            this.labelMsgServerPort.Location = new System.Drawing.Point(12, 21);
            this.labelMsgServerPort.Name = "labelMsgServerPort";
            this.labelMsgServerPort.Size = new System.Drawing.Size(150, 13);
            this.labelMsgServerPort.TabIndex = 45;
            this.labelMsgServerPort.Text = "Mobile Side Server IP Address";
            // 
            // textBoxLastModifiedTime
            // 
            this.textBoxLastModifiedTime.BackColor = System.Drawing.Color.White;
            this.textBoxLastModifiedTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLastModifiedTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLastModifiedTime.ForeColor = System.Drawing.Color.Black;
            this.textBoxLastModifiedTime.Location = new System.Drawing.Point(571, 250);
            this.textBoxLastModifiedTime.Name = "textBoxLastModifiedTime";
            this.textBoxLastModifiedTime.ReadOnly = true;
            this.textBoxLastModifiedTime.Size = new System.Drawing.Size(95, 20);
            this.textBoxLastModifiedTime.TabIndex = 19;
            // 
            // labelLastModifiedTime
            // 
            this.labelLastModifiedTime.AutoSize = true;
            this.labelLastModifiedTime.Location = new System.Drawing.Point(439, 255);
            this.labelLastModifiedTime.Name = "labelLastModifiedTime";
            this.labelLastModifiedTime.Size = new System.Drawing.Size(96, 13);
            this.labelLastModifiedTime.TabIndex = 42;
            this.labelLastModifiedTime.Text = "Last Modified Time";
            // 
            // textBoxLastModifiedDate
            // 
            this.textBoxLastModifiedDate.BackColor = System.Drawing.Color.White;
            this.textBoxLastModifiedDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLastModifiedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLastModifiedDate.ForeColor = System.Drawing.Color.Black;
            this.textBoxLastModifiedDate.Location = new System.Drawing.Point(169, 248);
            this.textBoxLastModifiedDate.MaxLength = 15;
            this.textBoxLastModifiedDate.Name = "textBoxLastModifiedDate";
            this.textBoxLastModifiedDate.ReadOnly = true;
            this.textBoxLastModifiedDate.Size = new System.Drawing.Size(125, 20);
            this.textBoxLastModifiedDate.TabIndex = 18;
            // 
            // labelLastModifiedDate
            // 
            this.labelLastModifiedDate.AutoSize = true;
            this.labelLastModifiedDate.Location = new System.Drawing.Point(47, 252);
            this.labelLastModifiedDate.Name = "labelLastModifiedDate";
            this.labelLastModifiedDate.Size = new System.Drawing.Size(96, 13);
            this.labelLastModifiedDate.TabIndex = 41;
            this.labelLastModifiedDate.Text = "Last Modified Date";
            // 
            // textBoxConnectToPortNumber
            // 
            this.textBoxConnectToPortNumber.BackColor = System.Drawing.Color.White;
            this.textBoxConnectToPortNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxConnectToPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConnectToPortNumber.ForeColor = System.Drawing.Color.Black;
            this.textBoxConnectToPortNumber.Location = new System.Drawing.Point(571, 205);
            this.textBoxConnectToPortNumber.Name = "textBoxConnectToPortNumber";
            this.textBoxConnectToPortNumber.Size = new System.Drawing.Size(95, 20);
            this.textBoxConnectToPortNumber.TabIndex = 17;
            // 
            // labelConnectToPortNumber
            // 
            this.labelConnectToPortNumber.AutoSize = true;
            this.labelConnectToPortNumber.Location = new System.Drawing.Point(438, 210);
            this.labelConnectToPortNumber.Name = "labelConnectToPortNumber";
            this.labelConnectToPortNumber.Size = new System.Drawing.Size(125, 13);
            this.labelConnectToPortNumber.TabIndex = 38;
            this.labelConnectToPortNumber.Text = "Connect To Port Number";
            // 
            // textBoxConnectToIPAddress
            // 
            this.textBoxConnectToIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxConnectToIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxConnectToIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConnectToIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxConnectToIPAddress.Location = new System.Drawing.Point(169, 203);
            this.textBoxConnectToIPAddress.MaxLength = 15;
            this.textBoxConnectToIPAddress.Name = "textBoxConnectToIPAddress";
            this.textBoxConnectToIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxConnectToIPAddress.TabIndex = 16;
            // 
            // labelConnectToIPAddress
            // 
            this.labelConnectToIPAddress.AutoSize = true;
            this.labelConnectToIPAddress.Location = new System.Drawing.Point(30, 207);
            this.labelConnectToIPAddress.Name = "labelConnectToIPAddress";
            this.labelConnectToIPAddress.Size = new System.Drawing.Size(117, 13);
            this.labelConnectToIPAddress.TabIndex = 36;
            this.labelConnectToIPAddress.Text = "Connect To IP Address";
            // 
            // textBoxServerListenPortNumber
            // 
            this.textBoxServerListenPortNumber.BackColor = System.Drawing.Color.White;
            this.textBoxServerListenPortNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServerListenPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerListenPortNumber.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerListenPortNumber.Location = new System.Drawing.Point(571, 144);
            this.textBoxServerListenPortNumber.Name = "textBoxServerListenPortNumber";
            this.textBoxServerListenPortNumber.Size = new System.Drawing.Size(95, 20);
            this.textBoxServerListenPortNumber.TabIndex = 14;
            // 
            // labelServerListenPortNumber
            // 
            this.labelServerListenPortNumber.AutoSize = true;
            this.labelServerListenPortNumber.Location = new System.Drawing.Point(450, 149);
            this.labelServerListenPortNumber.Name = "labelServerListenPortNumber";
            this.labelServerListenPortNumber.Size = new System.Drawing.Size(100, 13);
            this.labelServerListenPortNumber.TabIndex = 34;
            this.labelServerListenPortNumber.Text = "Server Port Number";
            // 
            // textBoxServerModulePortNumber
            // 
            this.textBoxServerModulePortNumber.BackColor = System.Drawing.Color.White;
            this.textBoxServerModulePortNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServerModulePortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerModulePortNumber.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerModulePortNumber.Location = new System.Drawing.Point(571, 86);
            this.textBoxServerModulePortNumber.Name = "textBoxServerModulePortNumber";
            this.textBoxServerModulePortNumber.Size = new System.Drawing.Size(95, 20);
            this.textBoxServerModulePortNumber.TabIndex = 11;
            // 
            // labelModulePortNumber
            // 
            this.labelModulePortNumber.AutoSize = true;
            this.labelModulePortNumber.Location = new System.Drawing.Point(450, 91);
            this.labelModulePortNumber.Name = "labelModulePortNumber";
            this.labelModulePortNumber.Size = new System.Drawing.Size(104, 13);
            this.labelModulePortNumber.TabIndex = 32;
            this.labelModulePortNumber.Text = "Module Port Number";
            // 
            // textBoxServerLanPortNumber
            // 
            this.textBoxServerLanPortNumber.BackColor = System.Drawing.Color.White;
            this.textBoxServerLanPortNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServerLanPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerLanPortNumber.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerLanPortNumber.Location = new System.Drawing.Point(571, 53);
            this.textBoxServerLanPortNumber.Name = "textBoxServerLanPortNumber";
            this.textBoxServerLanPortNumber.Size = new System.Drawing.Size(95, 20);
            this.textBoxServerLanPortNumber.TabIndex = 9;
            // 
            // labelServerLanPortNumber
            // 
            this.labelServerLanPortNumber.AutoSize = true;
            this.labelServerLanPortNumber.Location = new System.Drawing.Point(436, 55);
            this.labelServerLanPortNumber.Name = "labelServerLanPortNumber";
            this.labelServerLanPortNumber.Size = new System.Drawing.Size(121, 13);
            this.labelServerLanPortNumber.TabIndex = 30;
            this.labelServerLanPortNumber.Text = "Server Lan Port Number";
            // 
            // checkBoxConnectToAnotherMsgServer
            // 
            this.checkBoxConnectToAnotherMsgServer.AutoSize = true;
            this.checkBoxConnectToAnotherMsgServer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxConnectToAnotherMsgServer.Location = new System.Drawing.Point(201, 177);
            this.checkBoxConnectToAnotherMsgServer.Name = "checkBoxConnectToAnotherMsgServer";
            this.checkBoxConnectToAnotherMsgServer.Size = new System.Drawing.Size(208, 17);
            this.checkBoxConnectToAnotherMsgServer.TabIndex = 15;
            this.checkBoxConnectToAnotherMsgServer.Text = "Connect To Another Message Server?";
            this.checkBoxConnectToAnotherMsgServer.UseVisualStyleBackColor = true;
            this.checkBoxConnectToAnotherMsgServer.CheckedChanged += new System.EventHandler(this.checkBoxConnectToAnotherMsgServer_CheckedChanged);
            // 
            // textBoxServerListenIPAddress
            // 
            this.textBoxServerListenIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxServerListenIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServerListenIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerListenIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerListenIPAddress.Location = new System.Drawing.Point(169, 142);
            this.textBoxServerListenIPAddress.MaxLength = 15;
            this.textBoxServerListenIPAddress.Name = "textBoxServerListenIPAddress";
            this.textBoxServerListenIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxServerListenIPAddress.TabIndex = 13;
            // 
            // labelServerListenIPAddress
            // 
            this.labelServerListenIPAddress.AutoSize = true;
            this.labelServerListenIPAddress.Location = new System.Drawing.Point(63, 144);
            this.labelServerListenIPAddress.Name = "labelServerListenIPAddress";
            this.labelServerListenIPAddress.Size = new System.Drawing.Size(92, 13);
            this.labelServerListenIPAddress.TabIndex = 27;
            this.labelServerListenIPAddress.Text = "Server IP Address";
            // 
            // checkBoxAllowOtherMsgSvrToConnect
            // 
            this.checkBoxAllowOtherMsgSvrToConnect.AutoSize = true;
            this.checkBoxAllowOtherMsgSvrToConnect.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAllowOtherMsgSvrToConnect.Location = new System.Drawing.Point(180, 117);
            this.checkBoxAllowOtherMsgSvrToConnect.Name = "checkBoxAllowOtherMsgSvrToConnect";
            this.checkBoxAllowOtherMsgSvrToConnect.Size = new System.Drawing.Size(229, 17);
            this.checkBoxAllowOtherMsgSvrToConnect.TabIndex = 12;
            this.checkBoxAllowOtherMsgSvrToConnect.Text = "Allow Other Message Servers to Connect? ";
            this.checkBoxAllowOtherMsgSvrToConnect.UseVisualStyleBackColor = true;
            this.checkBoxAllowOtherMsgSvrToConnect.CheckedChanged += new System.EventHandler(this.checkBoxAllowOtherMsgSvrToConnect_CheckedChanged);
            // 
            // textBoxServerModuleIPAddress
            // 
            this.textBoxServerModuleIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxServerModuleIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServerModuleIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerModuleIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerModuleIPAddress.Location = new System.Drawing.Point(169, 84);
            this.textBoxServerModuleIPAddress.MaxLength = 15;
            this.textBoxServerModuleIPAddress.Name = "textBoxServerModuleIPAddress";
            this.textBoxServerModuleIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxServerModuleIPAddress.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Server Module IP Address";
            // 
            // textBoxServerLanIPAddress
            // 
            this.textBoxServerLanIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxServerLanIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServerLanIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerLanIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerLanIPAddress.Location = new System.Drawing.Point(169, 51);
            this.textBoxServerLanIPAddress.MaxLength = 15;
            this.textBoxServerLanIPAddress.Name = "textBoxServerLanIPAddress";
            this.textBoxServerLanIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxServerLanIPAddress.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Server Lan IP Address";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(630, 5);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(61, 25);
            this.buttonDelete.TabIndex = 21;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(545, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(61, 25);
            this.buttonSave.TabIndex = 20;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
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
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxTop);
            this.splitContainerMain.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerBottom);
            this.splitContainerMain.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerMain.Size = new System.Drawing.Size(724, 487);
            this.splitContainerMain.SplitterDistance = 135;
            this.splitContainerMain.TabIndex = 1;
            // 
            // MsgServerConnectionSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "MsgServerConnectionSettingsView";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(724, 487);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.splitContainerBottom.Panel1.ResumeLayout(false);
            this.splitContainerBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).EndInit();
            this.splitContainerBottom.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.TextBox textBoxServerSideMobilePort;
        private System.Windows.Forms.Label labelServerSideMobilePort;
        private System.Windows.Forms.TextBox textBoxMsgServerDescription;
        private System.Windows.Forms.Label labelMsgServerDesc;
        private System.Windows.Forms.TextBox textBoxServerSideMobileIPAddress;
        private System.Windows.Forms.Label labelServerSideMobileIPAddress;
        private System.Windows.Forms.Label labelMsgServerID;
        private System.Windows.Forms.SplitContainer splitContainerBottom;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxServerModuleIPAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxServerLanIPAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxSetAsHubServer;
        private System.Windows.Forms.CheckBox checkBoxConnectToAnotherMsgServer;
        private System.Windows.Forms.TextBox textBoxServerListenIPAddress;
        private System.Windows.Forms.Label labelServerListenIPAddress;
        private System.Windows.Forms.CheckBox checkBoxAllowOtherMsgSvrToConnect;
        private System.Windows.Forms.TextBox textBoxServerModulePortNumber;
        private System.Windows.Forms.Label labelModulePortNumber;
        private System.Windows.Forms.TextBox textBoxServerLanPortNumber;
        private System.Windows.Forms.Label labelServerLanPortNumber;
        private System.Windows.Forms.TextBox textBoxLastModifiedTime;
        private System.Windows.Forms.Label labelLastModifiedTime;
        private System.Windows.Forms.TextBox textBoxLastModifiedDate;
        private System.Windows.Forms.Label labelLastModifiedDate;
        private System.Windows.Forms.TextBox textBoxConnectToPortNumber;
        private System.Windows.Forms.Label labelConnectToPortNumber;
        private System.Windows.Forms.TextBox textBoxConnectToIPAddress;
        private System.Windows.Forms.Label labelConnectToIPAddress;
        private System.Windows.Forms.TextBox textBoxServerListenPortNumber;
        private System.Windows.Forms.Label labelServerListenPortNumber;
        private System.Windows.Forms.Button buttonSetToDefaults;
        private System.Windows.Forms.TextBox textBoxMobileSideServerPort;
        private System.Windows.Forms.Label labelMobileSideServerIPAddress;
        private System.Windows.Forms.TextBox textBoxMobileSideServerIPAddress;
        private System.Windows.Forms.Label labelMsgServerPort;
        private QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox multiColumnComboBoxMsgSvrID;
        private System.Windows.Forms.Button buttonDelete;
    }
}
