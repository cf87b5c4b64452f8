/*
 * Lists actions on a message within a mailbox, with fixed values from Unsent = 0 to MoveToFldr =
 * 10.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum MailboxMessageActionTypeUIModel
    {
        Unsent = 0,
        Sent = 1,
        Delivered = 2,
        Deleted = 3,
        ToClient = 4,
        Received = 5,
        Read = 6,
        Forwarded = 7,
        Replied = 8,
        Printed = 9,
        MoveToFldr = 10
    }
}
