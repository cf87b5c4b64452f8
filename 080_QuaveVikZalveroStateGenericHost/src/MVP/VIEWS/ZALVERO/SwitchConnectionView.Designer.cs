namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    partial class SwitchConnectionView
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
            this.textBoxMsgProcessed = new System.Windows.Forms.TextBox();
            this.labelMsgProcessed = new System.Windows.Forms.Label();
            this.textBoxMsgStatus = new System.Windows.Forms.TextBox();
            this.labelMsgStatus = new System.Windows.Forms.Label();
            this.textBoxStateConStatus = new System.Windows.Forms.TextBox();
            this.labelStateConStatus = new System.Windows.Forms.Label();
            this.textBoxInterfaceStatus = new System.Windows.Forms.TextBox();
            this.labelInterfaceStatus = new System.Windows.Forms.Label();
            this.textBoxMsgServerPort = new System.Windows.Forms.TextBox();
            this.labelMsgServerPort = new System.Windows.Forms.Label();
            this.textBoxMsgServerIPAddress = new System.Windows.Forms.TextBox();
            this.labelMsgServerIP = new System.Windows.Forms.Label();
            this.labelMsgServerID = new System.Windows.Forms.Label();
            this.comboBoxMsgServerID = new System.Windows.Forms.ComboBox();
            this.columnHeaderMsgType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessageID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterClearList = new System.Windows.Forms.Button();
            this.groupBoxSaveCancel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelSaveCancel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxList = new System.Windows.Forms.GroupBox();
            this.groupBoxTop.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.groupBoxSaveCancel.SuspendLayout();
            this.flowLayoutPanelSaveCancel.SuspendLayout();
            this.groupBoxList.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.textBoxMsgProcessed);
            this.groupBoxTop.Controls.Add(this.labelMsgProcessed);
            this.groupBoxTop.Controls.Add(this.textBoxMsgStatus);
            this.groupBoxTop.Controls.Add(this.labelMsgStatus);
            this.groupBoxTop.Controls.Add(this.textBoxStateConStatus);
            this.groupBoxTop.Controls.Add(this.labelStateConStatus);
            this.groupBoxTop.Controls.Add(this.textBoxInterfaceStatus);
            this.groupBoxTop.Controls.Add(this.labelInterfaceStatus);
            this.groupBoxTop.Controls.Add(this.textBoxMsgServerPort);
            this.groupBoxTop.Controls.Add(this.labelMsgServerPort);
            this.groupBoxTop.Controls.Add(this.textBoxMsgServerIPAddress);
            this.groupBoxTop.Controls.Add(this.labelMsgServerIP);
            this.groupBoxTop.Controls.Add(this.labelMsgServerID);
            this.groupBoxTop.Controls.Add(this.comboBoxMsgServerID);
            this.groupBoxTop.Location = new System.Drawing.Point(0, 3);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new System.Drawing.Size(716, 130);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // textBoxMsgProcessed
            // 
            this.textBoxMsgProcessed.BackColor = System.Drawing.Color.White;
            this.textBoxMsgProcessed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgProcessed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgProcessed.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgProcessed.Location = new System.Drawing.Point(522, 100);
            this.textBoxMsgProcessed.Name = "textBoxMsgProcessed";
            this.textBoxMsgProcessed.ReadOnly = true;
            this.textBoxMsgProcessed.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgProcessed.TabIndex = 14;
            // 
            // labelMsgProcessed
            // 
            this.labelMsgProcessed.AutoSize = true;
            this.labelMsgProcessed.Location = new System.Drawing.Point(411, 104);
            this.labelMsgProcessed.Name = "labelMsgProcessed";
            this.labelMsgProcessed.Size = new System.Drawing.Size(108, 13);
            this.labelMsgProcessed.TabIndex = 13;
            this.labelMsgProcessed.Text = "Messages Processed";
            // 
            // textBoxMsgStatus
            // 
            this.textBoxMsgStatus.BackColor = System.Drawing.Color.White;
            this.textBoxMsgStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgStatus.Location = new System.Drawing.Point(522, 72);
            this.textBoxMsgStatus.Name = "textBoxMsgStatus";
            this.textBoxMsgStatus.ReadOnly = true;
            this.textBoxMsgStatus.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgStatus.TabIndex = 12;
            // 
            // labelMsgStatus
            // 
            this.labelMsgStatus.AutoSize = true;
            this.labelMsgStatus.Location = new System.Drawing.Point(436, 76);
            this.labelMsgStatus.Name = "labelMsgStatus";
            this.labelMsgStatus.Size = new System.Drawing.Size(83, 13);
            this.labelMsgStatus.TabIndex = 11;
            this.labelMsgStatus.Text = "Message Status";
            // 
            // textBoxStateConStatus
            // 
            this.textBoxStateConStatus.BackColor = System.Drawing.Color.White;
            this.textBoxStateConStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStateConStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStateConStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxStateConStatus.Location = new System.Drawing.Point(522, 43);
            this.textBoxStateConStatus.Name = "textBoxStateConStatus";
            this.textBoxStateConStatus.ReadOnly = true;
            this.textBoxStateConStatus.Size = new System.Drawing.Size(125, 20);
            this.textBoxStateConStatus.TabIndex = 10;
            // 
            // labelStateConStatus
            // 
            this.labelStateConStatus.AutoSize = true;
            this.labelStateConStatus.Location = new System.Drawing.Point(397, 47);
            this.labelStateConStatus.Name = "labelStateConStatus";
            this.labelStateConStatus.Size = new System.Drawing.Size(122, 13);
            this.labelStateConStatus.TabIndex = 9;
            this.labelStateConStatus.Text = "State Connection Status";
            // 
            // textBoxInterfaceStatus
            // 
            this.textBoxInterfaceStatus.BackColor = System.Drawing.Color.White;
            this.textBoxInterfaceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInterfaceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInterfaceStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxInterfaceStatus.Location = new System.Drawing.Point(522, 15);
            this.textBoxInterfaceStatus.Name = "textBoxInterfaceStatus";
            this.textBoxInterfaceStatus.ReadOnly = true;
            this.textBoxInterfaceStatus.Size = new System.Drawing.Size(125, 20);
            this.textBoxInterfaceStatus.TabIndex = 8;
            // 
            // labelInterfaceStatus
            // 
            this.labelInterfaceStatus.AutoSize = true;
            this.labelInterfaceStatus.Location = new System.Drawing.Point(437, 19);
            this.labelInterfaceStatus.Name = "labelInterfaceStatus";
            this.labelInterfaceStatus.Size = new System.Drawing.Size(82, 13);
            this.labelInterfaceStatus.TabIndex = 7;
            this.labelInterfaceStatus.Text = "Interface Status";
            // 
            // textBoxMsgServerPort
            // 
            this.textBoxMsgServerPort.BackColor = System.Drawing.Color.White;
            this.textBoxMsgServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgServerPort.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgServerPort.Location = new System.Drawing.Point(164, 90);
            this.textBoxMsgServerPort.Name = "textBoxMsgServerPort";
            this.textBoxMsgServerPort.ReadOnly = true;
            this.textBoxMsgServerPort.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgServerPort.TabIndex = 6;
            // 
            // labelMsgServerPort
            // 
            this.labelMsgServerPort.AutoSize = true;
            this.labelMsgServerPort.Location = new System.Drawing.Point(55, 94);
            this.labelMsgServerPort.Name = "labelMsgServerPort";
            this.labelMsgServerPort.Size = new System.Drawing.Size(106, 13);
            this.labelMsgServerPort.TabIndex = 5;
            this.labelMsgServerPort.Text = "Message Server Port";
            // 
            // textBoxMsgServerIPAddress
            // 
            this.textBoxMsgServerIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxMsgServerIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgServerIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgServerIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgServerIPAddress.Location = new System.Drawing.Point(164, 57);
            this.textBoxMsgServerIPAddress.Name = "textBoxMsgServerIPAddress";
            this.textBoxMsgServerIPAddress.ReadOnly = true;
            this.textBoxMsgServerIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgServerIPAddress.TabIndex = 4;
            // 
            // labelMsgServerIP
            // 
            this.labelMsgServerIP.AutoSize = true;
            this.labelMsgServerIP.Location = new System.Drawing.Point(64, 61);
            this.labelMsgServerIP.Name = "labelMsgServerIP";
            this.labelMsgServerIP.Size = new System.Drawing.Size(97, 13);
            this.labelMsgServerIP.TabIndex = 3;
            this.labelMsgServerIP.Text = "Message Server IP";
            // 
            // labelMsgServerID
            // 
            this.labelMsgServerID.AutoSize = true;
            this.labelMsgServerID.Location = new System.Drawing.Point(63, 29);
            this.labelMsgServerID.Name = "labelMsgServerID";
            this.labelMsgServerID.Size = new System.Drawing.Size(98, 13);
            this.labelMsgServerID.TabIndex = 1;
            this.labelMsgServerID.Text = "Message Server ID";
            // 
            // comboBoxMsgServerID
            // 
            this.comboBoxMsgServerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMsgServerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMsgServerID.FormattingEnabled = true;
            this.comboBoxMsgServerID.Location = new System.Drawing.Point(164, 24);
            this.comboBoxMsgServerID.Name = "comboBoxMsgServerID";
            this.comboBoxMsgServerID.Size = new System.Drawing.Size(125, 21);
            this.comboBoxMsgServerID.TabIndex = 2;
            this.comboBoxMsgServerID.SelectedIndexChanged += new System.EventHandler(this.comboBoxMsgServerID_SelectedIndexChanged);
            // 
            // columnHeaderMsgType
            // 
            this.columnHeaderMsgType.Text = "Message Type";
            this.columnHeaderMsgType.Width = 100;
            // 
            // columnHeaderDateTime
            // 
            this.columnHeaderDateTime.Text = "Date Time";
            this.columnHeaderDateTime.Width = 100;
            // 
            // columnHeaderMessageID
            // 
            this.columnHeaderMessageID.Text = "MessageID";
            this.columnHeaderMessageID.Width = 70;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 425;
            // 
            // listViewInfo
            // 
            this.listViewInfo.BackColor = System.Drawing.Color.White;
            this.listViewInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDateTime,
            this.columnHeaderMsgType,
            this.columnHeaderMessage,
            this.columnHeaderMessageID});
            this.listViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewInfo.ForeColor = System.Drawing.Color.Black;
            this.listViewInfo.FullRowSelect = true;
            this.listViewInfo.GridLines = true;
            this.listViewInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewInfo.LabelWrap = false;
            this.listViewInfo.Location = new System.Drawing.Point(3, 16);
            this.listViewInfo.MultiSelect = false;
            this.listViewInfo.Name = "listViewInfo";
            this.listViewInfo.Size = new System.Drawing.Size(710, 197);
            this.listViewInfo.TabIndex = 20;
            this.listViewInfo.UseCompatibleStateImageBehavior = false;
            this.listViewInfo.View = System.Windows.Forms.View.Details;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 406);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(716, 55);
            this.groupBoxFooter.TabIndex = 21;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterClearList);
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(710, 36);
            this.flowLayoutPanelFooter.TabIndex = 22;
            // 
            // buttonFooterClearList
            // 
            this.buttonFooterClearList.Location = new System.Drawing.Point(634, 5);
            this.buttonFooterClearList.Name = "buttonFooterClearList";
            this.buttonFooterClearList.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterClearList.TabIndex = 23;
            this.buttonFooterClearList.Text = "Clear List";
            this.buttonFooterClearList.UseVisualStyleBackColor = true;
            this.buttonFooterClearList.Click += new System.EventHandler(this.buttonFooterClearList_Click);
            // 
            // groupBoxSaveCancel
            // 
            this.groupBoxSaveCancel.Controls.Add(this.flowLayoutPanelSaveCancel);
            this.groupBoxSaveCancel.Location = new System.Drawing.Point(0, 133);
            this.groupBoxSaveCancel.Name = "groupBoxSaveCancel";
            this.groupBoxSaveCancel.Size = new System.Drawing.Size(716, 55);
            this.groupBoxSaveCancel.TabIndex = 15;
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
            this.flowLayoutPanelSaveCancel.Size = new System.Drawing.Size(710, 36);
            this.flowLayoutPanelSaveCancel.TabIndex = 16;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(634, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 25);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(559, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(69, 25);
            this.buttonSave.TabIndex = 17;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxList
            // 
            this.groupBoxList.Controls.Add(this.listViewInfo);
            this.groupBoxList.Location = new System.Drawing.Point(0, 190);
            this.groupBoxList.Name = "groupBoxList";
            this.groupBoxList.Size = new System.Drawing.Size(716, 216);
            this.groupBoxList.TabIndex = 19;
            this.groupBoxList.TabStop = false;
            // 
            // SwitchConnectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxList);
            this.Controls.Add(this.groupBoxSaveCancel);
            this.Controls.Add(this.groupBoxFooter);
            this.Controls.Add(this.groupBoxTop);
            this.Name = "SwitchConnectionView";
            this.Size = new System.Drawing.Size(716, 461);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.groupBoxSaveCancel.ResumeLayout(false);
            this.flowLayoutPanelSaveCancel.ResumeLayout(false);
            this.groupBoxList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.TextBox textBoxMsgProcessed;
        private System.Windows.Forms.Label labelMsgProcessed;
        private System.Windows.Forms.TextBox textBoxMsgStatus;
        private System.Windows.Forms.Label labelMsgStatus;
        private System.Windows.Forms.TextBox textBoxStateConStatus;
        private System.Windows.Forms.Label labelStateConStatus;
        private System.Windows.Forms.TextBox textBoxInterfaceStatus;
        private System.Windows.Forms.Label labelInterfaceStatus;
        private System.Windows.Forms.TextBox textBoxMsgServerPort;
        private System.Windows.Forms.Label labelMsgServerPort;
        private System.Windows.Forms.TextBox textBoxMsgServerIPAddress;
        private System.Windows.Forms.Label labelMsgServerIP;
        private System.Windows.Forms.Label labelMsgServerID;
        private System.Windows.Forms.ComboBox comboBoxMsgServerID;
        private System.Windows.Forms.ColumnHeader columnHeaderMsgType;
        private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
        private System.Windows.Forms.ColumnHeader columnHeaderMessageID;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.ListView listViewInfo;
        private System.Windows.Forms.GroupBox groupBoxFooter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFooter;
        private System.Windows.Forms.Button buttonFooterClearList;
        private System.Windows.Forms.GroupBox groupBoxSaveCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSaveCancel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupBoxList;
    }
}
