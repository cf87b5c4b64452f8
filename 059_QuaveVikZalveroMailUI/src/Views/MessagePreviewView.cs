/*
 * Shows the selected mail message in two tabs, the rendered body and a details view, and reacts to
 * selection and modification events posted on the event board. Inject has to run before any event
 * arrives, because it supplies the business layer, cache, wait indicator and sender, and it
 * subscribes the view. Each load runs on a background worker. The worker first looks in every
 * folder cache that holds the message, calls the business layer only if none has the RTF, writes
 * the result back to all of those caches, and then marshals the text onto the UI thread with
 * Invoke. Selecting an unopened message starts a one-shot timer, and when it fires a worker sets
 * the message status to OPENED.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Controls;
using QuaveVik.Zalvero.EventTools.Dispatcher;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.Business;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.WinF;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    public partial class MessagePreviewView : ViewControl, IEventBoardSubscriber
    {
        /// <summary>
        /// Delay in milliseconds between selecting an unopened message and marking it opened;
        /// Inject uses it as the timer interval.
        /// </summary>
        private const int _markReadAfterIntervalConstant = 2000; //ms

        private IMailBusiness _business;
        private MailMessageUIModel _message;
        /// <summary>
        /// WPF context menu opened by right-clicking the body. Item 0 is Copy and item 1 is Paste,
        /// and the handlers below find Paste by that index.
        /// </summary>
        private ContextMenu cm = new ContextMenu();

        private EventBoard _eventBoard;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread. onMessageSelected arms it and Tick
        /// disarms it, so it fires at most once per selection.
        /// </summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        private WaitIndicator _wait;
        private SenderUIModel _sender;
        private IMailboxCache _mailboxCache;

        /// <summary>
        /// A worker cannot be started while it is busy, so every caller checks IsBusy and skips the
        /// request in that case. Only the preview worker's completion handler catches up on a
        /// skipped request.
        /// </summary>
        private BackgroundWorker _getDetailsWorker = new BackgroundWorker();
        private BackgroundWorker _getPreviewWorker = new BackgroundWorker();
        private BackgroundWorker _markMessageReadWorker = new BackgroundWorker();
        private BackgroundWorker _setStatusToReadWorker = new BackgroundWorker();
        /// <summary>
        /// Id of the last selected mailbox message. It tells a newly selected message apart from a
        /// reselection of the same one, so that only a new message switches back to the Message
        /// tab.
        /// </summary>
        private Guid _lastViewedMbMessageId;

        public MessagePreviewView()
        {
            // Must run first, because richBody, the tabs and the other controls used below are
            // created here.
            InitializeComponent();
            _getDetailsWorker.DoWork           += onGetDetailsDoWork;
            _getPreviewWorker.DoWork           += onGetPreviewDoWork;
            _getPreviewWorker.RunWorkerCompleted += onGetPreviewCompleted;
            _getDetailsWorker.RunWorkerCompleted += onGetDetailsCompleted;
            _markMessageReadWorker.DoWork      += onMarkMessageReadDoWork;
            _setStatusToReadWorker.DoWork      += onSetStatusToReadDoWork;

            MenuItem mi = new MenuItem();
            mi.Header = "Copy";
            mi.Click += mi_Copy;
            cm.Items.Add(mi);

            mi = new MenuItem();
            mi.Header = "Paste";
            mi.Click += mi_Paste;
            // Paste starts disabled. It is enabled only if the clipboard holds RTF or text at
            // construction, or after a Copy.
            mi.IsEnabled = false;
            cm.Items.Add(mi);

            richBody.MouseUp += new MouseEventHandler(richBody_MouseUp);


            
            if (System.Windows.Forms.Clipboard.ContainsText(TextDataFormat.Rtf) || System.Windows.Forms.Clipboard.ContainsText(TextDataFormat.Text))
            {
                if (((MenuItem)cm.Items[1]).IsEnabled == false)
                {
                    ((MenuItem)cm.Items[1]).IsEnabled = true;
                }
            }

        }

        void richBody_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Right-click opens the menu by setting IsOpen on the WPF ContextMenu; no Windows
                // Forms menu is attached to richBody.
                cm.IsOpen = true;
            }

        }

        void mi_Cut(object sender, EventArgs e)
        {
            richBody.Cut();
        }

        void mi_Copy(object sender, EventArgs e)
        {
            // The clipboard is cleared and then given only the RTF of the selection, so a later
            // paste keeps its formatting.
            Clipboard.Clear();

            Clipboard.SetData(DataFormats.Rtf, richBody.SelectedRtf);
            if (((MenuItem)cm.Items[1]).IsEnabled == false)
            {
                ((MenuItem)cm.Items[1]).IsEnabled = true;
            }

        }
        void mi_Paste(object sender, EventArgs e)
        {
            // RTF is tried before plain text so that formatting survives. If the clipboard holds
            // neither format, nothing is pasted.
            if (System.Windows.Forms.Clipboard.ContainsText(TextDataFormat.Rtf))
            {
                richBody.SelectedRtf = Clipboard.GetData(DataFormats.Rtf).ToString();
            }
            else if (System.Windows.Forms.Clipboard.ContainsText(TextDataFormat.Text))
            {
                richBody.SelectedText = Clipboard.GetData(DataFormats.Text).ToString();
            }

        }

        /// <summary>
        /// Stores the collaborators that the event handlers and workers use, sets up the
        /// mark-as-opened timer, and registers this view with the event board so that it starts
        /// receiving posted events.
        /// </summary>
        public void Inject(EventBoard eventBoard, IMailBusiness business, WaitIndicator wait, SenderUIModel sender,
            IMailboxCache mailboxCache)
        {
            _business = business;
            _timer.Tick += timer_Tick;
            _timer.Interval = _markReadAfterIntervalConstant;
            _wait = wait;
            _sender = sender;
            _eventBoard = eventBoard;
            _mailboxCache = mailboxCache;
            eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Routes each posted event by its runtime type; events of any other type are ignored.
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

        /// <summary>
        /// Stops the timer first, so the 2000 ms delay restarts for each selection, and re-arms it
        /// only for a message that is not already OPENED. Only the visible tab's content is loaded;
        /// the other tab loads when it is selected. A null message clears both boxes.
        /// </summary>
        private void onMessageSelected(object sender, MessageSelectedEventArgs e)
        {
            bool viewingNewMessage = false;
            _timer.Enabled = false;
            if (e.Message != null)
            {
                if (e.Message.MailboxMessageId != _lastViewedMbMessageId)
                    viewingNewMessage = true;
                _lastViewedMbMessageId = e.Message.MailboxMessageId.Value;
            }
            _message = e.Message;
            if (_message != null)
            {
                if (this._message.MbMessageStatus != MailboxMessageStatusTypeUIModel.OPENED)
                {
                    _timer.Enabled = true;
                }
                if (tabsView.SelectedTab == tabMessage)
                {
                    // If the worker is still loading an earlier message, this request is skipped.
                    // onGetPreviewCompleted then sees that its result is not the current _message
                    // and reloads.
                    if (!_getPreviewWorker.IsBusy)
                    {
                        _getPreviewWorker.RunWorkerAsync(_message);
                    }
                }
                else
                {
                    if (!_getDetailsWorker.IsBusy)
                    {
                        _getDetailsWorker.RunWorkerAsync(_message);
                    }
                }
            }
            else
            {
                richBody.Clear();
                richDetails.Clear();
            }
            // Switching to the Message tab raises SelectedIndexChanged, which starts a preview
            // load if the worker is free. For example, a new selection made while Details is
            // showing starts a details load, then a preview load.
            if (viewingNewMessage)
                tabsView.SelectedTab = tabMessage;
        }

        /// <summary>
        /// Only a visible Details tab is refreshed, and it reloads the current _message rather than
        /// anything carried in the event.
        /// </summary>
        private void onMessageModified(object sender, MessageModifiedEventArgs e)
        {
            if (tabsView.SelectedTab == tabDetails)
            {
                if (!_getDetailsWorker.IsBusy)
                {
                    _getDetailsWorker.RunWorkerAsync(_message);
                }
            }
        }

        /// <summary>
        /// Fires once on the UI thread, 2000 ms after an unopened message was selected. Only
        /// CREATED, DELIVERED, SENDERDELETED and RECIPIENTSDELETED statuses are moved to OPENED.
        /// Any other status, or a message without a mailbox id, is left unchanged.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            _timer.Enabled = false;
            
            if (_message.MailboxMessageId.HasValue)
            {
                switch (this._message.MbMessageStatus)
                {
                    case MailboxMessageStatusTypeUIModel.CREATED:
                    case MailboxMessageStatusTypeUIModel.DELIVERED:
                    case MailboxMessageStatusTypeUIModel.SENDERDELETED:
                    case MailboxMessageStatusTypeUIModel.RECIPIENTSDELETED:
                        if (!_setStatusToReadWorker.IsBusy)
                        {
                            _setStatusToReadWorker.RunWorkerAsync(_message.MailboxMessageId);
                        }
                        break;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Loads the content for whichever tab became visible, so each tab is fetched only when it
        /// is shown.
        /// </summary>
        private void tabsView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_message != null)
            {
                if (tabsView.SelectedTab == tabMessage)
                {
                    if (!_getPreviewWorker.IsBusy)
                    {
                        _getPreviewWorker.RunWorkerAsync(_message);
                    }
                }
                else
                {
                    if (!_getDetailsWorker.IsBusy)
                    {
                        _getDetailsWorker.RunWorkerAsync(_message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread. The first DetailsRtf found in any folder cache holding the
        /// message wins. Otherwise the details are fetched once and stored in every such cache. For
        /// example, a message filed in two folders with nothing cached causes one business call,
        /// and both caches are filled.
        /// </summary>
        private void onGetDetailsDoWork(object sender, DoWorkEventArgs e)
        {
            MailMessageUIModel message = e.Argument as MailMessageUIModel;
            if (message != null)
            {
                string details = null;
                List<IFolderCache> fdrCaches =
                    _mailboxCache.GetFolderCachesContainingMessage(message.MailboxMessageId.Value);
                foreach (IFolderCache fdr in fdrCaches)
                {
                    IMessageCache msgCache = fdr.GetMessageCache(message.MailboxMessageId.Value);
                    if (msgCache.DetailsRtf != null)
                    {
                        details = msgCache.DetailsRtf;
                        break;
                    }
                }
                if (details == null)
                {
                    // Controls may only be touched on the UI thread, so the wait indicator is
                    // switched on through Invoke while the business call runs.
                    Invoke((MethodInvoker) delegate { _wait.Enabled = true; });
                    details = _business.GetMessageDetailsRtf(message, _sender);
                    foreach (IFolderCache fdr in fdrCaches)
                    {
                        fdr.GetMessageCache(message.MailboxMessageId.Value).DetailsRtf = details;
                    }
                }
                // The Rtf setter throws ArgumentException on text that is not valid RTF, so the
                // raw string is shown as plain text instead. On success the wait indicator is
                // turned off here; on error onGetDetailsCompleted does it.
                Invoke((MethodInvoker) delegate
                                       {
                                           try
                                           {
                                               richDetails.Rtf = details;
                                           }
                                           catch (ArgumentException)
                                           {
                                               richDetails.Text = details;
                                           }
                                           _wait.Enabled = false;
                                       });
            }
        }

        /// <summary>
        /// Same cache-then-fetch path as the details load, but without the wait indicator. e.Result
        /// is set to the requested message before any work, so the completion handler can tell
        /// which message this run was for.
        /// </summary>
        private void onGetPreviewDoWork(object sender, DoWorkEventArgs e)
        {
            MailMessageUIModel message = e.Argument as MailMessageUIModel;
            e.Result = message;
            if (message != null)
            {
                string rtf = null;
                List<IFolderCache> fdrCaches = _mailboxCache.GetFolderCachesContainingMessage(message.MailboxMessageId.Value);
                foreach (IFolderCache fdr in fdrCaches)
                {
                    IMessageCache msgCache = fdr.GetMessageCache(message.MailboxMessageId.Value);
                    if (msgCache.PreviewRtf != null)
                    {
                        rtf = msgCache.PreviewRtf;
                        break;
                    }
                }
                if (rtf == null)
                {
                    rtf = _business.GetMessagePreviewRtf(message, true, _sender);
                    foreach (IFolderCache fdr in fdrCaches)
                    {
                        fdr.GetMessageCache(message.MailboxMessageId.Value).PreviewRtf = rtf;
                    }
                }
                Invoke((MethodInvoker) delegate
                                       {
                                           try
                                           {
                                               richBody.Rtf = rtf;
                                           }
                                           catch (ArgumentException)
                                           {
                                               richBody.Text = rtf;
                                           }
                                       });

            }
        }

        /// <summary>
        /// Reloads when the selection changed while the worker ran, but only without an error and
        /// while the Message tab shows. The check uses ReferenceEquals, so a new model instance for
        /// the same message also triggers a reload.
        /// </summary>
        private void onGetPreviewCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && _message != null && tabsView.SelectedTab == tabMessage
                && !ReferenceEquals(e.Result, _message) && !_getPreviewWorker.IsBusy)
            {
                _getPreviewWorker.RunWorkerAsync(_message);
            }
        }

        /// <summary>
        /// The success path needs nothing here, because the DoWork handler already updated the box
        /// through Invoke. An error hides the wait indicator, clears the details box and shows the
        /// exception message.
        /// </summary>
        private void onGetDetailsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _wait.Enabled = false;
                richDetails.Clear();
                MessageBox.Show(e.Error.Message);
            }
        }

        /// <summary>
        /// Expects a boxed Guid as the argument; any other argument leaves id empty and nothing is
        /// called.
        /// </summary>
        private void onMarkMessageReadDoWork(object sender, DoWorkEventArgs e)
        {
            Guid? id = e.Argument as Guid?;
            if (id.HasValue && id.HasValue)
            {
                _business.MarkMailRead(id.Value);
            }
        }

        /// <summary>
        /// Receives the nullable mailbox message id from timer_Tick and sets that message to
        /// OPENED, passing the MOBILE client type.
        /// </summary>
        private void onSetStatusToReadDoWork(object sender, DoWorkEventArgs e)
        {
            Guid? id = e.Argument as Guid?;
            if (id.HasValue && id.HasValue)
            {
                _business.UpdateMbMessageStatus(id.Value, MailboxMessageStatusTypeBLClient.OPENED, MailClientTypeBLClient.MOBILE);
            }

        }

    }

}
