namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    /// <summary>
    /// Carries only the mailbox id from the base, so handlers must know themselves which cache to
    /// drop.
    /// </summary>
    public class FlushCacheEventArgs : MailboxModifiedEventArgs
    {
        /// <summary>
        ///Indicate that the mailbox's cache should be flushed and reloaded
        /// </summary>
        /// <param name="mailboxId"></param>
        public FlushCacheEventArgs(System.Guid mailboxId) : base(mailboxId)
        {
        }
    }
}
