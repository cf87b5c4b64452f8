namespace QuaveVik.Zalvero.Mail.UI.Views
{
    partial class MessageEditorView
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

        private void InitializeComponent()
        {
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.stbutSend = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.butBcc = new System.Windows.Forms.Button();
            this.butCc = new System.Windows.Forms.Button();
            this.butTo = new System.Windows.Forms.Button();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.autoCompleteAddressBarBcc = new QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar();
            this.autoCompleteAddressBarCc = new QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar();
            this.autoCompleteAddressBarTo = new QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar();
            this.wordBody = new QuaveVik.Zalvero.WinF.Controls.MiniWordProcessor();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stbutSend,
            this.toolStripButtonPrint});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(554, 25);
            this.tsMain.TabIndex = 13;
            this.tsMain.Text = "toolStrip1";
            // 
            // stbutSend
            // 
            this.stbutSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stbutSend.Image = global::QuaveVik.Zalvero.Mail.UI.Properties.Resources.Send;
            this.stbutSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stbutSend.Name = "stbutSend";
            this.stbutSend.Size = new System.Drawing.Size(60, 22);
            this.stbutSend.Text = "Send";
            this.stbutSend.Click += new System.EventHandler(this.stbutSend_Click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonPrint.Image = global::QuaveVik.Zalvero.Mail.UI.Properties.Resources.Print;
            this.toolStripButtonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(150, 22);
            this.toolStripButtonPrint.Text = "Print Before Sending";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // butBcc
            // 
            this.butBcc.BackColor = System.Drawing.SystemColors.Control;
            this.butBcc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butBcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butBcc.Location = new System.Drawing.Point(14, 90);
            this.butBcc.Name = "butBcc";
            this.butBcc.Size = new System.Drawing.Size(43, 25);
            this.butBcc.TabIndex = 26;
            this.butBcc.TabStop = false;
            this.butBcc.Text = "Bcc:";
            this.butBcc.UseVisualStyleBackColor = false;
            this.butBcc.Click += new System.EventHandler(this.butBcc_Click);
            // 
            // butCc
            // 
            this.butCc.BackColor = System.Drawing.SystemColors.Control;
            this.butCc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butCc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butCc.Location = new System.Drawing.Point(14, 59);
            this.butCc.Name = "butCc";
            this.butCc.Size = new System.Drawing.Size(43, 25);
            this.butCc.TabIndex = 25;
            this.butCc.TabStop = false;
            this.butCc.Text = "Cc:";
            this.butCc.UseVisualStyleBackColor = false;
            this.butCc.Click += new System.EventHandler(this.butCc_Click);
            // 
            // butTo
            // 
            this.butTo.BackColor = System.Drawing.SystemColors.Control;
            this.butTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butTo.Location = new System.Drawing.Point(14, 28);
            this.butTo.Name = "butTo";
            this.butTo.Size = new System.Drawing.Size(43, 25);
            this.butTo.TabIndex = 24;
            this.butTo.TabStop = false;
            this.butTo.Text = "To:";
            this.butTo.UseVisualStyleBackColor = false;
            this.butTo.Click += new System.EventHandler(this.butTo_Click);
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(63, 121);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(472, 22);
            this.txtSubject.TabIndex = 3;
            this.txtSubject.TextChanged += new System.EventHandler(this.txtSubject_TextChanged);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(6, 124);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(56, 16);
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
            this.autoCompleteAddressBarBcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoCompleteAddressBarBcc.Location = new System.Drawing.Point(63, 90);
            this.autoCompleteAddressBarBcc.Name = "autoCompleteAddressBarBcc";
            this.autoCompleteAddressBarBcc.Padding = new System.Windows.Forms.Padding(4);
            this.autoCompleteAddressBarBcc.PopupWidth = 460;
            this.autoCompleteAddressBarBcc.SelectedItemBackColor = System.Drawing.Color.CornflowerBlue;
            this.autoCompleteAddressBarBcc.SelectedItemForeColor = System.Drawing.Color.White;
            this.autoCompleteAddressBarBcc.Size = new System.Drawing.Size(472, 25);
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
            this.autoCompleteAddressBarCc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoCompleteAddressBarCc.Location = new System.Drawing.Point(63, 59);
            this.autoCompleteAddressBarCc.Name = "autoCompleteAddressBarCc";
            this.autoCompleteAddressBarCc.Padding = new System.Windows.Forms.Padding(4);
            this.autoCompleteAddressBarCc.PopupWidth = 460;
            this.autoCompleteAddressBarCc.SelectedItemBackColor = System.Drawing.Color.CornflowerBlue;
            this.autoCompleteAddressBarCc.SelectedItemForeColor = System.Drawing.Color.White;
            this.autoCompleteAddressBarCc.Size = new System.Drawing.Size(472, 25);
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
            this.autoCompleteAddressBarTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoCompleteAddressBarTo.Location = new System.Drawing.Point(63, 28);
            this.autoCompleteAddressBarTo.Name = "autoCompleteAddressBarTo";
            this.autoCompleteAddressBarTo.Padding = new System.Windows.Forms.Padding(4);
            this.autoCompleteAddressBarTo.PopupWidth = 460;
            this.autoCompleteAddressBarTo.SelectedItemBackColor = System.Drawing.Color.CornflowerBlue;
            this.autoCompleteAddressBarTo.SelectedItemForeColor = System.Drawing.Color.White;
            this.autoCompleteAddressBarTo.Size = new System.Drawing.Size(472, 25);
            this.autoCompleteAddressBarTo.TabIndex = 0;
            this.autoCompleteAddressBarTo.Validating += new System.ComponentModel.CancelEventHandler(this.autoCompleteAddressBarTo_Validating);
            this.autoCompleteAddressBarTo.SizeChanged += new System.EventHandler(this.autoCompleteAddressBar_SizeChanged);
            // 
            // wordBody
            // 
            this.wordBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wordBody.Location = new System.Drawing.Point(3, 147);
            this.wordBody.Name = "wordBody";
            this.wordBody.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n\\viewkind4\\uc1\\pard\\fs20\\par\r\n}\r\n";
            this.wordBody.Size = new System.Drawing.Size(548, 474);
            this.wordBody.TabIndex = 4;
            // 
            // MessageEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.autoCompleteAddressBarBcc);
            this.Controls.Add(this.autoCompleteAddressBarCc);
            this.Controls.Add(this.autoCompleteAddressBarTo);
            this.Controls.Add(this.wordBody);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.butBcc);
            this.Controls.Add(this.butCc);
            this.Controls.Add(this.butTo);
            this.Controls.Add(this.tsMain);
            this.Name = "MessageEditorView";
            this.Size = new System.Drawing.Size(554, 624);
            this.Load += new System.EventHandler(this.MessageEditorView_Load);
            this.Resize += new System.EventHandler(this.MessageEditorView_Resize);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton stbutSend;
        private System.Windows.Forms.Button butBcc;
        private System.Windows.Forms.Button butCc;
        private System.Windows.Forms.Button butTo;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblSubject;
        private QuaveVik.Zalvero.WinF.Controls.MiniWordProcessor wordBody;
        private QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar autoCompleteAddressBarTo;
        private QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar autoCompleteAddressBarCc;
        private QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar autoCompleteAddressBarBcc;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
    }
}
