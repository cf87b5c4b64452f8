/*
 * Immutable payload pairing a mailbox folder Guid with an unread count, both fixed at
 * construction.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class FolderUnreadCountChangedEventArgs : EventArgs
    {
        private Guid _mailboxFolderId;
        /// <summary>
        /// There is no range check, so a negative value would reach handlers unchanged.
        /// </summary>
        private int _unreadCount;

        public FolderUnreadCountChangedEventArgs(Guid mailboxFolderId, int unreadCount)
        {
            this._mailboxFolderId = mailboxFolderId;
            this._unreadCount = unreadCount;
        }

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
        }

        public int UnreadCount
        {
            get { return _unreadCount; }
        }
    }
}
