namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    /// <summary>
    /// Adds no fields, so handlers tell it apart from other mailbox changes by its type alone.
    /// </summary>
    public class MailboxFolderStructureChangedEventArgs : MailboxModifiedEventArgs
    {
        /// <summary>
        ///Indicating that the mailbox's folder tree structure has been modified
        /// </summary>
        /// <param name="mailboxId"></param>
        public MailboxFolderStructureChangedEventArgs(System.Guid mailboxId) : base(mailboxId)
        {
        }
    }
}
