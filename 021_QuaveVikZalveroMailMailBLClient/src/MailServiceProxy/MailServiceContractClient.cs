using System;
namespace QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MailServiceContractClient : System.ServiceModel.ClientBase<IMailServiceContract>, IMailServiceContract {
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginPingDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndPingDelegate;
        
        private System.Threading.SendOrPostCallback onPingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetUserMailBoxDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetUserMailBoxDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserMailBoxCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginSendMessageDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndSendMessageDelegate;
        
        private System.Threading.SendOrPostCallback onSendMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginSaveMessageDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndSaveMessageDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetMailListItemsDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetMailListItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMailListItemsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetUnreadMailListItemsDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetUnreadMailListItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetUnreadMailListItemsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetMailMessageDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetMailMessageDelegate;
        
        private System.Threading.SendOrPostCallback onGetMailMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetMailMessagesDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetMailMessagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMailMessagesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginUpdateMbMessageStatusDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndUpdateMbMessageStatusDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateMbMessageStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginMarkMailReadDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndMarkMailReadDelegate;
        
        private System.Threading.SendOrPostCallback onMarkMailReadCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginMarkMailUnReadDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndMarkMailUnReadDelegate;
        
        private System.Threading.SendOrPostCallback onMarkMailUnReadCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginMoveToFolderDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndMoveToFolderDelegate;
        
        private System.Threading.SendOrPostCallback onMoveToFolderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetMailboxDefinitionDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetMailboxDefinitionDelegate;
        
        private System.Threading.SendOrPostCallback onGetMailboxDefinitionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetUserOptionDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetUserOptionDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserOptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginSearchMailMessagesDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndSearchMailMessagesDelegate;
        
        private System.Threading.SendOrPostCallback onSearchMailMessagesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginNewMailExistsDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndNewMailExistsDelegate;
        
        private System.Threading.SendOrPostCallback onNewMailExistsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginAddFolderDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndAddFolderDelegate;
        
        private System.Threading.SendOrPostCallback onAddFolderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginMoveFolderDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndMoveFolderDelegate;
        
        private System.Threading.SendOrPostCallback onMoveFolderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginRenameFolderDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndRenameFolderDelegate;
        
        private System.Threading.SendOrPostCallback onRenameFolderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginEmptyTrashFolderDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndEmptyTrashFolderDelegate;
        
        private System.Threading.SendOrPostCallback onEmptyTrashFolderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginPurgeMailThroughDateDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndPurgeMailThroughDateDelegate;
        
        private System.Threading.SendOrPostCallback onPurgeMailThroughDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginPurgeDeletedMailDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndPurgeDeletedMailDelegate;
        
        private System.Threading.SendOrPostCallback onPurgeDeletedMailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginPurgeDeletedMailThroughDateDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndPurgeDeletedMailThroughDateDelegate;
        
        private System.Threading.SendOrPostCallback onPurgeDeletedMailThroughDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginPurgeMailboxDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndPurgeMailboxDelegate;
        
        private System.Threading.SendOrPostCallback onPurgeMailboxCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginPurgeInactiveMailboxesDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndPurgeInactiveMailboxesDelegate;
        
        private System.Threading.SendOrPostCallback onPurgeInactiveMailboxesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginRecallMessageDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndRecallMessageDelegate;
        
        private System.Threading.SendOrPostCallback onRecallMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginNotifyMessagePrintedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndNotifyMessagePrintedDelegate;
        
        private System.Threading.SendOrPostCallback onNotifyMessagePrintedCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginDeleteSelectedMailMessageDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndDeleteSelectedMailMessageDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSelectedMailMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetMailboxesByOrganizationDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetMailboxesByOrganizationDelegate;
        
        private System.Threading.SendOrPostCallback onGetMailboxesByOrganizationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetMailboxMessageStatusDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetMailboxMessageStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetMailboxMessageStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginMailboxHasUnreadMessagesDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndMailboxHasUnreadMessagesDelegate;
        
        private System.Threading.SendOrPostCallback onMailboxHasUnreadMessagesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginGetAllSubfoldersDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndGetAllSubfoldersDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllSubfoldersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate onBeginAnyParentFoldersAreTrashDelegate;
        
        private System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate onEndAnyParentFoldersAreTrashDelegate;
        
        private System.Threading.SendOrPostCallback onAnyParentFoldersAreTrashCompletedDelegate;
        
        public MailServiceContractClient() {
        }
        
        public MailServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MailServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MailServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MailServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<PingCompletedEventArgs> PingCompleted;
        
        public event System.EventHandler<GetUserMailBoxCompletedEventArgs> GetUserMailBoxCompleted;
        
        public event System.EventHandler<SendMessageCompletedEventArgs> SendMessageCompleted;
        
        public event System.EventHandler<SaveMessageCompletedEventArgs> SaveMessageCompleted;
        
        public event System.EventHandler<GetMailListItemsCompletedEventArgs> GetMailListItemsCompleted;
        
        public event System.EventHandler<GetUnreadMailListItemsCompletedEventArgs> GetUnreadMailListItemsCompleted;
        
        public event System.EventHandler<GetMailMessageCompletedEventArgs> GetMailMessageCompleted;
        
        public event System.EventHandler<GetMailMessagesCompletedEventArgs> GetMailMessagesCompleted;
        
        public event System.EventHandler<UpdateMbMessageStatusCompletedEventArgs> UpdateMbMessageStatusCompleted;
        
        public event System.EventHandler<MarkMailReadCompletedEventArgs> MarkMailReadCompleted;
        
        public event System.EventHandler<MarkMailUnReadCompletedEventArgs> MarkMailUnReadCompleted;
        
        public event System.EventHandler<MoveToFolderCompletedEventArgs> MoveToFolderCompleted;
        
        public event System.EventHandler<GetMailboxDefinitionCompletedEventArgs> GetMailboxDefinitionCompleted;
        
        public event System.EventHandler<GetUserOptionCompletedEventArgs> GetUserOptionCompleted;
        
        public event System.EventHandler<SearchMailMessagesCompletedEventArgs> SearchMailMessagesCompleted;
        
        public event System.EventHandler<NewMailExistsCompletedEventArgs> NewMailExistsCompleted;
        
        public event System.EventHandler<AddFolderCompletedEventArgs> AddFolderCompleted;
        
        public event System.EventHandler<MoveFolderCompletedEventArgs> MoveFolderCompleted;
        
        public event System.EventHandler<RenameFolderCompletedEventArgs> RenameFolderCompleted;
        
        public event System.EventHandler<EmptyTrashFolderCompletedEventArgs> EmptyTrashFolderCompleted;
        
        public event System.EventHandler<PurgeMailThroughDateCompletedEventArgs> PurgeMailThroughDateCompleted;
        
        public event System.EventHandler<PurgeDeletedMailCompletedEventArgs> PurgeDeletedMailCompleted;
        
        public event System.EventHandler<PurgeDeletedMailThroughDateCompletedEventArgs> PurgeDeletedMailThroughDateCompleted;
        
        public event System.EventHandler<PurgeMailboxCompletedEventArgs> PurgeMailboxCompleted;
        
        public event System.EventHandler<PurgeInactiveMailboxesCompletedEventArgs> PurgeInactiveMailboxesCompleted;
        
        public event System.EventHandler<RecallMessageCompletedEventArgs> RecallMessageCompleted;
        
        public event System.EventHandler<NotifyMessagePrintedCompletedEventArgs> NotifyMessagePrintedCompleted;
        
        public event System.EventHandler<DeleteSelectedMailMessageCompletedEventArgs> DeleteSelectedMailMessageCompleted;
        
        public event System.EventHandler<GetMailboxesByOrganizationCompletedEventArgs> GetMailboxesByOrganizationCompleted;
        
