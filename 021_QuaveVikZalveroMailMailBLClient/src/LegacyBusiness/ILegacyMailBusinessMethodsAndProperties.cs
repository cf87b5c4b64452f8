/*
 * Declares the legacy mail operations: credential lookup, new-mail checks, sending, creating and
 * updating users, converting messages, folders and groups, migrating users and setting user
 * status. Each member carries a DispId, numbered 1 to 19 in declaration order. The interface is
 * marked ComVisible(false), while its events interface is ComVisible(true). Three members are void
 * Async forms, and their names match completion events in ILegacyMailBusinessEvents.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("938E5C96-B779-4fba-9F44-DD387D303E4D")]
    public interface ILegacyMailBusinessMethodsAndProperties
    {
        /// <summary>
        /// The signature gives timeout no unit, and GetCredentialAsync at DispId 16 takes no
        /// timeout at all.
        /// </summary>
        [DispId(1)]
        bool GetCredential(string loginId, string password, string system, string exePath, string agency, int timeout);
        [DispId(2)]
        bool NewMailExists(int timeout);
        [DispId(3)]
        bool SendMailMessage(string toFFCodesId, string subject, string body, string system, string agency);
        [DispId(4)]
        bool CreateInterfaceUser(string interfaceID, string agency, string system);
        /// <summary>
        /// CreateMailUser and UpdateUser both take a connectString alongside the user fields.
        /// </summary>
        [DispId(5)]
        bool CreateMailUser(string officerID, string logonID, string lastName, string firstName, string middleName, string suffixName, string prefixName, string agency, string pOrF, string groupName, string system, string connectString);
        /// <summary>
        /// UpdateUser takes status as a plain int, not an enum.
        /// </summary>
        [DispId(6)]
        bool UpdateUser(string logonID, string officerID, string system, string lastName, string firstName, string middleName, string namePrefix, string nameSuffix, string agency, string pOrF, int status, string emailUserId, string connectString);
        /// <summary>
        /// Every date and time arrives as its own string, for example SentDate and SentTime, so no
        /// format is enforced at this signature.
        /// </summary>
        [DispId(7)]
        bool ConvertMessage(string toFFCodesId, string fromFFCodesID, string subject, string body, string SentTime, string SentDate, string ReadTime, string ReadDate, string RepliedTime, string RepliedDate, string replyYN, string deliveryType, string Status, string Folder, string system);
        /// <summary>
        /// The only member that returns an int; all the others return bool or void.
        /// </summary>
        [DispId(8)]
        int MigrateMailUsers(string Agency, string PorF, string LegacyConnectString);
        [DispId(9)]
        bool MarkMessageRead(string messageId, string ReadTime, string ReadDate);
        [DispId(10)]
        bool LegacyIsValidMailUser(string officerId, string system, string agencyCode);
        [DispId(11)]
        bool LegacyConvertFolder(string folderCode, string folderName, string Agency, string PorF);
		/// <summary>
		/// The fully qualified name points to the same DispIdAttribute as the other members, and 12
		/// keeps the numbering unbroken.
		/// </summary>
		[System.Runtime.InteropServices.DispId(12)]
		bool LegacyConvertGroup(string groupCode, string groupName, string Agency, string PorF);
		[DispId(13)]
        bool LegacySetUserStatus(string officerId, string system, bool active, string agencyCode);
        [DispId(14)]
        bool CreateProxiesFromCustomConfig(string customConfigFile, int timeout);
        [DispId(15)]
        void CreateProxiesFromCustomConfigAsync(string customConfigFile);
        [DispId(16)]
        void GetCredentialAsync(string loginId, string password, string system, string exePath, string agency);
        [DispId(17)]
        void NewMailExistsAsync();
        [DispId(18)]
        bool IsEmailUserIdAvailable(string emailUserId, string officerId, string system, string agencyCode);
        /// <summary>
        /// Takes a List&lt;string&gt; of recipients, while SendMailMessage takes a single recipient
        /// string.
        /// </summary>
        [DispId(19)]
        bool SendMultiRecipientMessage(string GroupName, List<string> recipientList, string subject, string body, string system, string agency);
    }
}
