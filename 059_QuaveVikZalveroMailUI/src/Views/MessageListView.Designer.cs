namespace QuaveVik.Zalvero.Mail.UI.Views
{
    internal partial class MessageListView
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView lvwMessages;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel pnlNoResults;
        private System.Windows.Forms.Label lblNoResults;
        private System.Windows.Forms.Button btnModifyCriteria;
        private System.Windows.Forms.Panel pnlNoResultsCenter;
        private System.Windows.Forms.ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageListView));
            this.lvwMessages = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlNoResults = new System.Windows.Forms.Panel();
            this.pnlNoResultsCenter = new System.Windows.Forms.Panel();
            this.btnModifyCriteria = new System.Windows.Forms.Button();
            this.lblNoResults = new System.Windows.Forms.Label();
            this.pnlNoResults.SuspendLayout();
            this.pnlNoResultsCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwMessages
            // 
            this.lvwMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvwMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwMessages.FullRowSelect = true;
            this.lvwMessages.HideSelection = false;
            this.lvwMessages.Location = new System.Drawing.Point(0, 0);
            this.lvwMessages.Name = "lvwMessages";
            this.lvwMessages.Size = new System.Drawing.Size(460, 224);
            this.lvwMessages.SmallImageList = this.imageList1;
            this.lvwMessages.TabIndex = 1;
            this.lvwMessages.UseCompatibleStateImageBehavior = false;
            this.lvwMessages.View = System.Windows.Forms.View.Details;
            this.lvwMessages.SelectedIndexChanged += new System.EventHandler(this.lvwMessages_SelectedIndexChanged);
            this.lvwMessages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwMessages_ColumnClick);
            this.lvwMessages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwMessages_MouseDown);
            this.lvwMessages.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvwMessages_ItemDrag);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "From";
            this.columnHeader2.Width = 133;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Subject";
            this.columnHeader3.Width = 148;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Date";
            this.columnHeader4.Width = 142;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, _imageKeyNewConstant);
            // 
            // pnlNoResults
            // 
            this.pnlNoResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNoResults.BackColor = System.Drawing.Color.White;
            this.pnlNoResults.Controls.Add(this.pnlNoResultsCenter);
            this.pnlNoResults.Location = new System.Drawing.Point(13, 28);
            this.pnlNoResults.Name = "pnlNoResults";
            this.pnlNoResults.Size = new System.Drawing.Size(435, 182);
            this.pnlNoResults.TabIndex = 2;
            this.pnlNoResults.Resize += new System.EventHandler(this.pnlNoResults_Resize);
            // 
            // pnlNoResultsCenter
            // 
            this.pnlNoResultsCenter.Controls.Add(this.btnModifyCriteria);
            this.pnlNoResultsCenter.Controls.Add(this.lblNoResults);
            this.pnlNoResultsCenter.Location = new System.Drawing.Point(125, 63);
            this.pnlNoResultsCenter.Name = "pnlNoResultsCenter";
            this.pnlNoResultsCenter.Size = new System.Drawing.Size(226, 52);
            this.pnlNoResultsCenter.TabIndex = 2;
            // 
            // btnModifyCriteria
            // 
            this.btnModifyCriteria.BackColor = System.Drawing.SystemColors.Control;
            this.btnModifyCriteria.Location = new System.Drawing.Point(64, 25);
            this.btnModifyCriteria.Name = "btnModifyCriteria";
            this.btnModifyCriteria.Size = new System.Drawing.Size(104, 24);
            this.btnModifyCriteria.TabIndex = 1;
            this.btnModifyCriteria.Text = "Modify Criteria...";
            this.btnModifyCriteria.UseVisualStyleBackColor = true;
            this.btnModifyCriteria.Click += new System.EventHandler(this.btnModifyCriteria_Click);
            // 
            // lblNoResults
            // 
            this.lblNoResults.AutoSize = true;
            this.lblNoResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoResults.ForeColor = System.Drawing.Color.Black;
            this.lblNoResults.Location = new System.Drawing.Point(3, 0);
            this.lblNoResults.Name = "lblNoResults";
            this.lblNoResults.Size = new System.Drawing.Size(221, 16);
            this.lblNoResults.TabIndex = 0;
            this.lblNoResults.Text = "No matching messages were found.";
            // 
            // MessageListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlNoResults);
            this.Controls.Add(this.lvwMessages);
            this.Name = "MessageListView";
            this.Size = new System.Drawing.Size(460, 224);
            this.Resize += new System.EventHandler(this.MessageListView_Resize);
            this.pnlNoResults.ResumeLayout(false);
            this.pnlNoResultsCenter.ResumeLayout(false);
            this.pnlNoResultsCenter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
