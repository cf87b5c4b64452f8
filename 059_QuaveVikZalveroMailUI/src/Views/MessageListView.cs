/*
 * Shows the messages of whatever folder or saved search was last selected elsewhere in the window,
 * and turns list actions into events. It subscribes to an EventBoard: selection events fill the
 * list, message events update single rows, and its own menu items post reply, forward, delete and
 * move events that come back through EventBoard_EventPosted. Message data is read from the
 * IMailboxCache first and fetched through IMailBusiness on BackgroundWorkers when missing; every
 * worker passes its UI work back through Invoke, and refreshList rebuilds the ListView. Inject
 * must run before any event arrives, because every handler uses the injected fields.
 * _currentSelection, _sentFolderIsSelected and _mouseButtons are shared state that decide how
 * later events and clicks are handled.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.ComponentModel;

using QuaveVik.Zalvero.WinF;
using QuaveVik.Zalvero.WinF.Controls;
using QuaveVik.Zalvero.WinF.Drawing;
using QuaveVik.Zalvero.WinF.ListViewSorters.AllPurpose;

using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Dto.Mail;

using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    internal partial class MessageListView : ViewControl, IEventBoardSubscriber
    {
        /// <summary>
        /// Index of the Date column, the third after From and Subject. The constructor makes it the
        /// initial sort column.
        /// </summary>
        private const int _dateColumnConstant = 2;
        /// <summary>
        /// Image key for unread rows. The designer gives this key to the first image in imageList1,
        /// and refreshMessage sets it on unread items and clears it on read ones.
        /// </summary>
        private const string _imageKeyNewConstant = "NEW";
        /// <summary>
        /// Page size used to infer truncation. A fetch that returns exactly 20 items marks the
        /// folder as truncated and adds a load-more row; 19 items marks it complete.
        /// </summary>
        private const int _maxItemsReturnedConstant = 20;

        /// <summary>
        /// Each worker runs one kind of blocking call off the UI thread. Callers check IsBusy and
        /// skip the request while a run is still going, instead of queueing it.
        /// </summary>
        private BackgroundWorker _getMailMessagesWorker = new BackgroundWorker();
        private BackgroundWorker _forwardSelectedMessageWorker = new BackgroundWorker();
        private BackgroundWorker _itemSelectedWorker = new BackgroundWorker();
        private BackgroundWorker _setStatusToReceivedWorker = new BackgroundWorker();
        private BackgroundWorker _itemShowAsReadWorker = new BackgroundWorker();

        /// <summary>
        /// Business-layer calls for reading, moving, marking and recalling messages. They are made
        /// directly on the UI thread by the menu handlers and on worker threads by the DoWork
        /// handlers.
        /// </summary>
        private IMailBusiness _business;
        private IUIFormsFactory _factory;
        private IMailDtoFactory _mailDtoFactory;
        /// <summary>
        /// Destination for Move to Trash. It is set by Inject and replaced whenever a
        /// TrashFolderDiscoveredEventArgs arrives.
        /// </summary>
        public Guid _trashFolderId;

        /// <summary>
        /// The current user's sender model. It is passed to the reply and forward builders and
        /// written into the print header.
        /// </summary>
        private SenderUIModel _sender;
        private EventBoard _eventBoard;
        private Options _options;
        /// <summary>
        /// Holds a Folder, a Search or a mailbox object, whichever selection event came last.
        /// Delete, load-more, message-added and modify-criteria handling all branch on its runtime
        /// type.
        /// </summary>
        private object _currentSelection;
        private FolderListIcons _icons;
        /// <summary>
        /// Kept as a field so onFolderSelected can show the Recall item only while a Sent folder is
        /// displayed.
        /// </summary>
        private MenuItem _mnuRecall;
        /// <summary>
        /// Enabled around slow fetches. It is always toggled through Invoke, because getMailMessage
        /// and onGetMailMessagesDoWork run on worker threads.
        /// </summary>
        private WaitIndicator _wait;
        private IMailboxCache _mailboxCache;
        /// <summary>
        /// Button of the last MouseDown on the list. It starts as MouseButtons.None, so selection
        /// changes made before any click trigger neither the preview nor the read-state check.
        /// </summary>
        private MouseButtons _mouseButtons;
        /// <summary>
        /// Written on a worker thread by onItemShowAsReadDoWork with the ShowAsRead value of the
        /// last message checked.
        /// </summary>
        private bool _showAsReadFlag;
        /// <summary>
        /// Folder tree XML taken from the last FolderStructureXmlChangedEventArgs. It is handed to
        /// FolderDialog when the user moves messages.
        /// </summary>
        private string _folderStructureXml;
        /// <summary>
        /// True only while a Sent folder is shown. It makes the first column show recipients under
        /// a "To" header instead of the sender, and it is passed to GetMailListItems.
        /// </summary>
        private bool _sentFolderIsSelected;

        public MessageListView()
        {
            this.InitializeComponent();
            // The sorter can only be attached after InitializeComponent has created lvwMessages.
            // The list then starts out sorted by the Date column.
            this.lvwMessages.ListViewItemSorter = new AllPurposeSorter();
            ((AllPurposeSorter)this.lvwMessages.ListViewItemSorter).ChangeSortColumn(_dateColumnConstant);

            // The mark-read and mark-unread items get Names so that later code can look them up by
            // key in MenuItems and enable or disable them.
            MenuItem mnuMarkAsUnRead = new MenuItem("Mark as &Unread", new EventHandler(onMarkAsUnreadClick));
            mnuMarkAsUnRead.Name = "MarkAsUnRead";
            MenuItem mnuMarkAsread = new MenuItem("Mar&k as Read", new EventHandler(onMarkAsReadClick));
            mnuMarkAsread.Name = "MarkAsRead";
            this._mnuRecall = new MenuItem("Re&call Message", new EventHandler(onRecallClick));

            // onFolderSelected finds the delete item by its caption, not by position. Its text
            // must therefore stay "&Move to Trash" or "&Delete" for the Trash swap to work.
            MenuItem[] _mnuItems = new MenuItem[]
            {
                new MenuItem("&Reply...", new EventHandler(onReplyClick)),
                new MenuItem("Reply to &All...", new EventHandler(onReplyToAllClick)),
                new MenuItem("&Forward...", new EventHandler(onForwardClick)),
                new MenuItem("&Move to Trash", new EventHandler(onDeleteClick)),
                this._mnuRecall,
                new MenuItem("&Move to Folder...", new EventHandler(onMoveClick)),
                mnuMarkAsread,
                mnuMarkAsUnRead
            };

            this.lvwMessages.ContextMenu = new ContextMenu(_mnuItems);

            // Only DoWork is wired, with no completion handlers. Each DoWork method therefore
            // makes its own UI changes through Invoke.
            this._getMailMessagesWorker.DoWork += new DoWorkEventHandler(onGetMailMessagesDoWork);
            this._forwardSelectedMessageWorker.DoWork += new DoWorkEventHandler(onForwardSelectedMessageDoWork);
            this._itemSelectedWorker.DoWork += new DoWorkEventHandler(onItemSelectedDoWork);
            this._itemShowAsReadWorker.DoWork += new DoWorkEventHandler(onItemShowAsReadDoWork);
            this._setStatusToReceivedWorker.DoWork += new DoWorkEventHandler(onSetStatusToReceivedDoWork);
        }

        /// <summary>
        /// Supplies every dependency the handlers use; until it runs, _eventBoard, _business and
        /// the other fields are null. Registering as a subscriber routes board events into
        /// EventBoard_EventPosted.
        /// </summary>
        public void Inject(EventBoard eventBoard, IMailBusiness business, IUIFormsFactory factory, Guid trashFolderId, SenderUIModel sender, Options options, FolderListIcons icons, WaitIndicator wait, IMailboxCache mailboxCache, IMailDtoFactory mailDtoFactory)
        {
            eventBoard.AddSubscriber(this);

            this._mailDtoFactory = mailDtoFactory;
            this._business = business;
            this._trashFolderId = trashFolderId;
            this._factory = factory;
            this._sender = sender;
            this._eventBoard = eventBoard;
            this._options = options;
            this._icons = icons;
            this._wait = wait;
            this._mailboxCache = mailboxCache;
        }

        /// <summary>
        /// Calls RecallMessage once per selected row on the UI thread, without checking message
        /// status. The item is only visible while a Sent folder is shown.
        /// </summary>
        private void onRecallClick(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                MailMessageListItemUIModel m = (MailMessageListItemUIModel)lvi.Tag;
                this._business.RecallMessage(m.MailboxMessageId);
            }
        }

        /// <summary>
        /// Reply, reply-all, forward, delete and move clicks do no work here. They post an event,
        /// and this control, being a subscriber, receives it in EventBoard_EventPosted, where the
        /// matching on... handler does the work.
        /// </summary>
        private void onReplyClick(object sender, EventArgs e)
        {
            // IncludeBody is read from the options at click time, so a change to the option
            // applies to the next reply.
            this._eventBoard.PostEvent(this, new ReplyToSelectedMessageEventArgs(this._options.IncludeBody));
        }

        private void onReplyToAllClick(object sender, EventArgs e)
        {
            this._eventBoard.PostEvent(this, new ReplyAllToSelectedMessageEventArgs(this._options.IncludeBody));
        }

        private void onForwardClick(object sender, EventArgs e)
        {
            this._eventBoard.PostEvent(this, new ForwardSelectedMessageEventArgs());
        }

        private void onDeleteClick(object sender, EventArgs e)
        {
            this._eventBoard.PostEvent(this, new DeleteSelectedMessageEventArgs());
        }

        private void onMoveClick(object sender, EventArgs e)
        {
            this._eventBoard.PostEvent(this, new MoveSelectedMessageEventArgs());
        }

        /// <summary>
        /// Only Delivered messages that are still unread are marked. Rows in any other state, or
        /// already read, are skipped without notice.
        /// </summary>
        private void onMarkAsReadClick(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                if (((MailMessageListItemUIModel)lvi.Tag).MessageStatus.Equals(MailboxMessageStatusTypeUIModel.Delivered))
                {
                    if (((MailMessageListItemUIModel)lvi.Tag).IsRead == false)
                    {
                        this._business.MarkMailRead(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of onMarkAsReadClick: only Delivered messages that are currently read are marked
        /// unread.
        /// </summary>
        private void onMarkAsUnreadClick(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                if (((MailMessageListItemUIModel)lvi.Tag).MessageStatus.Equals(MailboxMessageStatusTypeUIModel.Delivered))
                {
                    if (((MailMessageListItemUIModel)lvi.Tag).IsRead == true)
                    {
                        this._business.MarkMailUnRead(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of the event args. The first matching is-check wins, so a
        /// subclass of an earlier type would take that earlier branch, and unrecognised events are
        /// ignored.
        /// </summary>
        public void  EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is FolderSelectedEventArgs)
            {
                this.onFolderSelected(sender, (FolderSelectedEventArgs)e);
            }
            else if (e is SearchSelectedEventArgs)
            {
                this.onSearchSelected(sender, (SearchSelectedEventArgs)e);
            }
            else if (e is MailboxSelectedEventArgs)
            {
                this.onMailboxSelected(sender, (MailboxSelectedEventArgs)e);
            }
            else if (e is SearchModifiedEventArgs)
            {
                this.onSearchModified(sender, (SearchModifiedEventArgs)e);
            }
            else if (e is DeleteSelectedMessageEventArgs)
            {
                this.onDeleteSelectedMessage(sender, (DeleteSelectedMessageEventArgs)e);
            }
            else if (e is ForwardSelectedMessageEventArgs)
            {
                this.onForwardSelectedMessage(sender, (ForwardSelectedMessageEventArgs)e);
            }
            else if (e is ReplyToSelectedMessageEventArgs)
            {
                this.onReplyToSelectedMessage(sender, (ReplyToSelectedMessageEventArgs)e);
            }
            else if (e is ReplyAllToSelectedMessageEventArgs)
            {
                this.onReplyAllToSelectedMessage(sender, (ReplyAllToSelectedMessageEventArgs)e);
            }
            else if (e is MoveSelectedMessageEventArgs)
            {
                this.onMoveSelectedMessage(sender, (MoveSelectedMessageEventArgs)e);
            }
            else if (e is PrintSelectedMessage)
            {
                this.onPrintSelectedMessage(sender, (PrintSelectedMessage)e);
            }
            else if (e is FolderStructureXmlChangedEventArgs)
            {
                this.onFolderStructureXmlChanged(sender, (FolderStructureXmlChangedEventArgs)e);
            }
            else if (e is MessageAddedEventArgs)
            {
                this.onMessageAdded(sender, (MessageAddedEventArgs)e);
            }
            else if (e is MessageModifiedEventArgs)
            {
                this.onMessageModified(sender, (MessageModifiedEventArgs)e);
            }
            else if (e is TrashFolderDiscoveredEventArgs)
            {
                this.onTrashFolderDiscoveredEventArgs(sender, (TrashFolderDiscoveredEventArgs)e);
            }
            else if (e is MessageRemovedEventArgs)
            {
                this.onMessageRemoved(sender, (MessageRemovedEventArgs)e);
            }
        }

        private void onTrashFolderDiscoveredEventArgs(object sender, TrashFolderDiscoveredEventArgs e)
        {
            this._trashFolderId = e.TrashFolderId;
        }

        /// <summary>
        /// Hides the no-results panel, records the folder, and shows Recall only for Sent. It then
        /// renames the delete item to match the folder type, and shows cached items at once or
        /// starts a background fetch.
        /// </summary>
        private void onFolderSelected(object sender, FolderSelectedEventArgs e)
        {
            this.pnlNoResults.Visible = false;
            this._currentSelection = e.Folder;
            this._mnuRecall.Visible = e.Folder.Type == MailFolderTypeUIModel.Sent;

            IFolderCache folderCache = this._mailboxCache.GetFolderCache(e.Folder.MailboxFolderId);

            if (e.Folder != null)
            {
                this._sentFolderIsSelected = e.Folder.Type == QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums.MailFolderTypeUIModel.Sent;
            }
            else
            {
                this._sentFolderIsSelected = false;
            }

            // In Trash, the delete action calls DeleteSelectedMailMessage instead of moving the
            // message, so the item reads "&Delete". Elsewhere it reads "&Move to Trash". ToUpper
            // makes the caption match case-insensitive, and the loop stops at the first match.
            if (e.Folder.Type == MailFolderTypeUIModel.Trash)
            {
                foreach (MenuItem m in this.lvwMessages.ContextMenu.MenuItems)
                {
                    if (m.Text.ToUpper() == ("&MOVE TO TRASH"))
                    {
                        m.Text = "&Delete";
                        break;
                    }
                }
            }
                
            else
            {
                foreach (MenuItem m in this.lvwMessages.ContextMenu.MenuItems)
                {
                    if (m.Text.ToUpper() == ("&DELETE"))
                    {
                        m.Text = "&Move to Trash";
                        break;
                    }
                }
            }

            // With a folder cache, the list is rebuilt synchronously from cached items using the
            // cache's own Truncated flag. Without one, onGetMailMessagesDoWork fetches the first
            // page, since no bottom time exists yet, and refreshes the list itself.
            if (folderCache != null)
            {
                this.refreshList(folderCache.GetMailMessageListItems(), folderCache.Truncated);
            }
            else
            {
                if (!this._getMailMessagesWorker.IsBusy)
                {
                    this._getMailMessagesWorker.RunWorkerAsync(e.Folder.MailboxFolderId);
                }
            }
        }

        private void onSearchSelected(object sender, SearchSelectedEventArgs e)
        {
            // Search results come complete, so they are never shown as truncated. The no-results
            // panel is visible exactly when the result count is zero.
            this.pnlNoResults.Visible = e.Search.Results.Count == 0;
            this._currentSelection = e.Search;
            this._sentFolderIsSelected = false;
            this.refreshList(e.Search.Results, false);
        }

        private void onMailboxSelected(object sender, MailboxSelectedEventArgs e)
        {
            this._currentSelection = e.Mailbox;
        }

        private void onSearchModified(object sender, SearchModifiedEventArgs e)
        {
            // Refreshes only when the modified search is the one on screen, compared by reference,
            // and it is not in criteria-editing mode. btnModifyCriteria_Click turns that mode on
            // before posting, so its own post does not redraw the list.
            if (this._currentSelection == e.Search && e.Search.ModifyCriteriaMode == false)
            {
                this.pnlNoResults.Visible = e.Search.Results.Count == 0;
                this._sentFolderIsSelected = false;
                this.refreshList(e.Search.Results, false);
            }
        }

        /// <summary>
        /// In Trash, each selected message is deleted. Elsewhere only Delivered messages are moved
        /// to _trashFolderId, and each message in any other state shows its own warning box, so
        /// three such rows produce three boxes.
        /// </summary>
        private void onDeleteSelectedMessage(object sender, DeleteSelectedMessageEventArgs e)
        {
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                if (this._currentSelection is MailBLClient.FolderListItems.Folder && ((MailBLClient.FolderListItems.Folder)this._currentSelection).Type == MailFolderTypeUIModel.Trash)
                {
                    this._business.DeleteSelectedMailMessage(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId);
                }
                else
                {
                    if(((MailMessageListItemUIModel)lvi.Tag).MessageStatus.Equals(MailboxMessageStatusTypeUIModel.Delivered))
                        this._business.MoveToFolder(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId, this._trashFolderId);
                    else
                        MessageBox.Show("Cannot delete unread messages", "Delete Mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Forwarding runs on a worker because getMailMessage may call the business layer. A click
        /// while a forward is still running is ignored.
        /// </summary>
        private void onForwardSelectedMessage(object sender, ForwardSelectedMessageEventArgs e)
        {
            if (!this._forwardSelectedMessageWorker.IsBusy)
                this._forwardSelectedMessageWorker.RunWorkerAsync(e);
        }

        private void onForwardSelectedMessageDoWork(object sender, DoWorkEventArgs e)
        {
            List<Guid> mbMessageIds = new List<Guid>();
            // The ListView may only be read on the UI thread, so the selected ids are copied
            // through Invoke before the slow per-message work starts.
            this.Invoke(new MethodInvoker(delegate()
            {
                foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
                {
                    mbMessageIds.Add(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId);
                }
            }));

            foreach (Guid g in mbMessageIds)
            {
                MailMessageUIModel m = this.getMailMessage(g);                
                MailMessageUIModel message = this._business.GetForwardMailMessage(m, this._sender);
                // Each editor form is created and shown through Invoke so that it belongs to the
                // UI thread, giving one editor per forwarded message.
                this.Invoke(new MethodInvoker(delegate
                {
                    this._factory.NewFloatingMessageEditor(message).Show();
                }));
            }
        }

        /// <summary>
        /// Runs on the UI thread and opens one reply editor per selected row. When getMailMessage
        /// is called from here, its Invoke calls run inline.
        /// </summary>
        private void onReplyToSelectedMessage(object sender, ReplyToSelectedMessageEventArgs e)
        {
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                MailMessageUIModel m = this.getMailMessage(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId);
                MailMessageUIModel messageReply = this._business.GetReplyMailMessage(m, this._sender, e.IncludeBody);
                this._factory.NewFloatingMessageEditor(messageReply).Show();
            }
        }

        private void onReplyAllToSelectedMessage(object sender, ReplyAllToSelectedMessageEventArgs e)
        {
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                MailMessageUIModel m = this.getMailMessage(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId);
                MailMessageUIModel messageReply = this._business.GetReplyToAllMailMessage(m, this._sender, e.IncludeBody);
                this._factory.NewFloatingMessageEditor(messageReply).Show();
            }
        }

        private void onMoveSelectedMessage(object sender, MoveSelectedMessageEventArgs e)
        {
            // The chosen folder id is read from element 0 of the dialog's result array, and every
            // selected message is moved to that folder.
            FolderDialog fd = new FolderDialog(this._folderStructureXml, this._icons);
            object[] result = fd.ShowDialog();
            Guid resultFolderID = ((Guid)result[0]);
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                this._business.MoveToFolder(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId, resultFolderID);
            }
        }

        /// <summary>
        /// Prints each selected message as a separate job. A plain header line naming the time and
        /// sender comes first, then the preview RTF, and, when PrintDetails is set, four blank
        /// lines and the details RTF. Afterwards the business layer is told the message was
        /// printed.
        /// </summary>
        private void onPrintSelectedMessage(object sender, PrintSelectedMessage e)
        {
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                MailMessageUIModel m = this.getMailMessage(((MailMessageListItemUIModel)lvi.Tag).MailboxMessageId);
                PrintableRichTextBox prtxPrint = new PrintableRichTextBox();
                prtxPrint.Text = string.Format("Printed {0} by \"{1}\" <{2}>\n\n", DateTime.Now.ToString(), this._sender.Description, this._sender.Url);
                // Putting the caret at the end before assigning SelectedRtf inserts the RTF after
                // the header instead of replacing the text.
                prtxPrint.SelectionStart = prtxPrint.TextLength;
                prtxPrint.SelectedRtf = this._business.GetMessagePreviewRtf(m, this._options.PrintRecipients, this._sender);
                if (this._options.PrintDetails)
                {
                    prtxPrint.SelectionStart = prtxPrint.TextLength;
                    prtxPrint.SelectedText = "\n\n\n\n";
                    prtxPrint.SelectedRtf = this._business.GetMessageDetailsRtf(m, this._sender);
                }
                prtxPrint.Print();
                // The message's MailboxMessageId is nullable here, and Value is taken on the
                // assumption that a loaded message carries an id.
                this._business.NotifyMessagePrinted(m.MailboxMessageId.Value);
            }
        }

        private void onFolderStructureXmlChanged(object sender, FolderStructureXmlChangedEventArgs e)
        {
            this._folderStructureXml = e.Xml;
        }

        /// <summary>
        /// Adds a row only when the new message sits in the cache of the folder currently shown.
        /// With a search or mailbox selected, currentCache is null and nothing is added. The break
        /// limits it to a single row.
        /// </summary>
        private void onMessageAdded(object sender, MessageAddedEventArgs e)
        {
            Folder folder = this._currentSelection as Folder;
            IFolderCache currentCache = folder != null ? this._mailboxCache.GetFolderCache(folder.MailboxFolderId) : null;
            foreach (IFolderCache fc in this._mailboxCache.GetFolderCachesContainingMessage(e.MbMessageId))
            {
                IMessageCache mc = fc.GetMessageCache(e.MbMessageId);
                if (mc != null && mc.MessageListItem != null && currentCache != null && fc == currentCache)
                {
                    this.addMessageToList(mc.MessageListItem);
                    break;
                }
            }
        }

        /// <summary>
        /// Rewrites the existing row in place, using the first cache that holds list data for the
        /// message. A message not on screen leaves findMessageListViewItem returning null, so the
        /// loop just moves on.
        /// </summary>
        private void onMessageModified(object sender, MessageModifiedEventArgs e)
        {
            foreach (IFolderCache fc in this._mailboxCache.GetFolderCachesContainingMessage(e.MbMessageId))
            {
                IMessageCache mc = fc.GetMessageCache(e.MbMessageId);
                if (mc != null && mc.MessageListItem != null)
                {
                    ListViewItem lvi = this.findMessageListViewItem(e.MbMessageId);
                    if (lvi != null)
                    {
                        this.refreshMessage(lvi, mc.MessageListItem);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// After the row is removed, an empty selection is announced with
        /// MessageSelectedEventArgs(null), so subscribers learn that no message is selected.
        /// </summary>
        private void onMessageRemoved(object sender, MessageRemovedEventArgs e)
        {
            ListViewItem lvi = this.findMessageListViewItem(e.MbMessageId);
            if (lvi != null)
            {
                this.lvwMessages.Items.Remove(lvi);
                if (this.lvwMessages.SelectedItems.Count == 0)
                {
                    this._eventBoard.PostEvent(this, new MessageSelectedEventArgs(null));
                }
            }
        }

        /// <summary>
        /// Linear scan over all rows by message id. Rows whose Tag is not a list model, such as the
        /// load-more row, are skipped, and null is returned when no row matches.
        /// </summary>
        private ListViewItem findMessageListViewItem(Guid mbMessageId)
        {
            ListViewItem result = null;
            foreach (ListViewItem lvi in this.lvwMessages.Items)
            {
                MailMessageListItemUIModel model = lvi.Tag as MailMessageListItemUIModel;
                if (model != null && model.MailboxMessageId == mbMessageId)
                {
                    result = lvi;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first full message found in any folder cache that lists the id. If none has
        /// it, the message is fetched from the business layer with the wait indicator on and
        /// written back into each of those caches. It is called from both the UI thread and worker
        /// threads, which is why the indicator goes through Invoke.
        /// </summary>
        private MailMessageUIModel getMailMessage(Guid mbMessageId)
        {
            List<IFolderCache> folderCaches = this._mailboxCache.GetFolderCachesContainingMessage(mbMessageId);
            MailMessageUIModel result = null;

            foreach (IFolderCache fc in folderCaches)
            {
                IMessageCache mc = fc.GetMessageCache(mbMessageId);
                if (mc != null && mc.Message != null) { result = mc.Message; break; }
            }

            if (result == null)
            {
                this.Invoke(new MethodInvoker(delegate { this._wait.Enabled = true; }));
                result = this._business.GetMailMessage(mbMessageId);
                if (result != null)
                {
                    foreach (IFolderCache fc in folderCaches)
                    {
                        fc.Update(result);
                    }
                }
                this.Invoke(new MethodInvoker(delegate { this._wait.Enabled = false; }));
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the whole list while keeping the user's place. Selection and focus are saved by
        /// message id before the clear and restored on the matching new rows, so a refresh that
        /// reorders items still selects the same messages.
        /// </summary>
        private void refreshList(List<MailMessageListItemUIModel> list, bool truncated)
        {
            List<Guid> selectedMbMessageIds = new List<Guid>();
            foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
            {
                MailMessageListItemUIModel m = lvi.Tag as MailMessageListItemUIModel;
                if (m != null) selectedMbMessageIds.Add(m.MailboxMessageId);
            }

            Guid focusedMbMessageId = new Guid();
            if (this.lvwMessages.FocusedItem != null)
            {
                MailMessageListItemUIModel m = this.lvwMessages.FocusedItem.Tag as MailMessageListItemUIModel;
                if (m != null)
                {
                    focusedMbMessageId = m.MailboxMessageId;
                }
            }

            this.lvwMessages.SuspendLayout();

            this.lvwMessages.Items.Clear();

            List<Guid> mbMessageIdsToUpdate = new List<Guid>();
            foreach (MailMessageListItemUIModel m in list)
            {
                ListViewItem lvi = this.addMessageToList(m);
                if (selectedMbMessageIds.IndexOf(m.MailboxMessageId) >= 0)
                {
                    lvi.Selected = true;
                }
                if (m.MailboxMessageId == focusedMbMessageId)
                {
                    this.lvwMessages.FocusedItem = lvi;
                }
                // New and Sent items are collected so that they can be marked Received after the
                // list is shown. For example, a list with three New rows and one Delivered row
                // yields three ids.
                switch (m.MessageStatus)
                {
                    case MailboxMessageStatusTypeUIModel.New:
                    case MailboxMessageStatusTypeUIModel.Sent:
                        mbMessageIdsToUpdate.Add(m.MailboxMessageId);
                        break;
                    default:
                        break;
                }
            }

            // The load-more row has an italic caption and two empty subitems to fill the Subject
            // and Date columns. Its own Tag stays null, which lvwMessages_SelectedIndexChanged
            // treats as a request for the next page, and each subitem carries an AlwaysLastTag.
            if (truncated)
            {
                ListViewItem truncatedListItem = new ListViewItem("Click here to load more...");
                FontSetter fs = new FontSetter(truncatedListItem.Font);
                fs.Italic = true;
                truncatedListItem.Font = fs.NewFont();
                truncatedListItem.SubItems.Add("");
                truncatedListItem.SubItems.Add("");
                foreach (ListViewItem.ListViewSubItem lvsi in truncatedListItem.SubItems)
                {
                    lvsi.Tag = new AlwaysLastTag();
                }
                this.lvwMessages.Items.Add(truncatedListItem);
            }

            // Sets the header to match what refreshMessage wrote in the first column: recipients
            // for Sent, the sender otherwise.
            if (_sentFolderIsSelected)
            {
                lvwMessages.Columns[0].Text = "To";
            }
            else
            {
                lvwMessages.Columns[0].Text = "From";
            }

            this.lvwMessages.ResumeLayout();

            // Without a restored selection, subscribers are told that nothing is selected.
            if (this.lvwMessages.SelectedItems.Count == 0)
            {
                this._eventBoard.PostEvent(this, new MessageSelectedEventArgs(null));
            }

            // Status updates run off the UI thread, and a new batch starts only when the previous
            // one has finished.
            if (!this._setStatusToReceivedWorker.IsBusy)
            {
                this._setStatusToReceivedWorker.RunWorkerAsync(mbMessageIdsToUpdate);
            }
        }

        /// <summary>
        /// Builds the row through refreshMessage and appends it, returning the row so refreshList
        /// can restore selection and focus on it.
        /// </summary>
        private ListViewItem addMessageToList(MailMessageListItemUIModel messageListItem)
        {
            ListViewItem lvi = new ListViewItem();
            this.refreshMessage(lvi, messageListItem);
            this.lvwMessages.Items.Add(lvi);
            return lvi;
        }

        /// <summary>
        /// Fills a row from the list model. Unread messages get a bold font and the NEW icon, read
        /// ones the list's font and no icon. The first column shows recipients or the sender,
        /// depending on _sentFolderIsSelected.
        /// </summary>
        private void refreshMessage(ListViewItem listViewItem, MailMessageListItemUIModel mailMessageListItem)
        {
            if (mailMessageListItem.IsRead)
            {
                listViewItem.Font = this.lvwMessages.Font;
                listViewItem.ImageKey = null;
            }
            else
            {
                FontSetter fs = new FontSetter(this.lvwMessages.Font);
                fs.Bold = true;
                listViewItem.Font = fs.NewFont();
                listViewItem.ImageKey = _imageKeyNewConstant;
            }
            if (_sentFolderIsSelected)
            {
                listViewItem.Text = this.formatRecipients(mailMessageListItem.Recipients);
            }
            else
            {
                listViewItem.Text = mailMessageListItem.Sender.Description;
            }
            listViewItem.SubItems.Add(mailMessageListItem.SubjectText);
            // The date text is shown in local time as the short date, two spaces, then the short
            // time. The exact UTC value is kept on the Date subitem's Tag.
            DateTime sentTime = mailMessageListItem.SentTimeUTC.ToLocalTime();
            listViewItem.SubItems.Add(sentTime.ToShortDateString() + "  " + sentTime.ToShortTimeString());
            listViewItem.Tag = mailMessageListItem;
            // Index 2 is the Date subitem, because SubItems[0] is the row's own text and index 1
            // is the subject.
            listViewItem.SubItems[2].Tag = mailMessageListItem.SentTimeUTC;
        }

        /// <summary>
        /// Joins recipient descriptions with a comma and space, with no leading separator. For
        /// example, X and Y give "X, Y", and an empty list gives "".
        /// </summary>
        private string formatRecipients(List<RecipientUIModel> recipients)
        {
            StringBuilder sb = new StringBuilder();
            foreach (RecipientUIModel r in recipients)
            {
                if (sb.Length != 0) sb.Append(", ");
                sb.Append(r.Description);
            }
            return sb.ToString();
        }

        private void onSetStatusToReceivedDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. Each id is set to Received with the Local client type, and
            // a missing or wrongly typed argument does nothing.
            List<Guid> mbMessageIds = e.Argument as List<Guid>;
            if (mbMessageIds != null)
                foreach (Guid mbMessageId in mbMessageIds)
                    this._business.UpdateMbMessageStatus(
                        mbMessageId,
                                MailboxMessageStatusTypeBLClient.Received,
                                MailClientTypeBLClient.Local
                            );
        }

        /// <summary>
        /// A selected row with a null Tag means the load-more row was picked. The menu is disabled
        /// and the next page is fetched for the current folder. Otherwise the menu is re-enabled,
        /// and the last mouse button decides between loading a preview and checking read state.
        /// </summary>
        private void lvwMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool fetchRequired = false;
            if (this.lvwMessages.SelectedItems.Count != 0)
            {
                foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
                {
                    if (lvi.Tag == null)
                    {
                        fetchRequired = true;
                        break;
                    }
                }
            }

            if (fetchRequired)
            {
                foreach (object m in this.lvwMessages.ContextMenu.MenuItems)
                {
                    ((MenuItem)m).Enabled = false;
                }
                Folder folder = this._currentSelection as Folder;
                // A next page can only be loaded for a folder, and nothing starts while a fetch is
                // already running.
                if (folder != null && !this._getMailMessagesWorker.IsBusy)
                {
                    this._getMailMessagesWorker.RunWorkerAsync(folder.MailboxFolderId);
                }
            }

            else
            {
                foreach (object m in this.lvwMessages.ContextMenu.MenuItems)
                {
                    ((MenuItem)m).Enabled = true;
                }
                // Only left-button selections load the preview. Keyboard selection changes reuse
                // whichever button was recorded by the last MouseDown.
                if (this._mouseButtons == MouseButtons.Left)
                {
                    if (this.lvwMessages.SelectedItems.Count == 0)
                    {
                        this._eventBoard.PostEvent(this, new MessageSelectedEventArgs(null));
                    }
                    else
                    {
                        // Only the first selected row is previewed, even when several rows are
                        // selected.
                        MailMessageListItemUIModel m = (MailMessageListItemUIModel)this.lvwMessages.SelectedItems[0].Tag;
                        if (!this._itemSelectedWorker.IsBusy)
                        {
                            this._itemSelectedWorker.RunWorkerAsync(m.MailboxMessageId);
                        }
                    }
                }
                else if (this._mouseButtons == MouseButtons.Right && this.lvwMessages.SelectedItems.Count > 0 && this.lvwMessages.SelectedItems[0].Tag != null)
                {
                    MailMessageListItemUIModel m = (MailMessageListItemUIModel)this.lvwMessages.SelectedItems[0].Tag;
                    // For a Delivered message, the read state is checked in the background to set
                    // the menu. Any other status cannot be marked, so both marking items are
                    // disabled.
                    if (m.MessageStatus == MailboxMessageStatusTypeUIModel.Delivered)
                    {
                        if (!this._itemShowAsReadWorker.IsBusy)
                        {
                            this._itemShowAsReadWorker.RunWorkerAsync(m.MailboxMessageId);
                        }   
                    }
                    else
                    {
                        lvwMessages.ContextMenu.MenuItems["MarkAsRead"].Enabled = false;
                        lvwMessages.ContextMenu.MenuItems["MarkAsUnRead"].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a worker. The argument arrives as a boxed Guid and is unboxed through Guid? and
        /// Value. If loading fails, a plain-text placeholder message holding the exception text is
        /// posted instead, so the selection event always carries a message.
        /// </summary>
        private void onItemSelectedDoWork(object sender, DoWorkEventArgs e)
        {
            Guid mbMessageId = ((Guid?)e.Argument).Value;
            MailMessageUIModel result = null;
            try
            {
                result = this.getMailMessage(mbMessageId);
            }
            catch (Exception exc)
            {
                result = new MailMessageUIModel(this._mailDtoFactory);
                result.SubjectText = "Unable to access message";
                result.Body = exc.ToString();
                result.BodyFormatCode = BodyFormatTypeUIModel.PlainText;
            }
            // The event is posted through Invoke so that subscribers handle it on the UI thread.
            this.Invoke(new MethodInvoker(delegate { this._eventBoard.PostEvent(this, new MessageSelectedEventArgs(result)); }));
        }

        /// <summary>
        /// Enables exactly one of the two marking items according to ShowAsRead. A message shown as
        /// read gets only Mark as Unread, and an unread one only Mark as Read.
        /// </summary>
        private void onItemShowAsReadDoWork(object sender, DoWorkEventArgs e)
        {
            Guid mbMessageId = ((Guid?)e.Argument).Value;
            MailMessageUIModel result = null;
            try
            {
                result = this.getMailMessage(mbMessageId);
                this._showAsReadFlag = result.ShowAsRead;
                if (this._showAsReadFlag)
                {
                    this.Invoke(new MethodInvoker(delegate { lvwMessages.ContextMenu.MenuItems["MarkAsRead"].Enabled = false; })); 
                    this.Invoke(new MethodInvoker(delegate { lvwMessages.ContextMenu.MenuItems["MarkAsUnRead"].Enabled = true; })); 
                }
                else
                {
                    this.Invoke(new MethodInvoker(delegate { lvwMessages.ContextMenu.MenuItems["MarkAsRead"].Enabled = true; })); 
                    this.Invoke(new MethodInvoker(delegate { lvwMessages.ContextMenu.MenuItems["MarkAsUnRead"].Enabled = false; })); 
                }
            }
            catch (Exception exc)
            {
                result = new MailMessageUIModel(this._mailDtoFactory);
                result.SubjectText = "Unable to access message";
                result.Body = exc.ToString();
                result.BodyFormatCode = BodyFormatTypeUIModel.PlainText;
            }
        }

        /// <summary>
        /// Makes the clicked column the sort column, then resorts all rows with the sorter.
        /// </summary>
        private void lvwMessages_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ((AllPurposeSorter)this.lvwMessages.ListViewItemSorter).ChangeSortColumn(e.Column);
            this.lvwMessages.Sort();
        }

        /// <summary>
        /// Packs the tagged models of the selected rows into a DataObject under the Serializable
        /// format and starts a move drag. With no selection, the dragged item alone is used.
        /// </summary>
        private void lvwMessages_ItemDrag(object sender, ItemDragEventArgs e)
        {
            List<MailMessageListItemUIModel> folderListItems = new List<MailMessageListItemUIModel>();
            if (this.lvwMessages.SelectedItems.Count != 0)
            {
                foreach (ListViewItem lvi in this.lvwMessages.SelectedItems)
                {
                    folderListItems.Add((MailMessageListItemUIModel)lvi.Tag);
                }
            }
            else
            {
                folderListItems.Add((MailMessageListItemUIModel)((ListViewItem)e.Item).Tag);
            }
            DataObject d = new DataObject(DataFormats.Serializable, folderListItems);
            base.DoDragDrop(d, DragDropEffects.Move | DragDropEffects.Scroll);
        }

        private void pnlNoResults_Resize(object sender, EventArgs e)
        {
            // Centres the inner panel with integer division. With the designer sizes, Left is (435
            // - 226) / 2 = 104 and Top is (182 - 52) / 2 = 65.
            this.pnlNoResultsCenter.Left = (this.pnlNoResults.ClientRectangle.Width - this.pnlNoResultsCenter.Width) / 2;
            this.pnlNoResultsCenter.Top = (this.pnlNoResults.ClientRectangle.Height - this.pnlNoResultsCenter.Height) / 2;
        }

        /// <summary>
        /// Only works while a search is selected. Setting ModifyCriteriaMode before posting keeps
        /// onSearchModified in this control from refreshing the list for this event.
        /// </summary>
        private void btnModifyCriteria_Click(object sender, EventArgs e)
        {
            QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems.Search search = this._currentSelection as QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems.Search;
            if (search != null)
            {
                search.ModifyCriteriaMode = true;
                this._eventBoard.PostEvent(this, new SearchModifiedEventArgs(search));
            }
        }

        private void lvwMessages_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    this._mouseButtons = MouseButtons.Left;
                    break;
                case MouseButtons.Right:
                    this._mouseButtons = MouseButtons.Right;
                    // A right-click with exactly one row selected clears that selection first.
                    // With several rows selected, the selection is kept so context actions apply
                    // to all of them.
                    if (lvwMessages.SelectedIndices.Count == 1)
                    {
                        foreach (ListViewItem lvi in lvwMessages.Items)
                        {
                            lvi.Selected = false;
                        }
                    }
                    break;
            }
        }

        private void MessageListView_Resize(object sender, EventArgs e)
        {
            // Splits the control width evenly, with 5 pixels less for Date. A width of 460 gives
            // 153, 153 and 148.
            this.lvwMessages.Columns[0].Width = this.Width / 3;
            this.lvwMessages.Columns[1].Width = this.Width / 3;
            this.lvwMessages.Columns[2].Width = this.Width / 3 - 5;
        }

        /// <summary>
        /// Runs on a worker and loads one page of a folder. When the folder's cache is truncated,
        /// the oldest SentTimeUTC in it becomes the lower bound, so the next older page is
        /// requested. For example, cached times 10:00, 09:00 and 09:30 give 09:00. A folder with no
        /// cache passes null and gets the first page.
        /// </summary>
        private void onGetMailMessagesDoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate { this._wait.Enabled = true; }));
            Guid mailboxFolderId = (Guid)e.Argument;
            DateTime? bottomSentTimeUTC = new DateTime?();
            IFolderCache folderCache = this._mailboxCache.GetFolderCache(mailboxFolderId);
            if (folderCache != null && folderCache.Truncated)
            {
                foreach (MailMessageListItemUIModel m in folderCache.GetMailMessageListItems())
                {
                    if (!bottomSentTimeUTC.HasValue)
                    {
                        bottomSentTimeUTC = m.SentTimeUTC;
                    }
                    else
                    {
                        if (m.SentTimeUTC < bottomSentTimeUTC)
                        {
                            bottomSentTimeUTC = m.SentTimeUTC;
                        }
                    }
                }
            }
            // _sentFolderIsSelected is read here on the worker thread. onFolderSelected sets it
            // before starting the worker.
            List<MailMessageListItemUIModel> list = this._business.GetMailListItems(mailboxFolderId, bottomSentTimeUTC, this._sentFolderIsSelected);
            bool truncated = list.Count == _maxItemsReturnedConstant;
            if (folderCache != null)
            {
                // An existing cache gets the new page and the new truncation flag. The whole
                // cached list is redisplayed afterwards, not only the new page.
                folderCache.Update(list);
                folderCache.Truncated = truncated;
            }
            else
            {
                try
                {
                    // If another path has already added this folder's cache, the exception is
                    // swallowed. folderCache then stays null, and only the fetched page is
                    // displayed.
                    this._mailboxCache.AddFolderCache(mailboxFolderId, list, truncated);
                    folderCache = this._mailboxCache.GetFolderCache(mailboxFolderId);
                }
                catch (FolderCacheAlreadyExistsException) { }
            }
            // The list is rebuilt on the UI thread, preferring the cache's full item list over the
            // page just fetched.
            this.Invoke(new MethodInvoker(delegate
                {
                    if (folderCache != null)
                    {
                        this.refreshList(folderCache.GetMailMessageListItems(), truncated);
                    }
                    else
                    {
                        this.refreshList(list, truncated);
                    }
                }));
            this.Invoke(new MethodInvoker(delegate { this._wait.Enabled = false; }));
        }
    }
}
