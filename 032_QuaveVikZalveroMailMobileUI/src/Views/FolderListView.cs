using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
    /// <summary>
    /// The mailbox and its folders as a tree, from the mailbox definition (Mail/Mailbox/Folder elements with Id,
    /// Name, Type, FullCount and UnreadCount) that the business hands on. Choosing a folder posts it on the
    /// board and asks for its messages; the trash folder is announced when it is found.
    /// </summary>
    internal class FolderListView : ViewControl, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private IMobileMailBusiness _business;
        private TreeView _tree = new TreeView();
        private Guid _trashFolderId = Guid.Empty;

        public FolderListView()
        {
            _tree.Dock = DockStyle.Fill;
            _tree.HideSelection = false;
            _tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
            this.Controls.Add(_tree);
        }

        public void Inject(EventBoard eventBoard, FolderListIcons icons, IMobileMailBusiness business)
        {
            _eventBoard = eventBoard;
            _business = business;
            _tree.ImageList = icons.ImageList;
            _business.MailboxDefinitionRefreshed += onMailboxDefinitionRefreshed;
            _business.TrashEmptied += delegate { refresh(); };
            _eventBoard.AddSubscriber(this);
        }

        private static MailFolderTypeUIModel folderType(string type)
        {
            switch (type)
            {
                case "INBOX": return MailFolderTypeUIModel.Inbox;
                case "DRAFTS": return MailFolderTypeUIModel.Drafts;
                case "SENT":
                case "OUTBOX": return MailFolderTypeUIModel.Outbox;
                case "TRASH": return MailFolderTypeUIModel.Trash;
                case "AGENCY": return MailFolderTypeUIModel.AgencyDefined;
                default: return MailFolderTypeUIModel.UserDefined;
            }
        }

        private static string imageKey(MailFolderTypeUIModel type)
        {
            switch (type)
            {
                case MailFolderTypeUIModel.Inbox: return "Inbox";
                case MailFolderTypeUIModel.Drafts: return "Drafts";
                case MailFolderTypeUIModel.Outbox: return "Outbox";
                case MailFolderTypeUIModel.Trash: return "Trash";
                case MailFolderTypeUIModel.AgencyDefined: return "AgencyFolder";
                default: return "Folder";
            }
        }

        private void onMailboxDefinitionRefreshed(object sender, MailboxDefinitionRefreshedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => onMailboxDefinitionRefreshed(sender, e)));
                return;
            }
            Guid selectedId = _tree.SelectedNode != null && _tree.SelectedNode.Tag is Folder ? ((Folder)_tree.SelectedNode.Tag).MailboxFolderId : Guid.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(e.Xml);
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (XmlElement mailbox in doc.SelectNodes("/Mail/Mailbox"))
            {
                Mailbox box = new Mailbox(new Guid(mailbox.GetAttribute("Id")), mailbox.GetAttribute("Name"));
                TreeNode node = new TreeNode(box.Name);
                node.Tag = box;
                node.ImageKey = node.SelectedImageKey = "Mailbox";
                addFolders(node.Nodes, mailbox, box.MailboxId, selectedId);
                _tree.Nodes.Add(node);
                node.Expand();
            }
            _tree.EndUpdate();
        }

        private void addFolders(TreeNodeCollection nodes, XmlElement parent, Guid mailboxId, Guid selectedId)
        {
            foreach (XmlElement element in parent.SelectNodes("Folder"))
            {
                Folder folder = new Folder(new Guid(element.GetAttribute("Id")), element.GetAttribute("Name"), mailboxId,
                    folderType(element.GetAttribute("Type")), int.Parse(element.GetAttribute("UnreadCount")));
                TreeNode node = new TreeNode(folder.FolderListText);
                node.Tag = folder;
                node.ImageKey = node.SelectedImageKey = imageKey(folder.Type);
                nodes.Add(node);
                if (folder.Type == MailFolderTypeUIModel.Trash && folder.MailboxFolderId != _trashFolderId)
                {
                    _trashFolderId = folder.MailboxFolderId;
                    _eventBoard.PostEvent(this, new TrashFolderDiscoveredEventArgs(_trashFolderId));
                }
                addFolders(node.Nodes, element, mailboxId, selectedId);
                if (folder.MailboxFolderId == selectedId)
                {
                    _tree.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Asks for the mailbox definition again, naming the chosen folder (the business sends nothing without one).
        /// </summary>
        private void refresh()
        {
            Guid folderId = _trashFolderId;
            if (_tree.SelectedNode != null && _tree.SelectedNode.Tag is Folder)
            {
                folderId = ((Folder)_tree.SelectedNode.Tag).MailboxFolderId;
            }
            if (folderId != Guid.Empty)
            {
                _business.RequestMailboxDefinition(folderId);
            }
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is Folder)
            {
                Folder folder = (Folder)e.Node.Tag;
                _eventBoard.PostEvent(this, new FolderSelectedEventArgs(folder));
                _business.RequestMessagesInFolder(folder.MailboxFolderId, false, null, null);
            }
            else if (e.Node.Tag is Mailbox)
            {
                _eventBoard.PostEvent(this, new MailboxSelectedEventArgs((Mailbox)e.Node.Tag));
            }
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is RefreshMailBoxEventArgs)
            {
                refresh();
            }
            else if (e is EmptyTrashEventArgs && _trashFolderId != Guid.Empty)
            {
                _business.EmptyTrashFolder(_trashFolderId);
            }
        }
    }
}
