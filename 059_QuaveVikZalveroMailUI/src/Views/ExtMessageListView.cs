using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache.Helpers;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;
using QuaveVik.Zalvero.Mail.UI.UIFormsStore;
using QuaveVik.Zalvero.WinF;
using QuaveVik.Zalvero.WinF.Controls;
using QuaveVik.Zalvero.WinF.Drawing;
using QuaveVik.Zalvero.WinF.ListViewSorters.AllPurpose;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;
using System.Linq;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    internal partial class ExtMessageListView : ViewControl, IEventBoardSubscriber
    {
        private const int _dateColumnConstant = 2; //3 - 1 since indexes start at 0.
        /// <summary>
        /// The image keys must match names set on imageList1 in the designer.
        /// </summary>
        private const string _imageKeyNewConstant = "RedBall";
        private const string _imageKeyMarkAsReadConstant = "OrangeBall";
        /// <summary>
        /// This batch size is used only to decide whether a folder listing was cut off.
        /// </summary>
        private const int _maxItemsReturnedConstant = 20;

        private IMailBusiness _business;
        private IUIFormsFactory _factory;
        private IMailDtoFactory _mailDtoFactory;
        private SenderUIModel _sender;
        private EventBoard _eventBoard;
        private Options _options;
        private FolderListIcons _icons;
        private WaitIndicator _wait;
        private IMailboxCache _mailboxCache;
        private MouseButtons _mouseButtons;
        private IUserPermissions _permissions;
        private ExtMessageListViewHelper _extMessageListViewHelper;

        private BackgroundWorker _getMailMessagesWorker = new BackgroundWorker();
        private BackgroundWorker _itemSelectedWorker = new BackgroundWorker();
        private BackgroundWorker _setStatusToReceivedWorker = new BackgroundWorker();
        private BackgroundWorker _itemShowAsReadWorker = new BackgroundWorker();

        private string _folderStructureXml;
        private bool _showAsReadFlag;
        private Guid _inboxFolderId;

        private bool _sentFolderIsSelected;
        private Guid _sentFolderId;

        public Guid _trashFolderId;
        private bool _unreadFolderIsSelected;
        private Guid _unreadFolderId;
        private object _currentSelection;

        public ExtMessageListView()
        {
            InitializeComponent();
        }

        public void Inject(EventBoard eventBoard, IMailBusiness business, IUIFormsFactory factory, Guid trashFolderId, SenderUIModel sender, Options options, FolderListIcons icons, WaitIndicator wait, IMailboxCache mailboxCache, IMailDtoFactory mailDtoFactory, IUserPermissions permissions)
        {
            eventBoard.AddSubscriber(this);
            _mailDtoFactory = mailDtoFactory;
            _business = business;
            _trashFolderId = trashFolderId;
            _factory = factory;
            _sender = sender;
            _eventBoard = eventBoard;
            _options = options;
            _icons = icons;
            _wait = wait;
            _mailboxCache = mailboxCache;
            _permissions = permissions;

            // Inject must run before the control is used, because the workers, sorter and menu
            // handlers are wired here and not in the constructor.
            _extMessageListViewHelper = new ExtMessageListViewHelper(_business, this.imageList1);
            lvwMessages.ContextMenuStrip = _extMessageListViewHelper.MessageListContextMenuStrip;

            // The initial sort is on the date column.
            lvwMessages.ListViewItemSorter = new AllPurposeSorter();
            ((AllPurposeSorter)lvwMessages.ListViewItemSorter).ChangeSortColumn(_dateColumnConstant);
            AddEventHandlers();
        }

        private void AddEventHandlers()
        {
            _getMailMessagesWorker.DoWork += onGetMailMessagesDoWork;
            _getMailMessagesWorker.RunWorkerCompleted += onGetMailMessagesWorkerCompleted;
            _getMailMessagesWorker.WorkerSupportsCancellation = true;

            _itemSelectedWorker.DoWork += onItemSelectedDoWork;
            _itemSelectedWorker.RunWorkerCompleted += onItemSelectedWorkerCompleted;
            _itemSelectedWorker.WorkerSupportsCancellation = true;

            _itemShowAsReadWorker.DoWork += onItemShowAsReadDoWork;
            _itemShowAsReadWorker.RunWorkerCompleted += onItemShowAsReadWorkerCompleted;
            _itemShowAsReadWorker.WorkerSupportsCancellation = true;

            _setStatusToReceivedWorker.DoWork += onSetStatusToReceivedDoWork;
            _setStatusToReceivedWorker.RunWorkerCompleted += onSetStatusToReceivedWorkerCompleted;
            _setStatusToReceivedWorker.WorkerSupportsCancellation = true;

            _extMessageListViewHelper.Forward += onForwardClick;
            _extMessageListViewHelper.Reply += onReplyClick;
            _extMessageListViewHelper.ReplyToAll += onReplyToAllClick;
            _extMessageListViewHelper.Recall += onRecallClick;
            _extMessageListViewHelper.MarkAsRead += onMarkAsReadClick;
            _extMessageListViewHelper.MarkAsUnread += onMarkAsUnreadClick;
            _extMessageListViewHelper.MoveToFolder += onMoveClick;
            _extMessageListViewHelper.MoveToTrash += onDeleteClick;
            _extMessageListViewHelper.MessageListContextMenuStrip.Opening += onContextMenuStripOpening;
        }

        private void RemoveEventHandlers()
        {
            try
            {
                _getMailMessagesWorker.DoWork -= onGetMailMessagesDoWork;
                _getMailMessagesWorker.RunWorkerCompleted -= onGetMailMessagesWorkerCompleted;

                _itemSelectedWorker.DoWork -= onItemSelectedDoWork;
                _itemSelectedWorker.RunWorkerCompleted -= onItemSelectedWorkerCompleted;

                _itemShowAsReadWorker.DoWork -= onItemShowAsReadDoWork;
                _itemShowAsReadWorker.RunWorkerCompleted -= onItemShowAsReadWorkerCompleted;

                _setStatusToReceivedWorker.DoWork -= onSetStatusToReceivedDoWork;
                _setStatusToReceivedWorker.RunWorkerCompleted -= onSetStatusToReceivedWorkerCompleted;

                _extMessageListViewHelper.Forward -= onForwardClick;
                _extMessageListViewHelper.Reply -= onReplyClick;
                _extMessageListViewHelper.ReplyToAll -= onReplyToAllClick;
                _extMessageListViewHelper.Recall -= onRecallClick;
                _extMessageListViewHelper.MarkAsRead -= onMarkAsReadClick;
                _extMessageListViewHelper.MarkAsUnread -= onMarkAsUnreadClick;
                _extMessageListViewHelper.MoveToFolder -= onMoveClick;
                _extMessageListViewHelper.MoveToTrash -= onDeleteClick;
                _extMessageListViewHelper.MessageListContextMenuStrip.Opening -= onContextMenuStripOpening;
            }
            catch
            {
            }
        }

        #region IEventBoardSubscriber Members

        /// <summary>
        /// Events are dispatched by argument type; any other type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is FolderSelectedEventArgs)
            {
                onFolderSelected(sender, (FolderSelectedEventArgs)e);
            }
            else if (e is SearchSelectedEventArgs)
            {
                onSearchSelected(sender, (SearchSelectedEventArgs)e);
            }
            else if (e is MailboxSelectedEventArgs)
            {
                onMailboxSelected(sender, (MailboxSelectedEventArgs)e);
            }
            else if(e is SearchModifiedEventArgs)
            {
                onSearchModified(sender, (SearchModifiedEventArgs)e);
            }
            else if (e is DeleteSelectedMessageEventArgs)
            {
                onDeleteSelectedMessage(sender, (DeleteSelectedMessageEventArgs)e);
            }
            else if (e is ForwardSelectedMessageEventArgs)
            {
                onForwardSelectedMessage(sender, (ForwardSelectedMessageEventArgs)e);
            }
            else if (e is ReplyToSelectedMessageEventArgs)
            {
                onReplyToSelectedMessage(sender, (ReplyToSelectedMessageEventArgs)e);
            }
            else if(e is ReplyAllToSelectedMessageEventArgs)
            {
                onReplyAllToSelectedMessage(sender, (ReplyAllToSelectedMessageEventArgs)e);
            }
            else if(e is MoveSelectedMessageEventArgs)
            {
                onMoveSelectedMessage(sender, (MoveSelectedMessageEventArgs)e);
            }
            else if (e is PrintSelectedMessage)
            {
                onPrintSelectedMessage(sender, (PrintSelectedMessage)e);
            }
            else if(e is FolderStructureXmlChangedEventArgs)
            {
                onFolderStructureXmlChanged(sender, (FolderStructureXmlChangedEventArgs)e);
            }
            else if (e is MessageAddedEventArgs)
            {
                onMessageAdded(sender, (MessageAddedEventArgs)e);
            }
            else if (e is MessageModifiedEventArgs)
            {
                onMessageModified(sender, (MessageModifiedEventArgs)e);
            }
            else if (e is TrashFolderDiscoveredEventArgs)
            {
                onTrashFolderDiscoveredEventArgs(sender, (TrashFolderDiscoveredEventArgs)e);
            }
            else if (e is MessageRemovedEventArgs)
            {
                onMessageRemoved(sender, (MessageRemovedEventArgs)e);
            }
        }

        #endregion

        private void onForwardClick(object sender, EventArgs e)
        {
            // Actions are posted to the board rather than run here. This view handles them in
            // EventBoard_EventPosted, just like the same events from any other poster.
            _eventBoard.PostEvent(this, new ForwardSelectedMessageEventArgs());
        }
        private void onReplyClick(object sender, EventArgs e)
        {
            // The reply carries _options.IncludeBody as it stands at click time.
            _eventBoard.PostEvent(this, new ReplyToSelectedMessageEventArgs(_options.IncludeBody));
        }
        private void onReplyToAllClick(object sender, EventArgs e)
        {
            _eventBoard.PostEvent(this, new ReplyAllToSelectedMessageEventArgs(_options.IncludeBody));
        }
        private void onRecallClick(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvwMessages.SelectedItems)
            {
                _business.RecallMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId);
            }
        }
        private void onMarkAsReadClick(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvwMessages.SelectedItems)
            {
                // Only messages with status New change read state. Read ones are skipped when
                // marking read, and unread ones when marking unread.
                if (((MailMessageListItemUIModel)item.Tag).MessageStatus == MailboxMessageStatusTypeUIModel.New && ((MailMessageListItemUIModel)item.Tag).IsRead == false)
                    _business.MarkMailRead(((MailMessageListItemUIModel)item.Tag).MailboxMessageId);
            }
        }
        private void onMarkAsUnreadClick(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvwMessages.SelectedItems)
            {
                if (((MailMessageListItemUIModel)item.Tag).MessageStatus == MailboxMessageStatusTypeUIModel.New && ((MailMessageListItemUIModel)item.Tag).IsRead == true)
                    _business.MarkMailUnRead(((MailMessageListItemUIModel)item.Tag).MailboxMessageId);
            }
        }
        private void onMoveClick(object sender, EventArgs e)
        {
            _eventBoard.PostEvent(this, new MoveSelectedMessageEventArgs());
        }
        private void onDeleteClick(object sender, EventArgs e)
        {
            _eventBoard.PostEvent(this, new DeleteSelectedMessageEventArgs());
        }
        
        private void onForwardSelectedMessage(object sender, ForwardSelectedMessageEventArgs e)
        {
            foreach (ListViewItem item in lvwMessages.SelectedItems)
            {
                // One editor opens per selected message, and getMailMessage may have to fetch each
                // message from the business layer.
                MailMessageUIModel message = getMailMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId);

                MailMessageUIModel forward = _business.GetForwardMailMessage(message, _sender);
                _factory.NewFloatingMessageEditor(forward).Show();
            }
        }

        private void onReplyToSelectedMessage(object sender, ReplyToSelectedMessageEventArgs e)
        {
            foreach (ListViewItem item in lvwMessages.SelectedItems)
            {
                MailMessageUIModel message = getMailMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId);

                MailMessageUIModel reply = _business.GetReplyMailMessage(message, _sender, e.IncludeBody);
                _factory.NewFloatingMessageEditor(reply).Show();
            }
        }

        private void onReplyAllToSelectedMessage(object sender, ReplyAllToSelectedMessageEventArgs e)
        {
            foreach (ListViewItem item in lvwMessages.SelectedItems)
            {
                MailMessageUIModel message = getMailMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId);

                MailMessageUIModel reply = _business.GetReplyToAllMailMessage(message, _sender, e.IncludeBody);
                _factory.NewFloatingMessageEditor(reply).Show();
            }
        }

        private void onMoveSelectedMessage(object sender, MoveSelectedMessageEventArgs e)
        {
            //Show the FolderDialog
            FolderDialog folderDialog = new FolderDialog(_folderStructureXml, _icons);
            // The dialog returns the folder id at index 0 and its path at index 1.
            object[] results = folderDialog.ShowDialog();

            //Make sure the dialog returned a FolderId and FolderPath, otherwise, it was cancelled
            if (results != null)
            {
                Guid folderId = (Guid)results[0];
                string folderPath = (string)results[1];

                // (IDs won't be null, path of Sent Mail or Trash are illegal)
                if (_extMessageListViewHelper.IsIllegalMailDrop(folderPath))
                {
                    return;//<summary>If IsIllegalMailDrop returns 'true', then the mail was dropped at an illegal location//</summary>
                }
                //Otherwise, move the selected messages to the selected folder
                foreach (ListViewItem item in lvwMessages.SelectedItems)
                {
                    // There are three cases: the Trash itself, a folder under Trash, and any other
                    // folder. The first two require CanMessageBeDeleted, and the last requires
                    // CanMessageBeMoved.
                    if (folderId == _trashFolderId) //<-- Dropping into the Trash folder
                    {
                        if (_extMessageListViewHelper.CanMessageBeDeleted((MailMessageListItemUIModel)item.Tag))
                        {
                            // The move is issued for each cache holding the message except one
                            // that is already the target, so a message held in no cache is not
                            // moved.
                            foreach (IFolderCache folderCache in _mailboxCache.GetFolderCachesContainingMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId))
                            {
                                if (!_extMessageListViewHelper.IsItsOwnFolder(folderCache.MailboxFolderId, _trashFolderId))
                                {
                                    _business.MoveToFolder(((MailMessageListItemUIModel)item.Tag).MailboxMessageId, _trashFolderId);
                                }
                            }
                        }
                    }
                    else if (_extMessageListViewHelper.AnyParentFoldersAreTrash(folderId, Guid.Empty))
                    {
                        if (_extMessageListViewHelper.CanMessageBeDeleted((MailMessageListItemUIModel)item.Tag))
                        {
                            foreach (IFolderCache folderCache in _mailboxCache.GetFolderCachesContainingMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId))
                            {
                                if (!_extMessageListViewHelper.IsItsOwnFolder(folderCache.MailboxFolderId, folderId))
                                {
                                    _business.MoveToFolder(((MailMessageListItemUIModel)item.Tag).MailboxMessageId, folderId); //<-- Only move it to the new folder, do not mark it as deleted
                                }
                            }
                        }
                    }
                    else
                    {
                        if (_extMessageListViewHelper.CanMessageBeMoved((MailMessageListItemUIModel)item.Tag))
                        {
                            foreach (IFolderCache folderCache in _mailboxCache.GetFolderCachesContainingMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId))
                            {
                                if (!_extMessageListViewHelper.IsItsOwnFolder(folderCache.MailboxFolderId, folderId))
                                {
                                    _business.MoveToFolder(((MailMessageListItemUIModel)item.Tag).MailboxMessageId, folderId);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void onDeleteSelectedMessage(object sender, DeleteSelectedMessageEventArgs e)
        {
            foreach (ListViewItem item in lvwMessages.SelectedItems)
            {
                // Messages already in Trash are deleted outright. Elsewhere they are moved to the
                // trash folder, and only if CanMessageBeDeleted allows it.
                if(_currentSelection is Folder && ((Folder)_currentSelection).Type == MailFolderTypeUIModel.Deleted)
                {
                    _business.DeleteSelectedMailMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId);
                }
                else
                {
                    if (_extMessageListViewHelper.CanMessageBeDeleted((MailMessageListItemUIModel)item.Tag))
					{
						_business.MoveToFolder(((MailMessageListItemUIModel)item.Tag).MailboxMessageId, _trashFolderId);
					}
                }
            }
        }

        private void onFolderSelected(object sender, FolderSelectedEventArgs e)
        {
            // The no-results panel belongs to searches only.
            pnlNoResults.Visible = false;

            if (e.Folder != null)
            {
                _currentSelection = e.Folder;

                // Only the Inbox and Sent folders record their ids; every other type only clears
                // the Sent flag.
                switch (e.Folder.Type)
                {
                    case MailFolderTypeUIModel.Inbox:
                        _sentFolderIsSelected = false;
                        _inboxFolderId = e.Folder.MailboxFolderId;
                        break;
                    case MailFolderTypeUIModel.Sent:
                        _sentFolderIsSelected = true;
                        _sentFolderId = e.Folder.MailboxFolderId;
                        break;
                    case MailFolderTypeUIModel.Deleted:
                        _sentFolderIsSelected = false;
                        break;
                    case MailFolderTypeUIModel.Mail:
                        _sentFolderIsSelected = false;
                        break;
                    case MailFolderTypeUIModel.Draft:
                        _sentFolderIsSelected = false;
                        break;
                    case MailFolderTypeUIModel.Archive:
                        _sentFolderIsSelected = false;
                        break;
                    case MailFolderTypeUIModel.Folder:
                        _sentFolderIsSelected = false;
                        break;
                }

                // The unread view is recognised by name, ignoring case and spaces: "Unread Mail"
                // and "unreadmail" both become "UNREADMAIL".
                if (e.Folder.Name.ToUpper().Trim().Replace(" ", "") == "UNREADMAIL")
                {
                    _unreadFolderIsSelected = true;
                    // The unread list is drawn from the Inbox id recorded the last time the Inbox
                    // was selected. Until then, _inboxFolderId is Guid.Empty.
                    _unreadFolderId = _inboxFolderId;
                }
                else
                {
                    _unreadFolderIsSelected = false;
                }
                // In Trash, the menu's delete item is relabelled "&Delete" because
                // onDeleteSelectedMessage deletes outright there; elsewhere it reads "&Move to
                // Trash". Labels are compared upper-cased, with the "&" mnemonic included.
                if(e.Folder.Type == MailFolderTypeUIModel.Deleted)
				{
                    foreach(object obj in _extMessageListViewHelper.MessageListContextMenuStrip.Items)
                    {
                        if (((ToolStripItem)obj).Text.ToUpper() == "&MOVE TO TRASH")
                        {
                            ((ToolStripItem)obj).Text = "&Delete";
                            break;
                        }
                    }
				} 
				else
				{
                    foreach (object obj in _extMessageListViewHelper.MessageListContextMenuStrip.Items)
					{
						if (((ToolStripItem)obj).Text.ToUpper() == "&DELETE")
						{
							((ToolStripItem)obj).Text = "&Move to Trash";
							break;
						}
					}
				}

                IFolderCache folderCache = _mailboxCache.GetFolderCache(e.Folder.MailboxFolderId);
                if (folderCache != null)
                {
                    // The unread view is always refetched and never shown from its cache.
                    if (!_unreadFolderIsSelected)
                    {
                        refreshList(folderCache.GetMailMessageListItems(), folderCache.Truncated);
                    }
                    else
                    {
                        // If a fetch is already running, this selection starts none and the list
                        // keeps its previous contents.
                        if (!_getMailMessagesWorker.IsBusy)
                            _getMailMessagesWorker.RunWorkerAsync(e.Folder.MailboxFolderId);
                    }
                }
                else
                {
                    if (!_getMailMessagesWorker.IsBusy)
                        _getMailMessagesWorker.RunWorkerAsync(e.Folder.MailboxFolderId);
                }
            }
        }

        private void onSearchSelected(object sender, SearchSelectedEventArgs e)
        {
            // Search results are never truncated, so no "load more" row is added for them.
            pnlNoResults.Visible = e.Search.Results.Count == 0;

            _currentSelection = e.Search;
            _sentFolderIsSelected = false;
            refreshList(e.Search.Results, false);
        }

        private void onSearchModified(object sender, SearchModifiedEventArgs e)
        {
            // Only the search being shown is refreshed, and not while its criteria are being
            // edited. btnModifyCriteria_Click sets that mode before posting, so its own post does
            // not refresh the list.
            if (_currentSelection == e.Search && e.Search.ModifyCriteriaMode == false)
            {
                pnlNoResults.Visible = e.Search.Results.Count == 0;

                _sentFolderIsSelected = false;
                refreshList(e.Search.Results, false);
            }
        }

        private void onMailboxSelected(object sender, MailboxSelectedEventArgs e)
        {
            // Selecting a mailbox leaves the current rows in place. With no Folder selected, the
            // context menu is cancelled.
            _currentSelection = e.Mailbox;
        }

        private void onPrintSelectedMessage(object sender, PrintSelectedMessage e)
        {
            foreach (ListViewItem item in lvwMessages.SelectedItems)
            {
                MailMessageUIModel message = getMailMessage(((MailMessageListItemUIModel)item.Tag).MailboxMessageId);

                PrintableRichTextBox printableRichTextBox = new PrintableRichTextBox();

                printableRichTextBox.Text = $"Printed {DateTime.Now.ToString()} by \"{_sender.Description}\" <{_sender.Url}>\n\n";
                // Moving the caret to the end before each SelectedRtf or SelectedText assignment
                // makes the text append instead of replacing the header line.
                printableRichTextBox.SelectionStart = printableRichTextBox.TextLength;

                printableRichTextBox.SelectedRtf = _business.GetMessagePreviewRtf(message, _options.PrintRecipients, _sender);
                if (_options.PrintDetails)
                {
                    printableRichTextBox.SelectionStart = printableRichTextBox.TextLength;
                    // Four line breaks separate the preview from the details block.
                    printableRichTextBox.SelectedText = "\n\n\n\n";
                    printableRichTextBox.SelectedRtf = _business.GetMessageDetailsRtf(message, _sender);
                }

                printableRichTextBox.Print();
                // This is reported once per printed message, after Print returns.
                _business.NotifyMessagePrinted((Guid)message.MailboxMessageId);
            }
        }

        private void onTrashFolderDiscoveredEventArgs(object sender, TrashFolderDiscoveredEventArgs e)
        {
            _trashFolderId = e.TrashFolderId;
        }

        private void onFolderStructureXmlChanged(object sender, FolderStructureXmlChangedEventArgs e)
        {
            _folderStructureXml = e.Xml;
        }

        private void onMessageAdded(object sender, MessageAddedEventArgs e)
        {
            // The first cache holding a list item for the message supplies it. Stopping there
            // keeps a message held in several folders from being added more than once.
            foreach (IFolderCache folderCache in _mailboxCache.GetFolderCachesContainingMessage(e.MbMessageId))
            {
                IMessageCache messageCache = folderCache.GetMessageCache(e.MbMessageId);
                if (messageCache != null && messageCache.MessageListItem != null)
                {
                    addMessageToList(messageCache.MessageListItem);
                    break;
                }
            }
        }

        private void onMessageModified(object sender, MessageModifiedEventArgs e)
        {
            foreach (IFolderCache folderCache in _mailboxCache.GetFolderCachesContainingMessage(e.MbMessageId))
            {
                IMessageCache messageCache = folderCache.GetMessageCache(e.MbMessageId);
                if (messageCache != null && messageCache.MessageListItem != null)
                {
                    // Only a row that is already listed is redrawn; if it is not listed, the
                    // remaining caches are still tried.
                    ListViewItem lvi = findMessageListViewItem(e.MbMessageId);
                    if (lvi != null)
                    {
                        refreshMessage(lvi, messageCache.MessageListItem);
                        break;
                    }
                }
            }
        }

        private void onMessageRemoved(object sender, MessageRemovedEventArgs e)
        {
            ListViewItem lvi = findMessageListViewItem(e.MbMessageId);
            if (lvi != null)
            {
                lvwMessages.Items.Remove(lvi);
                // If removing the row empties the selection, a null selection is posted to clear
                // the preview.
                if (lvwMessages.SelectedItems.Count == 0)
                {
                    _eventBoard.PostEvent(this, new MessageSelectedEventArgs(null));
                }
            }
        }

        private ListViewItem findMessageListViewItem(Guid mbMessageId)
        {
            ListViewItem item = null;
            foreach (ListViewItem lvi in lvwMessages.Items)
            {
                MailMessageListItemUIModel listItemUIModel = lvi.Tag as MailMessageListItemUIModel;
                // Rows whose Tag is not a message model, such as the "load more" row, never match.
                // Null comes back when the message is not listed.
                if (listItemUIModel != null && listItemUIModel.MailboxMessageId == mbMessageId)
                {
                    item = lvi;
                    break;
                }
            }
            return item;
        }

        private MailMessageUIModel getMailMessage(Guid mbMessageId)
        {
            // This is called from background workers as well as from the UI thread, and it touches
            // no controls.
            var folderCaches = _mailboxCache.GetFolderCachesContainingMessage(mbMessageId);

            MailMessageUIModel message = null;
            // A fully loaded message may sit in any cache that holds the message; the first one
            // found is used.
            foreach (IFolderCache cache in folderCaches)
            {
                IMessageCache messageCache = cache.GetMessageCache(mbMessageId);
                if (messageCache != null && messageCache.Message != null)
                {
                    message = messageCache.Message;
                    break;
                }
            }

            // Otherwise, the message is fetched and stored back in every cache that holds it, so
            // the next call finds it there. A null result is returned as null and nothing is
            // cached.
            if (message == null)
            {
                message = _business.GetMailMessage(mbMessageId);
                if (message != null)
                {
                    foreach (IFolderCache cache in folderCaches)
                    {
                        cache.Update(message);
                    }
                }
            }

            return message;
        }

        private void refreshList(List<MailMessageListItemUIModel> list, bool truncated)
        {
            // Selection and focus are recorded by message id before Clear and restored while
            // re-adding, so a refresh keeps the user's place when the same messages come back.
            List<Guid> selectedIds = new List<Guid>();
            foreach (ListViewItem selectedItem in lvwMessages.SelectedItems)
            {
                MailMessageListItemUIModel messageListItem = selectedItem.Tag as MailMessageListItemUIModel;
                if (messageListItem != null)
                {
                    selectedIds.Add(messageListItem.MailboxMessageId);
                }
            }

            Guid focusedId = default(Guid);
            if (lvwMessages.FocusedItem != null)
            {
                MailMessageListItemUIModel messageListItem = lvwMessages.FocusedItem.Tag as MailMessageListItemUIModel;
                if (messageListItem != null)
                {
                    focusedId = messageListItem.MailboxMessageId;
                }
            }

            lvwMessages.SuspendLayout();
            lvwMessages.Items.Clear();

            List<Guid> messagesToBeReceived = new List<Guid>();

            foreach (MailMessageListItemUIModel messageListItem in list)
            {
                ListViewItem newItem = addMessageToList(messageListItem);

                if (selectedIds.IndexOf(messageListItem.MailboxMessageId) >= 0)
                    newItem.Selected = true;

                if (messageListItem.MailboxMessageId == focusedId)
                    lvwMessages.FocusedItem = newItem;

                // Messages listed with status Received or Retrieved are collected here and handed
                // to the background worker below, which sets each one to Received.
                switch (messageListItem.MessageStatus)
                {
                    case MailboxMessageStatusTypeUIModel.Received:
                    case MailboxMessageStatusTypeUIModel.Retrieved:
                        messagesToBeReceived.Add(messageListItem.MailboxMessageId);
                        break;
                }
            }

            if (truncated)
            {
                ListViewItem item = new ListViewItem("Click here to load more...");
                FontSetter fs = new FontSetter(item.Font);
                fs.Italic = true;

                item.Font = fs.NewFont();
                // The two empty sub-items give this row the same three columns as a message row.
                item.SubItems.Add("");
                item.SubItems.Add("");

                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    // Every sub-item carries AlwaysLastTag, while the row's own Tag stays null.
                    // The null Tag is how selection, lookup and the context menu tell this row
                    // apart from messages.
                    subItem.Tag = new AlwaysLastTag();
                }

                lvwMessages.Items.Add(item);
            }

            // The first column shows recipients in the Sent folder, so its header follows
            // _sentFolderIsSelected. That flag must already be set for the folder being shown,
            // because refreshMessage reads it too.
            if (_sentFolderIsSelected)
                lvwMessages.Columns[0].Text = "To";
            else
                lvwMessages.Columns[0].Text = "From";

            lvwMessages.ResumeLayout();

            // If nothing is selected after the rebuild, a null selection is posted so the message
            // preview is cleared.
            if (lvwMessages.SelectedItems.Count == 0)
            {
                _eventBoard.PostEvent(this, new MessageSelectedEventArgs(null));
            }

            // If the worker is still busy with an earlier batch, this batch is not sent.
            if (!_setStatusToReceivedWorker.IsBusy)
                _setStatusToReceivedWorker.RunWorkerAsync(messagesToBeReceived);
        }

        private ListViewItem addMessageToList(MailMessageListItemUIModel messageListItem)
        {
            ListViewItem newItem = new ListViewItem();
            refreshMessage(newItem, messageListItem);
            lvwMessages.Items.Add(newItem);

            return newItem;
        }

        private void refreshMessage(ListViewItem listViewItem, MailMessageListItemUIModel mailMessageListItem)
        {
            // Any status other than New draws the row bold with the red ball. New rows are plain,
            // with the orange ball while unread and no icon once read. Rows in the Sent folder are
            // always plain with no icon.
            if (!_sentFolderIsSelected)
            {
                if (mailMessageListItem.MessageStatus != MailboxMessageStatusTypeUIModel.New)
                {
                    FontSetter fontSetter = new FontSetter(lvwMessages.Font);
                    fontSetter.Bold = true;
                    listViewItem.Font = fontSetter.NewFont();

                    listViewItem.ImageKey = _imageKeyNewConstant;
                }
                else
                {
                    if (mailMessageListItem.IsRead)
                    {
                        listViewItem.Font = lvwMessages.Font;
                        listViewItem.ImageKey = null;
                    }
                    else
                    {
                        listViewItem.Font = lvwMessages.Font;
                        listViewItem.ImageKey = _imageKeyMarkAsReadConstant;
                    }
                }
            }
            else if (_sentFolderIsSelected)
            {
                listViewItem.Font = lvwMessages.Font;
                listViewItem.ImageKey = null;
            }
            if (_sentFolderIsSelected)
            {
                listViewItem.Text = formatRecipients(mailMessageListItem.Recipients);
            }
            else
            {
                listViewItem.Text = mailMessageListItem.Sender.Description;
            }

            // Sub-item 0 is the row text, so the subject is sub-item 1 and the date is sub-item 2,
            // the column named by _dateColumnConstant.
            listViewItem.SubItems.Add(mailMessageListItem.SubjectText);

            // Stored times are UTC and are shown in local time.
            DateTime localTime = mailMessageListItem.SentTimeUTC.ToLocalTime();
            listViewItem.SubItems.Add(string.Format("{0}  {1}", localTime.ToShortDateString(), localTime.ToShortTimeString()));

            listViewItem.Tag = mailMessageListItem;
            // The date cell's Tag keeps the UTC DateTime, because the displayed local
            // date-and-time text does not order chronologically as text.
            listViewItem.SubItems[2].Tag = mailMessageListItem.SentTimeUTC;
        }

        private string formatRecipients(List<RecipientUIModel> recipients)
        {
            StringBuilder str = new StringBuilder();

            foreach (RecipientUIModel recipient in recipients)
            {
                if (str.Length != 0)
                    str.Append(", ");

                str.Append(recipient.Description);
            }

            return str.ToString();
        }

        private void btnModifyCriteria_Click(object sender, EventArgs e)
        {
            Search searchFolder = _currentSelection as Search;
            if (searchFolder != null)
            {
                searchFolder.ModifyCriteriaMode = true;
                _eventBoard.PostEvent(this, new SearchModifiedEventArgs(searchFolder));
            }
        }
        
        private void lvwMessages_MouseDown(object sender, MouseEventArgs e)
        {
            switch(e.Button)
            {
                case MouseButtons.Left:
                    _mouseButtons = MouseButtons.Left;
                    break;
                case MouseButtons.Right:
                    _mouseButtons = MouseButtons.Right;
                    break;
            }
        }

        private void lvwMessages_MouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    _mouseButtons = MouseButtons.Left;
                    break;
                case MouseButtons.Right:
                    _mouseButtons = MouseButtons.Right;
                    break;
            }
        }

        private void lvwMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwMessages.SelectedItems.Count > 0)
            {
                // A preview is loaded only when the last button pressed or released was the left
                // one. None, before any click, covers keyboard selection, and Right is a
                // context-menu click. The field is never reset, so after a first left click,
                // keyboard changes also load.
                switch (_mouseButtons)
                {
                    case MouseButtons.None://<summary>Resolves an issue where items are selected without the mouse being the control device//</summary>
                    case MouseButtons.Right:
                        break;
                    case MouseButtons.Left:
                        // Only a single selection loads a preview.
                        if(lvwMessages.SelectedItems.Count == 1)
                        {
                            bool itemsNeedRefresh = false;
                            foreach (ListViewItem lvi in lvwMessages.SelectedItems)
                            {
                                // The "load more" row is the only row whose Tag is null, so
                                // selecting it alone fetches the next, older batch for the current
                                // folder instead of opening a message.
                                if (lvi.Tag == null)
                                {
                                    itemsNeedRefresh = true;
                                    break;
                                }
                            }

                            if (itemsNeedRefresh)
                            {
                                Folder folder = _currentSelection as Folder;
                                if (folder != null)
                                {
                                    if (!_getMailMessagesWorker.IsBusy)
                                        _getMailMessagesWorker.RunWorkerAsync(folder.MailboxFolderId);
                                }

                                break;
                            }

                            MailMessageListItemUIModel mailListItem = lvwMessages.SelectedItems[0].Tag as MailMessageListItemUIModel;

                            // While a previous load is still running, this selection is not
                            // loaded.
                            if (!_itemSelectedWorker.IsBusy)
                                _itemSelectedWorker.RunWorkerAsync(mailListItem.MailboxMessageId);
                        }
                        break;
                }
            }
        }

        private void onContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            // The unread view gets no context menu, and neither does a search or mailbox selection
            // below.
            e.Cancel = _unreadFolderIsSelected ? true : false;
            List<ListViewItem> cachedMessagesList = new List<ListViewItem>();
            
            foreach (ListViewItem selectedItem in lvwMessages.SelectedItems)
            {
                cachedMessagesList.Add(selectedItem);
            }
            
            if (_currentSelection is Folder)
            {
                SetupContextMenu((Folder)_currentSelection, cachedMessagesList);
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void SetupContextMenu(Folder folder, List<ListViewItem> selectedMessages)
        {
            // Enabled state outlives each opening, so every item is re-enabled before the rules
            // for this folder and selection disable some of them.
            foreach(ToolStripItem itm in _extMessageListViewHelper.MessageListContextMenuStrip.Items)
            {
                itm.Enabled = true;
            }
            if (selectedMessages.Count > 0)
            {
                if (selectedMessages.Count == 1)
                {
                    // Folder types without a case here, such as Mail, keep every item enabled.
                    switch (folder.Type)
                    {
                        case MailFolderTypeUIModel.Inbox:

                            // Items are looked up by their Name keys in the helper's menu.
                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false;

                            
                            // A null Tag means the "load more" row is selected, and the read and
                            // unread rules are then skipped.
                            if (selectedMessages.First().Tag != null)
                            {
                                List<MailMessageListItemUIModel> tmpList = new List<MailMessageListItemUIModel>();
                                
                                selectedMessages.ForEach(lvi => tmpList.Add(((MailMessageListItemUIModel)(lvi.Tag))));
                                SetupReadUnreadOptions(folder, tmpList, false);
                            }
                            // Without permission to view recipients, reply-to-all is disabled.
                            if(!_permissions.ViewRecipients)
                            {
                                _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false;
                            }
                            break;
                        case MailFolderTypeUIModel.Sent:

                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false;
                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false;
                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false;
                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = false;
                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = false;
                            break;
                        case MailFolderTypeUIModel.Deleted:
                        case MailFolderTypeUIModel.Folder:
                        case MailFolderTypeUIModel.Archive:

                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false;
                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false;
                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false;
                            _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false;

                            if (selectedMessages.First().Tag != null)
                            {
                                List<MailMessageListItemUIModel> tmpList = new List<MailMessageListItemUIModel>();
                                
                                selectedMessages.ForEach(lvi => tmpList.Add(((MailMessageListItemUIModel)(lvi.Tag))));
                                SetupReadUnreadOptions(folder, tmpList, false);
                            }
                            break;
                        case MailFolderTypeUIModel.Draft:

                            if (!_permissions.ViewRecipients)
                            {
                                _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false;
                            }
                            break;
                    }
                }
                else if(selectedMessages.Count > 1)
                {
                    // Only the first selected row is checked for being the "load more" row.
                    if (selectedMessages.First().Tag != null)
                    {
                        List<MailMessageListItemUIModel> tmpList = new List<MailMessageListItemUIModel>();
                        
                        selectedMessages.ForEach(lvi => tmpList.Add(((MailMessageListItemUIModel)(lvi.Tag))));
                        SetupReadUnreadOptions(folder, tmpList, true);
                    }
                }
            }
        }

        private void SetupReadUnreadOptions(Folder folder, List<MailMessageListItemUIModel> mailList, bool isMultiSelect)
        {
            if (isMultiSelect)
            {
                // With several messages selected in Inbox, Deleted, Folder or Archive, Forward,
                // Reply, ReplyToAll and RecallMessage are always disabled. The read state of the
                // whole selection decides the rest.
                switch (folder.Type)
                {
                    case MailFolderTypeUIModel.Inbox:
                        // If all are unopened, nothing may be marked or moved to trash.
                        if (_extMessageListViewHelper.AllSelectedMessagesAreUnOpened(mailList))
                        {
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = false; }));
                        }
                        else if(_extMessageListViewHelper.AllSelectedMessagesAreShowAsRead(mailList))
                        {
                            // If all are shown as read, only MarkAsUnread and MoveToTrash are
                            // allowed.
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = true; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = true; }));
                        }
                        else if (_extMessageListViewHelper.AllSelectedMessagesAreShowAsUnRead(mailList))
                        {
                            // If all are shown as unread, only MarkAsRead is allowed.
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = true; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = false; }));
                        }
                        else if(!_extMessageListViewHelper.AllSelectedMessagesAreUnOpened(mailList) && (!_extMessageListViewHelper.AllSelectedMessagesAreShowAsRead(mailList) && !_extMessageListViewHelper.AllSelectedMessagesAreShowAsUnRead(mailList)))
                        {
                            //Special case for Inbox, where there are some Opened and some Unopened messages, and some which are ShowAsRead, some which are not show as read
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = true; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = true; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = true; }));
                        }
                        break;
                    case MailFolderTypeUIModel.Sent:

                        _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false;
                        _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false;
                        _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false;
                        _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = false;
                        _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = false;
                        break;

                    // These folder types follow the same rules as the Inbox.
                    case MailFolderTypeUIModel.Deleted:
                    case MailFolderTypeUIModel.Folder:
                    case MailFolderTypeUIModel.Archive:
                        if (_extMessageListViewHelper.AllSelectedMessagesAreUnOpened(mailList))
                        {
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = false; }));
                        }
                        else if (_extMessageListViewHelper.AllSelectedMessagesAreShowAsRead(mailList))
                        {
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = true; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = true; }));
                        }
                        else if (_extMessageListViewHelper.AllSelectedMessagesAreShowAsUnRead(mailList))
                        {
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = true; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = false; }));
                        }
                        else if (!_extMessageListViewHelper.AllSelectedMessagesAreUnOpened(mailList) && (!_extMessageListViewHelper.AllSelectedMessagesAreShowAsRead(mailList) && !_extMessageListViewHelper.AllSelectedMessagesAreShowAsUnRead(mailList)))
                        {
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Forward"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["Reply"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["RecallMessage"].Enabled = false; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = true; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = true; }));
                            Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = true; }));
                        }
                        break;
                }
                return;
            }

            MailMessageListItemUIModel mailListItem = mailList.First();
            // For one selected message, a New message's options depend on ShowAsRead, which needs
            // the full message and is read on a worker. A message of any other status can be
            // neither marked nor moved to trash.
            if (mailListItem.MessageStatus == MailboxMessageStatusTypeUIModel.New)
            {
                // If the worker is busy, MarkAsRead, MarkAsUnread and MoveToTrash stay enabled
                // from the reset in SetupContextMenu.
                if (!_itemShowAsReadWorker.IsBusy)
                    _itemShowAsReadWorker.RunWorkerAsync(mailListItem.MailboxMessageId);
            }
            else
            {
                Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = false; }));
                Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = false; }));
                Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = false; }));
                if(!_permissions.ViewRecipients)
                {
                    Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["ReplyToAll"].Enabled = false; }));
                }
            }
        }

        private void lvwMessages_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ((AllPurposeSorter)lvwMessages.ListViewItemSorter).ChangeSortColumn(e.Column);
            lvwMessages.Sort();
        }

        private void lvwMessages_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Dragging is disabled in the unread view.
            if (!_unreadFolderIsSelected)
            {
                List<MailMessageListItemUIModel> selectedMessages = new List<MailMessageListItemUIModel>();
                
                if (lvwMessages.SelectedItems.Count != 0)
                {
                    foreach (ListViewItem listViewItem in lvwMessages.SelectedItems)
                    {
                        selectedMessages.Add((MailMessageListItemUIModel)listViewItem.Tag);
                    }
                }
                else
                {
                    selectedMessages.Add((MailMessageListItemUIModel)((ListViewItem)e.Item).Tag);
                }

                // The dragged data is the list of models of the selected rows, or of the dragged
                // row when none is selected, stored under DataFormats.Serializable for the drop
                // target.
                DataObject d = new DataObject();
                d.SetData(DataFormats.Serializable, selectedMessages);
                this.DoDragDrop(d, DragDropEffects.Move | DragDropEffects.Scroll);
            }
        }

        private void onGetMailMessagesDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // DoWork runs on a pool thread, so every control access here goes through Invoke.
                Invoke(new MethodInvoker(delegate() { _wait.Enabled = true; }));
                Guid folderId = (Guid)e.Argument;
                DateTime? endDate = null;

                IFolderCache folderCache = _mailboxCache.GetFolderCache(folderId);
                if ( (folderCache != null) && (folderCache.Truncated == true) )
                {
                    // When the cache is marked truncated, the oldest SentTimeUTC it holds becomes
                    // endDate, so the fetch continues below it. For example, cached times of
                    // 10:00, 09:00 and 08:30 give 08:30. Without a truncated cache, endDate stays
                    // null and the fetch starts from the newest message.
                    foreach (MailMessageListItemUIModel item in folderCache.GetMailMessageListItems())
                    {
                        if (! endDate .HasValue)
                        {
                            endDate = item.SentTimeUTC;
                        }
                        else 
                        {
                            DateTime dt1 = item.SentTimeUTC;
                            DateTime? dt2 = endDate;
                            if (dt1 < dt2)
                            {
                                endDate = item.SentTimeUTC;
                            }
                        }
                    }
                }

                List<MailMessageListItemUIModel> list = null;
                if (!_unreadFolderIsSelected)
                {
                    list = _business.GetMailListItems(folderId, endDate, _sentFolderIsSelected);
                }
                else
                {
                    list = _business.GetUnreadMailListItems(_unreadFolderId, endDate, false);
                }

                // A full batch is taken to mean more messages remain: 20 items back sets the flag
                // and adds the "load more" row, while 19 does not.
                bool htruncated = list.Count == _maxItemsReturnedConstant;

                if (folderCache != null)
                {
                    folderCache.Update(list);
                    folderCache.Truncated = htruncated;
                }
                else
                {
                    // If another path adds this folder's cache first, the exception leaves
                    // folderCache null and the fetched list is shown directly below.
                    try
                    {
                        _mailboxCache.AddFolderCache(folderId, list, htruncated);
                        folderCache = _mailboxCache.GetFolderCache(folderId);
                    }
                    catch (FolderCacheAlreadyExistsException) { }
                }

                // This runs on the UI thread. When a cache exists, it shows the cache's whole item
                // list rather than only this batch.
                Invoke(new MethodInvoker(delegate() 
                {
                    if (folderCache != null)
                    {
                        refreshList(folderCache.GetMailMessageListItems(), htruncated);
                    }
                    else
                    {
                        refreshList(list, htruncated);
                    }
                }));
            }
            catch
            {
                // Any failure leaves the list as it was. Only the wait indicator is turned off
                // here, and again on completion.
                Invoke(new MethodInvoker(delegate() { _wait.Enabled = false; }));
                if (_getMailMessagesWorker.IsBusy)
                {
                    _getMailMessagesWorker.CancelAsync();
                }
            }
        }

        private void onGetMailMessagesWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Invoke(new MethodInvoker(delegate() { _wait.Enabled = false; }));
        }

        private void onItemSelectedDoWork(object sender, DoWorkEventArgs e)
        {
            Guid mailboxMessageId = ((Guid?)e.Argument).Value;

            MailMessageUIModel message = null;
            try
            {
                message = getMailMessage(mailboxMessageId);
                // This is posted through Invoke so that board subscribers run on the UI thread.
                Invoke(new MethodInvoker(delegate () { _eventBoard.PostEvent(this, new MessageSelectedEventArgs(message)); }));
            }
            catch (Exception ex)
            {
                if (_itemSelectedWorker.IsBusy)
                {
                    _itemSelectedWorker.CancelAsync();
                }

                // On failure, a message with the subject "Unable to access message" and the
                // exception text as a plain body is posted, so the preview does not keep showing
                // the previous message.
                message = new MailMessageUIModel(_mailDtoFactory);
                message.SubjectText = "Unable to access message";
                message.Body = ex.ToString();
                message.BodyFormatCode = BodyFormatTypeUIModel.Plain;

                Invoke(new MethodInvoker(delegate () { _eventBoard.PostEvent(this, new MessageSelectedEventArgs(message)); }));
            }
        }

        private void onItemSelectedWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        

        private void onItemShowAsReadDoWork(object sender, DoWorkEventArgs e)
        {
            Guid mailboxMessageId = ((Guid?)e.Argument).Value;

            MailMessageUIModel message = null;
            try
            {
                message = getMailMessage(mailboxMessageId);
                // Only a message shown as read may be marked unread or moved to trash; one not
                // shown as read may only be marked read. These items are set from this worker,
                // after the menu has already opened.
                _showAsReadFlag = message.ShowAsRead;
                if (_showAsReadFlag)
                {
                    Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = false; }));
                    Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = true; }));
                    Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = true; }));
                }
                else
                {
                    Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsRead"].Enabled = true; }));
                    Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MarkAsUnread"].Enabled = false; }));
                    Invoke(new MethodInvoker(delegate () { _extMessageListViewHelper.MessageListContextMenuStrip.Items["MoveToTrash"].Enabled = false; }));
                }
            }
            catch (Exception ex)
            {
                // On failure, the three items keep whatever state they already had.
                if (_itemShowAsReadWorker.IsBusy)
                {
                    _itemShowAsReadWorker.CancelAsync();
                }

                message = new MailMessageUIModel(_mailDtoFactory);
                message.SubjectText = "Unable to access message";
                message.Body = ex.ToString();
                message.BodyFormatCode = BodyFormatTypeUIModel.Plain;
                _showAsReadFlag = true;
            }
        }

        private void onItemShowAsReadWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
        }

        private void onSetStatusToReceivedDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any other argument type is ignored.
                List<Guid> messageIds = e.Argument as List<Guid>;
                if (messageIds != null)
                {
                    // Each id is set to Received for the Computer client type. The first failure
                    // ends the batch, and the remaining ids are not updated.
                    foreach (Guid messageId in messageIds)
                    {
                        _business.UpdateMbMessageStatus(messageId,MailboxMessageStatusTypeBLClient.Received, MailClientTypeBLClient.Computer);
                    }
                }
            }
            catch 
            {
                if (_setStatusToReceivedWorker.IsBusy)
                {
                    _setStatusToReceivedWorker.CancelAsync();
                }
            }
        }

        private void onSetStatusToReceivedWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void ExtMessageListView_Resize(object sender, EventArgs e)
        {
            // Each column takes a third of the control width, and the date column takes 38 pixels
            // less. At the designer width of 460, that gives 153, 153 and 115.
            lvwMessages.Columns[0].Width = this.Width / 3;
            lvwMessages.Columns[1].Width = this.Width / 3;
            lvwMessages.Columns[2].Width = this.Width / 3 - 38;
        }

        private void pnlNoResults_Resize(object sender, EventArgs e)
        {
            // This centres the inner panel. With the designer sizes of 426 by 178 and 226 by 52,
            // it sits at (100, 63).
            pnlNoResultsCenter.Left = (pnlNoResults.ClientRectangle.Width - pnlNoResultsCenter.Width) / 2;
            pnlNoResultsCenter.Top = (pnlNoResults.ClientRectangle.Height - pnlNoResultsCenter.Height) / 2;
        }

    }
}
