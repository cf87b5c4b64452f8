namespace QuaveVik.Zalvero.Mail.UI.Views
{
    partial class MessagePreviewView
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
            if(disposing && (components != null))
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
            this.richBody = new System.Windows.Forms.RichTextBox();
            this.tabsView = new System.Windows.Forms.TabControl();
            this.tabMessage = new System.Windows.Forms.TabPage();
            this.tabDetails = new System.Windows.Forms.TabPage();
            this.richDetails = new System.Windows.Forms.RichTextBox();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.tabsView.SuspendLayout();
            this.tabMessage.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // richBody
            // 
            this.richBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richBody.Location = new System.Drawing.Point(0, 0);
            this.richBody.Name = "richBody";
            this.richBody.Size = new System.Drawing.Size(284, 217);
            this.richBody.TabIndex = 0;
            this.richBody.Text = "";
            // 
            // tabsView
            // 
            this.tabsView.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabsView.Controls.Add(this.tabMessage);
            this.tabsView.Controls.Add(this.tabDetails);
            this.tabsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabsView.Location = new System.Drawing.Point(0, 0);
            this.tabsView.Multiline = true;
            this.tabsView.Name = "tabsView";
            this.tabsView.SelectedIndex = 0;
            this.tabsView.Size = new System.Drawing.Size(292, 245);
            this.tabsView.TabIndex = 1;
            this.tabsView.SelectedIndexChanged += new System.EventHandler(this.tabsView_SelectedIndexChanged);
            // 
            // tabMessage
            // 
            this.tabMessage.Controls.Add(this.richBody);
            this.tabMessage.Location = new System.Drawing.Point(4, 4);
            this.tabMessage.Name = "tabMessage";
            this.tabMessage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tabMessage.Size = new System.Drawing.Size(284, 219);
            this.tabMessage.TabIndex = 0;
            this.tabMessage.Text = "Message";
            this.tabMessage.UseVisualStyleBackColor = true;
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.richDetails);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tabDetails.Size = new System.Drawing.Size(284, 219);
            this.tabDetails.TabIndex = 1;
            this.tabDetails.Text = "Details";
            this.tabDetails.UseVisualStyleBackColor = true;
            // 
            // richDetails
            // 
            this.richDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richDetails.Location = new System.Drawing.Point(0, 0);
            this.richDetails.Name = "richDetails";
            this.richDetails.Size = new System.Drawing.Size(284, 217);
            this.richDetails.TabIndex = 0;
            this.richDetails.Text = "";
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Mail Message";
            // 
            // MessagePreviewView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabsView);
            this.Name = "MessagePreviewView";
            this.Size = new System.Drawing.Size(292, 245);
            this.tabsView.ResumeLayout(false);
            this.tabMessage.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox richBody;
        private System.Windows.Forms.TabControl tabsView;
        private System.Windows.Forms.TabPage tabMessage;
        private System.Windows.Forms.TabPage tabDetails;
        private System.Windows.Forms.RichTextBox richDetails;
        private System.Drawing.Printing.PrintDocument printDocument;
    }
}
