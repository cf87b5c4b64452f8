/*
 * Adds a trash folder Guid to the mailbox Guid held by the base class; both are fixed once the
 * object is constructed.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    public class TrashEmptiedEventArgs : MailboxModifiedEventArgs
    {
        private System.Guid _trashFolderId;

        public TrashEmptiedEventArgs(System.Guid mailboxId, System.Guid trashFolderId) : base(mailboxId)
        {
            this._trashFolderId = trashFolderId;
        }

        public System.Guid TrashFolderId
        {
            get { return _trashFolderId; }
        }
    }
}
