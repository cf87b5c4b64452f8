namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    /// <summary>
    /// The progress fields are strings rather than numbers and all start null. The sender fills
    /// them after construction, so a handler must not assume any is set.
    /// </summary>
    public class FolderConvertedEventArgs : System.EventArgs
    {
        private System.Guid _mailboxId;
        
        /// <summary>
        /// This event will fire when a folder needs to be reload after folder conversion
        /// </summary>
        /// <param name="mailboxId"></param>
        /// 
        public FolderConvertedEventArgs(System.Guid mailboxId)
        {
            this._mailboxId = mailboxId;
        }

        /// <summary>
        /// Fixed at construction, while the progress fields below stay writable by any handler.
        /// </summary>
        public System.Guid MailboxId
        {
            get { return _mailboxId; }
        }

        /// <summary>
        ///Gets and Sets the Total number of users to process when converting folders.
        /// </summary>
        public string TotalUsersToConvert { get; set; }

        /// <summary>
        ///Gets and Sets the Username of the person currently converting folders.
        /// </summary>
        public string UserBeingConverted { get; set; }
        
        /// <summary>
        ///Gets and Sets the Total number of folders to process when converting folders.
        /// </summary>
        public string TotalFoldersToConvert { get; set; }

        /// <summary>
        ///Gets and Sets the name of the folder currently being converted.
        /// </summary>
        public string FolderBeingConverted { get; set; }


    }
}
