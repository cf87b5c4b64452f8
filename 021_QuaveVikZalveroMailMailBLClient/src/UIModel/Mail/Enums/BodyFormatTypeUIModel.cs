namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum BodyFormatTypeUIModel
    {
        /// <summary>
        /// Unknown is 0, the default of an unset field.
        /// </summary>
        Unknown = 0,
        PlainText = 1,
        HTML = 2,
        RichText = 3,
        // Names the views use for the same formats.
        Plain = PlainText,
        Rtf = RichText,
        rtf = RichText
    }
}
