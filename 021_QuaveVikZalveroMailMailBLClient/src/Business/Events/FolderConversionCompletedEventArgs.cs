namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    /// <summary>
    /// Unlike the other fields, IsComplete can be set after construction and starts false, so a
    /// handler sees false unless the sender sets it.
    /// </summary>
    public class FolderConversionCompletedEventArgs : System.EventArgs
    {
        private System.Guid _mailboxId;

        /// <summary>
        /// This event will fire when conversion is complete
        /// </summary>
        /// <param name="mailboxId"></param>
        /// 
        public FolderConversionCompletedEventArgs(System.Guid mailboxId)
        {
            this._mailboxId = mailboxId;
        }

        public System.Guid MailboxId
        {
            get { return _mailboxId; }
        }


        /// <summary>
        /// Gets and Sets if Conversion is completed.
        /// </summary>
        public bool IsComplete { get; set; }
    }
}
