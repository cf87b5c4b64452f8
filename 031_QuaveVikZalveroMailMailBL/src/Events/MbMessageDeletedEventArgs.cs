/*
 * Names a deleted message by MbMessageId within the mailbox whose id goes to the base class. Both
 * values are set only in the constructor and are read-only afterwards.
 */
using System;


namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void MbMessageDeletedEventHandler(object sender, MbMessageDeletedEventArgs e);

    public class MbMessageDeletedEventArgs : MailboxModifiedEventArgs
    {       
        private Guid _mbMessageId;

        public MbMessageDeletedEventArgs(Guid mailboxId, Guid mbMessageId)
            : base(mailboxId)
        {
            _mbMessageId = mbMessageId;
        }     

        public Guid MbMessageId
        {
            get { return _mbMessageId; }
        }
    }
}
