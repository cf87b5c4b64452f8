/*
 * A WinForms control that previews the selected mail message, showing sender, recipients and body
 * on the Message tab and an RTF details view on the Details tab, all driven by event-board
 * notifications. Inject supplies the business layer, folder cache, wait indicator and sender
 * model, then subscribes the control. A selection event stores the message, arms a two-second
 * timer if the message is not yet Read, and starts a background worker for whichever tab is
 * showing. Each worker first looks in the folder caches that hold the message. On a miss it asks
 * the business layer, writes the result into every one of those caches, and hands the text to the
 * controls on the UI thread. When the timer ticks, the message status is set to Read on another
 * worker. Right-clicking the body opens a WPF context menu with cut, copy and paste.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.WinF;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    public partial class ExtMessagePreviewView : ViewControl, IEventBoardSubscriber
    {
        #region Fields

        /// <summary>
        /// Context menu for the body box. Its items are looked up by position, and index 2 must
        /// stay Paste, so the order in which the constructor adds them matters.
        /// </summary>
        System.Windows.Controls.ContextMenu cm = new System.Windows.Controls.ContextMenu();
        /// <summary>
        /// Milliseconds an unread message must stay selected before the tick that marks it read.
        /// Inject applies this value to the timer.
        /// </summary>
        const int _markReadAfterIntervalConstant = 2000;
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread. It is enabled only while an unread
        /// message is selected.
        /// </summary>
        private Timer _timer = new Timer();
        private IMailBusiness _business;
        /// <summary>
        /// The message being shown. A selection event without a message sets it to null, and the
        /// controls are cleared.
        /// </summary>
        private MailMessageUIModel _message;
        private BackgroundWorker _getDetailsWorker = new BackgroundWorker();
        private BackgroundWorker _getPreviewWorker = new BackgroundWorker();
        private BackgroundWorker _markMessageReadWorker = new BackgroundWorker();
        private BackgroundWorker _setStatusToReadWorker = new BackgroundWorker();
        private EventBoard _eventBoard;
        private WaitIndicator _wait;
        private SenderUIModel _sender;
        private QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache.IMailboxCache _mailboxCache;
        /// <summary>
        /// Id of the last message with a value. Comparing against it tells a new selection from a
        /// repost of the same message, and only a new selection forces the Message tab to the
        /// front.
        /// </summary>
        private Guid _lastViewedMbMessageId = new Guid();
        /// <summary>
        /// Set when a preview is asked for while the preview worker is busy. onGetPreviewCompleted
        /// consumes it to run one more preview.
        /// </summary>
        private bool _previewPending;

        #endregion Fields

        #region Constructors

        public ExtMessagePreviewView()
        {
            // Must run first because richBody, which the menu wiring below uses, is created here.
            InitializeComponent();

            _getDetailsWorker.DoWork += onGetDetailsDoWork;
            _getPreviewWorker.DoWork += onGetPreviewDoWork;
            // Only the preview worker has a completion handler, which is what lets a queued
            // preview request run later.
            _getPreviewWorker.RunWorkerCompleted += onGetPreviewCompleted;
            _markMessageReadWorker.DoWork += onMarkMessageReadDoWork;
            _setStatusToReadWorker.DoWork += onSetStatusToReadDoWork;

            System.Windows.Controls.MenuItem cut = new System.Windows.Controls.MenuItem();
            cut.Header = "Cut";
            cut.Click += new System.Windows.RoutedEventHandler(this.mi_Cut);
            cm.Items.Add(cut);
            System.Windows.Controls.MenuItem copy = new System.Windows.Controls.MenuItem();
            copy.Header = "Copy";
            copy.Click += new System.Windows.RoutedEventHandler(this.mi_Copy);
            cm.Items.Add(copy);
            System.Windows.Controls.MenuItem paste = new System.Windows.Controls.MenuItem();
            paste.Header = "Paste";
            paste.Click += new System.Windows.RoutedEventHandler(this.mi_Paste);
            paste.IsEnabled = false;
            cm.Items.Add(paste);
            richBody.MouseUp += new MouseEventHandler(this.richBody_MouseUp);

            // Paste starts disabled and is enabled here only if the clipboard already holds RTF or
            // plain text. Otherwise it turns on after the first Cut or Copy from this menu.
            if (Clipboard.ContainsText(TextDataFormat.Rtf) || Clipboard.ContainsText(TextDataFormat.Text))
            {
                if (!((System.Windows.Controls.MenuItem)cm.Items[2]).IsEnabled)
                {
                    ((System.Windows.Controls.MenuItem)cm.Items[2]).IsEnabled = true;
                }
            }
        }

        private void richBody_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-button release opens the menu; other buttons keep the box's normal
            // behaviour.
            if (e.Button == MouseButtons.Right)
            {
                cm.IsOpen = true;
            }
        }

        private void mi_Cut(object sender, EventArgs e)
        {
            // RichTextBox.Cut moves the selection onto the clipboard, which is why Paste can be
            // enabled afterwards.
            this.richBody.Cut();
            if (!((System.Windows.Controls.MenuItem)cm.Items[2]).IsEnabled)
            {
                ((System.Windows.Controls.MenuItem)cm.Items[2]).IsEnabled = true;
            }
        }

        private void mi_Copy(object sender, EventArgs e)
        {
            // The clipboard is emptied and then given only the RTF form of the selection, with no
            // separate plain-text entry.
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Rtf, this.richBody.SelectedRtf);
            if (!((System.Windows.Controls.MenuItem)cm.Items[2]).IsEnabled)
            {
                ((System.Windows.Controls.MenuItem)cm.Items[2]).IsEnabled = true;
            }
        }

        private void mi_Paste(object sender, EventArgs e)
        {
            // RTF is preferred so formatting survives, and plain text is the fallback. If the
            // clipboard holds neither, nothing is pasted.
            if (Clipboard.ContainsText(TextDataFormat.Rtf))
            {
                this.richBody.SelectedRtf = Clipboard.GetData(DataFormats.Rtf).ToString();
            }
            else if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                this.richBody.SelectedText = Clipboard.GetData(DataFormats.Text).ToString();
            }
        }

        #endregion Constructors

        #region IEventBoardSubscriber

        /// <summary>
        /// Must be called before any event arrives, because the handlers and workers use every
        /// dependency set here. The Tick handler is attached here rather than in the constructor,
        /// so a second call would attach it again.
        /// </summary>
        public void Inject(EventBoard eventBoard, IMailBusiness business, WaitIndicator wait, SenderUIModel sender, QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache.IMailboxCache mailboxCache)
        {
            _business = business;
            _timer.Tick += timer_Tick;
            _timer.Interval = _markReadAfterIntervalConstant;
            _wait = wait;
            _sender = sender;
            _eventBoard = eventBoard;
            _mailboxCache = mailboxCache;
            // Subscribing last means events can only reach the control once all its fields are
            // set.
            eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Dispatches on the runtime type of the event args. The two checks are independent, and
        /// other event types are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is MessageSelectedEventArgs)
            {
                onMessageSelected(sender, (MessageSelectedEventArgs)e);
            }
            if (e is MessageModifiedEventArgs)
            {
                onMessageModified(sender, (MessageModifiedEventArgs)e);
            }
        }

        private void onMessageSelected(object sender, MessageSelectedEventArgs e)
        {
            bool newMessageSelected = false;

            // Stopping the timer first gives each new selection a full interval, so a tick meant
            // for the previous message never reaches the new one.
            _timer.Enabled = false;
            if (e.Message != null)
            {
                if (e.Message.MailboxMessageId != _lastViewedMbMessageId)
                {
                    newMessageSelected = true;
                }
                _lastViewedMbMessageId = e.Message.MailboxMessageId.Value;
            }
            _message = e.Message;

            if (_message != null)
            {
                // Only messages that are not Read arm the timer, so a message already Read never
                // triggers a status update.
                if (_message.MbMessageStatus != MailboxMessageStatusTypeUIModel.Read)
                {
                    _timer.Enabled = true;
                }

                // prompt stale details for active tab
                if (tabsView.SelectedTab == tabMessage)
                {
                    // A request that arrives while the worker is busy runs once the worker completes.
                    if (!_getPreviewWorker.IsBusy)
                    {
                        // The message is passed as the worker argument, so the worker keeps this
                        // reference even if _message changes before it finishes.
                        _getPreviewWorker.RunWorkerAsync(this._message);
                    }
                    else
                    {
                        // There is a single flag, so several selections made while the worker is
                        // busy collapse into one rerun. For example, if A and then B are selected
                        // during a busy preview, only the message current at completion (B) is
                        // loaded.
                        _previewPending = true;
                    }
                }
                else if (!_getDetailsWorker.IsBusy)
                {
                    // A details request made while that worker is busy is dropped; there is no
                    // pending flag for details.
                    _getDetailsWorker.RunWorkerAsync(this._message);
                }
            }
            else
            {
                // Selecting no message blanks every field on both tabs.
                this.comboSender.Text = string.Empty;
                this.comboRecipients.Items.Clear();
                this.richBody.Clear();
                this.richDetails.Clear();
            }

            // Only a different message pulls the view back to the Message tab; selecting the same
            // message again leaves the user on the tab they chose.
            if (newMessageSelected)
            {
                tabsView.SelectedTab = tabMessage;
            }
        }

        private void onGetPreviewCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_previewPending)
            {
                // The flag is cleared before the checks, so a queued request is discarded rather
                // than kept if the message was cleared, the tab changed or the worker is busy
                // again.
                _previewPending = false;
                if (_message != null && tabsView.SelectedTab == tabMessage && !_getPreviewWorker.IsBusy)
                {
                    _getPreviewWorker.RunWorkerAsync(this._message);
                }
            }
        }

        /// <summary>
        /// The event's contents are not read; details are reloaded for the current _message, and
        /// only while the Details tab is shown and the worker is idle.
        /// </summary>
        private void onMessageModified(object sender, MessageModifiedEventArgs e)
        {
            // only refresh details while it is visible
            if (tabsView.SelectedTab == tabDetails && !_getDetailsWorker.IsBusy)
            {
                _getDetailsWorker.RunWorkerAsync(this._message);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Disabled at once, so each selection produces at most one tick.
            _timer.Enabled = false;
            // Messages without a mailbox id never change status.
            if (_message.MailboxMessageId.HasValue)
            {
                switch (_message.MbMessageStatus)
                {
                    case MailboxMessageStatusTypeUIModel.Read:
                    case MailboxMessageStatusTypeUIModel.UserReadButUnconfirmed:
                        break; // do nothing

                    case MailboxMessageStatusTypeUIModel.Received:
                        // Message Received - leave 'em alone cuz we're just peekin' at emails.
                        break;

                    case MailboxMessageStatusTypeUIModel.Closed:
                    default:
                        // every status ahead of Read gets marked read; later ones are left alone
                        if (_message.MbMessageStatus < MailboxMessageStatusTypeUIModel.Read && !_setStatusToReadWorker.IsBusy)
                        {
                            _setStatusToReadWorker.RunWorkerAsync(this._message.MailboxMessageId.Value);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reloads data for the tab just shown, using the same idle checks as a selection but with
        /// no pending flag.
        /// </summary>
        private void tabsView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_message != null)
            {
                // tab switched - update stale data

                if (tabsView.SelectedTab == tabMessage)
                {
                    if (!_getPreviewWorker.IsBusy)
                    {
                        _getPreviewWorker.RunWorkerAsync(this._message);
                    }
                }
                else if (!_getDetailsWorker.IsBusy)
                {
                    _getDetailsWorker.RunWorkerAsync(this._message);
                }
            }
        }

        /// <summary>
        /// Called from workers, it posts the update to the UI thread without waiting. If the handle
        /// does not exist yet, the update is silently skipped.
        /// </summary>
        private void GetRTF(RichTextBox rtb, string text)
        {
            if (rtb.InvokeRequired)
            {
                object[] parameters = { rtb, text };
                if (rtb.IsHandleCreated)
                {
                    rtb.BeginInvoke(new GetRTFDelegate(new GetRTFDelegate(SetRTF)), parameters);
                }
                parameters = null;
            }
            else
            {
                SetRTF(rtb, text);
            }
        }

        private delegate void GetRTFDelegate(RichTextBox rtb, string text);

        private void SetRTF(RichTextBox rtb, string text)
        {
            try
            {
                // Invalid RTF raises ArgumentException, and the fallback shows the same string as
                // plain text, so non-RTF content still appears.
                rtb.Rtf = text;
            }
            catch (ArgumentException)
            {
                rtb.Text = text;
            }
        }

        /// <summary>
        /// Unlike GetRTF, there is no handle check before BeginInvoke.
        /// </summary>
        private void GetCombo(ComboBox cmb, string text)
        {
            if (cmb.InvokeRequired)
            {
                object[] parameters = { cmb, text };
                cmb.BeginInvoke(new GetComboDelegate(new GetComboDelegate(SetCombo)), parameters);
                parameters = null;
            }
            else
            {
                SetCombo(cmb, text);
            }
        }

        private delegate void GetComboDelegate(ComboBox cmb, string text);

        /// <summary>
        /// Example: "To: b@x; a@x;\n" loses the newline and the label to give " b@x; a@x;".
        /// Splitting gives [" b@x", " a@x"], sorting puts " a@x" first, and the items become "a@x;"
        /// and "b@x;". Sorting runs before trimming, so leading spaces take part in the order.
        /// </summary>
        private void SetCombo(ComboBox cmb, string text)
        {
            text = text.Replace("\n", "");
            text = text.Replace("To:", "");
            text = text.Replace("From:", "");
            string[] result = text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            Array.Sort(result);

            List<string> items = result.Where(f => !string.IsNullOrEmpty(f.Trim())).ToList<string>();
            cmb.Items.Clear();
            items.ForEach(delegate(String s) { cmb.Items.Add(s.Trim() + ";"); });         
        }

        /// <summary>
        /// Both this and GetCombo post to the same control's queue, so the selection runs after the
        /// list has been filled.
        /// </summary>
        private void GetComboItem(ComboBox cmb)
        {
            if (cmb.InvokeRequired)
            {
                object[] parameters = { cmb };
                cmb.BeginInvoke(new GetComboItemDelegate(new GetComboItemDelegate(SetComboItem)), parameters);
                parameters = null;
            }
            else
            {
                SetComboItem(cmb);
            }
        }

        private delegate void GetComboItemDelegate(ComboBox cmb);

        private void SetComboItem(ComboBox cmb)
        {
            // An empty list keeps its selection unchanged; otherwise the first sorted entry is
            // shown in the drop-down list.
            if (cmb.Items.Count > 0)
            {
                cmb.SelectedIndex = 0;
            }
        }

        #region GetText

        private void GetText(TextBox txt, string text)
        {
            if (txt.InvokeRequired)
            {
                object[] parameters = { txt, text };
                txt.BeginInvoke(new GetTextDelegate(new GetTextDelegate(SetText)), parameters);
                parameters = null;
            }
            else
            {
                SetText(txt, text);
            }
        }

        private delegate void GetTextDelegate(TextBox txt, string text);  

        /// <summary>
        /// Parsing matches SetCombo, but each pass overwrites the box. Example: "From: z@x; a@x"
        /// sorts to [" a@x", " z@x"], so the box ends up showing "z@x", and empty input leaves it
        /// blank.
        /// </summary>
        private void SetText(TextBox txt, string text)
        {
            text = text.Replace("\n", "");
            text = text.Replace("To:", "");
            text = text.Replace("From:", "");
            string[] result = text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            Array.Sort(result);

            List<string> items = result.Where(f => !string.IsNullOrEmpty(f.Trim())).ToList<string>();
            txt.Text = string.Empty;
            items.ForEach(delegate(String s) { txt.Text = s.Trim(); });
        }
        #endregion GetText



        #endregion IEventBoardSubscriber

        #region Background Workers

        private void onMarkMessageReadDoWork(object sender, DoWorkEventArgs e)
        {
            // Any argument that is not a boxed Guid becomes null here, and no call is made.
            Guid? workParams = e.Argument as Guid?;
            if (workParams.HasValue && (Guid)workParams != null)
            {
                _business.MarkMailRead((Guid)workParams);
            }
        }

        /// <summary>
        /// Runs from the timer tick and records Read status tagged with the client type constant.
        /// </summary>
        private void onSetStatusToReadDoWork(object sender, DoWorkEventArgs e)
        {
            Guid? workParams = e.Argument as Guid?;
            if (workParams.HasValue && (Guid)workParams != null)
            {
                _business.UpdateMbMessageStatus((Guid)workParams, QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums.MailboxMessageStatusTypeBLClient.Read, QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums.MailClientTypeBLClient.MAIL_ZALVERO_CLIENT);
            }
        }

        private void onGetDetailsDoWork(object sender, DoWorkEventArgs e)
        {
            MailMessageUIModel workParams = e.Argument as MailMessageUIModel;
            if (workParams != null)
            {
                string details = null;

                // The message must have a mailbox id; the lookup returns every folder cache that
                // holds it.
                var shareFolders = _mailboxCache.GetFolderCachesContainingMessage(workParams.MailboxMessageId.Value);
                foreach (var shareFolder in shareFolders)
                {
                    var cachedDetails = shareFolder.GetMessageCache(workParams.MailboxMessageId.Value);
                    // The first cache with non-null details wins, and the rest are not checked.
                    if (cachedDetails.DetailsRtf != null)
                    {
                        details = cachedDetails.DetailsRtf;
                        break; // no need to keep trying other sections
                    }
                }
                
                // show that we're working
                if(details == null)
                {
                    // Invoke waits for the UI thread, so the wait indicator is on before the
                    // possibly slow fetch starts.
                    base.Invoke(new MethodInvoker(() => { _wait.Enabled = true; }));
                    details = _business.GetMessageDetailsRtf(workParams, _sender);
                    foreach (var shareFolder in shareFolders)
                    {
                        // The fetched text is written into every cache that holds the message, so
                        // opening it from any of those folders later skips the fetch.
                        shareFolder.GetMessageCache(workParams.MailboxMessageId.Value).DetailsRtf = details;
                    }
                }

                // update control
                base.Invoke(new MethodInvoker(() => {
                    try
                    {
                        richDetails.Rtf = details;
                    }
                    catch (ArgumentException)
                    {
                        richDetails.Text = details;
                    }
                    // The indicator is switched off on both the cached and the fetched path,
                    // inside the same blocking Invoke that updates the box.
                    _wait.Enabled = false;
                }));
            }
        }

        private void onGetPreviewDoWork(object sender, DoWorkEventArgs e)
        {
            MailMessageUIModel workParams = e.Argument as MailMessageUIModel;
            if (workParams != null)
            {
                Dictionary<string, string> dicPreview = new Dictionary<string, string>();

                var shareFolders = _mailboxCache.GetFolderCachesContainingMessage(workParams.MailboxMessageId.Value);
                foreach (var shareFolder in shareFolders)
                {
                    var cachedPreview = shareFolder.GetMessageCache(workParams.MailboxMessageId.Value);
                    // A cache entry counts only if its dictionary is non-null. An empty
                    // dictionary, from the cache or newly created, leads to a fetch below.
                    if (cachedPreview.PreviewRtfAsCollapsed != null)
                    {
                        dicPreview = cachedPreview.PreviewRtfAsCollapsed;
                        break; // no need to keep trying other sections
                    }
                }

                if (dicPreview.Count == 0)
                {
                    dicPreview = _business.GetMessagePreviewRtfAsCollapsed(workParams, true, _sender);
                    foreach (var shareFolder in shareFolders)
                    {
                        // Every cache gets the same dictionary reference.
                        shareFolder.GetMessageCache(workParams.MailboxMessageId.Value).PreviewRtfAsCollapsed = dicPreview;
                    }
                }

                // update control
                try
                {
                    foreach (KeyValuePair<string, string> kvp in dicPreview)
                    {
                        // Keys are matched case-insensitively and unknown keys are ignored. The
                        // SUBJECT value is written to the sender text box.
                        switch (kvp.Key.ToUpper())
                        {
                            case "SUBJECT":
                                this.GetText(comboSender, kvp.Value);
                                break;

                            case "RECIPIENTS":
                                this.GetCombo(comboRecipients, kvp.Value);
                                this.GetComboItem(comboRecipients);
                                break;

                            case "BODY":
                                this.GetRTF(richBody, kvp.Value);
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                }
            }
        }

        #endregion Background Workers
    }
}
