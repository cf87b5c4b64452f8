/*
 * Abstract base for the mailbox event arguments. It holds the mailbox id, which is set once in the
 * constructor and then exposed read-only.
 */
using System;


namespace QuaveVik.Zalvero.Mail.MailBL.Events
{   
    public abstract class MailboxModifiedEventArgs : EventArgs
    {       
        private Guid _mailboxId;

        public MailboxModifiedEventArgs(Guid mailboxId)
        {
            _mailboxId = mailboxId;
        }         

        public Guid MailboxId
        {
            get { return _mailboxId; }
        }
    }
}
