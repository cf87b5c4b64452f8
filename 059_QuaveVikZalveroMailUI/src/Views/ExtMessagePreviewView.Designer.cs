namespace QuaveVik.Zalvero.Mail.UI.Views
{
    partial class ExtMessagePreviewView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tabsView = new System.Windows.Forms.TabControl();
            this.tabMessage = new System.Windows.Forms.TabPage();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerSub = new System.Windows.Forms.SplitContainer();
            this.splitContainerSubject = new System.Windows.Forms.SplitContainer();
            this.labelFrom = new System.Windows.Forms.Label();
            this.comboSender = new System.Windows.Forms.TextBox();
            this.splitContainerCombo = new System.Windows.Forms.SplitContainer();
            this.labelTo = new System.Windows.Forms.Label();
            this.comboRecipients = new System.Windows.Forms.ComboBox();
            this.richBody = new System.Windows.Forms.RichTextBox();
            this.tabDetails = new System.Windows.Forms.TabPage();
            this.richDetails = new System.Windows.Forms.RichTextBox();
            this.tabsView.SuspendLayout();
            this.tabMessage.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerSub.Panel1.SuspendLayout();
            this.splitContainerSub.Panel2.SuspendLayout();
            this.splitContainerSub.SuspendLayout();
            this.splitContainerSubject.Panel1.SuspendLayout();
            this.splitContainerSubject.Panel2.SuspendLayout();
            this.splitContainerSubject.SuspendLayout();
            this.splitContainerCombo.Panel1.SuspendLayout();
            this.splitContainerCombo.Panel2.SuspendLayout();
            this.splitContainerCombo.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabsView
            // 
            this.tabsView.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabsView.Controls.Add(this.tabMessage);
            this.tabsView.Controls.Add(this.tabDetails);
            this.tabsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabsView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabsView.Location = new System.Drawing.Point(0, 0);
            this.tabsView.Name = "tabsView";
            this.tabsView.SelectedIndex = 0;
            this.tabsView.Size = new System.Drawing.Size(495, 411);
            this.tabsView.TabIndex = 1;
            // 
            // tabMessage
            // 
            this.tabMessage.Controls.Add(this.splitContainerMain);
            this.tabMessage.Location = new System.Drawing.Point(4, 4);
            this.tabMessage.Name = "tabMessage";
            this.tabMessage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tabMessage.Size = new System.Drawing.Size(487, 382);
            this.tabMessage.TabIndex = 0;
            this.tabMessage.Text = "Message";
            this.tabMessage.UseVisualStyleBackColor = true;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerSub);
            this.splitContainerMain.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.splitContainerMain.Panel2.Controls.Add(this.richBody);
            this.splitContainerMain.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.splitContainerMain.Size = new System.Drawing.Size(487, 380);
            this.splitContainerMain.SplitterDistance = 59;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 0;
            // 
            // splitContainerSub
            // 
            this.splitContainerSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSub.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerSub.IsSplitterFixed = true;
            this.splitContainerSub.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSub.Name = "splitContainerSub";
            this.splitContainerSub.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerSub.Panel1.Controls.Add(this.splitContainerSubject);
            this.splitContainerSub.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainerSub.Panel1MinSize = 20;
            this.splitContainerSub.Panel2.Controls.Add(this.splitContainerCombo);
            this.splitContainerSub.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainerSub.Panel2MinSize = 20;
            this.splitContainerSub.Size = new System.Drawing.Size(484, 59);
            this.splitContainerSub.SplitterDistance = 31;
            this.splitContainerSub.SplitterWidth = 1;
            this.splitContainerSub.TabIndex = 0;
            // 
            // splitContainerSubject
            // 
            this.splitContainerSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSubject.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerSubject.IsSplitterFixed = true;
            this.splitContainerSubject.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSubject.Name = "splitContainerSubject";
            this.splitContainerSubject.Panel1.Controls.Add(this.labelFrom);
            this.splitContainerSubject.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.splitContainerSubject.Panel2.Controls.Add(this.comboSender);
            this.splitContainerSubject.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splitContainerSubject.Size = new System.Drawing.Size(482, 31);
            this.splitContainerSubject.SplitterDistance = 47;
            this.splitContainerSubject.SplitterWidth = 1;
            this.splitContainerSubject.TabIndex = 0;
            // 
            // labelFrom
            // 
            this.labelFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrom.Location = new System.Drawing.Point(0, 5);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(47, 26);
            this.labelFrom.TabIndex = 0;
            this.labelFrom.Text = "From:";
            this.labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboSender
            // 
            this.comboSender.BackColor = System.Drawing.Color.White;
            this.comboSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboSender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSender.Location = new System.Drawing.Point(0, 3);
            this.comboSender.Name = "comboSender";
            this.comboSender.ReadOnly = true;
            this.comboSender.Size = new System.Drawing.Size(434, 22);
            this.comboSender.TabIndex = 0;
            this.comboSender.WordWrap = false;
            // 
            // splitContainerCombo
            // 
            this.splitContainerCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCombo.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerCombo.IsSplitterFixed = true;
            this.splitContainerCombo.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCombo.Name = "splitContainerCombo";
            this.splitContainerCombo.Panel1.Controls.Add(this.labelTo);
            this.splitContainerCombo.Panel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.splitContainerCombo.Panel2.Controls.Add(this.comboRecipients);
            this.splitContainerCombo.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splitContainerCombo.Size = new System.Drawing.Size(482, 27);
            this.splitContainerCombo.SplitterDistance = 47;
            this.splitContainerCombo.SplitterWidth = 1;
            this.splitContainerCombo.TabIndex = 0;
            // 
            // labelTo
            // 
            this.labelTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTo.Location = new System.Drawing.Point(0, 6);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(47, 21);
            this.labelTo.TabIndex = 2;
            this.labelTo.Text = "To:";
            this.labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboRecipients
            // 
            this.comboRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboRecipients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecipients.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRecipients.FormattingEnabled = true;
            this.comboRecipients.ItemHeight = 16;
            this.comboRecipients.Location = new System.Drawing.Point(0, 3);
            this.comboRecipients.Name = "comboRecipients";
            this.comboRecipients.Size = new System.Drawing.Size(434, 24);
            this.comboRecipients.TabIndex = 1;
            // 
            // richBody
            // 
            this.richBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richBody.Location = new System.Drawing.Point(0, 0);
            this.richBody.Name = "richBody";
            this.richBody.Size = new System.Drawing.Size(484, 320);
            this.richBody.TabIndex = 3;
            this.richBody.Text = "";
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.richDetails);
            this.tabDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tabDetails.Size = new System.Drawing.Size(487, 382);
            this.tabDetails.TabIndex = 1;
            this.tabDetails.Text = "Details";
            this.tabDetails.UseVisualStyleBackColor = true;
            // 
            // richDetails
            // 
            this.richDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richDetails.Location = new System.Drawing.Point(0, 0);
            this.richDetails.Name = "richDetails";
            this.richDetails.Size = new System.Drawing.Size(487, 380);
            this.richDetails.TabIndex = 0;
            this.richDetails.Text = "";
            // 
            // ExtMessagePreviewView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabsView);
            this.Name = "ExtMessagePreviewView";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(495, 411);
            this.tabsView.ResumeLayout(false);
            this.tabMessage.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerSub.Panel1.ResumeLayout(false);
            this.splitContainerSub.Panel2.ResumeLayout(false);
            this.splitContainerSub.ResumeLayout(false);
            this.splitContainerSubject.Panel1.ResumeLayout(false);
            this.splitContainerSubject.Panel2.ResumeLayout(false);
            this.splitContainerSubject.Panel2.PerformLayout();
            this.splitContainerSubject.ResumeLayout(false);
            this.splitContainerCombo.Panel1.ResumeLayout(false);
            this.splitContainerCombo.Panel2.ResumeLayout(false);
            this.splitContainerCombo.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabsView;
        private System.Windows.Forms.TabPage tabMessage;
        private System.Windows.Forms.TabPage tabDetails;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.RichTextBox richDetails;
        private System.Windows.Forms.SplitContainer splitContainerSub;
        private System.Windows.Forms.ComboBox comboRecipients;
        private System.Windows.Forms.RichTextBox richBody;
        private System.Windows.Forms.SplitContainer splitContainerCombo;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.SplitContainer splitContainerSubject;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.TextBox comboSender;
    }
}
