/*
 * Gives each mailbox message status field a zero-based integer ordinal in declaration order.
 */
namespace QuaveVik.Zalvero.Mail.Data.MailMessageAccess
{
    public enum enMbMessageStatus : int
    {
         /// <summary>
         /// Starting at 0 makes MbMessageActionUserName, the twelfth member, equal 11.
         /// </summary>
         MbMessageID = 0
        ,AddressDescription
        ,AddressURL
        ,AddresseeType
        ,MailboxId
        ,MbFolderId
        ,MbFolderName
        ,MbMessgeStatus
        ,MbMessageActionId
        ,MbMessageActionType
        ,MbMessageActionUTC
        ,MbMessageActionUserName
    };
}
