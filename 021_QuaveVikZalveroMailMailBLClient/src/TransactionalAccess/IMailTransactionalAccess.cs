using System.Runtime.InteropServices;

namespace Quavevik.Zalvero.Mail.MailBLClient.TransactionalAccess
{
    /// <summary>
    /// The fixed GUID and dual interface let COM clients bind early or late; changing the GUID
    /// breaks callers registered against it.
    /// </summary>
    [Guid("8EB91212-5045-46D2-B5F1-AEBA8278E5CA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMailTransactionalAccess
    {
        /// <summary>
        /// Returns true if there are new messages for the user with the given user id.
        /// </summary>
        bool DetectNewMail(string ffCodesUserID);

        /// <summary>
        /// Returns true if there are new messages in the given mailbox.
        /// </summary>
        bool DetectNewMailByMailboxId(string mailboxID);
    }
}
