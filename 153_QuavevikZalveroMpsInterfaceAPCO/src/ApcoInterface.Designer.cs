using Quavevik.Zalvero.Mps.Interface.APCO.Managers;

namespace Quavevik.Zalvero.Mps.Interface.APCO
{
    public partial class ApcoInterface
    {
        #region Private Properties

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpBoxWebService;
        private System.Windows.Forms.Button btnStartTcpClient;
        private System.Windows.Forms.Button btnClearTransaction;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.ListView lstViewLogging;
        private System.Windows.Forms.ColumnHeader colMessage;
        private System.Windows.Forms.Button btnStopTcpClient;
        private System.Windows.Forms.Button btnInitWeb;
        private System.Windows.Forms.Button btnPostUpdate;
        private System.Windows.Forms.Button btnParseTranscript;
        private System.Windows.Forms.Button btnPostRequest;
        private System.Windows.Forms.GroupBox grpBoxTcpClient;
        private System.Windows.Forms.Button btnParseUpdate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox grpBoxLogSettings;
        private System.Windows.Forms.CheckBox chkBoxEnableFileLogging;
        private System.Windows.Forms.CheckBox chkBoxEnableListLogging;
        private System.Windows.Forms.GroupBox grpBoxTraceLevel;
        private System.Windows.Forms.ComboBox comboTraceLevel;

        #endregion

