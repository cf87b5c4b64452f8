using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IMailDtoFactory = QuaveVik.Zalvero.Dto.Mail.IMailDtoFactory;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Events;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    /// <summary>
    /// The user's mailbox and folders as a tree, from the mailbox definition of the mail business; it is read
    /// again when the business reports a changed folder structure or a refresh is asked for. Each load is posted
    /// on the board (the structure and the trash folder); choosing a mailbox or a folder posts that choice.
    /// Emptying the trash goes to the business. The business's pushed message events (it is subscribed here) update
    /// the mailbox cache and are posted on the board for the message list; the tree is read again for its counts.
    /// A refresh empties the mailbox cache, so the folder chosen next is read again from the server.
    /// A search that is begun gets a node after the mailboxes, in criteria mode and chosen at once, which the search
    /// criteria view edits and runs; it stays until removed from its context menu.
    /// </summary>
    internal class FolderListView : ViewControl, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private IMailBusiness _business;
        private WaitIndicator _wait;
        private TreeView _tree = new TreeView();
        private FolderListLoader _loader;
        private FolderListViewHelper _helper;
        private Guid _trashFolderId = Guid.Empty;
        private IMailboxCache _mailboxCache;
        private IMailDtoFactory _mailDtoFactory;
        private List<Search> _searches = new List<Search>();

        public FolderListView()
        {
            _tree.Dock = DockStyle.Fill;
            _tree.HideSelection = false;
            _tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
            _tree.NodeMouseClick += new TreeNodeMouseClickEventHandler(tree_NodeMouseClick);
            this.Controls.Add(_tree);
        }

        public void Inject(EventBoard eventBoard, IMailBusiness business, FolderListIcons icons, WaitIndicator wait,
            IUserPermissions permissions, Guid organizationId, IMailboxCache mailboxCache, IMailDtoFactory mailDtoFactory)
        {
            _eventBoard = eventBoard;
            _business = business;
            _wait = wait;
            _loader = new FolderListLoader(_tree, icons);
            _helper = new FolderListViewHelper(business, icons);
            _helper.EmptyTrash += delegate { emptyTrash(); };
            _helper.ModifySearchCriteria += delegate { modifySearchCriteria(); };
            _helper.RemoveSearch += delegate { removeSearch(); };
            _business.MailboxFolderStructureChanged += delegate { this.BeginInvoke((MethodInvoker)load); };
            _mailboxCache = mailboxCache;
            _mailDtoFactory = mailDtoFactory;
            _business.MbMessageMoved += delegate(object sender, MbMessageMovedEventArgs e) { this.BeginInvoke((MethodInvoker)delegate { messageRemoved(e.MbMessageId); }); };
            _business.MbMessageDeleted += delegate(object sender, MbMessageDeletedEventArgs e) { this.BeginInvoke((MethodInvoker)delegate { messageRemoved(e.MbMessageId); }); };
            _business.MbMessageModified += delegate(object sender, MbMessageModifiedEventArgs e) { this.BeginInvoke((MethodInvoker)delegate { messageModified(e.MailMessageListItem); }); };
            _business.NewMbMessageAdded += delegate(object sender, NewMbMessageAddedEventArgs e) { this.BeginInvoke((MethodInvoker)delegate { messageAdded(e.MbFolderId, e.MailMessageListItem); }); };
            _eventBoard.AddSubscriber(this);
            _business.Subscribe(false);
            // Read once the views injected after this one are subscribed: the search criteria view keeps the
            // structure posted by the load for its folder tree.
            this.BeginInvoke((MethodInvoker)load);
        }

        // A moved message is fetched again from the server for its new folder.
        private void messageRemoved(Guid mbMessageId)
        {
            _mailboxCache.Clear();
            _eventBoard.PostEvent(this, new MessageRemovedEventArgs(mbMessageId));
            load();
        }

        private void messageModified(MailMessageListItemUIModel item)
        {
            foreach (IFolderCache folderCache in _mailboxCache.GetFolderCachesContainingMessage(item.MailboxMessageId))
            {
                folderCache.Update(item);
            }
            _eventBoard.PostEvent(this, new MessageModifiedEventArgs(item.MailboxMessageId));
            load();
        }

        // A new message joins its folder's cache (a folder not read yet is read whole when chosen); the list shows
        // it when that folder is the one open.
        private void messageAdded(Guid mbFolderId, MailMessageListItemUIModel item)
        {
            IFolderCache folderCache = _mailboxCache.GetFolderCache(mbFolderId);
            if (folderCache != null)
            {
                folderCache.Update(item);
                if (_tree.SelectedNode != null && _tree.SelectedNode.Tag is Folder && ((Folder)_tree.SelectedNode.Tag).MailboxFolderId == mbFolderId)
                {
                    _eventBoard.PostEvent(this, new MessageAddedEventArgs(item.MailboxMessageId));
                }
            }
            load();
        }

        private void load()
        {
            Guid selectedId = _tree.SelectedNode != null && _tree.SelectedNode.Tag is Folder ? ((Folder)_tree.SelectedNode.Tag).MailboxFolderId : Guid.Empty;
            Search selectedSearch = _tree.SelectedNode != null ? _tree.SelectedNode.Tag as Search : null;
            _wait.Enabled = true;
            string xml = _business.GetMailboxDefinition();
            _loader.LoadFromXml(xml);
            _wait.Enabled = false;
            _eventBoard.PostEvent(this, new FolderStructureXmlChangedEventArgs(xml));
            foreach (TreeNode mailbox in _tree.Nodes)
            {
                mailbox.ContextMenuStrip = _helper.MailboxContextMenuStrip;
                foreach (TreeNode node in mailbox.Nodes)
                {
                    Folder folder = (Folder)node.Tag;
                    if (folder.Type == MailFolderTypeUIModel.Trash)
                    {
                        node.ContextMenuStrip = _helper.TrashFolderContextMenuStrip;
                        _trashFolderId = folder.MailboxFolderId;
                        _eventBoard.PostEvent(this, new TrashFolderDiscoveredEventArgs(_trashFolderId));
                    }
                    if (folder.MailboxFolderId == selectedId)
                    {
                        _tree.SelectedNode = node;
                    }
                }
            }
            foreach (Search search in _searches)
            {
                TreeNode node = addSearchNode(search);
                if (search == selectedSearch)
                {
                    _tree.SelectedNode = node;
                }
            }
        }

        private TreeNode addSearchNode(Search search)
        {
            TreeNode node = new TreeNode(search.Name) { Tag = search, ImageKey = "Search", SelectedImageKey = "Search" };
            node.ContextMenuStrip = _helper.SearchFolderContextMenuStrip;
            _tree.Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// A new search looks for every kind of message in the chosen folder (with no folder chosen, its folders
        /// are checked in the criteria); its criteria are shown for editing.
        /// </summary>
        private void initiateSearch()
        {
            MailSearchCriteriaUIModel criteria = new MailSearchCriteriaUIModel(_mailDtoFactory);
            criteria.SendActionTypes.AddRange(new SendActionTypeUIModel[] { SendActionTypeUIModel.InitialMessage, SendActionTypeUIModel.Reply, SendActionTypeUIModel.Forward });
            if (_tree.SelectedNode != null && _tree.SelectedNode.Tag is Folder)
            {
                criteria.MailboxFolderIds.Add(((Folder)_tree.SelectedNode.Tag).MailboxFolderId);
            }
            Search search = new Search(criteria);
            _searches.Add(search);
            _tree.SelectedNode = addSearchNode(search);
        }

        // The context menu acts on the chosen node: a right click chooses it first.
        private void modifySearchCriteria()
        {
            Search search = (Search)_tree.SelectedNode.Tag;
            search.ModifyCriteriaMode = true;
            _eventBoard.PostEvent(this, new SearchModifiedEventArgs(search));
        }

        private void removeSearch()
        {
            TreeNode node = _tree.SelectedNode;
            _searches.Remove((Search)node.Tag);
            node.Remove();
            if (_tree.Nodes.Count > 0)
            {
                _tree.SelectedNode = _tree.Nodes[0];
            }
        }

        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _tree.SelectedNode = e.Node;
            }
        }

        private void emptyTrash()
        {
            if (_trashFolderId != Guid.Empty)
            {
                _business.EmptyTrashFolder(_trashFolderId);
            }
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is Folder)
            {
                _eventBoard.PostEvent(this, new FolderSelectedEventArgs((Folder)e.Node.Tag));
            }
            else if (e.Node.Tag is Mailbox)
            {
                _eventBoard.PostEvent(this, new MailboxSelectedEventArgs((Mailbox)e.Node.Tag));
            }
            else if (e.Node.Tag is Search)
            {
                _eventBoard.PostEvent(this, new SearchSelectedEventArgs((Search)e.Node.Tag));
            }
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is RefreshMailBoxEventArgs)
            {
                // the folders' messages are read again from the server
                _mailboxCache.Clear();
                load();
            }
            else if (e is EmptyTrashEventArgs)
            {
                emptyTrash();
            }
            else if (e is InitiateSearchEventArgs)
            {
                initiateSearch();
            }
            else if (e is SearchModifiedEventArgs)
            {
                // The criteria view names a search after its text.
                foreach (TreeNode node in _tree.Nodes)
                {
                    if (node.Tag == ((SearchModifiedEventArgs)e).Search)
                    {
                        node.Text = ((SearchModifiedEventArgs)e).Search.Name;
                    }
                }
            }
        }
    }
}
