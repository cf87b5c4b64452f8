using System.ServiceModel;

namespace QuaveVik.Zalvero.Services.ServiceContracts.Mail
{
    /// <summary>
    /// Server side of the IMailServiceContract contract; 021's generated proxy is its client copy
    /// (same operations, default tempuri.org actions).
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IMailServiceContract
    {
        [OperationContract]
        bool Ping();

        [OperationContract]
        QuaveVik.Zalvero.Dto.Mail.Mailbox GetUserMailBox(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool SendMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool SaveMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> GetMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> GetUnreadMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        QuaveVik.Zalvero.Dto.Mail.MailMessage GetMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessage> GetMailMessages(System.Guid MbFolderId, System.DateTime startDate, System.DateTime endDate, bool unReadOnly, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool UpdateMbMessageStatus(System.Guid mbMessageID, QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType status, QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType client, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool MarkMailRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool MarkMailUnRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool MoveToFolder(System.Guid mailboxMessageId, System.Guid mailboxFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        string GetMailboxDefinition(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        string GetUserOption(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> SearchMailMessages(QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool NewMailExists(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.Guid mailboxId);

        [OperationContract]
        bool AddFolder(QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool MoveFolder(System.Guid thisFolderID, System.Guid thisParentFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool RenameFolder(System.Guid thisFolderID, string newFolderName, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool EmptyTrashFolder(System.Guid trashFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool PurgeMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool PurgeDeletedMail(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool PurgeDeletedMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool PurgeMailbox(System.Guid mailboxId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool PurgeInactiveMailboxes(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool RecallMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool NotifyMessagePrinted(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool DeleteSelectedMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.Dictionary<System.Guid, string> GetMailboxesByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailboxMessageStatus> GetMailboxMessageStatus(System.Guid messageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool MailboxHasUnreadMessages(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<System.Guid> GetAllSubfolders(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool AnyParentFoldersAreTrash(System.Guid parentFolderID, System.Guid mailboxID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
    }
}
