/*
 * Reports that a mailbox's trash was emptied, naming the emptied folder by id. Both the folder id
 * and the mailbox id are immutable after construction.
 */
using System;


namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void TrashEmptiedEventHandler(object sender, TrashEmptiedEventArgs e);

    public class TrashEmptiedEventArgs : MailboxModifiedEventArgs
    {       
        private Guid _trashFolderId;

        public TrashEmptiedEventArgs(Guid mailboxId, Guid trashFolderId)
            : base(mailboxId)
        {
            _trashFolderId = trashFolderId;
        }    
        
        public Guid TrashFolderId
        {
            get { return _trashFolderId; }
        }
    }
}
