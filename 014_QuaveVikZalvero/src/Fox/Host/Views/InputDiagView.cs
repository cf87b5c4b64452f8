/*
 * Shows messages from a FoxTalkMessageManager as timestamped lines in a console-style text box.
 * The constructor subscribes to the manager's ReceiveMessageInfo event, and every event appends
 * two lines, marshalled onto the UI thread when needed. TextChanged keeps the text to its newest
 * BUFFERSIZE characters. Dispose removes the event subscription. InitializeView has to be called
 * separately to create the presenter.
 */
namespace QuaveVik.Zalvero.Fox.Host.Views
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using QuaveVik.Zalvero.Fox.Host.Presenters;
    using QuaveVik.Zalvero.Fox.Host.Views.Interfaces;


    public partial class InputDiagView : UserControl, IInputDiagView
    {
        #region Member Variables

        /// <summary>
        /// Null until InitializeView runs.
        /// </summary>
        private InputDiagPresenter _presenter;

        private FoxTalkManager.FoxTalkMessageManager _foxTalkMessageManager;
        private TraceListener.TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        /// <summary>
        /// Makes sure the unsubscription and base disposal happen only once, even if Dispose is
        /// called repeatedly.
        /// </summary>
        bool _isDisposed;

        #endregion


        /// <summary>
        /// The largest number of characters the text box keeps; older text is dropped from the
        /// front.
        /// </summary>
        private const int BUFFERSIZE = 5000000;

        public InputDiagView(FoxTalkManager.FoxTalkMessageManager foxTalkMessageManager, TraceListener.TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            InitializeComponent();

            _tracelistener = tracelistener;
            _traceOn = traceOn;

            _foxTalkMessageManager = foxTalkMessageManager;
            // The manager keeps a reference to this control through this handler until
            // Dispose(true) removes it.
            _foxTalkMessageManager.ReceiveMessageInfo += OnReceiveMessageInfo;
        }

        #region IView

        public void InitializeView()
        {
            _presenter = new InputDiagPresenter(new Models.InputDiagModel(), this);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }


        #endregion


        #region UI Event handlers


        private void buttonClear_Click(object sender, EventArgs e)
        {
            richTextBoxTransactions.Clear();
        }


        #endregion

        #region Transaction Tab

        protected void OnReceiveMessageInfo(object sender, FoxTalkManager.Events.ReceiveMessageInfoEventArgs e)
        {
            // Each event adds two separate lines, and each one gets its own timestamp prefix from
            // OnUpdateReceiveRichEdit.
            AppendReceiveToRichEditControl("FoxTalk message : " + e.FoxTalkFormattedMessage + "\n");
            AppendReceiveToRichEditControl("Unformatted message : " + e.ClientMessage + "\n");
        }

        public delegate void UpdateRichEditReceiveCallback(string text);

        private void OnUpdateReceiveRichEdit(string msg)
        {
            // "HHmm" has no separator, so a message at 14:05 starts with "1405: ".
            msg = DateTime.Now.ToString("HHmm") + ": " + msg;
            richTextBoxTransactions.AppendText(msg);
            // Moving the caret to the end makes ScrollToCaret show the newest line.
            richTextBoxTransactions.SelectionStart = richTextBoxTransactions.Text.Length;
            richTextBoxTransactions.ScrollToCaret();
            richTextBoxTransactions.Refresh();
        }

        private void AppendReceiveToRichEditControl(string msg)
        {
            // The event may be raised on a non-UI thread. BeginInvoke queues the update on the
            // control's thread without blocking the sender.
            if (InvokeRequired)
            {
                object[] param = { msg };
                richTextBoxTransactions.BeginInvoke(new UpdateRichEditReceiveCallback(OnUpdateReceiveRichEdit), param);
            }
            else
                OnUpdateReceiveRichEdit(msg);
        }

        private void richTextBoxTransactions_TextChanged(object sender, EventArgs e)
        {
            if (richTextBoxTransactions.Text.Length > BUFFERSIZE)
            {
                // For a length of 5,000,100, indexStart is 100 and the last 5,000,000 characters
                // are kept. Setting Text raises TextChanged again, but the length no longer
                // exceeds BUFFERSIZE, so the trim stops there.
                int indexStart = richTextBoxTransactions.Text.Length - BUFFERSIZE;
                string str = richTextBoxTransactions.Text.Substring(indexStart);
                richTextBoxTransactions.Clear();
                richTextBoxTransactions.Text = str;
                richTextBoxTransactions.SelectionStart = richTextBoxTransactions.Text.Length;
                richTextBoxTransactions.ScrollToCaret();
                richTextBoxTransactions.Refresh();
            }
        }

        #endregion

        void SetTooltip(object sender)
        {
            Control ctrl = (Control)sender;

            // The tooltip text comes from each control's Tag, which the designer sets to a
            // description string.
            if (!String.IsNullOrEmpty(ctrl.Tag.ToString()))
            {
                tooltip.SetToolTip(ctrl, ctrl.Tag.ToString());    
            }
        }

        private void buttonClear_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void richTextBoxTransactions_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }
        #region Dispose Pattern Implementation

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // Unsubscribing first stops new messages from being appended once the control
                    // is being torn down.
                    _foxTalkMessageManager.ReceiveMessageInfo -= OnReceiveMessageInfo;
                }

                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);

                _isDisposed = true;
            }
        }

        #endregion
    }
}
