namespace QuaveVik.Zalvero.Fox.Host.Views
{
    public class OutputDiagView : System.Windows.Forms.UserControl, QuaveVik.Zalvero.Fox.Host.Views.Interfaces.IOutputDiagView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private QuaveVik.Zalvero.Fox.Host.Presenters.OutputDiagPresenter _presenter;
        private QuaveVik.Zalvero.FoxTalkManager.FoxTalkMessageManager _foxTalkMessageManager;
        private QuaveVik.Zalvero.TraceListener.TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        private bool _isDisposed;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxTransactions;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.RichTextBox richTextBoxTransactions;
        private System.Windows.Forms.ToolTip tooltip;

        /// <summary> 
        /// Creates a new view.
        /// </summary>
        public OutputDiagView(QuaveVik.Zalvero.FoxTalkManager.FoxTalkMessageManager foxTalkMessageManager, QuaveVik.Zalvero.TraceListener.TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            InitializeComponent();

            _tracelistener = tracelistener;
            _traceOn = traceOn;

            _foxTalkMessageManager = foxTalkMessageManager;
            _foxTalkMessageManager.SentMessageInfo += new QuaveVik.Zalvero.FoxTalkManager.Events.SentMessageInfoEventHandler(this.OnSentMessageInfo);
        }

        /// <summary>
        /// Initializes the view. Sets up the presenter and model.
        /// </summary>
        public void InitializeView()
        {
            _presenter = new QuaveVik.Zalvero.Fox.Host.Presenters.OutputDiagPresenter(new QuaveVik.Zalvero.Fox.Host.Models.OutputDiagModel(), this);
        }

        /// <summary>
        /// Handles a change to the model properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">The PropertyChanged event</param>
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Clear the messages that have been sent to the FoxTalk/CPI server.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClear_Click(object sender, System.EventArgs e)
        {
            richTextBoxTransactions.Clear();
        }

        /// <summary>
        /// Output to Send RichTextBox callback
        /// </summary>
        /// <param name="text">The text to append</param>
        public delegate void UpdateRichEditSendCallback(string text);

        protected void OnSentMessageInfo(object sender, QuaveVik.Zalvero.FoxTalkManager.Events.SentMessageInfoEventArgs e)
        {
            // Append raw sent message
            AppendSendToRichEditControl(System.DateTime.Now.ToString("HHmm") + " Raw msg: " + e.ClientMessage + "\n");

            // Append the formatted message
            AppendSendToRichEditControl(System.DateTime.Now.ToString("HHmm") + " FoxTalk message : " + e.FoxTalkFormattedMessage + "\n");
        }

        /// <summary>
        /// SetText for the Send RichTextBox
        /// </summary>
        /// <param name="msg">The message to append</param>
        private void OnUpdateSendRichEdit(string msg)
        {
            //Append message to end
            richTextBoxTransactions.AppendText(msg);

            //Scroll to end with caret
            richTextBoxTransactions.SelectionStart = richTextBoxTransactions.Text.Length;
            richTextBoxTransactions.ScrollToCaret();
            richTextBoxTransactions.Refresh();
        }

        /// <summary>
        /// Send a message to the Send RichTextBox
        /// </summary>
        /// <param name="msg">The message to append</param>
        public void AppendSendToRichEditControl(string msg)
        {
            if (this.InvokeRequired)
            {
                var d = new UpdateRichEditSendCallback(OnUpdateSendRichEdit);
                object[] args = new object[1] { msg };
                richTextBoxTransactions.BeginInvoke(d, args);
                return;
            }
            OnUpdateSendRichEdit(msg);
        }

        /// <summary>
        /// Sets the tooltip for the specified control based on the value
        /// in the tag property for the object.
        /// 
        /// Note: This function is general and can be applied to all controls 
        /// on the view.
        /// </summary>
        /// <param name="sender"></param>
        private void SetTooltip(object sender)
        {
            System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;

            if (!string.IsNullOrEmpty(ctrl.Tag.ToString()))
            {
                tooltip.SetToolTip(ctrl, ctrl.Tag.ToString());
            }
        }

        /// <summary>
        /// Shows a tooltip for the button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClear_MouseHover(object sender, System.EventArgs e)
        {
            SetTooltip(sender);
        }

        /// <summary>
        /// Shows a tooltip for the rich text box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void richTextBoxTransactions_MouseHover(object sender, System.EventArgs e)
        {
            SetTooltip(sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    _foxTalkMessageManager.SentMessageInfo -= new QuaveVik.Zalvero.FoxTalkManager.Events.SentMessageInfoEventHandler(this.OnSentMessageInfo);
                }
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);

                _isDisposed = true;
            }
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.groupBoxTransactions.Size = new System.Drawing.Size(525, 313);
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
            this.richTextBoxTransactions.Size = new System.Drawing.Size(473, 255);
            this.richTextBoxTransactions.TabIndex = 4;
            this.richTextBoxTransactions.Tag = "The messages that have been sent to the FoxTalk/CPI server.";
            this.richTextBoxTransactions.Text = "";
            this.richTextBoxTransactions.WordWrap = false;
            this.richTextBoxTransactions.MouseHover += new System.EventHandler(this.richTextBoxTransactions_MouseHover);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(416, 280);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(63, 27);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.Tag = "Clear the messages that have been sent to the FoxTalk/CPI server.";
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            this.buttonClear.MouseHover += new System.EventHandler(this.buttonClear_MouseHover);
            // 
            // OutputDiagView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxTransactions);
            this.Name = "OutputDiagView";
            this.Size = new System.Drawing.Size(525, 313);
            this.groupBoxTransactions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
