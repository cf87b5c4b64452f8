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
        Read
    }
}
