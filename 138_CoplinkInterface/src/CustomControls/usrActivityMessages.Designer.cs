namespace Coplink_Interface.CustomControls
{
    partial class usrActivityMessages
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ListView lvwActivityMessages;
        private System.Windows.Forms.ColumnHeader Time;
        private System.Windows.Forms.ColumnHeader Message;
        private System.Windows.Forms.ContextMenuStrip mnuDropdown;
        private System.Windows.Forms.ToolStripMenuItem mnuClearAll;
        private System.Windows.Forms.ToolStripMenuItem mnuCancel;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvwActivityMessages = new System.Windows.Forms.ListView();
            this.Time = new System.Windows.Forms.ColumnHeader();
            this.Message = new System.Windows.Forms.ColumnHeader();
            this.mnuDropdown = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDropdown.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwActivityMessages
            // 
            this.lvwActivityMessages.AutoArrange = false;
            this.lvwActivityMessages.BackColor = System.Drawing.Color.White;
            this.lvwActivityMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwActivityMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Time,
            this.Message});
            this.lvwActivityMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwActivityMessages.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwActivityMessages.FullRowSelect = true;
            this.lvwActivityMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwActivityMessages.Location = new System.Drawing.Point(0, 0);
            this.lvwActivityMessages.MultiSelect = false;
            this.lvwActivityMessages.Name = "lvwActivityMessages";
            this.lvwActivityMessages.Size = new System.Drawing.Size(354, 224);
            this.lvwActivityMessages.TabIndex = 0;
            this.lvwActivityMessages.UseCompatibleStateImageBehavior = false;
            this.lvwActivityMessages.View = System.Windows.Forms.View.Details;
            this.lvwActivityMessages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwActivityMessages_MouseDown);
            // 
            // Time
            // 
            this.Time.Text = "Date/Time";
            this.Time.Width = 140;
            // 
            // Message
            // 
            this.Message.Text = "Message";
            this.Message.Width = 686;
            // 
            // mnuDropdown
            // 
            this.mnuDropdown.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClearAll,
            this.mnuCancel});
            this.mnuDropdown.Name = "mnuDropdown";
            this.mnuDropdown.Size = new System.Drawing.Size(125, 48);
            // 
            // mnuClearAll
            // 
            this.mnuClearAll.Name = "mnuClearAll";
            this.mnuClearAll.Size = new System.Drawing.Size(124, 22);
            this.mnuClearAll.Text = "Clear All";
            this.mnuClearAll.Click += new System.EventHandler(this.mnuClearAll_Click);
            // 
            // mnuCancel
            // 
            this.mnuCancel.Name = "mnuCancel";
            this.mnuCancel.Size = new System.Drawing.Size(124, 22);
            this.mnuCancel.Text = "Cancel";
            this.mnuCancel.Click += new System.EventHandler(this.mnuCancel_Click);
            // 
            // usrActivityMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lvwActivityMessages);
            this.Name = "usrActivityMessages";
            this.Size = new System.Drawing.Size(354, 224);
            this.mnuDropdown.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
