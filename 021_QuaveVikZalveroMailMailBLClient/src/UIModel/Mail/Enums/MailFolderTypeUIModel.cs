namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum MailFolderTypeUIModel
    {
        /// <summary>
        /// UserDefined is 0, so an unset field of this type reads as a user folder.
        /// </summary>
        UserDefined = 0,
        Inbox = 1,
        Outbox = 2,
        Drafts = 3,
        Trash = 4,
        AgencyDefined = 5,
        SystemDefined = 6
    }
}
