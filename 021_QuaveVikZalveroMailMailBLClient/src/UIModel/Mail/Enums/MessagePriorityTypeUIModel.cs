/*
 * Lists four message priorities; Normal is 0, so it is the enum's default value.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum MessagePriorityTypeUIModel
    {
        Normal = 0,
        Low = 1,
        High = 2,
        Urgent = 3
    }
}
