namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum RecipientTypeUIModel
    {
        /// <summary>
        /// Unknown is 0, the default; Sender shares this enum with To, Cc and Bcc.
        /// </summary>
        Unknown = 0,
        To = 1,
        Cc = 2,
        Bcc = 3,
        Sender = 4,
        // Names the editors use for the same types.
        TO = To,
        CC = Cc,
        BCC = Bcc
    }
}
