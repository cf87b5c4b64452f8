/*
 * Main mail form that connects four child views and itself to a shared EventBoard and to the mail
 * business layer. Menu clicks do no work here: they post event-args objects to the board, and
 * other subscribers act on them. Board events and business events come back in to swap the
 * right-hand area between the empty placeholder panel and the list/preview split, to enable the
 * message menus, and to restore the window from its designer-set minimized state. IncludeBody is
 * kept in step both ways between Options and the menu check. The connection starts only in OnLoad,
 * after every handler is attached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.MobileUI.Containers {
    internal partial class MainWindow : Form, IEventBoardSubscriber {
        /// <summary>
        /// The window posts menu commands to this board and also receives every posted event
        /// through EventBoard_EventPosted.
        /// </summary>
        private readonly EventBoard _eventBoard;
        private readonly IMobileUIFactory _factory;
        private readonly IMobileMailBusiness _business;
        private readonly SenderUIModel _sender;
        private readonly Options _options;

        /// <summary>
        /// InitializeComponent must run first, because toggleMessageMenus and the Inject calls use
        /// controls that it creates.
        /// </summary>
        public MainWindow(EventBoard eventBoard, IMobileUIFactory factory, Options options, IMobileMailBusiness business, SenderUIModel sender, FolderListIcons icons) {
            InitializeComponent();
            _eventBoard = eventBoard;
            _factory = factory;
            _business = business;
            _sender = sender;
            _options = options;

            // Any change to IncludeBody, whatever its source, is copied into the menu check.
            _options.PropertyChanged += onOptionsChanged;

            _business.ShutdownRequested += onShutdownRequested;
            _business.LogOff += onLogOff;
            // These two handlers also serve board events of the same types, so either source can
            // restore the window.
            _business.NewMessagesReceived += onNewMessagesReceived;
            _business.MailboxFolderRefreshed += onMailboxFolderRefreshed;

            // Delete, Reply, Reply to All and Forward start disabled until a message is selected.
            toggleMessageMenus(false);
            new FormFitter(this);

            viewToolbar.Inject(eventBoard, options);
            viewFolderList.Inject(eventBoard, icons, business);
            viewMessageList.Inject(eventBoard, business, factory, sender, options);
            viewPreview.Inject(eventBoard, business, sender);
            // The window subscribes last, so no board event reaches it before all four views are
            // injected.
            _eventBoard.AddSubscriber(this);
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The business handlers attached in the constructor are already in place when the
            // connection begins.
            _business.StartConnection();
        }

        /// <summary>
        /// Dispatch is by runtime type, and the first match handles the event and returns. Unlisted
        /// types, such as the delete or reply events this window posts, are ignored here.
        /// InitiateNewMessageEventArgs is the exception: it is posted by mnuNewMessage_Click and
        /// comes back to onInitiateNewMessage.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e) {
            if (e is MailboxSelectedEventArgs) { onMailboxSelected(sender, (MailboxSelectedEventArgs)e); return;  }
            if (e is FolderSelectedEventArgs) { onFolderSelected(sender, (FolderSelectedEventArgs)e); return;  }
            if (e is InitiateNewMessageEventArgs) { onInitiateNewMessage(sender, (InitiateNewMessageEventArgs)e); return;  }
            if (e is MessageSelectedEventArgs) { onMessageSelected(sender, (MessageSelectedEventArgs)e); return;  }
            if (e is NewMessagesReceivedEventArgs) { onNewMessagesReceived(sender, (NewMessagesReceivedEventArgs)e); return;  }
            if (e is MailboxFolderRefreshedEventArgs) { onMailboxFolderRefreshed(sender, (MailboxFolderRefreshedEventArgs)e); return;  }
        }

        private void onInitiateNewMessage(object sender, InitiateNewMessageEventArgs e) {
            // Builds a blank message for the current sender and opens it in a separate editor form
            // that this window does not own.
            MailMessageUIModel m = _business.GetNewMailMessage(_sender);
            _factory.NewFloatingMessageEditor(m).Show();
        }

        private void onMailboxSelected(object sender, MailboxSelectedEventArgs e) {
            // Selecting a mailbox rather than a folder leaves no message list to show, so the
            // placeholder returns.
            pnlRightSideBarEmpty.Visible = true;
            splitRightSide.Visible = false;
            toggleMessageMenus(false);
        }

        private void onFolderSelected(object sender, FolderSelectedEventArgs e) {
            // Both controls fill splitMain.Panel2, so exactly one of them is meant to be visible.
            splitRightSide.Visible = true;
            pnlRightSideBarEmpty.Visible = false;
        }

        private void onMessageSelected(object sender, MessageSelectedEventArgs e) {
            // A null Message means the selection was cleared, which disables the message-only
            // commands.
            toggleMessageMenus((e.Message != null));
        }

        /// <summary>
        /// If we receive new messages, bring the Mail window up front
        /// </summary>
        /// <remarks>We must use Invoke to safely switch to the Main UI thread prior to changing
        /// the WindowState property.</remarks>
        private void onNewMessagesReceived(object sender, NewMessagesReceivedEventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                Invoke((MethodInvoker)(() => { WindowState = FormWindowState.Normal; }));
            }
        }

        /// <summary>
        /// If the newly refreshed mailbox folder contains recently updated messages, bring the Mail window up front.
        /// </summary>
        /// <remarks>We must use Invoke to safely switch to the Main UI thread prior to changing
        /// the WindowState property.</remarks>
        private void onMailboxFolderRefreshed(object sender, MailboxFolderRefreshedEventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                // The window is restored at most once: the loop returns at the first message with
                // ShowAsRead false. A folder whose messages are all read leaves the window
                // minimized.
                foreach (MailMessageUIModel m in e.Messages) {
                    if (!m.ShowAsRead) {
                        Invoke((MethodInvoker)(() => { WindowState = FormWindowState.Normal; }));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// New Message, Empty Trash, Options and Refresh stay enabled; only these four depend on a
        /// selected message.
        /// </summary>
        private void toggleMessageMenus(bool enabled) {
            mnuDelete.Enabled = enabled;
            mnuReply.Enabled = enabled;
            mnuReplyToAll.Enabled = enabled;
            mnuForward.Enabled = enabled;
        }

        private void onOptionsChanged(object sender, PropertyChangedEventArgs e) {
            mnuIncludeBody.Checked = _options.IncludeBody;
        }

        /// <summary>
        /// Shut down the window when we're asked to shut down
        /// </summary>
        /// <remarks>We must use Invoke to safely switch to the Main UI thread, otherwise
        /// the main form will not close.</remarks>
        private void onShutdownRequested(object sender, EventArgs e) {
            Invoke((MethodInvoker)(() => { Close(); }));
        }

        private void onLogOff(object sender, EventArgs e) {
            // Performs the same reset as onMailboxSelected, but marshalled to the UI thread.
            Invoke((MethodInvoker)(() => {
                pnlRightSideBarEmpty.Visible = true;
                splitRightSide.Visible = false;
                toggleMessageMenus(false);
            }));
        }

        #region UI Handlers

        private void mnuNewMessage_Click(object sender, EventArgs e) {
            _eventBoard.PostEvent(this, new InitiateNewMessageEventArgs());
        }

        private void mnuExit_Click(object sender, EventArgs e) {
            Close();
        }

        private void mnuDelete_Click(object sender, EventArgs e) {
            _eventBoard.PostEvent(this, new DeleteSelectedMessageEventArgs());
        }

        private void mnuReply_Click(object sender, EventArgs e) {
            // The IncludeBody value is captured at click time and carried inside the event.
            _eventBoard.PostEvent(this, new ReplyToSelectedMessageEventArgs(_options.IncludeBody));
        }

        private void mnuReplyToAll_Click(object sender, EventArgs e) {
            _eventBoard.PostEvent(this, new ReplyAllToSelectedMessageEventArgs(_options.IncludeBody));
        }

        private void mnuForward_Click(object sender, EventArgs e) {
            _eventBoard.PostEvent(this, new ForwardSelectedMessageEventArgs());
        }

        private void mnuRefresh_Click(object sender, EventArgs e) {
            _eventBoard.PostEvent(this, new RefreshMailBoxEventArgs());
        }

        /// <summary>
        /// CheckOnClick has already flipped the check when this runs. Writing to Options raises
        /// PropertyChanged, and onOptionsChanged then assigns the same value back to the menu.
        /// </summary>
        private void mnuIncludeBody_CheckStateChanged(object sender, EventArgs e) {
            _options.IncludeBody = mnuIncludeBody.Checked;
        }

        private void mnuEmptyTrash_Click(object sender, EventArgs e) {
            _eventBoard.PostEvent(this, new EmptyTrashEventArgs());
        }

        #endregion

    }
}
