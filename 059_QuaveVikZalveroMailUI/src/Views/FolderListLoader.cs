using System;
using System.Windows.Forms;
using System.Xml;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    /// <summary>
    /// Fills a tree from a mailbox definition (Mail/Mailbox/Folder elements with Id, Name, Type, FullCount and
    /// UnreadCount): a node per mailbox (Tag: Mailbox) and per folder (Tag: Folder), with the folder list icons.
    /// </summary>
    internal class FolderListLoader
    {
        private TreeView _tree;

        public FolderListLoader(TreeView tree, FolderListIcons icons)
        {
            _tree = tree;
            _tree.ImageList = icons.ImageList;
        }

        public static MailFolderTypeUIModel FolderType(string type)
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

        /// <summary>
        /// An empty or missing definition leaves the tree empty.
        /// </summary>
        public void LoadFromXml(string xml)
        {
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            if (!string.IsNullOrEmpty(xml))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                foreach (XmlElement element in doc.SelectNodes("/Mail/Mailbox"))
                {
                    Mailbox mailbox = new Mailbox(new Guid(element.GetAttribute("Id")), element.GetAttribute("Name"));
                    TreeNode node = new TreeNode(mailbox.Name) { Tag = mailbox, ImageKey = "Mailbox", SelectedImageKey = "Mailbox" };
                    addFolders(node.Nodes, element, mailbox.MailboxId);
                    _tree.Nodes.Add(node);
                    node.Expand();
                }
            }
            _tree.EndUpdate();
        }

        private void addFolders(TreeNodeCollection nodes, XmlElement parent, Guid mailboxId)
        {
            foreach (XmlElement element in parent.SelectNodes("Folder"))
            {
                Folder folder = new Folder(new Guid(element.GetAttribute("Id")), element.GetAttribute("Name"), mailboxId,
                    FolderType(element.GetAttribute("Type")), int.Parse(element.GetAttribute("UnreadCount")));
                TreeNode node = new TreeNode(folder.FolderListText) { Tag = folder };
                node.ImageKey = node.SelectedImageKey = imageKey(folder.Type);
                nodes.Add(node);
                addFolders(node.Nodes, element, mailboxId);
            }
        }
    }
}
