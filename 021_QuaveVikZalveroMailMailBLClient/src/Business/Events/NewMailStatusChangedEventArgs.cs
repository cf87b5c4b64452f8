using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    /// <summary>
    /// Derives from EventArgs, not MailboxModifiedEventArgs, so code that checks for the
    /// mailbox-change base type does not catch it.
    /// </summary>
    public class NewMailStatusChangedEventArgs : EventArgs
    {
        private Guid _mailboxId;
        private bool _newMailExists;

        /// <summary>
        /// Indicating that new mail has arrived and should be displayed if this mailbox is currently visible
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="newMailExists"></param>
        public NewMailStatusChangedEventArgs(System.Guid mailboxId, bool newMailExists)
        {
            this._mailboxId = mailboxId;
            this._newMailExists = newMailExists;
        }

        public Guid MailboxId
        {
            get { return _mailboxId; }
        }

        /// <summary>
        /// False still carries meaning: no new mail for this mailbox.
        /// </summary>
        public bool NewMailExists
        {
            get { return _newMailExists; }
        }
    }
}
