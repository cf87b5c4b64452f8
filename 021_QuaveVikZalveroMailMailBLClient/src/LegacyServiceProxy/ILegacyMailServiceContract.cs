using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyServiceProxy
{
    [ServiceContractAttribute(ConfigurationName="LegacyServiceProxy.ILegacyMailServiceContract", SessionMode=SessionMode.Required)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ILegacyMailServiceContract
    {
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/LegacyGetCredentialByLogOnId", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/LegacyGetCredentialByLogOnIdResponse")]
        Credential LegacyGetCredentialByLogOnId(string logonId, string password, string system, string exePath, string agency);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/LegacyGetCredentialByLogOnId", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/LegacyGetCredentialByLogOnIdResponse")]
        System.IAsyncResult BeginLegacyGetCredentialByLogOnId(string logonId, string password, string system, string exePath, string agency, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        Credential EndLegacyGetCredentialByLogOnId(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/LegacySendMessage", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/LegacySendMessageResponse")]
        bool LegacySendMessage(string toFFCodesId, string subject, string body, string system, string agency, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/LegacySendMessage", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/LegacySendMessageResponse")]
        System.IAsyncResult BeginLegacySendMessage(string toFFCodesId, string subject, string body, string system, string agency, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndLegacySendMessage(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/SendMultiRecipientMessage", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/SendMultiRecipientMessageResponse")]
        bool SendMultiRecipientMessage(string GroupName, System.Collections.Generic.List<string> recipientList, string subject, string body, string system, string agency, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/SendMultiRecipientMessage", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/SendMultiRecipientMessageResponse")]
        System.IAsyncResult BeginSendMultiRecipientMessage(string GroupName, System.Collections.Generic.List<string> recipientList, string subject, string body, string system, string agency, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndSendMultiRecipientMessage(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/CreateMailUser", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/CreateMailUserResponse")]
        bool CreateMailUser(string officerID, string logonID, string lastName, string firstName, string middleName, string suffixName, string prefixName, string agency, string pOrF, string groupName, string system, string connectString, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/CreateMailUser", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/CreateMailUserResponse")]
        System.IAsyncResult BeginCreateMailUser(string officerID, string logonID, string lastName, string firstName, string middleName, string suffixName, string prefixName, string agency, string pOrF, string groupName, string system, string connectString, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndCreateMailUser(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/CreateInterfaceUser", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/CreateInterfaceUserResponse")]
        bool CreateInterfaceUser(string interfaceId, string agency, string system, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/CreateInterfaceUser", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/CreateInterfaceUserResponse")]
        System.IAsyncResult BeginCreateInterfaceUser(string interfaceId, string agency, string system, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndCreateInterfaceUser(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/UpdateUser", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/UpdateUserResponse")]
        bool UpdateUser(string logonID, string officerID, string system, string lastName, string firstName, string middleName, string namePrefix, string nameSuffix, string agency, string pOrF, int status, string emailUserId, string connectString, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/UpdateUser", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/UpdateUserResponse")]
        System.IAsyncResult BeginUpdateUser(string logonID, string officerID, string system, string lastName, string firstName, string middleName, string namePrefix, string nameSuffix, string agency, string pOrF, int status, string emailUserId, string connectString, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndUpdateUser(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/MarkMessageRead", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/MarkMessageReadResponse")]
        bool MarkMessageRead(string messageId, string ReadTime, string ReadDate, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/MarkMessageRead", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/MarkMessageReadResponse")]
        System.IAsyncResult BeginMarkMessageRead(string messageId, string ReadTime, string ReadDate, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndMarkMessageRead(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/LegacyIsValidMailUser", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/LegacyIsValidMailUserResponse")]
        bool LegacyIsValidMailUser(string officerId, string system, string agencyCode, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/LegacyIsValidMailUser", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/LegacyIsValidMailUserResponse")]
        System.IAsyncResult BeginLegacyIsValidMailUser(string officerId, string system, string agencyCode, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndLegacyIsValidMailUser(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/LegacySetUserStatus", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/LegacySetUserStatusResponse")]
        bool LegacySetUserStatus(string officerId, string system, bool active, string agencyCode, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/LegacySetUserStatus", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/LegacySetUserStatusResponse")]
        System.IAsyncResult BeginLegacySetUserStatus(string officerId, string system, bool active, string agencyCode, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndLegacySetUserStatus(System.IAsyncResult result);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://tempuri.org/ILegacyMailServiceContract/IsEmailUserIdAvailable", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/IsEmailUserIdAvailableResponse")]
        bool IsEmailUserIdAvailable(string emailUserId, string officerId, string system, string agencyCode, Credential userCredential);
        
        /// <remarks/>
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILegacyMailServiceContract/IsEmailUserIdAvailable", ReplyAction="http://tempuri.org/ILegacyMailServiceContract/IsEmailUserIdAvailableResponse")]
        System.IAsyncResult BeginIsEmailUserIdAvailable(string emailUserId, string officerId, string system, string agencyCode, Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        bool EndIsEmailUserIdAvailable(System.IAsyncResult result);
    }
}
