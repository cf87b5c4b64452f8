/*
 * Holds one mail folder's ids, display name, folder type and unread count for a folder list, and
 * builds the text shown for it from the name and current count.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems
{
    public class Folder
    {
        private string _name;
        private Guid _mailboxFolderId;
        private Guid _mailboxId;
        private MailFolderTypeUIModel _type;
        private int _unreadCount;

        public Folder(Guid mailboxFolderId, string name, Guid mailboxId, MailFolderTypeUIModel type, int unreadCount)
        {
            _mailboxFolderId = mailboxFolderId;
            _name = name;
            _mailboxId = mailboxId;
            _type = type;
            _unreadCount = unreadCount;
        }

        public string Name
        {
            get { return _name; }
        }

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
        }

        public Guid MailboxId
        {
            get { return _mailboxId; }
        }

        public MailFolderTypeUIModel Type
        {
            get { return _type; }
        }

        /// <summary>
        /// UnreadCount is the only settable value; FolderListText reads it on every call, so
        /// changing it changes the shown text the next time that text is read.
        /// </summary>
        public int UnreadCount
        {
            get
            {
                return _unreadCount;
            }
            set
            {
                _unreadCount = value;
            }
        }

        public string FolderListText
        {
            get
            {
                // A name "Inbox" with count 3 gives "Inbox  (3)" (two spaces); a count of zero or
                // below shows the bare name.
                if (_unreadCount > 0)
                {
                    return string.Format("{0}  ({1})", _name, _unreadCount);
                }
                else
                {
                    return _name;
                }
            }
        }

        /// <summary>
        /// Folders match on MailboxFolderId alone, whatever their name, type or count; null or a
        /// non-Folder object gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Folder item = obj as Folder;
            if (item != null && item.MailboxFolderId == this.MailboxFolderId)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return MailboxId.GetHashCode();
        }
    }
}
