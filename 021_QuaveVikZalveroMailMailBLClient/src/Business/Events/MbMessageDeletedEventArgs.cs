namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    /// <summary>
    /// Both ids are fixed at construction. MailboxId comes from the base and MbMessageId names the
    /// deleted message.
    /// </summary>
    public class MbMessageDeletedEventArgs : MailboxModifiedEventArgs
    {
        private System.Guid _mbMessageId;

        /// <summary>
        /// Indicating that a message has been deleted
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mbMessageId"></param>
        public MbMessageDeletedEventArgs(System.Guid mailboxId, System.Guid mbMessageId) : base(mailboxId)
        {
            this._mbMessageId = mbMessageId;
        }

        public System.Guid MbMessageId
        {
            get { return _mbMessageId; }
        }
    }
}