        public event System.EventHandler<GetMailboxMessageStatusCompletedEventArgs> GetMailboxMessageStatusCompleted;
        
        public event System.EventHandler<MailboxHasUnreadMessagesCompletedEventArgs> MailboxHasUnreadMessagesCompleted;
        
        public event System.EventHandler<GetAllSubfoldersCompletedEventArgs> GetAllSubfoldersCompleted;
        
        public event System.EventHandler<AnyParentFoldersAreTrashCompletedEventArgs> AnyParentFoldersAreTrashCompleted;
        
        public bool Ping() {
            return base.Channel.Ping();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPing(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPing(System.IAsyncResult result) {
            return base.Channel.EndPing(result);
        }
        
        private System.IAsyncResult OnBeginPing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginPing(callback, asyncState);
        }
        
        private object[] OnEndPing(System.IAsyncResult result) {
            bool retVal = this.EndPing(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPingCompleted(object state) {
            if ((this.PingCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.PingCompleted(this, new PingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        public void PingAsync(object userState) {
            if ((this.onBeginPingDelegate == null)) {
                this.onBeginPingDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginPing);
            }
            if ((this.onEndPingDelegate == null)) {
                this.onEndPingDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndPing);
            }
            if ((this.onPingCompletedDelegate == null)) {
                this.onPingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPingCompleted);
            }
            base.InvokeAsync(this.onBeginPingDelegate, null, this.onEndPingDelegate, this.onPingCompletedDelegate, userState);
        }
        
        public QuaveVik.Zalvero.Dto.Mail.Mailbox GetUserMailBox(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetUserMailBox(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserMailBox(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserMailBox(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public QuaveVik.Zalvero.Dto.Mail.Mailbox EndGetUserMailBox(System.IAsyncResult result) {
            return base.Channel.EndGetUserMailBox(result);
        }
        
        private System.IAsyncResult OnBeginGetUserMailBox(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetUserMailBox(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetUserMailBox(System.IAsyncResult result) {
            QuaveVik.Zalvero.Dto.Mail.Mailbox retVal = this.EndGetUserMailBox(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserMailBoxCompleted(object state) {
            if ((this.GetUserMailBoxCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserMailBoxCompleted(this, new GetUserMailBoxCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserMailBoxAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetUserMailBoxAsync(userCredential, null);
        }
        
        public void GetUserMailBoxAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetUserMailBoxDelegate == null)) {
                this.onBeginGetUserMailBoxDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetUserMailBox);
            }
            if ((this.onEndGetUserMailBoxDelegate == null)) {
                this.onEndGetUserMailBoxDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetUserMailBox);
            }
            if ((this.onGetUserMailBoxCompletedDelegate == null)) {
                this.onGetUserMailBoxCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserMailBoxCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserMailBoxDelegate, new object[] {
                        userCredential}, this.onEndGetUserMailBoxDelegate, this.onGetUserMailBoxCompletedDelegate, userState);
        }
        
        public bool SendMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.SendMessage(message, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMessage(message, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendMessage(System.IAsyncResult result) {
            return base.Channel.EndSendMessage(result);
        }
        
        private System.IAsyncResult OnBeginSendMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Mail.MailMessage message = ((QuaveVik.Zalvero.Dto.Mail.MailMessage)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginSendMessage(message, userCredential, callback, asyncState);
        }
        
        private object[] OnEndSendMessage(System.IAsyncResult result) {
            bool retVal = this.EndSendMessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendMessageCompleted(object state) {
            if ((this.SendMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SendMessageCompleted(this, new SendMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendMessageAsync(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.SendMessageAsync(message, userCredential, null);
        }
        
        public void SendMessageAsync(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginSendMessageDelegate == null)) {
                this.onBeginSendMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginSendMessage);
            }
            if ((this.onEndSendMessageDelegate == null)) {
                this.onEndSendMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndSendMessage);
            }
            if ((this.onSendMessageCompletedDelegate == null)) {
                this.onSendMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMessageCompleted);
            }
            base.InvokeAsync(this.onBeginSendMessageDelegate, new object[] {
                        message,
                        userCredential}, this.onEndSendMessageDelegate, this.onSendMessageCompletedDelegate, userState);
        }
        
        public bool SaveMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.SaveMessage(message, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveMessage(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMessage(message, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSaveMessage(System.IAsyncResult result) {
            return base.Channel.EndSaveMessage(result);
        }
        
        private System.IAsyncResult OnBeginSaveMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Mail.MailMessage message = ((QuaveVik.Zalvero.Dto.Mail.MailMessage)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginSaveMessage(message, userCredential, callback, asyncState);
        }
        
        private object[] OnEndSaveMessage(System.IAsyncResult result) {
            bool retVal = this.EndSaveMessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveMessageCompleted(object state) {
            if ((this.SaveMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveMessageCompleted(this, new SaveMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveMessageAsync(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.SaveMessageAsync(message, userCredential, null);
        }
        
        public void SaveMessageAsync(QuaveVik.Zalvero.Dto.Mail.MailMessage message, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginSaveMessageDelegate == null)) {
                this.onBeginSaveMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginSaveMessage);
            }
            if ((this.onEndSaveMessageDelegate == null)) {
                this.onEndSaveMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndSaveMessage);
            }
            if ((this.onSaveMessageCompletedDelegate == null)) {
                this.onSaveMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMessageCompleted);
            }
            base.InvokeAsync(this.onBeginSaveMessageDelegate, new object[] {
                        message,
                        userCredential}, this.onEndSaveMessageDelegate, this.onSaveMessageCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> GetMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetMailListItems(mailboxFolderId, priorToDateTime, includeRecipients, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMailListItems(mailboxFolderId, priorToDateTime, includeRecipients, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> EndGetMailListItems(System.IAsyncResult result) {
            return base.Channel.EndGetMailListItems(result);
        }
        
        private System.IAsyncResult OnBeginGetMailListItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxFolderId = ((System.Guid)(inValues[0]));
            System.Nullable<System.DateTime> priorToDateTime = ((System.Nullable<System.DateTime>)(inValues[1]));
            bool includeRecipients = ((bool)(inValues[2]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[3]));
            return this.BeginGetMailListItems(mailboxFolderId, priorToDateTime, includeRecipients, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetMailListItems(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> retVal = this.EndGetMailListItems(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMailListItemsCompleted(object state) {
            if ((this.GetMailListItemsCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMailListItemsCompleted(this, new GetMailListItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMailListItemsAsync(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetMailListItemsAsync(mailboxFolderId, priorToDateTime, includeRecipients, userCredential, null);
        }
        
        public void GetMailListItemsAsync(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetMailListItemsDelegate == null)) {
                this.onBeginGetMailListItemsDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetMailListItems);
            }
            if ((this.onEndGetMailListItemsDelegate == null)) {
                this.onEndGetMailListItemsDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetMailListItems);
            }
            if ((this.onGetMailListItemsCompletedDelegate == null)) {
                this.onGetMailListItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMailListItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetMailListItemsDelegate, new object[] {
                        mailboxFolderId,
                        priorToDateTime,
                        includeRecipients,
                        userCredential}, this.onEndGetMailListItemsDelegate, this.onGetMailListItemsCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> GetUnreadMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetUnreadMailListItems(mailboxFolderId, priorToDateTime, includeRecipients, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUnreadMailListItems(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUnreadMailListItems(mailboxFolderId, priorToDateTime, includeRecipients, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> EndGetUnreadMailListItems(System.IAsyncResult result) {
            return base.Channel.EndGetUnreadMailListItems(result);
        }
        
        private System.IAsyncResult OnBeginGetUnreadMailListItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxFolderId = ((System.Guid)(inValues[0]));
            System.Nullable<System.DateTime> priorToDateTime = ((System.Nullable<System.DateTime>)(inValues[1]));
            bool includeRecipients = ((bool)(inValues[2]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[3]));
            return this.BeginGetUnreadMailListItems(mailboxFolderId, priorToDateTime, includeRecipients, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetUnreadMailListItems(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> retVal = this.EndGetUnreadMailListItems(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUnreadMailListItemsCompleted(object state) {
            if ((this.GetUnreadMailListItemsCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUnreadMailListItemsCompleted(this, new GetUnreadMailListItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUnreadMailListItemsAsync(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetUnreadMailListItemsAsync(mailboxFolderId, priorToDateTime, includeRecipients, userCredential, null);
        }
        
        public void GetUnreadMailListItemsAsync(System.Guid mailboxFolderId, System.Nullable<System.DateTime> priorToDateTime, bool includeRecipients, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetUnreadMailListItemsDelegate == null)) {
                this.onBeginGetUnreadMailListItemsDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetUnreadMailListItems);
            }
            if ((this.onEndGetUnreadMailListItemsDelegate == null)) {
                this.onEndGetUnreadMailListItemsDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetUnreadMailListItems);
            }
            if ((this.onGetUnreadMailListItemsCompletedDelegate == null)) {
                this.onGetUnreadMailListItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUnreadMailListItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetUnreadMailListItemsDelegate, new object[] {
                        mailboxFolderId,
                        priorToDateTime,
                        includeRecipients,
                        userCredential}, this.onEndGetUnreadMailListItemsDelegate, this.onGetUnreadMailListItemsCompletedDelegate, userState);
        }
        
        public QuaveVik.Zalvero.Dto.Mail.MailMessage GetMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetMailMessage(mailboxMessageId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMailMessage(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public QuaveVik.Zalvero.Dto.Mail.MailMessage EndGetMailMessage(System.IAsyncResult result) {
            return base.Channel.EndGetMailMessage(result);
        }
        
        private System.IAsyncResult OnBeginGetMailMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxMessageId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetMailMessage(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetMailMessage(System.IAsyncResult result) {
            QuaveVik.Zalvero.Dto.Mail.MailMessage retVal = this.EndGetMailMessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMailMessageCompleted(object state) {
            if ((this.GetMailMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMailMessageCompleted(this, new GetMailMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMailMessageAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetMailMessageAsync(mailboxMessageId, userCredential, null);
        }
        
        public void GetMailMessageAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetMailMessageDelegate == null)) {
                this.onBeginGetMailMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetMailMessage);
            }
            if ((this.onEndGetMailMessageDelegate == null)) {
                this.onEndGetMailMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetMailMessage);
            }
            if ((this.onGetMailMessageCompletedDelegate == null)) {
                this.onGetMailMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMailMessageCompleted);
            }
            base.InvokeAsync(this.onBeginGetMailMessageDelegate, new object[] {
                        mailboxMessageId,
                        userCredential}, this.onEndGetMailMessageDelegate, this.onGetMailMessageCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessage> GetMailMessages(System.Guid MbFolderId, System.DateTime startDate, System.DateTime endDate, bool unReadOnly, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetMailMessages(MbFolderId, startDate, endDate, unReadOnly, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMailMessages(System.Guid MbFolderId, System.DateTime startDate, System.DateTime endDate, bool unReadOnly, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMailMessages(MbFolderId, startDate, endDate, unReadOnly, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessage> EndGetMailMessages(System.IAsyncResult result) {
            return base.Channel.EndGetMailMessages(result);
        }
        
        private System.IAsyncResult OnBeginGetMailMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid MbFolderId = ((System.Guid)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            bool unReadOnly = ((bool)(inValues[3]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[4]));
            return this.BeginGetMailMessages(MbFolderId, startDate, endDate, unReadOnly, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetMailMessages(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessage> retVal = this.EndGetMailMessages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMailMessagesCompleted(object state) {
            if ((this.GetMailMessagesCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMailMessagesCompleted(this, new GetMailMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMailMessagesAsync(System.Guid MbFolderId, System.DateTime startDate, System.DateTime endDate, bool unReadOnly, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetMailMessagesAsync(MbFolderId, startDate, endDate, unReadOnly, userCredential, null);
        }
        
        public void GetMailMessagesAsync(System.Guid MbFolderId, System.DateTime startDate, System.DateTime endDate, bool unReadOnly, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetMailMessagesDelegate == null)) {
                this.onBeginGetMailMessagesDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetMailMessages);
            }
            if ((this.onEndGetMailMessagesDelegate == null)) {
                this.onEndGetMailMessagesDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetMailMessages);
            }
            if ((this.onGetMailMessagesCompletedDelegate == null)) {
                this.onGetMailMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMailMessagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetMailMessagesDelegate, new object[] {
                        MbFolderId,
                        startDate,
                        endDate,
                        unReadOnly,
                        userCredential}, this.onEndGetMailMessagesDelegate, this.onGetMailMessagesCompletedDelegate, userState);
        }
        
        public bool UpdateMbMessageStatus(System.Guid mbMessageID, QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType status, QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType client, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.UpdateMbMessageStatus(mbMessageID, status, client, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateMbMessageStatus(System.Guid mbMessageID, QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType status, QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType client, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateMbMessageStatus(mbMessageID, status, client, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateMbMessageStatus(System.IAsyncResult result) {
            return base.Channel.EndUpdateMbMessageStatus(result);
        }
        
        private System.IAsyncResult OnBeginUpdateMbMessageStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mbMessageID = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType status = ((QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType)(inValues[1]));
            QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType client = ((QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType)(inValues[2]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[3]));
            return this.BeginUpdateMbMessageStatus(mbMessageID, status, client, userCredential, callback, asyncState);
        }
        
        private object[] OnEndUpdateMbMessageStatus(System.IAsyncResult result) {
            bool retVal = this.EndUpdateMbMessageStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateMbMessageStatusCompleted(object state) {
            if ((this.UpdateMbMessageStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateMbMessageStatusCompleted(this, new UpdateMbMessageStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateMbMessageStatusAsync(System.Guid mbMessageID, QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType status, QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType client, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.UpdateMbMessageStatusAsync(mbMessageID, status, client, userCredential, null);
        }
        
        public void UpdateMbMessageStatusAsync(System.Guid mbMessageID, QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType status, QuaveVik.Zalvero.Dto.Mail.Enums.MailClientType client, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginUpdateMbMessageStatusDelegate == null)) {
                this.onBeginUpdateMbMessageStatusDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginUpdateMbMessageStatus);
            }
            if ((this.onEndUpdateMbMessageStatusDelegate == null)) {
                this.onEndUpdateMbMessageStatusDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndUpdateMbMessageStatus);
            }
            if ((this.onUpdateMbMessageStatusCompletedDelegate == null)) {
                this.onUpdateMbMessageStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateMbMessageStatusCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateMbMessageStatusDelegate, new object[] {
                        mbMessageID,
                        status,
                        client,
                        userCredential}, this.onEndUpdateMbMessageStatusDelegate, this.onUpdateMbMessageStatusCompletedDelegate, userState);
        }
        
        public bool MarkMailRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.MarkMailRead(mailboxMessageId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkMailRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkMailRead(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndMarkMailRead(System.IAsyncResult result) {
            return base.Channel.EndMarkMailRead(result);
        }
        
        private System.IAsyncResult OnBeginMarkMailRead(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxMessageId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginMarkMailRead(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndMarkMailRead(System.IAsyncResult result) {
            bool retVal = this.EndMarkMailRead(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkMailReadCompleted(object state) {
            if ((this.MarkMailReadCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkMailReadCompleted(this, new MarkMailReadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MarkMailReadAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.MarkMailReadAsync(mailboxMessageId, userCredential, null);
        }
        
        public void MarkMailReadAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginMarkMailReadDelegate == null)) {
                this.onBeginMarkMailReadDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginMarkMailRead);
            }
            if ((this.onEndMarkMailReadDelegate == null)) {
                this.onEndMarkMailReadDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndMarkMailRead);
            }
            if ((this.onMarkMailReadCompletedDelegate == null)) {
                this.onMarkMailReadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkMailReadCompleted);
            }
            base.InvokeAsync(this.onBeginMarkMailReadDelegate, new object[] {
                        mailboxMessageId,
                        userCredential}, this.onEndMarkMailReadDelegate, this.onMarkMailReadCompletedDelegate, userState);
        }
        
        public bool MarkMailUnRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.MarkMailUnRead(mailboxMessageId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkMailUnRead(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkMailUnRead(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndMarkMailUnRead(System.IAsyncResult result) {
            return base.Channel.EndMarkMailUnRead(result);
        }
        
        private System.IAsyncResult OnBeginMarkMailUnRead(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxMessageId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginMarkMailUnRead(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndMarkMailUnRead(System.IAsyncResult result) {
            bool retVal = this.EndMarkMailUnRead(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkMailUnReadCompleted(object state) {
            if ((this.MarkMailUnReadCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkMailUnReadCompleted(this, new MarkMailUnReadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MarkMailUnReadAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.MarkMailUnReadAsync(mailboxMessageId, userCredential, null);
        }
        
        public void MarkMailUnReadAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginMarkMailUnReadDelegate == null)) {
                this.onBeginMarkMailUnReadDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginMarkMailUnRead);
            }
            if ((this.onEndMarkMailUnReadDelegate == null)) {
                this.onEndMarkMailUnReadDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndMarkMailUnRead);
            }
            if ((this.onMarkMailUnReadCompletedDelegate == null)) {
                this.onMarkMailUnReadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkMailUnReadCompleted);
            }
            base.InvokeAsync(this.onBeginMarkMailUnReadDelegate, new object[] {
                        mailboxMessageId,
                        userCredential}, this.onEndMarkMailUnReadDelegate, this.onMarkMailUnReadCompletedDelegate, userState);
        }
        
        public bool MoveToFolder(System.Guid mailboxMessageId, System.Guid mailboxFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.MoveToFolder(mailboxMessageId, mailboxFolderId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveToFolder(System.Guid mailboxMessageId, System.Guid mailboxFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveToFolder(mailboxMessageId, mailboxFolderId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndMoveToFolder(System.IAsyncResult result) {
            return base.Channel.EndMoveToFolder(result);
        }
        
        private System.IAsyncResult OnBeginMoveToFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxMessageId = ((System.Guid)(inValues[0]));
            System.Guid mailboxFolderId = ((System.Guid)(inValues[1]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[2]));
            return this.BeginMoveToFolder(mailboxMessageId, mailboxFolderId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndMoveToFolder(System.IAsyncResult result) {
            bool retVal = this.EndMoveToFolder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMoveToFolderCompleted(object state) {
            if ((this.MoveToFolderCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.MoveToFolderCompleted(this, new MoveToFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MoveToFolderAsync(System.Guid mailboxMessageId, System.Guid mailboxFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.MoveToFolderAsync(mailboxMessageId, mailboxFolderId, userCredential, null);
        }
        
        public void MoveToFolderAsync(System.Guid mailboxMessageId, System.Guid mailboxFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginMoveToFolderDelegate == null)) {
                this.onBeginMoveToFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginMoveToFolder);
            }
            if ((this.onEndMoveToFolderDelegate == null)) {
                this.onEndMoveToFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndMoveToFolder);
            }
            if ((this.onMoveToFolderCompletedDelegate == null)) {
                this.onMoveToFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMoveToFolderCompleted);
            }
            base.InvokeAsync(this.onBeginMoveToFolderDelegate, new object[] {
                        mailboxMessageId,
                        mailboxFolderId,
                        userCredential}, this.onEndMoveToFolderDelegate, this.onMoveToFolderCompletedDelegate, userState);
        }
        
        public string GetMailboxDefinition(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetMailboxDefinition(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMailboxDefinition(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMailboxDefinition(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetMailboxDefinition(System.IAsyncResult result) {
            return base.Channel.EndGetMailboxDefinition(result);
        }
        
        private System.IAsyncResult OnBeginGetMailboxDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetMailboxDefinition(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetMailboxDefinition(System.IAsyncResult result) {
            string retVal = this.EndGetMailboxDefinition(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMailboxDefinitionCompleted(object state) {
            if ((this.GetMailboxDefinitionCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMailboxDefinitionCompleted(this, new GetMailboxDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMailboxDefinitionAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetMailboxDefinitionAsync(userCredential, null);
        }
        
        public void GetMailboxDefinitionAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetMailboxDefinitionDelegate == null)) {
                this.onBeginGetMailboxDefinitionDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetMailboxDefinition);
            }
            if ((this.onEndGetMailboxDefinitionDelegate == null)) {
                this.onEndGetMailboxDefinitionDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetMailboxDefinition);
            }
            if ((this.onGetMailboxDefinitionCompletedDelegate == null)) {
                this.onGetMailboxDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMailboxDefinitionCompleted);
            }
            base.InvokeAsync(this.onBeginGetMailboxDefinitionDelegate, new object[] {
                        userCredential}, this.onEndGetMailboxDefinitionDelegate, this.onGetMailboxDefinitionCompletedDelegate, userState);
        }
        
        public string GetUserOption(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetUserOption(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserOption(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserOption(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetUserOption(System.IAsyncResult result) {
            return base.Channel.EndGetUserOption(result);
        }
        
        private System.IAsyncResult OnBeginGetUserOption(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetUserOption(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetUserOption(System.IAsyncResult result) {
            string retVal = this.EndGetUserOption(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserOptionCompleted(object state) {
            if ((this.GetUserOptionCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserOptionCompleted(this, new GetUserOptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserOptionAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetUserOptionAsync(userCredential, null);
        }
        
        public void GetUserOptionAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetUserOptionDelegate == null)) {
                this.onBeginGetUserOptionDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetUserOption);
            }
            if ((this.onEndGetUserOptionDelegate == null)) {
                this.onEndGetUserOptionDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetUserOption);
            }
            if ((this.onGetUserOptionCompletedDelegate == null)) {
                this.onGetUserOptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserOptionCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserOptionDelegate, new object[] {
                        userCredential}, this.onEndGetUserOptionDelegate, this.onGetUserOptionCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> SearchMailMessages(QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.SearchMailMessages(criteria, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchMailMessages(QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchMailMessages(criteria, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> EndSearchMailMessages(System.IAsyncResult result) {
            return base.Channel.EndSearchMailMessages(result);
        }
        
        private System.IAsyncResult OnBeginSearchMailMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria = ((QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginSearchMailMessages(criteria, userCredential, callback, asyncState);
        }
        
        private object[] OnEndSearchMailMessages(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailMessageListItem> retVal = this.EndSearchMailMessages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSearchMailMessagesCompleted(object state) {
            if ((this.SearchMailMessagesCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SearchMailMessagesCompleted(this, new SearchMailMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchMailMessagesAsync(QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.SearchMailMessagesAsync(criteria, userCredential, null);
        }
        
        public void SearchMailMessagesAsync(QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginSearchMailMessagesDelegate == null)) {
                this.onBeginSearchMailMessagesDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginSearchMailMessages);
            }
            if ((this.onEndSearchMailMessagesDelegate == null)) {
                this.onEndSearchMailMessagesDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndSearchMailMessages);
            }
            if ((this.onSearchMailMessagesCompletedDelegate == null)) {
                this.onSearchMailMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchMailMessagesCompleted);
            }
            base.InvokeAsync(this.onBeginSearchMailMessagesDelegate, new object[] {
                        criteria,
                        userCredential}, this.onEndSearchMailMessagesDelegate, this.onSearchMailMessagesCompletedDelegate, userState);
        }
        
        public bool NewMailExists(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.Guid mailboxId) {
            return base.Channel.NewMailExists(userCredential, mailboxId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewMailExists(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.Guid mailboxId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNewMailExists(userCredential, mailboxId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndNewMailExists(System.IAsyncResult result) {
            return base.Channel.EndNewMailExists(result);
        }
        
        private System.IAsyncResult OnBeginNewMailExists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            System.Guid mailboxId = ((System.Guid)(inValues[1]));
            return this.BeginNewMailExists(userCredential, mailboxId, callback, asyncState);
        }
        
        private object[] OnEndNewMailExists(System.IAsyncResult result) {
            bool retVal = this.EndNewMailExists(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNewMailExistsCompleted(object state) {
            if ((this.NewMailExistsCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.NewMailExistsCompleted(this, new NewMailExistsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewMailExistsAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.Guid mailboxId) {
            this.NewMailExistsAsync(userCredential, mailboxId, null);
        }
        
        public void NewMailExistsAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.Guid mailboxId, object userState) {
            if ((this.onBeginNewMailExistsDelegate == null)) {
                this.onBeginNewMailExistsDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginNewMailExists);
            }
            if ((this.onEndNewMailExistsDelegate == null)) {
                this.onEndNewMailExistsDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndNewMailExists);
            }
            if ((this.onNewMailExistsCompletedDelegate == null)) {
                this.onNewMailExistsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewMailExistsCompleted);
            }
            base.InvokeAsync(this.onBeginNewMailExistsDelegate, new object[] {
                        userCredential,
                        mailboxId}, this.onEndNewMailExistsDelegate, this.onNewMailExistsCompletedDelegate, userState);
        }
        
        public bool AddFolder(QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.AddFolder(thisFolder, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddFolder(QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddFolder(thisFolder, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddFolder(System.IAsyncResult result) {
            return base.Channel.EndAddFolder(result);
        }
        
        private System.IAsyncResult OnBeginAddFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder = ((QuaveVik.Zalvero.Dto.Mail.MailboxFolder)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginAddFolder(thisFolder, userCredential, callback, asyncState);
        }
        
        private object[] OnEndAddFolder(System.IAsyncResult result) {
            bool retVal = this.EndAddFolder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddFolderCompleted(object state) {
            if ((this.AddFolderCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddFolderCompleted(this, new AddFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddFolderAsync(QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.AddFolderAsync(thisFolder, userCredential, null);
        }
        
        public void AddFolderAsync(QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginAddFolderDelegate == null)) {
                this.onBeginAddFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginAddFolder);
            }
            if ((this.onEndAddFolderDelegate == null)) {
                this.onEndAddFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndAddFolder);
            }
            if ((this.onAddFolderCompletedDelegate == null)) {
                this.onAddFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddFolderCompleted);
            }
            base.InvokeAsync(this.onBeginAddFolderDelegate, new object[] {
                        thisFolder,
                        userCredential}, this.onEndAddFolderDelegate, this.onAddFolderCompletedDelegate, userState);
        }
        
        public bool MoveFolder(System.Guid thisFolderID, System.Guid thisParentFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.MoveFolder(thisFolderID, thisParentFolderID, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveFolder(System.Guid thisFolderID, System.Guid thisParentFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveFolder(thisFolderID, thisParentFolderID, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndMoveFolder(System.IAsyncResult result) {
            return base.Channel.EndMoveFolder(result);
        }
        
        private System.IAsyncResult OnBeginMoveFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid thisFolderID = ((System.Guid)(inValues[0]));
            System.Guid thisParentFolderID = ((System.Guid)(inValues[1]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[2]));
            return this.BeginMoveFolder(thisFolderID, thisParentFolderID, userCredential, callback, asyncState);
        }
        
        private object[] OnEndMoveFolder(System.IAsyncResult result) {
            bool retVal = this.EndMoveFolder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMoveFolderCompleted(object state) {
            if ((this.MoveFolderCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.MoveFolderCompleted(this, new MoveFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MoveFolderAsync(System.Guid thisFolderID, System.Guid thisParentFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.MoveFolderAsync(thisFolderID, thisParentFolderID, userCredential, null);
        }
        
        public void MoveFolderAsync(System.Guid thisFolderID, System.Guid thisParentFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginMoveFolderDelegate == null)) {
                this.onBeginMoveFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginMoveFolder);
            }
            if ((this.onEndMoveFolderDelegate == null)) {
                this.onEndMoveFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndMoveFolder);
            }
            if ((this.onMoveFolderCompletedDelegate == null)) {
                this.onMoveFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMoveFolderCompleted);
            }
            base.InvokeAsync(this.onBeginMoveFolderDelegate, new object[] {
                        thisFolderID,
                        thisParentFolderID,
                        userCredential}, this.onEndMoveFolderDelegate, this.onMoveFolderCompletedDelegate, userState);
        }
        
        public bool RenameFolder(System.Guid thisFolderID, string newFolderName, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.RenameFolder(thisFolderID, newFolderName, userCredential);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRenameFolder(System.Guid thisFolderID, string newFolderName, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRenameFolder(thisFolderID, newFolderName, userCredential, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRenameFolder(System.IAsyncResult result) {
            return base.Channel.EndRenameFolder(result);
        }

        private System.IAsyncResult OnBeginRenameFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid thisFolderID = ((System.Guid)(inValues[0]));
            string newFolderName = ((string)(inValues[1]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[2]));
            return this.BeginRenameFolder(thisFolderID, newFolderName, userCredential, callback, asyncState);
        }
        
        private object[] OnEndRenameFolder(System.IAsyncResult result) {
            bool retVal = this.EndRenameFolder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRenameFolderCompleted(object state) {
            if ((this.RenameFolderCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RenameFolderCompleted(this, new RenameFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RenameFolderAsync(System.Guid thisFolderID, string newFolderName, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.RenameFolderAsync(thisFolderID, newFolderName, userCredential, null);
        }
        
        public void RenameFolderAsync(System.Guid thisFolderID, string newFolderName, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginRenameFolderDelegate == null)) {
                this.onBeginRenameFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginRenameFolder);
            }
            if ((this.onEndRenameFolderDelegate == null)) {
                this.onEndRenameFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndRenameFolder);
            }
            if ((this.onRenameFolderCompletedDelegate == null)) {
                this.onRenameFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRenameFolderCompleted);
            }
            base.InvokeAsync(this.onBeginRenameFolderDelegate, new object[] {
                        thisFolderID,
                        newFolderName,
                        userCredential}, this.onEndRenameFolderDelegate, this.onRenameFolderCompletedDelegate, userState);
        }
        
        public bool EmptyTrashFolder(System.Guid trashFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.EmptyTrashFolder(trashFolderID, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEmptyTrashFolder(System.Guid trashFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEmptyTrashFolder(trashFolderID, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndEmptyTrashFolder(System.IAsyncResult result) {
            return base.Channel.EndEmptyTrashFolder(result);
        }
        
        private System.IAsyncResult OnBeginEmptyTrashFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid trashFolderID = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginEmptyTrashFolder(trashFolderID, userCredential, callback, asyncState);
        }
        
        private object[] OnEndEmptyTrashFolder(System.IAsyncResult result) {
            bool retVal = this.EndEmptyTrashFolder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEmptyTrashFolderCompleted(object state) {
            if ((this.EmptyTrashFolderCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.EmptyTrashFolderCompleted(this, new EmptyTrashFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EmptyTrashFolderAsync(System.Guid trashFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.EmptyTrashFolderAsync(trashFolderID, userCredential, null);
        }
        
        public void EmptyTrashFolderAsync(System.Guid trashFolderID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginEmptyTrashFolderDelegate == null)) {
                this.onBeginEmptyTrashFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginEmptyTrashFolder);
            }
            if ((this.onEndEmptyTrashFolderDelegate == null)) {
                this.onEndEmptyTrashFolderDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndEmptyTrashFolder);
            }
            if ((this.onEmptyTrashFolderCompletedDelegate == null)) {
                this.onEmptyTrashFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEmptyTrashFolderCompleted);
            }
            base.InvokeAsync(this.onBeginEmptyTrashFolderDelegate, new object[] {
                        trashFolderID,
                        userCredential}, this.onEndEmptyTrashFolderDelegate, this.onEmptyTrashFolderCompletedDelegate, userState);
        }
        
        public bool PurgeMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.PurgeMailThroughDate(throughDate, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPurgeMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPurgeMailThroughDate(throughDate, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPurgeMailThroughDate(System.IAsyncResult result) {
            return base.Channel.EndPurgeMailThroughDate(result);
        }
        
        private System.IAsyncResult OnBeginPurgeMailThroughDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime throughDate = ((System.DateTime)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginPurgeMailThroughDate(throughDate, userCredential, callback, asyncState);
        }
        
        private object[] OnEndPurgeMailThroughDate(System.IAsyncResult result) {
            bool retVal = this.EndPurgeMailThroughDate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPurgeMailThroughDateCompleted(object state) {
            if ((this.PurgeMailThroughDateCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.PurgeMailThroughDateCompleted(this, new PurgeMailThroughDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PurgeMailThroughDateAsync(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.PurgeMailThroughDateAsync(throughDate, userCredential, null);
        }
        
        public void PurgeMailThroughDateAsync(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginPurgeMailThroughDateDelegate == null)) {
                this.onBeginPurgeMailThroughDateDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginPurgeMailThroughDate);
            }
            if ((this.onEndPurgeMailThroughDateDelegate == null)) {
                this.onEndPurgeMailThroughDateDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndPurgeMailThroughDate);
            }
            if ((this.onPurgeMailThroughDateCompletedDelegate == null)) {
                this.onPurgeMailThroughDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPurgeMailThroughDateCompleted);
            }
            base.InvokeAsync(this.onBeginPurgeMailThroughDateDelegate, new object[] {
                        throughDate,
                        userCredential}, this.onEndPurgeMailThroughDateDelegate, this.onPurgeMailThroughDateCompletedDelegate, userState);
        }
        
        public bool PurgeDeletedMail(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.PurgeDeletedMail(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPurgeDeletedMail(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPurgeDeletedMail(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPurgeDeletedMail(System.IAsyncResult result) {
            return base.Channel.EndPurgeDeletedMail(result);
        }
        
        private System.IAsyncResult OnBeginPurgeDeletedMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginPurgeDeletedMail(userCredential, callback, asyncState);
        }
        
        private object[] OnEndPurgeDeletedMail(System.IAsyncResult result) {
            bool retVal = this.EndPurgeDeletedMail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPurgeDeletedMailCompleted(object state) {
            if ((this.PurgeDeletedMailCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.PurgeDeletedMailCompleted(this, new PurgeDeletedMailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PurgeDeletedMailAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.PurgeDeletedMailAsync(userCredential, null);
        }
        
        public void PurgeDeletedMailAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginPurgeDeletedMailDelegate == null)) {
                this.onBeginPurgeDeletedMailDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginPurgeDeletedMail);
            }
            if ((this.onEndPurgeDeletedMailDelegate == null)) {
                this.onEndPurgeDeletedMailDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndPurgeDeletedMail);
            }
            if ((this.onPurgeDeletedMailCompletedDelegate == null)) {
                this.onPurgeDeletedMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPurgeDeletedMailCompleted);
            }
            base.InvokeAsync(this.onBeginPurgeDeletedMailDelegate, new object[] {
                        userCredential}, this.onEndPurgeDeletedMailDelegate, this.onPurgeDeletedMailCompletedDelegate, userState);
        }
        
        public bool PurgeDeletedMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.PurgeDeletedMailThroughDate(throughDate, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPurgeDeletedMailThroughDate(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPurgeDeletedMailThroughDate(throughDate, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPurgeDeletedMailThroughDate(System.IAsyncResult result) {
            return base.Channel.EndPurgeDeletedMailThroughDate(result);
        }
        
        private System.IAsyncResult OnBeginPurgeDeletedMailThroughDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime throughDate = ((System.DateTime)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginPurgeDeletedMailThroughDate(throughDate, userCredential, callback, asyncState);
        }
        
        private object[] OnEndPurgeDeletedMailThroughDate(System.IAsyncResult result) {
            bool retVal = this.EndPurgeDeletedMailThroughDate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPurgeDeletedMailThroughDateCompleted(object state) {
            if ((this.PurgeDeletedMailThroughDateCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.PurgeDeletedMailThroughDateCompleted(this, new PurgeDeletedMailThroughDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PurgeDeletedMailThroughDateAsync(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.PurgeDeletedMailThroughDateAsync(throughDate, userCredential, null);
        }
        
        public void PurgeDeletedMailThroughDateAsync(System.DateTime throughDate, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginPurgeDeletedMailThroughDateDelegate == null)) {
                this.onBeginPurgeDeletedMailThroughDateDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginPurgeDeletedMailThroughDate);
            }
            if ((this.onEndPurgeDeletedMailThroughDateDelegate == null)) {
                this.onEndPurgeDeletedMailThroughDateDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndPurgeDeletedMailThroughDate);
            }
            if ((this.onPurgeDeletedMailThroughDateCompletedDelegate == null)) {
                this.onPurgeDeletedMailThroughDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPurgeDeletedMailThroughDateCompleted);
            }
            base.InvokeAsync(this.onBeginPurgeDeletedMailThroughDateDelegate, new object[] {
                        throughDate,
                        userCredential}, this.onEndPurgeDeletedMailThroughDateDelegate, this.onPurgeDeletedMailThroughDateCompletedDelegate, userState);
        }
        
        public bool PurgeMailbox(System.Guid mailboxId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.PurgeMailbox(mailboxId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPurgeMailbox(System.Guid mailboxId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPurgeMailbox(mailboxId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPurgeMailbox(System.IAsyncResult result) {
            return base.Channel.EndPurgeMailbox(result);
        }
        
        private System.IAsyncResult OnBeginPurgeMailbox(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginPurgeMailbox(mailboxId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndPurgeMailbox(System.IAsyncResult result) {
            bool retVal = this.EndPurgeMailbox(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPurgeMailboxCompleted(object state) {
            if ((this.PurgeMailboxCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.PurgeMailboxCompleted(this, new PurgeMailboxCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PurgeMailboxAsync(System.Guid mailboxId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.PurgeMailboxAsync(mailboxId, userCredential, null);
        }
        
        public void PurgeMailboxAsync(System.Guid mailboxId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginPurgeMailboxDelegate == null)) {
                this.onBeginPurgeMailboxDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginPurgeMailbox);
            }
            if ((this.onEndPurgeMailboxDelegate == null)) {
                this.onEndPurgeMailboxDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndPurgeMailbox);
            }
            if ((this.onPurgeMailboxCompletedDelegate == null)) {
                this.onPurgeMailboxCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPurgeMailboxCompleted);
            }
            base.InvokeAsync(this.onBeginPurgeMailboxDelegate, new object[] {
                        mailboxId,
                        userCredential}, this.onEndPurgeMailboxDelegate, this.onPurgeMailboxCompletedDelegate, userState);
        }
        
        public bool PurgeInactiveMailboxes(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.PurgeInactiveMailboxes(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPurgeInactiveMailboxes(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPurgeInactiveMailboxes(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPurgeInactiveMailboxes(System.IAsyncResult result) {
            return base.Channel.EndPurgeInactiveMailboxes(result);
        }
        
        private System.IAsyncResult OnBeginPurgeInactiveMailboxes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginPurgeInactiveMailboxes(userCredential, callback, asyncState);
        }
        
        private object[] OnEndPurgeInactiveMailboxes(System.IAsyncResult result) {
            bool retVal = this.EndPurgeInactiveMailboxes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPurgeInactiveMailboxesCompleted(object state) {
            if ((this.PurgeInactiveMailboxesCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.PurgeInactiveMailboxesCompleted(this, new PurgeInactiveMailboxesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PurgeInactiveMailboxesAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.PurgeInactiveMailboxesAsync(userCredential, null);
        }
        
        public void PurgeInactiveMailboxesAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginPurgeInactiveMailboxesDelegate == null)) {
                this.onBeginPurgeInactiveMailboxesDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginPurgeInactiveMailboxes);
            }
            if ((this.onEndPurgeInactiveMailboxesDelegate == null)) {
                this.onEndPurgeInactiveMailboxesDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndPurgeInactiveMailboxes);
            }
            if ((this.onPurgeInactiveMailboxesCompletedDelegate == null)) {
                this.onPurgeInactiveMailboxesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPurgeInactiveMailboxesCompleted);
            }
            base.InvokeAsync(this.onBeginPurgeInactiveMailboxesDelegate, new object[] {
                        userCredential}, this.onEndPurgeInactiveMailboxesDelegate, this.onPurgeInactiveMailboxesCompletedDelegate, userState);
        }
        
        public bool RecallMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.RecallMessage(mailboxMessageId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRecallMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRecallMessage(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRecallMessage(System.IAsyncResult result) {
            return base.Channel.EndRecallMessage(result);
        }
        
        private System.IAsyncResult OnBeginRecallMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxMessageId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginRecallMessage(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndRecallMessage(System.IAsyncResult result) {
            bool retVal = this.EndRecallMessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRecallMessageCompleted(object state) {
            if ((this.RecallMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RecallMessageCompleted(this, new RecallMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RecallMessageAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.RecallMessageAsync(mailboxMessageId, userCredential, null);
        }
        
        public void RecallMessageAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginRecallMessageDelegate == null)) {
                this.onBeginRecallMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginRecallMessage);
            }
            if ((this.onEndRecallMessageDelegate == null)) {
                this.onEndRecallMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndRecallMessage);
            }
            if ((this.onRecallMessageCompletedDelegate == null)) {
                this.onRecallMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRecallMessageCompleted);
            }
            base.InvokeAsync(this.onBeginRecallMessageDelegate, new object[] {
                        mailboxMessageId,
                        userCredential}, this.onEndRecallMessageDelegate, this.onRecallMessageCompletedDelegate, userState);
        }
        
        public bool NotifyMessagePrinted(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.NotifyMessagePrinted(mailboxMessageId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNotifyMessagePrinted(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNotifyMessagePrinted(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndNotifyMessagePrinted(System.IAsyncResult result) {
            return base.Channel.EndNotifyMessagePrinted(result);
        }
        
        private System.IAsyncResult OnBeginNotifyMessagePrinted(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxMessageId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginNotifyMessagePrinted(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndNotifyMessagePrinted(System.IAsyncResult result) {
            bool retVal = this.EndNotifyMessagePrinted(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNotifyMessagePrintedCompleted(object state) {
            if ((this.NotifyMessagePrintedCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.NotifyMessagePrintedCompleted(this, new NotifyMessagePrintedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NotifyMessagePrintedAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.NotifyMessagePrintedAsync(mailboxMessageId, userCredential, null);
        }
        
        public void NotifyMessagePrintedAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginNotifyMessagePrintedDelegate == null)) {
                this.onBeginNotifyMessagePrintedDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginNotifyMessagePrinted);
            }
            if ((this.onEndNotifyMessagePrintedDelegate == null)) {
                this.onEndNotifyMessagePrintedDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndNotifyMessagePrinted);
            }
            if ((this.onNotifyMessagePrintedCompletedDelegate == null)) {
                this.onNotifyMessagePrintedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNotifyMessagePrintedCompleted);
            }
            base.InvokeAsync(this.onBeginNotifyMessagePrintedDelegate, new object[] {
                        mailboxMessageId,
                        userCredential}, this.onEndNotifyMessagePrintedDelegate, this.onNotifyMessagePrintedCompletedDelegate, userState);
        }
        
        public bool DeleteSelectedMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.DeleteSelectedMailMessage(mailboxMessageId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSelectedMailMessage(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSelectedMailMessage(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteSelectedMailMessage(System.IAsyncResult result) {
            return base.Channel.EndDeleteSelectedMailMessage(result);
        }
        
        private System.IAsyncResult OnBeginDeleteSelectedMailMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mailboxMessageId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginDeleteSelectedMailMessage(mailboxMessageId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndDeleteSelectedMailMessage(System.IAsyncResult result) {
            bool retVal = this.EndDeleteSelectedMailMessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteSelectedMailMessageCompleted(object state) {
            if ((this.DeleteSelectedMailMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteSelectedMailMessageCompleted(this, new DeleteSelectedMailMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteSelectedMailMessageAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.DeleteSelectedMailMessageAsync(mailboxMessageId, userCredential, null);
        }
        
        public void DeleteSelectedMailMessageAsync(System.Guid mailboxMessageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginDeleteSelectedMailMessageDelegate == null)) {
                this.onBeginDeleteSelectedMailMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginDeleteSelectedMailMessage);
            }
            if ((this.onEndDeleteSelectedMailMessageDelegate == null)) {
                this.onEndDeleteSelectedMailMessageDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndDeleteSelectedMailMessage);
            }
            if ((this.onDeleteSelectedMailMessageCompletedDelegate == null)) {
                this.onDeleteSelectedMailMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSelectedMailMessageCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteSelectedMailMessageDelegate, new object[] {
                        mailboxMessageId,
                        userCredential}, this.onEndDeleteSelectedMailMessageDelegate, this.onDeleteSelectedMailMessageCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<System.Guid, string> GetMailboxesByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetMailboxesByOrganization(organizationID, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMailboxesByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMailboxesByOrganization(organizationID, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<System.Guid, string> EndGetMailboxesByOrganization(System.IAsyncResult result) {
            return base.Channel.EndGetMailboxesByOrganization(result);
        }
        
        private System.IAsyncResult OnBeginGetMailboxesByOrganization(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid organizationID = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetMailboxesByOrganization(organizationID, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetMailboxesByOrganization(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<System.Guid, string> retVal = this.EndGetMailboxesByOrganization(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMailboxesByOrganizationCompleted(object state) {
            if ((this.GetMailboxesByOrganizationCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMailboxesByOrganizationCompleted(this, new GetMailboxesByOrganizationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMailboxesByOrganizationAsync(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetMailboxesByOrganizationAsync(organizationID, userCredential, null);
        }
        
        public void GetMailboxesByOrganizationAsync(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetMailboxesByOrganizationDelegate == null)) {
                this.onBeginGetMailboxesByOrganizationDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetMailboxesByOrganization);
            }
            if ((this.onEndGetMailboxesByOrganizationDelegate == null)) {
                this.onEndGetMailboxesByOrganizationDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetMailboxesByOrganization);
            }
            if ((this.onGetMailboxesByOrganizationCompletedDelegate == null)) {
                this.onGetMailboxesByOrganizationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMailboxesByOrganizationCompleted);
            }
            base.InvokeAsync(this.onBeginGetMailboxesByOrganizationDelegate, new object[] {
                        organizationID,
                        userCredential}, this.onEndGetMailboxesByOrganizationDelegate, this.onGetMailboxesByOrganizationCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailboxMessageStatus> GetMailboxMessageStatus(System.Guid messageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetMailboxMessageStatus(messageId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMailboxMessageStatus(System.Guid messageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMailboxMessageStatus(messageId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailboxMessageStatus> EndGetMailboxMessageStatus(System.IAsyncResult result) {
            return base.Channel.EndGetMailboxMessageStatus(result);
        }
        
        private System.IAsyncResult OnBeginGetMailboxMessageStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid messageId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetMailboxMessageStatus(messageId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetMailboxMessageStatus(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Mail.MailboxMessageStatus> retVal = this.EndGetMailboxMessageStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMailboxMessageStatusCompleted(object state) {
            if ((this.GetMailboxMessageStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMailboxMessageStatusCompleted(this, new GetMailboxMessageStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMailboxMessageStatusAsync(System.Guid messageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetMailboxMessageStatusAsync(messageId, userCredential, null);
        }
        
        public void GetMailboxMessageStatusAsync(System.Guid messageId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetMailboxMessageStatusDelegate == null)) {
                this.onBeginGetMailboxMessageStatusDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetMailboxMessageStatus);
            }
            if ((this.onEndGetMailboxMessageStatusDelegate == null)) {
                this.onEndGetMailboxMessageStatusDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetMailboxMessageStatus);
            }
            if ((this.onGetMailboxMessageStatusCompletedDelegate == null)) {
                this.onGetMailboxMessageStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMailboxMessageStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetMailboxMessageStatusDelegate, new object[] {
                        messageId,
                        userCredential}, this.onEndGetMailboxMessageStatusDelegate, this.onGetMailboxMessageStatusCompletedDelegate, userState);
        }
        
        public bool MailboxHasUnreadMessages(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.MailboxHasUnreadMessages(mbFolderId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMailboxHasUnreadMessages(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMailboxHasUnreadMessages(mbFolderId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndMailboxHasUnreadMessages(System.IAsyncResult result) {
            return base.Channel.EndMailboxHasUnreadMessages(result);
        }
        
        private System.IAsyncResult OnBeginMailboxHasUnreadMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mbFolderId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginMailboxHasUnreadMessages(mbFolderId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndMailboxHasUnreadMessages(System.IAsyncResult result) {
            bool retVal = this.EndMailboxHasUnreadMessages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMailboxHasUnreadMessagesCompleted(object state) {
            if ((this.MailboxHasUnreadMessagesCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.MailboxHasUnreadMessagesCompleted(this, new MailboxHasUnreadMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MailboxHasUnreadMessagesAsync(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.MailboxHasUnreadMessagesAsync(mbFolderId, userCredential, null);
        }
        
        public void MailboxHasUnreadMessagesAsync(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginMailboxHasUnreadMessagesDelegate == null)) {
                this.onBeginMailboxHasUnreadMessagesDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginMailboxHasUnreadMessages);
            }
            if ((this.onEndMailboxHasUnreadMessagesDelegate == null)) {
                this.onEndMailboxHasUnreadMessagesDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndMailboxHasUnreadMessages);
            }
            if ((this.onMailboxHasUnreadMessagesCompletedDelegate == null)) {
                this.onMailboxHasUnreadMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMailboxHasUnreadMessagesCompleted);
            }
            base.InvokeAsync(this.onBeginMailboxHasUnreadMessagesDelegate, new object[] {
                        mbFolderId,
                        userCredential}, this.onEndMailboxHasUnreadMessagesDelegate, this.onMailboxHasUnreadMessagesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<System.Guid> GetAllSubfolders(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetAllSubfolders(mbFolderId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllSubfolders(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllSubfolders(mbFolderId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Guid> EndGetAllSubfolders(System.IAsyncResult result) {
            return base.Channel.EndGetAllSubfolders(result);
        }
        
        private System.IAsyncResult OnBeginGetAllSubfolders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid mbFolderId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetAllSubfolders(mbFolderId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetAllSubfolders(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Guid> retVal = this.EndGetAllSubfolders(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllSubfoldersCompleted(object state) {
            if ((this.GetAllSubfoldersCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllSubfoldersCompleted(this, new GetAllSubfoldersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllSubfoldersAsync(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetAllSubfoldersAsync(mbFolderId, userCredential, null);
        }
        
        public void GetAllSubfoldersAsync(System.Guid mbFolderId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetAllSubfoldersDelegate == null)) {
                this.onBeginGetAllSubfoldersDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginGetAllSubfolders);
            }
            if ((this.onEndGetAllSubfoldersDelegate == null)) {
                this.onEndGetAllSubfoldersDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndGetAllSubfolders);
            }
            if ((this.onGetAllSubfoldersCompletedDelegate == null)) {
                this.onGetAllSubfoldersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllSubfoldersCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllSubfoldersDelegate, new object[] {
                        mbFolderId,
                        userCredential}, this.onEndGetAllSubfoldersDelegate, this.onGetAllSubfoldersCompletedDelegate, userState);
        }
        
        public bool AnyParentFoldersAreTrash(System.Guid parentFolderID, System.Guid mailboxID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.AnyParentFoldersAreTrash(parentFolderID, mailboxID, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAnyParentFoldersAreTrash(System.Guid parentFolderID, System.Guid mailboxID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAnyParentFoldersAreTrash(parentFolderID, mailboxID, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAnyParentFoldersAreTrash(System.IAsyncResult result) {
            return base.Channel.EndAnyParentFoldersAreTrash(result);
        }
        
        private System.IAsyncResult OnBeginAnyParentFoldersAreTrash(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid parentFolderID = ((System.Guid)(inValues[0]));
            System.Guid mailboxID = ((System.Guid)(inValues[1]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[2]));
            return this.BeginAnyParentFoldersAreTrash(parentFolderID, mailboxID, userCredential, callback, asyncState);
        }
        
        private object[] OnEndAnyParentFoldersAreTrash(System.IAsyncResult result) {
            bool retVal = this.EndAnyParentFoldersAreTrash(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAnyParentFoldersAreTrashCompleted(object state) {
            if ((this.AnyParentFoldersAreTrashCompleted != null)) {
                System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMailServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AnyParentFoldersAreTrashCompleted(this, new AnyParentFoldersAreTrashCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AnyParentFoldersAreTrashAsync(System.Guid parentFolderID, System.Guid mailboxID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.AnyParentFoldersAreTrashAsync(parentFolderID, mailboxID, userCredential, null);
        }
        
        public void AnyParentFoldersAreTrashAsync(System.Guid parentFolderID, System.Guid mailboxID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginAnyParentFoldersAreTrashDelegate == null)) {
                this.onBeginAnyParentFoldersAreTrashDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.BeginOperationDelegate(this.OnBeginAnyParentFoldersAreTrash);
            }
            if ((this.onEndAnyParentFoldersAreTrashDelegate == null)) {
                this.onEndAnyParentFoldersAreTrashDelegate = new System.ServiceModel.ClientBase<IMailServiceContract>.EndOperationDelegate(this.OnEndAnyParentFoldersAreTrash);
            }
            if ((this.onAnyParentFoldersAreTrashCompletedDelegate == null)) {
                this.onAnyParentFoldersAreTrashCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAnyParentFoldersAreTrashCompleted);
            }
            base.InvokeAsync(this.onBeginAnyParentFoldersAreTrashDelegate, new object[] {
                        parentFolderID,
                        mailboxID,
                        userCredential}, this.onEndAnyParentFoldersAreTrashDelegate, this.onAnyParentFoldersAreTrashCompletedDelegate, userState);
        }
    }
}
