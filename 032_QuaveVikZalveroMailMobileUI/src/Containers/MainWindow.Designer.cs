namespace QuaveVik.Zalvero.Mail.MobileUI.Containers {
    partial class MainWindow {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmptyTrash = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIncludeBody = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReply = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReplyToAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuForward = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitRightSide = new System.Windows.Forms.SplitContainer();
            this.pnlRightSideBarEmpty = new System.Windows.Forms.Panel();
            this.viewFolderList = new QuaveVik.Zalvero.Mail.MobileUI.Views.FolderListView();
            this.viewMessageList = new QuaveVik.Zalvero.Mail.MobileUI.Views.MessageListView();
            this.viewPreview = new QuaveVik.Zalvero.Mail.MobileUI.Views.MessagePreviewView();
            this.viewToolbar = new QuaveVik.Zalvero.Mail.MobileUI.Views.MainToolbarView();
            this.menuStrip1.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitRightSide.Panel1.SuspendLayout();
            this.splitRightSide.Panel2.SuspendLayout();
            this.splitRightSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuActions});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(810, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewMessage,
            this.mnuEmptyTrash,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuNewMessage
            // 
            this.mnuNewMessage.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.New_Message;
            this.mnuNewMessage.Name = "mnuNewMessage";
            this.mnuNewMessage.Size = new System.Drawing.Size(163, 22);
            this.mnuNewMessage.Text = "&New Message...";
            this.mnuNewMessage.ToolTipText = "New Message";
            this.mnuNewMessage.Click += new System.EventHandler(this.mnuNewMessage_Click);
            // 
            // mnuEmptyTrash
            // 
            this.mnuEmptyTrash.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Recycle_Bin;
            this.mnuEmptyTrash.Name = "mnuEmptyTrash";
            this.mnuEmptyTrash.Size = new System.Drawing.Size(163, 22);
            this.mnuEmptyTrash.Text = "&Empty Trash";
            this.mnuEmptyTrash.ToolTipText = "Empty Trash";
            this.mnuEmptyTrash.Click += new System.EventHandler(this.mnuEmptyTrash_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Exit;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(163, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.ToolTipText = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelete,
            this.mnuOptions});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(37, 20);
            this.mnuEdit.Text = "&Edit";
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Recycle_Bin;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(122, 22);
            this.mnuDelete.Text = "&Delete";
            this.mnuDelete.ToolTipText = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuIncludeBody});
            this.mnuOptions.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Options;
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(122, 22);
            this.mnuOptions.Text = "&Options";
            this.mnuOptions.ToolTipText = "Options";
            // 
            // mnuIncludeBody
            // 
            this.mnuIncludeBody.Checked = true;
            this.mnuIncludeBody.CheckOnClick = true;
            this.mnuIncludeBody.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuIncludeBody.Name = "mnuIncludeBody";
            this.mnuIncludeBody.Size = new System.Drawing.Size(188, 22);
            this.mnuIncludeBody.Text = "Include &Body in Reply";
            this.mnuIncludeBody.CheckStateChanged += new System.EventHandler(this.mnuIncludeBody_CheckStateChanged);
            // 
            // mnuActions
            // 
            this.mnuActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReply,
            this.mnuReplyToAll,
            this.mnuForward,
            this.toolStripSeparator1,
            this.mnuRefresh});
            this.mnuActions.Name = "mnuActions";
            this.mnuActions.Size = new System.Drawing.Size(54, 20);
            this.mnuActions.Text = "&Actions";
            // 
            // mnuReply
            // 
            this.mnuReply.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Reply;
            this.mnuReply.Name = "mnuReply";
            this.mnuReply.Size = new System.Drawing.Size(151, 22);
            this.mnuReply.Text = "&Reply...";
            this.mnuReply.ToolTipText = "Reply";
            this.mnuReply.Click += new System.EventHandler(this.mnuReply_Click);
            // 
            // mnuReplyToAll
            // 
            this.mnuReplyToAll.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Reply_to_All;
            this.mnuReplyToAll.Name = "mnuReplyToAll";
            this.mnuReplyToAll.Size = new System.Drawing.Size(151, 22);
            this.mnuReplyToAll.Text = "Reply to &All...";
            this.mnuReplyToAll.ToolTipText = "Reply to All";
            this.mnuReplyToAll.Click += new System.EventHandler(this.mnuReplyToAll_Click);
            // 
            // mnuForward
            // 
            this.mnuForward.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Forward;
            this.mnuForward.Name = "mnuForward";
            this.mnuForward.Size = new System.Drawing.Size(151, 22);
            this.mnuForward.Text = "For&ward...";
            this.mnuForward.ToolTipText = "Forward";
            this.mnuForward.Click += new System.EventHandler(this.mnuForward_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Refresh;
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Size = new System.Drawing.Size(151, 22);
            this.mnuRefresh.Text = "Refre&sh";
            this.mnuRefresh.ToolTipText = "Refresh";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 65);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.viewFolderList);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.splitRightSide);
            this.splitMain.Panel2.Controls.Add(this.pnlRightSideBarEmpty);
            this.splitMain.Size = new System.Drawing.Size(810, 586);
            this.splitMain.SplitterDistance = 293;
            this.splitMain.TabIndex = 2;
            // 
            // splitRightSide
            // 
            this.splitRightSide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitRightSide.Location = new System.Drawing.Point(0, 0);
            this.splitRightSide.Name = "splitRightSide";
            this.splitRightSide.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitRightSide.Panel1
            // 
            this.splitRightSide.Panel1.Controls.Add(this.viewMessageList);
            // 
            // splitRightSide.Panel2
            // 
            this.splitRightSide.Panel2.Controls.Add(this.viewPreview);
            this.splitRightSide.Size = new System.Drawing.Size(513, 586);
            this.splitRightSide.SplitterDistance = 249;
            this.splitRightSide.TabIndex = 0;
            this.splitRightSide.Visible = false;
            // 
            // pnlRightSideBarEmpty
            // 
            this.pnlRightSideBarEmpty.BackColor = System.Drawing.SystemColors.Window;
            this.pnlRightSideBarEmpty.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRightSideBarEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightSideBarEmpty.Location = new System.Drawing.Point(0, 0);
            this.pnlRightSideBarEmpty.Name = "pnlRightSideBarEmpty";
            this.pnlRightSideBarEmpty.Size = new System.Drawing.Size(513, 586);
            this.pnlRightSideBarEmpty.TabIndex = 1;
            // 
            // viewFolderList
            // 
            this.viewFolderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewFolderList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewFolderList.Location = new System.Drawing.Point(0, 0);
            this.viewFolderList.Margin = new System.Windows.Forms.Padding(4);
            this.viewFolderList.Name = "viewFolderList";
            this.viewFolderList.Size = new System.Drawing.Size(293, 586);
            this.viewFolderList.TabIndex = 0;
            // 
            // viewMessageList
            // 
            this.viewMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewMessageList.Location = new System.Drawing.Point(0, 0);
            this.viewMessageList.Name = "viewMessageList";
            this.viewMessageList.Size = new System.Drawing.Size(513, 249);
            this.viewMessageList.TabIndex = 0;
            // 
            // viewPreview
            // 
            this.viewPreview.BackColor = System.Drawing.Color.White;
            this.viewPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPreview.Location = new System.Drawing.Point(0, 0);
            this.viewPreview.Name = "viewPreview";
            this.viewPreview.Size = new System.Drawing.Size(513, 333);
            this.viewPreview.TabIndex = 0;
            // 
            // viewToolbar
            // 
            this.viewToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.viewToolbar.Location = new System.Drawing.Point(0, 24);
            this.viewToolbar.Name = "viewToolbar";
            this.viewToolbar.Size = new System.Drawing.Size(810, 41);
            this.viewToolbar.TabIndex = 1;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 651);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.viewToolbar);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainWindow";
            this.Text = "Perform Secure Mail";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.splitRightSide.Panel1.ResumeLayout(false);
            this.splitRightSide.Panel2.ResumeLayout(false);
            this.splitRightSide.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuNewMessage;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuIncludeBody;
        private System.Windows.Forms.ToolStripMenuItem mnuActions;
        private System.Windows.Forms.ToolStripMenuItem mnuReply;
        private System.Windows.Forms.ToolStripMenuItem mnuReplyToAll;
        private System.Windows.Forms.ToolStripMenuItem mnuForward;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private Views.MainToolbarView viewToolbar;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.SplitContainer splitRightSide;
        private Views.FolderListView viewFolderList;
        private Views.MessageListView viewMessageList;
        private Views.MessagePreviewView viewPreview;
        private System.Windows.Forms.Panel pnlRightSideBarEmpty;
        private System.Windows.Forms.ToolStripMenuItem mnuEmptyTrash;
    }
}
