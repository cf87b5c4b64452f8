namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views
{
    partial class DebugFoxTalkView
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSendEMessage = new System.Windows.Forms.Button();
            this.buttonSendMMessage = new System.Windows.Forms.Button();
            this.buttonSendNMessage = new System.Windows.Forms.Button();
            this.buttonSendAMessage = new System.Windows.Forms.Button();
            this.buttonSendHMessage = new System.Windows.Forms.Button();
            this.buttonSendKMessage = new System.Windows.Forms.Button();
            this.buttonConnectMessage = new System.Windows.Forms.Button();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonSendEMessage);
            this.groupBox1.Controls.Add(this.buttonSendMMessage);
            this.groupBox1.Controls.Add(this.buttonSendNMessage);
            this.groupBox1.Controls.Add(this.buttonSendAMessage);
            this.groupBox1.Controls.Add(this.buttonSendHMessage);
            this.groupBox1.Controls.Add(this.buttonSendKMessage);
            this.groupBox1.Controls.Add(this.buttonConnectMessage);
            this.groupBox1.Controls.Add(this.textBoxInfo);
            this.groupBox1.Controls.Add(this.buttonConnect);
            this.groupBox1.Controls.Add(this.buttonDisconnect);
            this.groupBox1.Location = new System.Drawing.Point(3, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(634, 411);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // buttonSendEMessage
            // 
            this.buttonSendEMessage.Location = new System.Drawing.Point(9, 226);
            this.buttonSendEMessage.Name = "buttonSendEMessage";
            this.buttonSendEMessage.Size = new System.Drawing.Size(143, 25);
            this.buttonSendEMessage.TabIndex = 19;
            this.buttonSendEMessage.Text = "Send E Message";
            this.buttonSendEMessage.UseVisualStyleBackColor = true;
            // 
            // buttonSendMMessage
            // 
            this.buttonSendMMessage.Location = new System.Drawing.Point(9, 200);
            this.buttonSendMMessage.Name = "buttonSendMMessage";
            this.buttonSendMMessage.Size = new System.Drawing.Size(143, 25);
            this.buttonSendMMessage.TabIndex = 18;
            this.buttonSendMMessage.Text = "Send M Message";
            this.buttonSendMMessage.UseVisualStyleBackColor = true;
            this.buttonSendMMessage.Click += new System.EventHandler(this.buttonSendMMessage_Click);
            // 
            // buttonSendNMessage
            // 
            this.buttonSendNMessage.Location = new System.Drawing.Point(9, 174);
            this.buttonSendNMessage.Name = "buttonSendNMessage";
            this.buttonSendNMessage.Size = new System.Drawing.Size(143, 25);
            this.buttonSendNMessage.TabIndex = 17;
            this.buttonSendNMessage.Text = "Send N Message";
            this.buttonSendNMessage.UseVisualStyleBackColor = true;
            this.buttonSendNMessage.Click += new System.EventHandler(this.buttonSendNMessage_Click);
            // 
            // buttonSendAMessage
            // 
            this.buttonSendAMessage.Location = new System.Drawing.Point(9, 148);
            this.buttonSendAMessage.Name = "buttonSendAMessage";
            this.buttonSendAMessage.Size = new System.Drawing.Size(143, 25);
            this.buttonSendAMessage.TabIndex = 15;
            this.buttonSendAMessage.Text = "Send A Message";
            this.buttonSendAMessage.UseVisualStyleBackColor = true;
            this.buttonSendAMessage.Click += new System.EventHandler(this.buttonSendAMessage_Click);
            // 
            // buttonSendHMessage
            // 
            this.buttonSendHMessage.Location = new System.Drawing.Point(9, 122);
            this.buttonSendHMessage.Name = "buttonSendHMessage";
            this.buttonSendHMessage.Size = new System.Drawing.Size(143, 25);
            this.buttonSendHMessage.TabIndex = 14;
            this.buttonSendHMessage.Text = "Send H Message";
            this.buttonSendHMessage.UseVisualStyleBackColor = true;
            this.buttonSendHMessage.Click += new System.EventHandler(this.buttonSendHMessage_Click);
            // 
            // buttonSendKMessage
            // 
            this.buttonSendKMessage.Location = new System.Drawing.Point(9, 96);
            this.buttonSendKMessage.Name = "buttonSendKMessage";
            this.buttonSendKMessage.Size = new System.Drawing.Size(143, 25);
            this.buttonSendKMessage.TabIndex = 13;
            this.buttonSendKMessage.Text = "Send K2 Message";
            this.buttonSendKMessage.UseVisualStyleBackColor = true;
            // 
            // buttonConnectMessage
            // 
            this.buttonConnectMessage.Location = new System.Drawing.Point(9, 70);
            this.buttonConnectMessage.Name = "buttonConnectMessage";
            this.buttonConnectMessage.Size = new System.Drawing.Size(143, 25);
            this.buttonConnectMessage.TabIndex = 12;
            this.buttonConnectMessage.Text = "Send Connect Message";
            this.buttonConnectMessage.UseVisualStyleBackColor = true;
            this.buttonConnectMessage.Click += new System.EventHandler(this.buttonConnectMessage_Click);
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInfo.Location = new System.Drawing.Point(168, 19);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxInfo.Size = new System.Drawing.Size(447, 371);
            this.textBoxInfo.TabIndex = 16;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(9, 18);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(70, 25);
            this.buttonConnect.TabIndex = 10;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(9, 44);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(70, 25);
            this.buttonDisconnect.TabIndex = 11;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // DebugFoxTalkView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Name = "DebugFoxTalkView";
            this.Size = new System.Drawing.Size(640, 473);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonSendEMessage;
        private System.Windows.Forms.Button buttonSendMMessage;
        private System.Windows.Forms.Button buttonSendNMessage;
        private System.Windows.Forms.Button buttonSendAMessage;
        private System.Windows.Forms.Button buttonSendHMessage;
        private System.Windows.Forms.Button buttonSendKMessage;
        private System.Windows.Forms.Button buttonConnectMessage;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonDisconnect;
    }
}
