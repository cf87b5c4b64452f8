namespace QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MailServiceProxy.IMailServiceContract", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IMailServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/Ping", ReplyAction="http://tempuri.org/IMailServiceContract/PingResponse")]
        bool Ping();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/Ping", ReplyAction="http://tempuri.org/IMailServiceContract/PingResponse")]
        System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState);
        
        bool EndPing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetUserMailBox", ReplyAction="http://tempuri.org/IMailServiceContract/GetUserMailBoxResponse")]
        QuaveVik.Zalvero.Dto.Mail.Mailbox GetUserMailBox(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetUserMailBox", ReplyAction="http://tempuri.org/IMailServiceContract/GetUserMailBoxResponse")]
        System.IAsyncResult BeginGetUserMailBox(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.Mail.Mailbox EndGetUserMailBox(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/SendMessage", ReplyAction="http://tempuri.org/IMailServiceContract/SendMessageResponse")]
        bool SendMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/SendMessage", ReplyAction="http://tempuri.org/IMailServiceContract/SendMessageResponse")]
        System.IAsyncResult BeginSendMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndSendMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/SaveMessage", ReplyAction="http://tempuri.org/IMailServiceContract/SaveMessageResponse")]
        bool SaveMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/SaveMessage", ReplyAction="http://tempuri.org/IMailServiceContract/SaveMessageResponse")]
        System.IAsyncResult BeginSaveMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndSaveMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetMailListItems", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailListItemsResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> GetMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetMailListItems", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailListItemsResponse")]
        System.IAsyncResult BeginGetMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> EndGetMailListItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetUnreadMailListItems", ReplyAction="http://tempuri.org/IMailServiceContract/GetUnreadMailListItemsResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> GetUnreadMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetUnreadMailListItems", ReplyAction="http://tempuri.org/IMailServiceContract/GetUnreadMailListItemsResponse")]
        System.IAsyncResult BeginGetUnreadMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> EndGetUnreadMailListItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetMailMessage", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailMessageResponse")]
        QuaveVik.Zalvero.Dto.Mail.MailMessage GetMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetMailMessage", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailMessageResponse")]
        System.IAsyncResult BeginGetMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.Mail.MailMessage EndGetMailMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetMailMessages", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailMessagesResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessage> GetMailMessages(System.Guid MbFolderId, System.DateTime startDate, System.DateTime endDate, bool unReadOnly, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetMailMessages", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailMessagesResponse")]
        System.IAsyncResult BeginGetMailMessages(System.Guid MbFolderId, System.DateTime startDate, System.DateTime endDate, bool unReadOnly, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessage> EndGetMailMessages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/UpdateMbMessageStatus", ReplyAction="http://tempuri.org/IMailServiceContract/UpdateMbMessageStatusResponse")]
        bool UpdateMbMessageStatus(System.Guid mbMessageID, QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType status, QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType client, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/UpdateMbMessageStatus", ReplyAction="http://tempuri.org/IMailServiceContract/UpdateMbMessageStatusResponse")]
        System.IAsyncResult BeginUpdateMbMessageStatus(System.Guid mbMessageID, QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType status, QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType client, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateMbMessageStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/MarkMailRead", ReplyAction="http://tempuri.org/IMailServiceContract/MarkMailReadResponse")]
        bool MarkMailRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/MarkMailRead", ReplyAction="http://tempuri.org/IMailServiceContract/MarkMailReadResponse")]
        System.IAsyncResult BeginMarkMailRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndMarkMailRead(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/MarkMailUnRead", ReplyAction="http://tempuri.org/IMailServiceContract/MarkMailUnReadResponse")]
        bool MarkMailUnRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/MarkMailUnRead", ReplyAction="http://tempuri.org/IMailServiceContract/MarkMailUnReadResponse")]
        System.IAsyncResult BeginMarkMailUnRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndMarkMailUnRead(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/MoveToFolder", ReplyAction="http://tempuri.org/IMailServiceContract/MoveToFolderResponse")]
        bool MoveToFolder(System.Guid mailboxMessageId, System.Guid mailboxFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/MoveToFolder", ReplyAction="http://tempuri.org/IMailServiceContract/MoveToFolderResponse")]
        System.IAsyncResult BeginMoveToFolder(System.Guid mailboxMessageId, System.Guid mailboxFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndMoveToFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetMailboxDefinition", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailboxDefinitionResponse")]
        string GetMailboxDefinition(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetMailboxDefinition", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailboxDefinitionResponse")]
        System.IAsyncResult BeginGetMailboxDefinition(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        string EndGetMailboxDefinition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetUserOption", ReplyAction="http://tempuri.org/IMailServiceContract/GetUserOptionResponse")]
        string GetUserOption(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetUserOption", ReplyAction="http://tempuri.org/IMailServiceContract/GetUserOptionResponse")]
        System.IAsyncResult BeginGetUserOption(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        string EndGetUserOption(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/SearchMailMessages", ReplyAction="http://tempuri.org/IMailServiceContract/SearchMailMessagesResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> SearchMailMessages(QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/SearchMailMessages", ReplyAction="http://tempuri.org/IMailServiceContract/SearchMailMessagesResponse")]
        System.IAsyncResult BeginSearchMailMessages(QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> EndSearchMailMessages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/NewMailExists", ReplyAction="http://tempuri.org/IMailServiceContract/NewMailExistsResponse")]
        bool NewMailExists(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.Guid mailboxId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/NewMailExists", ReplyAction="http://tempuri.org/IMailServiceContract/NewMailExistsResponse")]
        System.IAsyncResult BeginNewMailExists(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.Guid mailboxId, System.AsyncCallback callback, object asyncState);
        
        bool EndNewMailExists(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/AddFolder", ReplyAction="http://tempuri.org/IMailServiceContract/AddFolderResponse")]
        bool AddFolder(QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/AddFolder", ReplyAction="http://tempuri.org/IMailServiceContract/AddFolderResponse")]
        System.IAsyncResult BeginAddFolder(QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndAddFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/MoveFolder", ReplyAction="http://tempuri.org/IMailServiceContract/MoveFolderResponse")]
        bool MoveFolder(System.Guid thisFolderID, System.Guid thisParentFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/MoveFolder", ReplyAction="http://tempuri.org/IMailServiceContract/MoveFolderResponse")]
        System.IAsyncResult BeginMoveFolder(System.Guid thisFolderID, System.Guid thisParentFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndMoveFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/RenameFolder", ReplyAction="http://tempuri.org/IMailServiceContract/RenameFolderResponse")]
        bool RenameFolder(System.Guid thisFolderID, string newFolderName, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/RenameFolder", ReplyAction="http://tempuri.org/IMailServiceContract/RenameFolderResponse")]
        System.IAsyncResult BeginRenameFolder(System.Guid thisFolderID, string newFolderName, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndRenameFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/EmptyTrashFolder", ReplyAction="http://tempuri.org/IMailServiceContract/EmptyTrashFolderResponse")]
        bool EmptyTrashFolder(System.Guid trashFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/EmptyTrashFolder", ReplyAction="http://tempuri.org/IMailServiceContract/EmptyTrashFolderResponse")]
        System.IAsyncResult BeginEmptyTrashFolder(System.Guid trashFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndEmptyTrashFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/PurgeMailThroughDate", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeMailThroughDateResponse")]
        bool PurgeMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/PurgeMailThroughDate", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeMailThroughDateResponse")]
        System.IAsyncResult BeginPurgeMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndPurgeMailThroughDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/PurgeDeletedMail", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeDeletedMailResponse")]
        bool PurgeDeletedMail(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/PurgeDeletedMail", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeDeletedMailResponse")]
        System.IAsyncResult BeginPurgeDeletedMail(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndPurgeDeletedMail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/PurgeDeletedMailThroughDate", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeDeletedMailThroughDateResponse")]
        bool PurgeDeletedMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/PurgeDeletedMailThroughDate", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeDeletedMailThroughDateResponse")]
        System.IAsyncResult BeginPurgeDeletedMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndPurgeDeletedMailThroughDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/PurgeMailbox", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeMailboxResponse")]
        bool PurgeMailbox(System.Guid mailboxId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/PurgeMailbox", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeMailboxResponse")]
        System.IAsyncResult BeginPurgeMailbox(System.Guid mailboxId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndPurgeMailbox(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/PurgeInactiveMailboxes", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeInactiveMailboxesResponse")]
        bool PurgeInactiveMailboxes(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/PurgeInactiveMailboxes", ReplyAction="http://tempuri.org/IMailServiceContract/PurgeInactiveMailboxesResponse")]
        System.IAsyncResult BeginPurgeInactiveMailboxes(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndPurgeInactiveMailboxes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/RecallMessage", ReplyAction="http://tempuri.org/IMailServiceContract/RecallMessageResponse")]
        bool RecallMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/RecallMessage", ReplyAction="http://tempuri.org/IMailServiceContract/RecallMessageResponse")]
        System.IAsyncResult BeginRecallMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndRecallMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/NotifyMessagePrinted", ReplyAction="http://tempuri.org/IMailServiceContract/NotifyMessagePrintedResponse")]
        bool NotifyMessagePrinted(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/NotifyMessagePrinted", ReplyAction="http://tempuri.org/IMailServiceContract/NotifyMessagePrintedResponse")]
        System.IAsyncResult BeginNotifyMessagePrinted(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndNotifyMessagePrinted(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/DeleteSelectedMailMessage", ReplyAction="http://tempuri.org/IMailServiceContract/DeleteSelectedMailMessageResponse")]
        bool DeleteSelectedMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/DeleteSelectedMailMessage", ReplyAction="http://tempuri.org/IMailServiceContract/DeleteSelectedMailMessageResponse")]
        System.IAsyncResult BeginDeleteSelectedMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteSelectedMailMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetMailboxesByOrganization", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailboxesByOrganizationResponse")]
        System.Collections.Generic.Dictionary<System.Guid, string> GetMailboxesByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetMailboxesByOrganization", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailboxesByOrganizationResponse")]
        System.IAsyncResult BeginGetMailboxesByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<System.Guid, string> EndGetMailboxesByOrganization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetMailboxMessageStatus", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailboxMessageStatusResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailboxMessageStatus> GetMailboxMessageStatus(System.Guid messageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetMailboxMessageStatus", ReplyAction="http://tempuri.org/IMailServiceContract/GetMailboxMessageStatusResponse")]
        System.IAsyncResult BeginGetMailboxMessageStatus(System.Guid messageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailboxMessageStatus> EndGetMailboxMessageStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/MailboxHasUnreadMessages", ReplyAction="http://tempuri.org/IMailServiceContract/MailboxHasUnreadMessagesResponse")]
        bool MailboxHasUnreadMessages(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/MailboxHasUnreadMessages", ReplyAction="http://tempuri.org/IMailServiceContract/MailboxHasUnreadMessagesResponse")]
        System.IAsyncResult BeginMailboxHasUnreadMessages(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndMailboxHasUnreadMessages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/GetAllSubfolders", ReplyAction="http://tempuri.org/IMailServiceContract/GetAllSubfoldersResponse")]
        System.Collections.Generic.List<System.Guid> GetAllSubfolders(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/GetAllSubfolders", ReplyAction="http://tempuri.org/IMailServiceContract/GetAllSubfoldersResponse")]
        System.IAsyncResult BeginGetAllSubfolders(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<System.Guid> EndGetAllSubfolders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailServiceContract/AnyParentFoldersAreTrash", ReplyAction="http://tempuri.org/IMailServiceContract/AnyParentFoldersAreTrashResponse")]
        bool AnyParentFoldersAreTrash(System.Guid parentFolderID, System.Guid mailboxID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMailServiceContract/AnyParentFoldersAreTrash", ReplyAction="http://tempuri.org/IMailServiceContract/AnyParentFoldersAreTrashResponse")]
        System.IAsyncResult BeginAnyParentFoldersAreTrash(System.Guid parentFolderID, System.Guid mailboxID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndAnyParentFoldersAreTrash(System.IAsyncResult result);
    }
}