        #region Public Properties

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                _logManager.Dispose();
                _settingsManager.Dispose();
                _tcpManager.Dispose();
                _webManager.Dispose();
                _wksSetAPCOString.Dispose();
                _settingsAPCOString.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApcoInterface));
            this.grpBoxWebService = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnParseTranscript = new System.Windows.Forms.Button();
            this.btnParseUpdate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPostRequest = new System.Windows.Forms.Button();
            this.btnPostUpdate = new System.Windows.Forms.Button();
            this.btnInitWeb = new System.Windows.Forms.Button();
            this.btnStopTcpClient = new System.Windows.Forms.Button();
            this.btnStartTcpClient = new System.Windows.Forms.Button();
            this.btnClearTransaction = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lstViewLogging = new System.Windows.Forms.ListView();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.grpBoxTcpClient = new System.Windows.Forms.GroupBox();
            this.grpBoxLogSettings = new System.Windows.Forms.GroupBox();
            this.chkBoxEnableListLogging = new System.Windows.Forms.CheckBox();
            this.chkBoxEnableFileLogging = new System.Windows.Forms.CheckBox();
            this.grpBoxTraceLevel = new System.Windows.Forms.GroupBox();
            this.comboTraceLevel = new System.Windows.Forms.ComboBox();
            this.grpBoxWebService.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.grpBoxTcpClient.SuspendLayout();
            this.grpBoxLogSettings.SuspendLayout();
            this.grpBoxTraceLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxWebService
            // 
            this.grpBoxWebService.Controls.Add(this.groupBox2);
            this.grpBoxWebService.Controls.Add(this.groupBox1);
            this.grpBoxWebService.Controls.Add(this.btnInitWeb);
            this.grpBoxWebService.Location = new System.Drawing.Point(178, 363);
            this.grpBoxWebService.Name = "grpBoxWebService";
            this.grpBoxWebService.Size = new System.Drawing.Size(361, 172);
            this.grpBoxWebService.TabIndex = 0;
            this.grpBoxWebService.TabStop = false;
            this.grpBoxWebService.Text = "APCO Web Service";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnParseTranscript);
            this.groupBox2.Controls.Add(this.btnParseUpdate);
            this.groupBox2.Location = new System.Drawing.Point(185, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(160, 100);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Response Transactions";
            // 
            // btnParseTranscript
            // 
            this.btnParseTranscript.Location = new System.Drawing.Point(6, 23);
            this.btnParseTranscript.Name = "btnParseTranscript";
            this.btnParseTranscript.Size = new System.Drawing.Size(146, 31);
            this.btnParseTranscript.TabIndex = 8;
            this.btnParseTranscript.Text = "Parse Apco Transcript";
            this.btnParseTranscript.UseVisualStyleBackColor = true;
            this.btnParseTranscript.Click += new System.EventHandler(this.btnParseTranscript_Click);
            // 
            // btnParseUpdate
            // 
            this.btnParseUpdate.Location = new System.Drawing.Point(6, 60);
            this.btnParseUpdate.Name = "btnParseUpdate";
            this.btnParseUpdate.Size = new System.Drawing.Size(146, 31);
            this.btnParseUpdate.TabIndex = 10;
            this.btnParseUpdate.Text = "Parse Apco Update to Cad";
            this.btnParseUpdate.UseVisualStyleBackColor = true;
            this.btnParseUpdate.Click += new System.EventHandler(this.btnParseUpdate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPostRequest);
            this.groupBox1.Controls.Add(this.btnPostUpdate);
            this.groupBox1.Location = new System.Drawing.Point(18, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 100);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Request Transactions";
            // 
            // btnPostRequest
            // 
            this.btnPostRequest.Location = new System.Drawing.Point(6, 23);
            this.btnPostRequest.Name = "btnPostRequest";
            this.btnPostRequest.Size = new System.Drawing.Size(135, 31);
            this.btnPostRequest.TabIndex = 9;
            this.btnPostRequest.Text = "Post Create Request";
            this.btnPostRequest.UseVisualStyleBackColor = true;
            this.btnPostRequest.Click += new System.EventHandler(this.btnPostRequest_Click);
            // 
            // btnPostUpdate
            // 
            this.btnPostUpdate.Location = new System.Drawing.Point(6, 60);
            this.btnPostUpdate.Name = "btnPostUpdate";
            this.btnPostUpdate.Size = new System.Drawing.Size(135, 31);
            this.btnPostUpdate.TabIndex = 7;
            this.btnPostUpdate.Text = "Post Update Request";
            this.btnPostUpdate.UseVisualStyleBackColor = true;
            this.btnPostUpdate.Click += new System.EventHandler(this.btnAPCOUpdateCase_Click);
            // 
            // btnInitWeb
            // 
            this.btnInitWeb.Location = new System.Drawing.Point(109, 17);
            this.btnInitWeb.Name = "btnInitWeb";
            this.btnInitWeb.Size = new System.Drawing.Size(126, 31);
            this.btnInitWeb.TabIndex = 6;
            this.btnInitWeb.Text = "Initialize Web Manager";
            this.btnInitWeb.UseVisualStyleBackColor = true;
            this.btnInitWeb.Click += new System.EventHandler(this.btnInitWeb_Click);
            // 
            // btnStopTcpClient
            // 
            this.btnStopTcpClient.Location = new System.Drawing.Point(14, 122);
            this.btnStopTcpClient.Name = "btnStopTcpClient";
            this.btnStopTcpClient.Size = new System.Drawing.Size(110, 31);
            this.btnStopTcpClient.TabIndex = 2;
            this.btnStopTcpClient.Text = "Stop Tcp Manager";
            this.btnStopTcpClient.UseVisualStyleBackColor = true;
            this.btnStopTcpClient.Click += new System.EventHandler(this.btnStopTcpClient_Click);
            // 
            // btnStartTcpClient
            // 
            this.btnStartTcpClient.Location = new System.Drawing.Point(14, 85);
            this.btnStartTcpClient.Name = "btnStartTcpClient";
            this.btnStartTcpClient.Size = new System.Drawing.Size(110, 31);
            this.btnStartTcpClient.TabIndex = 1;
            this.btnStartTcpClient.Text = "Start Tcp Manager";
            this.btnStartTcpClient.UseVisualStyleBackColor = true;
            this.btnStartTcpClient.Click += new System.EventHandler(this.btnStartTcpClient_Click);
            // 
            // btnClearTransaction
            // 
            this.btnClearTransaction.Location = new System.Drawing.Point(146, 31);
            this.btnClearTransaction.Name = "btnClearTransaction";
            this.btnClearTransaction.Size = new System.Drawing.Size(121, 31);
            this.btnClearTransaction.TabIndex = 3;
            this.btnClearTransaction.Text = "Clear Transaction List";
            this.btnClearTransaction.UseVisualStyleBackColor = true;
            this.btnClearTransaction.Click += new System.EventHandler(this.btnClearTransaction_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "APCO Interface";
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
            // lstViewLogging
            // 
            this.lstViewLogging.AutoArrange = false;
            this.lstViewLogging.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewLogging.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMessage});
            this.lstViewLogging.GridLines = true;
            this.lstViewLogging.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewLogging.LabelWrap = false;
            this.lstViewLogging.Location = new System.Drawing.Point(12, 12);
            this.lstViewLogging.MultiSelect = false;
            this.lstViewLogging.Name = "lstViewLogging";
            this.lstViewLogging.Size = new System.Drawing.Size(1024, 345);
            this.lstViewLogging.TabIndex = 0;
            this.lstViewLogging.UseCompatibleStateImageBehavior = false;
            this.lstViewLogging.View = System.Windows.Forms.View.Details;
            // 
            // colMessage
            // 
            this.colMessage.Text = "Message List";
            this.colMessage.Width = 1000;
            // 
            // grpBoxTcpClient
            // 
            this.grpBoxTcpClient.Controls.Add(this.btnStartTcpClient);
            this.grpBoxTcpClient.Controls.Add(this.btnStopTcpClient);
            this.grpBoxTcpClient.Location = new System.Drawing.Point(33, 363);
            this.grpBoxTcpClient.Name = "grpBoxTcpClient";
            this.grpBoxTcpClient.Size = new System.Drawing.Size(136, 172);
            this.grpBoxTcpClient.TabIndex = 4;
            this.grpBoxTcpClient.TabStop = false;
            this.grpBoxTcpClient.Text = "CAD TCP Client";
            // 
            // grpBoxLogSettings
            // 
            this.grpBoxLogSettings.Controls.Add(this.chkBoxEnableListLogging);
            this.grpBoxLogSettings.Controls.Add(this.chkBoxEnableFileLogging);
            this.grpBoxLogSettings.Controls.Add(this.grpBoxTraceLevel);
            this.grpBoxLogSettings.Controls.Add(this.btnClearTransaction);
            this.grpBoxLogSettings.Location = new System.Drawing.Point(742, 363);
            this.grpBoxLogSettings.Name = "grpBoxLogSettings";
            this.grpBoxLogSettings.Size = new System.Drawing.Size(286, 153);
            this.grpBoxLogSettings.TabIndex = 6;
            this.grpBoxLogSettings.TabStop = false;
            this.grpBoxLogSettings.Text = "Logging Settings";
            // 
            // chkBoxEnableListLogging
            // 
            this.chkBoxEnableListLogging.AutoSize = true;
            this.chkBoxEnableListLogging.Location = new System.Drawing.Point(21, 54);
            this.chkBoxEnableListLogging.Name = "chkBoxEnableListLogging";
            this.chkBoxEnableListLogging.Size = new System.Drawing.Size(119, 17);
            this.chkBoxEnableListLogging.TabIndex = 7;
            this.chkBoxEnableListLogging.Text = "Enable List Logging";
            this.chkBoxEnableListLogging.UseVisualStyleBackColor = true;
            this.chkBoxEnableListLogging.CheckedChanged += new System.EventHandler(this.chkBoxEnableListLogging_CheckedChanged);
            // 
            // chkBoxEnableFileLogging
            // 
            this.chkBoxEnableFileLogging.AutoSize = true;
            this.chkBoxEnableFileLogging.Location = new System.Drawing.Point(21, 31);
            this.chkBoxEnableFileLogging.Name = "chkBoxEnableFileLogging";
            this.chkBoxEnableFileLogging.Size = new System.Drawing.Size(119, 17);
            this.chkBoxEnableFileLogging.TabIndex = 6;
            this.chkBoxEnableFileLogging.Text = "Enable File Logging";
            this.chkBoxEnableFileLogging.UseVisualStyleBackColor = true;
            this.chkBoxEnableFileLogging.CheckedChanged += new System.EventHandler(this.chkBoxEnableFileLogging_CheckedChanged);
            // 
            // grpBoxTraceLevel
            // 
            this.grpBoxTraceLevel.Controls.Add(this.comboTraceLevel);
            this.grpBoxTraceLevel.Location = new System.Drawing.Point(9, 85);
            this.grpBoxTraceLevel.Name = "grpBoxTraceLevel";
            this.grpBoxTraceLevel.Size = new System.Drawing.Size(140, 56);
            this.grpBoxTraceLevel.TabIndex = 5;
            this.grpBoxTraceLevel.TabStop = false;
            this.grpBoxTraceLevel.Text = "Trace Level";
            // 
            // comboTraceLevel
            // 
            this.comboTraceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTraceLevel.FormattingEnabled = true;
            this.comboTraceLevel.Items.AddRange(new object[] {
            "Verbose",
            "Info",
            "Warning",
            "Error"});
            this.comboTraceLevel.Location = new System.Drawing.Point(10, 19);
            this.comboTraceLevel.Name = "comboTraceLevel";
            this.comboTraceLevel.Size = new System.Drawing.Size(117, 21);
            this.comboTraceLevel.TabIndex = 6;
            this.comboTraceLevel.SelectedIndexChanged += new System.EventHandler(this.comboTraceLevel_SelectedIndexChanged);
            // 
            // ApcoInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1048, 544);
            this.Controls.Add(this.grpBoxLogSettings);
            this.Controls.Add(this.grpBoxTcpClient);
            this.Controls.Add(this.lstViewLogging);
            this.Controls.Add(this.grpBoxWebService);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ApcoInterface";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZALVERO APCO Interface";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.grpBoxWebService.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.grpBoxTcpClient.ResumeLayout(false);
            this.grpBoxLogSettings.ResumeLayout(false);
            this.grpBoxLogSettings.PerformLayout();
            this.grpBoxTraceLevel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
