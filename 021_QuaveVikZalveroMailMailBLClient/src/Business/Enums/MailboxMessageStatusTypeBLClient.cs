namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums
{
    /// <summary>
    /// Members number from zero in declared order, so inserting or reordering changes every later
    /// value.
    /// </summary>
    public enum MailboxMessageStatusTypeBLClient
    {
        UnSent,
        Sent,
        Delivered,
        Deleted,
        SentToClient,
        Received,
        Read,
        // Names the clients use for the read status.
        MarkedRead = Read,
        MessageReadOnMobile = Read,
        OPENED = Read
    }
}
