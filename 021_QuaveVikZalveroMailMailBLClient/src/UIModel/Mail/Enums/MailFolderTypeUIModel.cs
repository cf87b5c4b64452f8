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
        SystemDefined = 6,
        // Names the views use for the same folder types; archive folders are the users' own kind of folder
        // that the service does not send.
        Sent = Outbox,
        Draft = Drafts,
        Deleted = Trash,
        Folder = UserDefined,
        Personal = UserDefined,
        PersonalAgency = AgencyDefined,
        Mail = SystemDefined,
        Archive = 7
    }
}
