using System;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Mail.MailBL
{
    /// <summary>
    /// This class contains the event args for the undeliverable message added event
    /// </summary>
    public class UndeliverableMessageAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Plain settable properties with no checks; unset ones stay null, or Guid.Empty for
        /// RecipientMessageId.
        /// </summary>
        public Mailbox RecipientMailbox { get; set; }

        public MailboxFolder RecipientInbox { get; set; }

        public Guid RecipientMessageId { get; set; }

        public Credential UserCredential { get; set; }
    }
}
