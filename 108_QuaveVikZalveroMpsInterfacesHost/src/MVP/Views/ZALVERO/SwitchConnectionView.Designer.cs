namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO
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
            this.textBoxSwitchStatus = new System.Windows.Forms.TextBox();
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
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.buttonClearInfo = new System.Windows.Forms.Button();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.textBoxInterfaceStatus = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).BeginInit();
            this.splitContainerBottom.Panel1.SuspendLayout();
            this.splitContainerBottom.Panel2.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.textBoxInterfaceStatus);
            this.groupBoxTop.Controls.Add(this.label1);
            this.groupBoxTop.Controls.Add(this.textBoxMsgProcessed);
            this.groupBoxTop.Controls.Add(this.labelMsgProcessed);
            this.groupBoxTop.Controls.Add(this.textBoxMsgStatus);
            this.groupBoxTop.Controls.Add(this.labelMsgStatus);
            this.groupBoxTop.Controls.Add(this.textBoxSwitchStatus);
            this.groupBoxTop.Controls.Add(this.labelInterfaceStatus);
            this.groupBoxTop.Controls.Add(this.textBoxMsgServerPort);
            this.groupBoxTop.Controls.Add(this.labelMsgServerPort);
            this.groupBoxTop.Controls.Add(this.textBoxMsgServerIPAddress);
            this.groupBoxTop.Controls.Add(this.labelMsgServerIP);
            this.groupBoxTop.Controls.Add(this.labelMsgServerID);
            this.groupBoxTop.Controls.Add(this.comboBoxMsgServerID);
            this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new System.Drawing.Size(721, 130);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // textBoxMsgProcessed
            // 
            this.textBoxMsgProcessed.BackColor = System.Drawing.Color.White;
            this.textBoxMsgProcessed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgProcessed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgProcessed.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgProcessed.Location = new System.Drawing.Point(522, 73);
            this.textBoxMsgProcessed.Name = "textBoxMsgProcessed";
            this.textBoxMsgProcessed.ReadOnly = true;
            this.textBoxMsgProcessed.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgProcessed.TabIndex = 27;
            // 
            // labelMsgProcessed
            // 
            this.labelMsgProcessed.AutoSize = true;
            this.labelMsgProcessed.Location = new System.Drawing.Point(411, 77);
            this.labelMsgProcessed.Name = "labelMsgProcessed";
            this.labelMsgProcessed.Size = new System.Drawing.Size(108, 13);
            this.labelMsgProcessed.TabIndex = 28;
            this.labelMsgProcessed.Text = "Messages Processed";
            // 
            // textBoxMsgStatus
            // 
            this.textBoxMsgStatus.BackColor = System.Drawing.Color.White;
            this.textBoxMsgStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgStatus.Location = new System.Drawing.Point(522, 43);
            this.textBoxMsgStatus.Name = "textBoxMsgStatus";
            this.textBoxMsgStatus.ReadOnly = true;
            this.textBoxMsgStatus.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgStatus.TabIndex = 25;
            // 
            // labelMsgStatus
            // 
            this.labelMsgStatus.AutoSize = true;
            this.labelMsgStatus.Location = new System.Drawing.Point(436, 47);
            this.labelMsgStatus.Name = "labelMsgStatus";
            this.labelMsgStatus.Size = new System.Drawing.Size(83, 13);
            this.labelMsgStatus.TabIndex = 26;
            this.labelMsgStatus.Text = "Message Status";
            // 
            // textBoxSwitchStatus
            // 
            this.textBoxSwitchStatus.BackColor = System.Drawing.Color.White;
            this.textBoxSwitchStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSwitchStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSwitchStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxSwitchStatus.Location = new System.Drawing.Point(522, 14);
            this.textBoxSwitchStatus.Name = "textBoxSwitchStatus";
            this.textBoxSwitchStatus.ReadOnly = true;
            this.textBoxSwitchStatus.Size = new System.Drawing.Size(125, 20);
            this.textBoxSwitchStatus.TabIndex = 21;
            // 
            // labelInterfaceStatus
            // 
            this.labelInterfaceStatus.AutoSize = true;
            this.labelInterfaceStatus.Location = new System.Drawing.Point(437, 18);
            this.labelInterfaceStatus.Name = "labelInterfaceStatus";
            this.labelInterfaceStatus.Size = new System.Drawing.Size(72, 13);
            this.labelInterfaceStatus.TabIndex = 22;
            this.labelInterfaceStatus.Text = "Switch Status";
            // 
            // textBoxMsgServerPort
            // 
            this.textBoxMsgServerPort.BackColor = System.Drawing.Color.White;
            this.textBoxMsgServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgServerPort.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgServerPort.Location = new System.Drawing.Point(164, 71);
            this.textBoxMsgServerPort.Name = "textBoxMsgServerPort";
            this.textBoxMsgServerPort.ReadOnly = true;
            this.textBoxMsgServerPort.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgServerPort.TabIndex = 19;
            // 
            // labelMsgServerPort
            // 
            this.labelMsgServerPort.AutoSize = true;
            this.labelMsgServerPort.Location = new System.Drawing.Point(55, 75);
            this.labelMsgServerPort.Name = "labelMsgServerPort";
            this.labelMsgServerPort.Size = new System.Drawing.Size(106, 13);
            this.labelMsgServerPort.TabIndex = 20;
            this.labelMsgServerPort.Text = "Message Server Port";
            // 
            // textBoxMsgServerIPAddress
            // 
            this.textBoxMsgServerIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxMsgServerIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgServerIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMsgServerIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgServerIPAddress.Location = new System.Drawing.Point(164, 43);
            this.textBoxMsgServerIPAddress.Name = "textBoxMsgServerIPAddress";
            this.textBoxMsgServerIPAddress.ReadOnly = true;
            this.textBoxMsgServerIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgServerIPAddress.TabIndex = 17;
            // 
            // labelMsgServerIP
            // 
            this.labelMsgServerIP.AutoSize = true;
            this.labelMsgServerIP.Location = new System.Drawing.Point(64, 47);
            this.labelMsgServerIP.Name = "labelMsgServerIP";
            this.labelMsgServerIP.Size = new System.Drawing.Size(97, 13);
            this.labelMsgServerIP.TabIndex = 18;
            this.labelMsgServerIP.Text = "Message Server IP";
            // 
            // labelMsgServerID
            // 
            this.labelMsgServerID.AutoSize = true;
            this.labelMsgServerID.Location = new System.Drawing.Point(63, 19);
            this.labelMsgServerID.Name = "labelMsgServerID";
            this.labelMsgServerID.Size = new System.Drawing.Size(98, 13);
            this.labelMsgServerID.TabIndex = 16;
            this.labelMsgServerID.Text = "Message Server ID";
            // 
            // comboBoxMsgServerID
            // 
            this.comboBoxMsgServerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMsgServerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMsgServerID.FormattingEnabled = true;
            this.comboBoxMsgServerID.Location = new System.Drawing.Point(164, 14);
            this.comboBoxMsgServerID.Name = "comboBoxMsgServerID";
            this.comboBoxMsgServerID.Size = new System.Drawing.Size(125, 21);
            this.comboBoxMsgServerID.TabIndex = 15;
            // 
            // columnHeaderMsgType
            // 
            this.columnHeaderMsgType.Text = "Message Type";
            this.columnHeaderMsgType.Width = 120;
            // 
            // columnHeaderDateTime
            // 
            this.columnHeaderDateTime.Text = "Date Time";
            this.columnHeaderDateTime.Width = 120;
            // 
            // columnHeaderMessageID
            // 
            this.columnHeaderMessageID.Text = "MessageID";
            this.columnHeaderMessageID.Width = 80;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 390;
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
            this.splitContainerBottom.Panel1.Controls.Add(this.listViewInfo);
            // 
            // splitContainerBottom.Panel2
            // 
            this.splitContainerBottom.Panel2.BackColor = System.Drawing.Color.LightBlue;
            this.splitContainerBottom.Panel2.Controls.Add(this.buttonClearInfo);
            this.splitContainerBottom.Size = new System.Drawing.Size(721, 333);
            this.splitContainerBottom.SplitterDistance = 298;
            this.splitContainerBottom.TabIndex = 0;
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
            this.listViewInfo.HideSelection = false;
            this.listViewInfo.LabelWrap = false;
            this.listViewInfo.Location = new System.Drawing.Point(0, 0);
            this.listViewInfo.MultiSelect = false;
            this.listViewInfo.Name = "listViewInfo";
            this.listViewInfo.Size = new System.Drawing.Size(721, 298);
            this.listViewInfo.TabIndex = 0;
            this.listViewInfo.UseCompatibleStateImageBehavior = false;
            this.listViewInfo.View = System.Windows.Forms.View.Details;
            // 
            // buttonClearInfo
            // 
            this.buttonClearInfo.Location = new System.Drawing.Point(621, 3);
            this.buttonClearInfo.Name = "buttonClearInfo";
            this.buttonClearInfo.Size = new System.Drawing.Size(61, 25);
            this.buttonClearInfo.TabIndex = 0;
            this.buttonClearInfo.Text = "Clear";
            this.buttonClearInfo.UseVisualStyleBackColor = true;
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
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerBottom);
            this.splitContainerMain.Size = new System.Drawing.Size(721, 467);
            this.splitContainerMain.SplitterDistance = 130;
            this.splitContainerMain.TabIndex = 1;
            // 
            // textBoxInterfaceStatus
            // 
            this.textBoxInterfaceStatus.BackColor = System.Drawing.Color.White;
            this.textBoxInterfaceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInterfaceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInterfaceStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxInterfaceStatus.Location = new System.Drawing.Point(361, 101);
            this.textBoxInterfaceStatus.Name = "textBoxInterfaceStatus";
            this.textBoxInterfaceStatus.ReadOnly = true;
            this.textBoxInterfaceStatus.Size = new System.Drawing.Size(148, 20);
            this.textBoxInterfaceStatus.TabIndex = 29;
            this.textBoxInterfaceStatus.Text = "Stopped";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(232, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "External Interface Status";
            // 
            // SwitchConnectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "SwitchConnectionView";
            this.Size = new System.Drawing.Size(721, 467);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.splitContainerBottom.Panel1.ResumeLayout(false);
            this.splitContainerBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).EndInit();
            this.splitContainerBottom.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.TextBox textBoxMsgProcessed;
        private System.Windows.Forms.Label labelMsgProcessed;
        private System.Windows.Forms.TextBox textBoxMsgStatus;
        private System.Windows.Forms.Label labelMsgStatus;
        private System.Windows.Forms.TextBox textBoxSwitchStatus;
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
        private System.Windows.Forms.SplitContainer splitContainerBottom;
        private System.Windows.Forms.ListView listViewInfo;
        private System.Windows.Forms.Button buttonClearInfo;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TextBox textBoxInterfaceStatus;
        private System.Windows.Forms.Label label1;
    }
}
