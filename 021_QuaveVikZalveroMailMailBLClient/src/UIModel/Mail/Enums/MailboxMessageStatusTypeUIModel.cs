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
        Read = 6
    }
}
