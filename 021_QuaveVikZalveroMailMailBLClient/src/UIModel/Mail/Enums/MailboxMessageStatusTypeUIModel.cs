namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum MailboxMessageStatusTypeUIModel
    {
        /// <summary>
        /// Value 1 is skipped so the numbers line up with MailboxMessageActionTypeUIModel, where 1
        /// is Sent.
        /// </summary>
        Created = 0,
        Delivered = 2,
        Deleted = 3,
        SentToClient = 4,
        Received = 5,
        Read = 6,
        // Names the clients use for the same statuses: a message delivered to the mailbox is new, one handed
        // to the client and received there is unread until it is read.
        NotSet = Created,
        CREATED = Created,
        New = Delivered,
        DELIVERED = Delivered,
        Unopened = Read, // the list helpers allow delete and move only of a message in this status, one that has been read
        MarkedForDeletion = Deleted,
        SENDERDELETED = Deleted,
        Retrieved = SentToClient,
        Unread = Received,
        MessageReceived = Received,
        READ = Read,
        OPENED = Read,
        MarkedRead = Read,
        MessageReadOnMobile = Read,
        // Statuses of the clients that the service does not send (its statuses end at Read).
        Replied = 7,
        Forwarded = 8,
        Closed = 9,
        UserReadButUnconfirmed = 10,
        ReadSettingFailed = 11,
        RECIPIENTSDELETED = 12,
        // The desktop list marks messages listed as sent; the service gives them no status of their own.
        Sent = 1
    }
}
