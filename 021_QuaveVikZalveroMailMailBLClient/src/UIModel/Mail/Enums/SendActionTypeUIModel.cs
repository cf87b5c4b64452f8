namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum SendActionTypeUIModel
    {
        /// <summary>
        /// Unknown is 0, the default; there is no separate value for reply to all.
        /// </summary>
        Unknown = 0,
        New = 1,
        Forward = 2,
        Reply = 3,
        // Name the search view uses for a new message.
        InitialMessage = New
    }
}
