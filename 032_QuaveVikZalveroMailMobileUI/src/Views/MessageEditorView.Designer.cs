namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
    partial class MessageEditorView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton stbutSend;
        private System.Windows.Forms.Button butBcc;
        private System.Windows.Forms.Button butCc;
        private System.Windows.Forms.Button butTo;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblSubject;
        private QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar autoCompleteAddressBarTo;
        private QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar autoCompleteAddressBarCc;
        private QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar autoCompleteAddressBarBcc;
        private System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.ToolStripButton stbutSpellCheck;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageEditorView));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.stbutSend = new System.Windows.Forms.ToolStripButton();
            this.stbutSpellCheck = new System.Windows.Forms.ToolStripButton();
            this.butBcc = new System.Windows.Forms.Button();
            this.butCc = new System.Windows.Forms.Button();
            this.butTo = new System.Windows.Forms.Button();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.autoCompleteAddressBarBcc = new QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar();
            this.autoCompleteAddressBarCc = new QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar();
            this.autoCompleteAddressBarTo = new QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stbutSend,
            this.stbutSpellCheck});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(572, 39);
            this.tsMain.TabIndex = 13;
            this.tsMain.Text = "toolStrip1";
            // 
            // stbutSend
            // 
            this.stbutSend.Image = global::QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Send_Message;
            this.stbutSend.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stbutSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stbutSend.Name = "stbutSend";
            this.stbutSend.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.stbutSend.Size = new System.Drawing.Size(87, 36);
            this.stbutSend.Text = "Send";
            this.stbutSend.Click += new System.EventHandler(this.stbutSend_Click);
            // 
            // stbutSpellCheck
            // 
            this.stbutSpellCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stbutSpellCheck.Image = ((System.Drawing.Image)(resources.GetObject("stbutSpellCheck.Image")));
            this.stbutSpellCheck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stbutSpellCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stbutSpellCheck.Name = "stbutSpellCheck";
            this.stbutSpellCheck.Size = new System.Drawing.Size(36, 36);
            this.stbutSpellCheck.Text = "Spell Check";
            this.stbutSpellCheck.Click += new System.EventHandler(this.stbutSpellCheck_Click);
            // 
            // butBcc
            // 
            this.butBcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBcc.Location = new System.Drawing.Point(14, 104);
            this.butBcc.Name = "butBcc";
            this.butBcc.Size = new System.Drawing.Size(43, 25);
            this.butBcc.TabIndex = 26;
            this.butBcc.TabStop = false;
            this.butBcc.Text = "Bcc:";
            this.butBcc.UseVisualStyleBackColor = true;
            this.butBcc.Click += new System.EventHandler(this.butBcc_Click);
            // 
            // butCc
            // 
            this.butCc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCc.Location = new System.Drawing.Point(14, 73);
            this.butCc.Name = "butCc";
            this.butCc.Size = new System.Drawing.Size(43, 25);
            this.butCc.TabIndex = 25;
            this.butCc.TabStop = false;
            this.butCc.Text = "Cc:";
            this.butCc.UseVisualStyleBackColor = true;
            this.butCc.Click += new System.EventHandler(this.butCc_Click);
            // 
            // butTo
            // 
            this.butTo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butTo.Location = new System.Drawing.Point(14, 42);
            this.butTo.Name = "butTo";
            this.butTo.Size = new System.Drawing.Size(43, 25);
            this.butTo.TabIndex = 24;
            this.butTo.TabStop = false;
            this.butTo.Text = "To:";
            this.butTo.UseVisualStyleBackColor = true;
            this.butTo.Click += new System.EventHandler(this.butTo_Click);
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubject.Location = new System.Drawing.Point(63, 135);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(490, 20);
            this.txtSubject.TabIndex = 3;
            this.txtSubject.TextChanged += new System.EventHandler(this.txtSubject_TextChanged);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(11, 138);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(46, 13);
            this.lblSubject.TabIndex = 27;
            this.lblSubject.Text = "Subject:";
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // autoCompleteAddressBarBcc
            // 
            this.autoCompleteAddressBarBcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoCompleteAddressBarBcc.BackColor = System.Drawing.SystemColors.Window;
            this.autoCompleteAddressBarBcc.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.autoCompleteAddressBarBcc.Location = new System.Drawing.Point(63, 104);
            this.autoCompleteAddressBarBcc.Name = "autoCompleteAddressBarBcc";
            this.autoCompleteAddressBarBcc.Padding = new System.Windows.Forms.Padding(4);
            this.autoCompleteAddressBarBcc.PopupWidth = 460;
            this.autoCompleteAddressBarBcc.SelectedItemBackColor = System.Drawing.Color.CornflowerBlue;
            this.autoCompleteAddressBarBcc.SelectedItemForeColor = System.Drawing.Color.White;
            this.autoCompleteAddressBarBcc.Size = new System.Drawing.Size(490, 25);
            this.autoCompleteAddressBarBcc.TabIndex = 2;
            this.autoCompleteAddressBarBcc.Validating += new System.ComponentModel.CancelEventHandler(this.autoCompleteAddressBarBcc_Validating);
            this.autoCompleteAddressBarBcc.SizeChanged += new System.EventHandler(this.autoCompleteAddressBar_SizeChanged);
            // 
            // autoCompleteAddressBarCc
            // 
            this.autoCompleteAddressBarCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoCompleteAddressBarCc.BackColor = System.Drawing.SystemColors.Window;
            this.autoCompleteAddressBarCc.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.autoCompleteAddressBarCc.Location = new System.Drawing.Point(63, 73);
            this.autoCompleteAddressBarCc.Name = "autoCompleteAddressBarCc";
            this.autoCompleteAddressBarCc.Padding = new System.Windows.Forms.Padding(4);
            this.autoCompleteAddressBarCc.PopupWidth = 460;
            this.autoCompleteAddressBarCc.SelectedItemBackColor = System.Drawing.Color.CornflowerBlue;
            this.autoCompleteAddressBarCc.SelectedItemForeColor = System.Drawing.Color.White;
            this.autoCompleteAddressBarCc.Size = new System.Drawing.Size(490, 25);
            this.autoCompleteAddressBarCc.TabIndex = 1;
            this.autoCompleteAddressBarCc.Validating += new System.ComponentModel.CancelEventHandler(this.autoCompleteAddressBarCc_Validating);
            this.autoCompleteAddressBarCc.SizeChanged += new System.EventHandler(this.autoCompleteAddressBar_SizeChanged);
            // 
            // autoCompleteAddressBarTo
            // 
            this.autoCompleteAddressBarTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoCompleteAddressBarTo.BackColor = System.Drawing.SystemColors.Window;
            this.autoCompleteAddressBarTo.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.autoCompleteAddressBarTo.Location = new System.Drawing.Point(63, 42);
            this.autoCompleteAddressBarTo.Name = "autoCompleteAddressBarTo";
            this.autoCompleteAddressBarTo.Padding = new System.Windows.Forms.Padding(4);
            this.autoCompleteAddressBarTo.PopupWidth = 460;
            this.autoCompleteAddressBarTo.SelectedItemBackColor = System.Drawing.Color.CornflowerBlue;
            this.autoCompleteAddressBarTo.SelectedItemForeColor = System.Drawing.Color.White;
            this.autoCompleteAddressBarTo.Size = new System.Drawing.Size(490, 25);
            this.autoCompleteAddressBarTo.TabIndex = 0;
            this.autoCompleteAddressBarTo.Validating += new System.ComponentModel.CancelEventHandler(this.autoCompleteAddressBarTo_Validating);
            this.autoCompleteAddressBarTo.SizeChanged += new System.EventHandler(this.autoCompleteAddressBar_SizeChanged);
            // 
            // txtBody
            // 
            this.txtBody.Location = new System.Drawing.Point(3, 161);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Size = new System.Drawing.Size(566, 428);
            this.txtBody.TabIndex = 28;
            // 
            // MessageEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.autoCompleteAddressBarBcc);
            this.Controls.Add(this.autoCompleteAddressBarCc);
            this.Controls.Add(this.autoCompleteAddressBarTo);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.butBcc);
            this.Controls.Add(this.butCc);
            this.Controls.Add(this.butTo);
            this.Controls.Add(this.tsMain);
            this.Name = "MessageEditorView";
            this.Size = new System.Drawing.Size(572, 592);
            this.Load += new System.EventHandler(this.MessageEditorView_Load);
            this.Resize += new System.EventHandler(this.MessageEditorView_Resize);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
