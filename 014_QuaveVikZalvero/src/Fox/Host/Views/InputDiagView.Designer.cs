namespace QuaveVik.Zalvero.Fox.Host.Views
{
    partial class InputDiagView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxTransactions;
        private System.Windows.Forms.RichTextBox richTextBoxTransactions;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.ToolTip tooltip;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxTransactions = new System.Windows.Forms.GroupBox();
            this.richTextBoxTransactions = new System.Windows.Forms.RichTextBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxTransactions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTransactions
            // 
            this.groupBoxTransactions.Controls.Add(this.richTextBoxTransactions);
            this.groupBoxTransactions.Controls.Add(this.buttonClear);
            this.groupBoxTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTransactions.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTransactions.Name = "groupBoxTransactions";
            this.groupBoxTransactions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxTransactions.Size = new System.Drawing.Size(520, 344);
            this.groupBoxTransactions.TabIndex = 0;
            this.groupBoxTransactions.TabStop = false;
            this.groupBoxTransactions.Text = "Transactions";
            // 
            // richTextBoxTransactions
            // 
            this.richTextBoxTransactions.BackColor = System.Drawing.Color.Black;
            this.richTextBoxTransactions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxTransactions.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTransactions.ForeColor = System.Drawing.Color.LimeGreen;
            this.richTextBoxTransactions.Location = new System.Drawing.Point(6, 19);
            this.richTextBoxTransactions.Name = "richTextBoxTransactions";
            this.richTextBoxTransactions.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBoxTransactions.Size = new System.Drawing.Size(507, 255);
            this.richTextBoxTransactions.TabIndex = 0;
            this.richTextBoxTransactions.Tag = "The messages that have been received from the FoxTalk/CPI server.";
            this.richTextBoxTransactions.Text = "";
            this.richTextBoxTransactions.WordWrap = false;
            this.richTextBoxTransactions.TextChanged += new System.EventHandler(this.richTextBoxTransactions_TextChanged);
            this.richTextBoxTransactions.MouseHover += new System.EventHandler(this.richTextBoxTransactions_MouseHover);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(448, 280);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(63, 27);
            this.buttonClear.TabIndex = 1;
            this.buttonClear.Tag = "Clear the messages that have been received from the FoxTalk/CPI server.";
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            this.buttonClear.MouseHover += new System.EventHandler(this.buttonClear_MouseHover);
            // 
            // InputDiagView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxTransactions);
            this.Name = "InputDiagView";
            this.Size = new System.Drawing.Size(520, 344);
            this.groupBoxTransactions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
