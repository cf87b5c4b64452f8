/*
 * Abstract base for mailbox events; subclasses pass the mailbox Guid through this constructor and
 * inherit the read-only MailboxId.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    public abstract class MailboxModifiedEventArgs : System.EventArgs
    {
        private System.Guid _mailboxId;
        
        public MailboxModifiedEventArgs(System.Guid mailboxId)
        {
            this._mailboxId = mailboxId;
        }

        public System.Guid MailboxId
        {
            get { return _mailboxId; }
        }
    }
}
