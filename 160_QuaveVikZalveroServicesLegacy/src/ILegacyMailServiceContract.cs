using System.ServiceModel;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Services.ServiceContracts.LegacyContract
{
    /// <summary>
    /// Server side of the ILegacyMailServiceContract contract; 021's generated proxy is its client copy
    /// (same operations, default tempuri.org actions).
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface ILegacyMailServiceContract
    {
        [OperationContract]
        Credential LegacyGetCredentialByLogOnId(string logonId, string password, string system, string exePath, string agency);

        [OperationContract]
        bool LegacySendMessage(string toFFCodesId, string subject, string body, string system, string agency, Credential userCredential);

        [OperationContract]
        bool SendMultiRecipientMessage(string GroupName, System.Collections.Generic.List<string> recipientList, string subject, string body, string system, string agency, Credential userCredential);

        [OperationContract]
        bool CreateMailUser(string officerID, string logonID, string lastName, string firstName, string middleName, string suffixName, string prefixName, string agency, string pOrF, string groupName, string system, string connectString, Credential userCredential);

        [OperationContract]
        bool CreateInterfaceUser(string interfaceId, string agency, string system, Credential userCredential);

        [OperationContract]
        bool UpdateUser(string logonID, string officerID, string system, string lastName, string firstName, string middleName, string namePrefix, string nameSuffix, string agency, string pOrF, int status, string emailUserId, string connectString, Credential userCredential);

        [OperationContract]
        bool MarkMessageRead(string messageId, string ReadTime, string ReadDate, Credential userCredential);

        [OperationContract]
        bool LegacyIsValidMailUser(string officerId, string system, string agencyCode, Credential userCredential);

        [OperationContract]
        bool LegacySetUserStatus(string officerId, string system, bool active, string agencyCode, Credential userCredential);

        [OperationContract]
        bool IsEmailUserIdAvailable(string emailUserId, string officerId, string system, string agencyCode, Credential userCredential);
    }
}
