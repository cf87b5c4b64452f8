namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    /// <summary>
    /// Carries only the destination folder id and not the source folder, so a listener must work
    /// out the message's old location itself.
    /// </summary>
    public class MbMessageMovedEventArgs : MailboxModifiedEventArgs
    {
        private System.Guid _mbMessageId; //moved message id
        private System.Guid _destinationMbFolderId;

        /// <summary>
        /// Indicating that a message has changed it's mailbox folder location
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mbMessageId"></param>
        /// <param name="destinationMbFolderId"></param>
        public MbMessageMovedEventArgs(System.Guid mailboxId, System.Guid mbMessageId, System.Guid destinationMbFolderId)
            : base(mailboxId)
        {
            this._mbMessageId = mbMessageId;
            this._destinationMbFolderId = destinationMbFolderId;
        }

        public System.Guid MbMessageId
        {
            get { return _mbMessageId; }
        }

        public System.Guid DestinationMbFolderId
        {
            get { return _destinationMbFolderId; }
        }
    }
}
