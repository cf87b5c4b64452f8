using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MobileUI.Properties;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
    /// <summary>
    /// The messages of the chosen folder, newest first, unread ones in bold. Selecting one posts it on the
    /// board; reply, reply to all and forward open an editor on the new message; delete moves the selected
    /// messages to the trash folder.
    /// </summary>
    internal class MessageListView : ViewControl, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private IMobileMailBusiness _business;
        private IMobileUIFactory _factory;
        private SenderUIModel _sender;
        private Options _options;
        private Guid _folderId = Guid.Empty;
        private Guid _trashFolderId = Guid.Empty;
        private ListView _list = new ListView();
        private MessageListViewHelper _helper;

        public MessageListView()
        {
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.HideSelection = false;
            _list.Columns.Add("From", 150);
            _list.Columns.Add("Subject", 250);
            _list.Columns.Add("Sent", 130);
            _list.SelectedIndexChanged += new EventHandler(list_SelectedIndexChanged);
            this.Controls.Add(_list);
        }

        public void Inject(EventBoard eventBoard, IMobileMailBusiness business, IMobileUIFactory factory, SenderUIModel sender, Options options)
        {
            _eventBoard = eventBoard;
            _business = business;
            _factory = factory;
            _sender = sender;
            _options = options;

            ImageList images = new ImageList();
            images.Images.Add("Forward", Resources.Forward);
            images.Images.Add("Reply", Resources.Reply);
            images.Images.Add("ReplyToAll", Resources.Reply_to_All);
            images.Images.Add("Recycle", Resources.Recycle_Bin);
            _helper = new MessageListViewHelper(business, images);
            _helper.Forward += delegate { onForward(); };
            _helper.Reply += delegate { onReply(_options.IncludeBody, false); };
            _helper.ReplyToAll += delegate { onReply(_options.IncludeBody, true); };
            _helper.Delete += delegate { onDelete(); };
            _list.ContextMenuStrip = _helper.MessageListContextMenuStrip;

            _business.MailboxFolderRefreshed += onMailboxFolderRefreshed;
            _business.NewMessagesReceived += onNewMessagesReceived;
            _business.MessageMovedToFolder += onMessageMovedToFolder;
            _eventBoard.AddSubscriber(this);
        }

        private MailMessageUIModel selectedMessage()
        {
            return _list.SelectedItems.Count > 0 ? (MailMessageUIModel)_list.SelectedItems[0].Tag : null;
        }

        private void addMessage(MailMessageUIModel message)
        {
            ListViewItem item = new ListViewItem(new string[] { message.Sender.Description, message.SubjectText, message.SentTimeUTC.ToLocalTime().ToString("g") });
            item.Tag = message;
            if (!message.ShowAsRead)
            {
                item.Font = new System.Drawing.Font(_list.Font, System.Drawing.FontStyle.Bold);
            }
            _list.Items.Insert(0, item);
        }

        private void onMailboxFolderRefreshed(object sender, MailboxFolderRefreshedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => onMailboxFolderRefreshed(sender, e)));
                return;
            }
            if (e.MailboxFolderId == _folderId)
            {
                _list.BeginUpdate();
                _list.Items.Clear();
                List<MailMessageUIModel> messages = new List<MailMessageUIModel>(e.Messages);
                messages.Sort((a, b) => a.SentTimeUTC.CompareTo(b.SentTimeUTC));
                messages.ForEach(addMessage);
                _list.EndUpdate();
                _eventBoard.PostEvent(this, new MessageSelectedEventArgs(null));
            }
        }

        private void onNewMessagesReceived(object sender, NewMessagesReceivedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => onNewMessagesReceived(sender, e)));
                return;
            }
            if (e.MailboxFolderId == _folderId)
            {
                e.Messages.ForEach(addMessage);
            }
        }

        private void onMessageMovedToFolder(object sender, MessageMovedToFolderEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => onMessageMovedToFolder(sender, e)));
                return;
            }
            foreach (ListViewItem item in new System.Collections.ArrayList(_list.Items))
            {
                MailMessageUIModel message = (MailMessageUIModel)item.Tag;
                if (message.MailboxMessageId.HasValue && e.MailboxMessageIds.Contains(message.MailboxMessageId.Value) && e.MailboxFolderId != _folderId)
                {
                    _list.Items.Remove(item);
                }
            }
        }

        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            _eventBoard.PostEvent(this, new MessageSelectedEventArgs(selectedMessage()));
        }

        private void onReply(bool includeBody, bool toAll)
        {
            MailMessageUIModel message = selectedMessage();
            if (message != null)
            {
                _factory.NewFloatingMessageEditor(toAll ? _business.GetReplyToAllMailMessage(message, _sender, includeBody) : _business.GetReplyMailMessage(message, _sender, includeBody)).Show();
            }
        }

        private void onForward()
        {
            MailMessageUIModel message = selectedMessage();
            if (message != null)
            {
                _factory.NewFloatingMessageEditor(_business.GetForwardMailMessage(message, _sender)).Show();
            }
        }

        private void onDelete()
        {
            List<Guid> ids = new List<Guid>();
            foreach (ListViewItem item in _list.SelectedItems)
            {
                MailMessageUIModel message = (MailMessageUIModel)item.Tag;
                if (message.MailboxMessageId.HasValue)
                {
                    ids.Add(message.MailboxMessageId.Value);
                }
            }
            if (ids.Count > 0 && _trashFolderId != Guid.Empty && _folderId != _trashFolderId)
            {
                _business.MoveToFolder(ids, _trashFolderId);
            }
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is FolderSelectedEventArgs)
            {
                _folderId = ((FolderSelectedEventArgs)e).Folder.MailboxFolderId;
                _list.Items.Clear();
            }
            else if (e is TrashFolderDiscoveredEventArgs)
            {
                _trashFolderId = ((TrashFolderDiscoveredEventArgs)e).TrashFolderId;
            }
            else if (e is ReplyToSelectedMessageEventArgs)
            {
                onReply(((ReplyToSelectedMessageEventArgs)e).IncludeBody, false);
            }
            else if (e is ReplyAllToSelectedMessageEventArgs)
            {
                onReply(((ReplyAllToSelectedMessageEventArgs)e).IncludeBody, true);
            }
            else if (e is ForwardSelectedMessageEventArgs)
            {
                onForward();
            }
            else if (e is DeleteSelectedMessageEventArgs)
            {
                onDelete();
            }
        }
    }
}
