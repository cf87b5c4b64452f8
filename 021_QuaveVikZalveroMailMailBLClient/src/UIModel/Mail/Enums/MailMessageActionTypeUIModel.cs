/*
 * Lists actions on a mail message with fixed values from Created = 0 to Saved = 6.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum MailMessageActionTypeUIModel
    {
        Created = 0,
        Sent = 1,
        Recalled = 2,
        Deleted = 3,
        Replied = 4,
        Forward = 5,
        Saved = 6
    }
}
