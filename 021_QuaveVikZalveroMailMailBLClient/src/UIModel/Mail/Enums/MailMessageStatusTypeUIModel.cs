/*
 * Lists the four states of a mail message, numbered 0 to 3.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum MailMessageStatusTypeUIModel
    {
        Created = 0,
        Sent = 1,
        Recalled = 2,
        Deleted = 3
    }
}
