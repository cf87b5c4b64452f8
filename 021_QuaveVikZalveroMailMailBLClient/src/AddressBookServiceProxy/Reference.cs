namespace QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressBookList", Namespace="http://schemas.datacontract.org/2004/07/QuaveVik.Zalvero.Mail.AddressBook.Contract.Data")]
    [System.SerializableAttribute()]
    public class AddressBookList : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> AddressListsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> AddressLists {
            get {
                return this.AddressListsField;
            }
            set {
                this.AddressListsField = value;
            }
        }
    }
}

namespace QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy {
    
    
#if false // IAddressBookServiceContract is built from IAddressBookServiceContract.cs (AsyncPattern Begin/End, SessionMode.Required)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AddressBookServiceProxy.IAddressBookServiceContract")]
    public interface IAddressBookServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/Ping", ReplyAction="http://tempuri.org/IAddressBookServiceContract/PingResponse")]
        bool Ping();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/Ping", ReplyAction="http://tempuri.org/IAddressBookServiceContract/PingResponse")]
        System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState);
        
        bool EndPing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetContactList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactListResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetContactList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactListResponse")]
        System.IAsyncResult BeginGetContactList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> EndGetContactList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetContact", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactResponse")]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetContact(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContact", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactResponse")]
        System.IAsyncResult BeginGetContact(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetContact(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetContactByURL", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactByURLResponse")]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetContactByURL(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactByURL", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactByURLResponse")]
        System.IAsyncResult BeginGetContactByURL(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetContactByURL(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetCredentialContact", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetCredentialContactResponse")]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetCredentialContact(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetCredentialContact", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetCredentialContactResponse")]
        System.IAsyncResult BeginGetCredentialContact(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetCredentialContact(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetAddressList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetAddressListResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> GetAddressList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetAddressList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetAddressListResponse")]
        System.IAsyncResult BeginGetAddressList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> EndGetAddressList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetOrganizations", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetOrganizationsResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Security.Organization> GetOrganizations(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetOrganizations", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetOrganizationsResponse")]
        System.IAsyncResult BeginGetOrganizations(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Security.Organization> EndGetOrganizations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetGroupList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> GetGroupList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetGroupList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListResponse")]
        System.IAsyncResult BeginGetGroupList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> EndGetGroupList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetGroupListByGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListByGroupResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> GetGroupListByGroup(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetGroupListByGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListByGroupResponse")]
        System.IAsyncResult BeginGetGroupListByGroup(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> EndGetGroupListByGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetGroupListByOrganization", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListByOrganizationResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> GetGroupListByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetGroupListByOrganization", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListByOrganizationResponse")]
        System.IAsyncResult BeginGetGroupListByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> EndGetGroupListByOrganization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetContactsByGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactsByGroupResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetContactsByGroup(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactsByGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactsByGroupResponse")]
        System.IAsyncResult BeginGetContactsByGroup(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> EndGetContactsByGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetContactsByOrganization", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactsByOrganizationResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetContactsByOrganization(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactsByOrganization", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactsByOrganizationResponse")]
        System.IAsyncResult BeginGetContactsByOrganization(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> EndGetContactsByOrganization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/ModifyGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyGroupResponse")]
        bool ModifyGroup(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/ModifyGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyGroupResponse")]
        System.IAsyncResult BeginModifyGroup(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndModifyGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/ModifyContactWithinGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyContactWithinGroupResponse")]
        bool ModifyContactWithinGroup(System.Guid contactID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/ModifyContactWithinGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyContactWithinGroupResponse")]
        System.IAsyncResult BeginModifyContactWithinGroup(System.Guid contactID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndModifyContactWithinGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/ModifyGroupWithinGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyGroupWithinGroupResponse")]
        bool ModifyGroupWithinGroup(System.Guid exisitngGroupID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/ModifyGroupWithinGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyGroupWithinGroupResponse")]
        System.IAsyncResult BeginModifyGroupWithinGroup(System.Guid exisitngGroupID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndModifyGroupWithinGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAddressBookServiceContract/GetContactByOrgGroupContacts", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactByOrgGroupContactsResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.OrgGroupContactListItem> GetContactByOrgGroupContacts(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactByOrgGroupContacts", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactByOrgGroupContactsResponse")]
        System.IAsyncResult BeginGetContactByOrgGroupContacts(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.OrgGroupContactListItem> EndGetContactByOrgGroupContacts(System.IAsyncResult result);
    }
#endif
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IAddressBookServiceContractChannel : QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.IAddressBookServiceContract, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AddressBookServiceContractClient : System.ServiceModel.ClientBase<QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.IAddressBookServiceContract>, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.IAddressBookServiceContract {
        
        private BeginOperationDelegate onBeginPingDelegate;
        
        private EndOperationDelegate onEndPingDelegate;
        
        private System.Threading.SendOrPostCallback onPingCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetContactListDelegate;
        
        private EndOperationDelegate onEndGetContactListDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetContactDelegate;
        
        private EndOperationDelegate onEndGetContactDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetContactByURLDelegate;
        
        private EndOperationDelegate onEndGetContactByURLDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactByURLCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCredentialContactDelegate;
        
        private EndOperationDelegate onEndGetCredentialContactDelegate;
        
        private System.Threading.SendOrPostCallback onGetCredentialContactCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAddressListDelegate;
        
        private EndOperationDelegate onEndGetAddressListDelegate;
        
        private System.Threading.SendOrPostCallback onGetAddressListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOrganizationsDelegate;
        
        private EndOperationDelegate onEndGetOrganizationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOrganizationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupListDelegate;
        
        private EndOperationDelegate onEndGetGroupListDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupListByGroupDelegate;
        
        private EndOperationDelegate onEndGetGroupListByGroupDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupListByGroupCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupListByOrganizationDelegate;
        
        private EndOperationDelegate onEndGetGroupListByOrganizationDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupListByOrganizationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetContactsByGroupDelegate;
        
        private EndOperationDelegate onEndGetContactsByGroupDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactsByGroupCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetContactsByOrganizationDelegate;
        
        private EndOperationDelegate onEndGetContactsByOrganizationDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactsByOrganizationCompletedDelegate;
        
        private BeginOperationDelegate onBeginModifyGroupDelegate;
        
        private EndOperationDelegate onEndModifyGroupDelegate;
        
        private System.Threading.SendOrPostCallback onModifyGroupCompletedDelegate;
        
        private BeginOperationDelegate onBeginModifyContactWithinGroupDelegate;
        
        private EndOperationDelegate onEndModifyContactWithinGroupDelegate;
        
        private System.Threading.SendOrPostCallback onModifyContactWithinGroupCompletedDelegate;
        
        private BeginOperationDelegate onBeginModifyGroupWithinGroupDelegate;
        
        private EndOperationDelegate onEndModifyGroupWithinGroupDelegate;
        
        private System.Threading.SendOrPostCallback onModifyGroupWithinGroupCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetContactByOrgGroupContactsDelegate;
        
        private EndOperationDelegate onEndGetContactByOrgGroupContactsDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactByOrgGroupContactsCompletedDelegate;
        
        public AddressBookServiceContractClient() {
        }
        
        public AddressBookServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AddressBookServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AddressBookServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AddressBookServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<PingCompletedEventArgs> PingCompleted;
        
        public event System.EventHandler<GetContactListCompletedEventArgs> GetContactListCompleted;
        
        public event System.EventHandler<GetContactCompletedEventArgs> GetContactCompleted;
        
        public event System.EventHandler<GetContactByURLCompletedEventArgs> GetContactByURLCompleted;
        
        public event System.EventHandler<GetCredentialContactCompletedEventArgs> GetCredentialContactCompleted;
        
        public event System.EventHandler<GetAddressListCompletedEventArgs> GetAddressListCompleted;
        
        public event System.EventHandler<GetOrganizationsCompletedEventArgs> GetOrganizationsCompleted;
        
        public event System.EventHandler<GetGroupListCompletedEventArgs> GetGroupListCompleted;
        
        public event System.EventHandler<GetGroupListByGroupCompletedEventArgs> GetGroupListByGroupCompleted;
        
        public event System.EventHandler<GetGroupListByOrganizationCompletedEventArgs> GetGroupListByOrganizationCompleted;
        
        public event System.EventHandler<GetContactsByGroupCompletedEventArgs> GetContactsByGroupCompleted;
        
        public event System.EventHandler<GetContactsByOrganizationCompletedEventArgs> GetContactsByOrganizationCompleted;
        
        public event System.EventHandler<ModifyGroupCompletedEventArgs> ModifyGroupCompleted;
        
        public event System.EventHandler<ModifyContactWithinGroupCompletedEventArgs> ModifyContactWithinGroupCompleted;
        
        public event System.EventHandler<ModifyGroupWithinGroupCompletedEventArgs> ModifyGroupWithinGroupCompleted;
        
        public event System.EventHandler<GetContactByOrgGroupContactsCompletedEventArgs> GetContactByOrgGroupContactsCompleted;
        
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PingCompleted(this, new PingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        public void PingAsync(object userState) {
            if ((this.onBeginPingDelegate == null)) {
                this.onBeginPingDelegate = new BeginOperationDelegate(this.OnBeginPing);
            }
            if ((this.onEndPingDelegate == null)) {
                this.onEndPingDelegate = new EndOperationDelegate(this.OnEndPing);
            }
            if ((this.onPingCompletedDelegate == null)) {
                this.onPingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPingCompleted);
            }
            base.InvokeAsync(this.onBeginPingDelegate, null, this.onEndPingDelegate, this.onPingCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetContactList(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetContactList(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContactList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetContactList(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> EndGetContactList(System.IAsyncResult result) {
            return base.Channel.EndGetContactList(result);
        }
        
        private System.IAsyncResult OnBeginGetContactList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetContactList(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetContactList(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> retVal = this.EndGetContactList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetContactListCompleted(object state) {
            if ((this.GetContactListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetContactListCompleted(this, new GetContactListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetContactListAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetContactListAsync(userCredential, null);
        }
        
        public void GetContactListAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetContactListDelegate == null)) {
                this.onBeginGetContactListDelegate = new BeginOperationDelegate(this.OnBeginGetContactList);
            }
            if ((this.onEndGetContactListDelegate == null)) {
                this.onEndGetContactListDelegate = new EndOperationDelegate(this.OnEndGetContactList);
            }
            if ((this.onGetContactListCompletedDelegate == null)) {
                this.onGetContactListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactListCompleted);
            }
            base.InvokeAsync(this.onBeginGetContactListDelegate, new object[] {
                        userCredential}, this.onEndGetContactListDelegate, this.onGetContactListCompletedDelegate, userState);
        }
        
        public QuaveVik.Zalvero.Dto.AddressBook.Contact GetContact(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetContact(contactId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContact(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetContact(contactId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetContact(System.IAsyncResult result) {
            return base.Channel.EndGetContact(result);
        }
        
        private System.IAsyncResult OnBeginGetContact(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid contactId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetContact(contactId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetContact(System.IAsyncResult result) {
            QuaveVik.Zalvero.Dto.AddressBook.Contact retVal = this.EndGetContact(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetContactCompleted(object state) {
            if ((this.GetContactCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetContactCompleted(this, new GetContactCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetContactAsync(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetContactAsync(contactId, userCredential, null);
        }
        
        public void GetContactAsync(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetContactDelegate == null)) {
                this.onBeginGetContactDelegate = new BeginOperationDelegate(this.OnBeginGetContact);
            }
            if ((this.onEndGetContactDelegate == null)) {
                this.onEndGetContactDelegate = new EndOperationDelegate(this.OnEndGetContact);
            }
            if ((this.onGetContactCompletedDelegate == null)) {
                this.onGetContactCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactCompleted);
            }
            base.InvokeAsync(this.onBeginGetContactDelegate, new object[] {
                        contactId,
                        userCredential}, this.onEndGetContactDelegate, this.onGetContactCompletedDelegate, userState);
        }
        
        public QuaveVik.Zalvero.Dto.AddressBook.Contact GetContactByURL(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetContactByURL(url, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContactByURL(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetContactByURL(url, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetContactByURL(System.IAsyncResult result) {
            return base.Channel.EndGetContactByURL(result);
        }
        
        private System.IAsyncResult OnBeginGetContactByURL(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string url = ((string)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetContactByURL(url, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetContactByURL(System.IAsyncResult result) {
            QuaveVik.Zalvero.Dto.AddressBook.Contact retVal = this.EndGetContactByURL(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetContactByURLCompleted(object state) {
            if ((this.GetContactByURLCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetContactByURLCompleted(this, new GetContactByURLCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetContactByURLAsync(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetContactByURLAsync(url, userCredential, null);
        }
        
        public void GetContactByURLAsync(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetContactByURLDelegate == null)) {
                this.onBeginGetContactByURLDelegate = new BeginOperationDelegate(this.OnBeginGetContactByURL);
            }
            if ((this.onEndGetContactByURLDelegate == null)) {
                this.onEndGetContactByURLDelegate = new EndOperationDelegate(this.OnEndGetContactByURL);
            }
            if ((this.onGetContactByURLCompletedDelegate == null)) {
                this.onGetContactByURLCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactByURLCompleted);
            }
            base.InvokeAsync(this.onBeginGetContactByURLDelegate, new object[] {
                        url,
                        userCredential}, this.onEndGetContactByURLDelegate, this.onGetContactByURLCompletedDelegate, userState);
        }
        
        public QuaveVik.Zalvero.Dto.AddressBook.Contact GetCredentialContact(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetCredentialContact(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCredentialContact(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCredentialContact(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetCredentialContact(System.IAsyncResult result) {
            return base.Channel.EndGetCredentialContact(result);
        }
        
        private System.IAsyncResult OnBeginGetCredentialContact(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetCredentialContact(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetCredentialContact(System.IAsyncResult result) {
            QuaveVik.Zalvero.Dto.AddressBook.Contact retVal = this.EndGetCredentialContact(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCredentialContactCompleted(object state) {
            if ((this.GetCredentialContactCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCredentialContactCompleted(this, new GetCredentialContactCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCredentialContactAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetCredentialContactAsync(userCredential, null);
        }
        
        public void GetCredentialContactAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetCredentialContactDelegate == null)) {
                this.onBeginGetCredentialContactDelegate = new BeginOperationDelegate(this.OnBeginGetCredentialContact);
            }
            if ((this.onEndGetCredentialContactDelegate == null)) {
                this.onEndGetCredentialContactDelegate = new EndOperationDelegate(this.OnEndGetCredentialContact);
            }
            if ((this.onGetCredentialContactCompletedDelegate == null)) {
                this.onGetCredentialContactCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCredentialContactCompleted);
            }
            base.InvokeAsync(this.onBeginGetCredentialContactDelegate, new object[] {
                        userCredential}, this.onEndGetCredentialContactDelegate, this.onGetCredentialContactCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> GetAddressList(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetAddressList(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAddressList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAddressList(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> EndGetAddressList(System.IAsyncResult result) {
            return base.Channel.EndGetAddressList(result);
        }
        
        private System.IAsyncResult OnBeginGetAddressList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetAddressList(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetAddressList(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> retVal = this.EndGetAddressList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAddressListCompleted(object state) {
            if ((this.GetAddressListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAddressListCompleted(this, new GetAddressListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAddressListAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetAddressListAsync(userCredential, null);
        }
        
        public void GetAddressListAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetAddressListDelegate == null)) {
                this.onBeginGetAddressListDelegate = new BeginOperationDelegate(this.OnBeginGetAddressList);
            }
            if ((this.onEndGetAddressListDelegate == null)) {
                this.onEndGetAddressListDelegate = new EndOperationDelegate(this.OnEndGetAddressList);
            }
            if ((this.onGetAddressListCompletedDelegate == null)) {
                this.onGetAddressListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAddressListCompleted);
            }
            base.InvokeAsync(this.onBeginGetAddressListDelegate, new object[] {
                        userCredential}, this.onEndGetAddressListDelegate, this.onGetAddressListCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Security.Organization> GetOrganizations(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetOrganizations(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOrganizations(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrganizations(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Security.Organization> EndGetOrganizations(System.IAsyncResult result) {
            return base.Channel.EndGetOrganizations(result);
        }
        
        private System.IAsyncResult OnBeginGetOrganizations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetOrganizations(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetOrganizations(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Security.Organization> retVal = this.EndGetOrganizations(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOrganizationsCompleted(object state) {
            if ((this.GetOrganizationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOrganizationsCompleted(this, new GetOrganizationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOrganizationsAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetOrganizationsAsync(userCredential, null);
        }
        
        public void GetOrganizationsAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetOrganizationsDelegate == null)) {
                this.onBeginGetOrganizationsDelegate = new BeginOperationDelegate(this.OnBeginGetOrganizations);
            }
            if ((this.onEndGetOrganizationsDelegate == null)) {
                this.onEndGetOrganizationsDelegate = new EndOperationDelegate(this.OnEndGetOrganizations);
            }
            if ((this.onGetOrganizationsCompletedDelegate == null)) {
                this.onGetOrganizationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrganizationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrganizationsDelegate, new object[] {
                        userCredential}, this.onEndGetOrganizationsDelegate, this.onGetOrganizationsCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> GetGroupList(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetGroupList(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupList(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> EndGetGroupList(System.IAsyncResult result) {
            return base.Channel.EndGetGroupList(result);
        }
        
        private System.IAsyncResult OnBeginGetGroupList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetGroupList(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetGroupList(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> retVal = this.EndGetGroupList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetGroupListCompleted(object state) {
            if ((this.GetGroupListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupListCompleted(this, new GetGroupListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGroupListAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetGroupListAsync(userCredential, null);
        }
        
        public void GetGroupListAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetGroupListDelegate == null)) {
                this.onBeginGetGroupListDelegate = new BeginOperationDelegate(this.OnBeginGetGroupList);
            }
            if ((this.onEndGetGroupListDelegate == null)) {
                this.onEndGetGroupListDelegate = new EndOperationDelegate(this.OnEndGetGroupList);
            }
            if ((this.onGetGroupListCompletedDelegate == null)) {
                this.onGetGroupListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupListCompleted);
            }
            base.InvokeAsync(this.onBeginGetGroupListDelegate, new object[] {
                        userCredential}, this.onEndGetGroupListDelegate, this.onGetGroupListCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> GetGroupListByGroup(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetGroupListByGroup(groupID, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupListByGroup(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupListByGroup(groupID, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> EndGetGroupListByGroup(System.IAsyncResult result) {
            return base.Channel.EndGetGroupListByGroup(result);
        }
        
        private System.IAsyncResult OnBeginGetGroupListByGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid groupID = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetGroupListByGroup(groupID, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetGroupListByGroup(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> retVal = this.EndGetGroupListByGroup(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetGroupListByGroupCompleted(object state) {
            if ((this.GetGroupListByGroupCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupListByGroupCompleted(this, new GetGroupListByGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGroupListByGroupAsync(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetGroupListByGroupAsync(groupID, userCredential, null);
        }
        
        public void GetGroupListByGroupAsync(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetGroupListByGroupDelegate == null)) {
                this.onBeginGetGroupListByGroupDelegate = new BeginOperationDelegate(this.OnBeginGetGroupListByGroup);
            }
            if ((this.onEndGetGroupListByGroupDelegate == null)) {
                this.onEndGetGroupListByGroupDelegate = new EndOperationDelegate(this.OnEndGetGroupListByGroup);
            }
            if ((this.onGetGroupListByGroupCompletedDelegate == null)) {
                this.onGetGroupListByGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupListByGroupCompleted);
            }
            base.InvokeAsync(this.onBeginGetGroupListByGroupDelegate, new object[] {
                        groupID,
                        userCredential}, this.onEndGetGroupListByGroupDelegate, this.onGetGroupListByGroupCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> GetGroupListByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetGroupListByOrganization(organizationID, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupListByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupListByOrganization(organizationID, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> EndGetGroupListByOrganization(System.IAsyncResult result) {
            return base.Channel.EndGetGroupListByOrganization(result);
        }
        
        private System.IAsyncResult OnBeginGetGroupListByOrganization(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid organizationID = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetGroupListByOrganization(organizationID, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetGroupListByOrganization(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> retVal = this.EndGetGroupListByOrganization(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetGroupListByOrganizationCompleted(object state) {
            if ((this.GetGroupListByOrganizationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupListByOrganizationCompleted(this, new GetGroupListByOrganizationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGroupListByOrganizationAsync(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetGroupListByOrganizationAsync(organizationID, userCredential, null);
        }
        
        public void GetGroupListByOrganizationAsync(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetGroupListByOrganizationDelegate == null)) {
                this.onBeginGetGroupListByOrganizationDelegate = new BeginOperationDelegate(this.OnBeginGetGroupListByOrganization);
            }
            if ((this.onEndGetGroupListByOrganizationDelegate == null)) {
                this.onEndGetGroupListByOrganizationDelegate = new EndOperationDelegate(this.OnEndGetGroupListByOrganization);
            }
            if ((this.onGetGroupListByOrganizationCompletedDelegate == null)) {
                this.onGetGroupListByOrganizationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupListByOrganizationCompleted);
            }
            base.InvokeAsync(this.onBeginGetGroupListByOrganizationDelegate, new object[] {
                        organizationID,
                        userCredential}, this.onEndGetGroupListByOrganizationDelegate, this.onGetGroupListByOrganizationCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetContactsByGroup(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetContactsByGroup(groupId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContactsByGroup(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetContactsByGroup(groupId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> EndGetContactsByGroup(System.IAsyncResult result) {
            return base.Channel.EndGetContactsByGroup(result);
        }
        
        private System.IAsyncResult OnBeginGetContactsByGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid groupId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetContactsByGroup(groupId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetContactsByGroup(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> retVal = this.EndGetContactsByGroup(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetContactsByGroupCompleted(object state) {
            if ((this.GetContactsByGroupCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetContactsByGroupCompleted(this, new GetContactsByGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetContactsByGroupAsync(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetContactsByGroupAsync(groupId, userCredential, null);
        }
        
        public void GetContactsByGroupAsync(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetContactsByGroupDelegate == null)) {
                this.onBeginGetContactsByGroupDelegate = new BeginOperationDelegate(this.OnBeginGetContactsByGroup);
            }
            if ((this.onEndGetContactsByGroupDelegate == null)) {
                this.onEndGetContactsByGroupDelegate = new EndOperationDelegate(this.OnEndGetContactsByGroup);
            }
            if ((this.onGetContactsByGroupCompletedDelegate == null)) {
                this.onGetContactsByGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactsByGroupCompleted);
            }
            base.InvokeAsync(this.onBeginGetContactsByGroupDelegate, new object[] {
                        groupId,
                        userCredential}, this.onEndGetContactsByGroupDelegate, this.onGetContactsByGroupCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetContactsByOrganization(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetContactsByOrganization(organizationId, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContactsByOrganization(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetContactsByOrganization(organizationId, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> EndGetContactsByOrganization(System.IAsyncResult result) {
            return base.Channel.EndGetContactsByOrganization(result);
        }
        
        private System.IAsyncResult OnBeginGetContactsByOrganization(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid organizationId = ((System.Guid)(inValues[0]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[1]));
            return this.BeginGetContactsByOrganization(organizationId, userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetContactsByOrganization(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> retVal = this.EndGetContactsByOrganization(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetContactsByOrganizationCompleted(object state) {
            if ((this.GetContactsByOrganizationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetContactsByOrganizationCompleted(this, new GetContactsByOrganizationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetContactsByOrganizationAsync(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetContactsByOrganizationAsync(organizationId, userCredential, null);
        }
        
        public void GetContactsByOrganizationAsync(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetContactsByOrganizationDelegate == null)) {
                this.onBeginGetContactsByOrganizationDelegate = new BeginOperationDelegate(this.OnBeginGetContactsByOrganization);
            }
            if ((this.onEndGetContactsByOrganizationDelegate == null)) {
                this.onEndGetContactsByOrganizationDelegate = new EndOperationDelegate(this.OnEndGetContactsByOrganization);
            }
            if ((this.onGetContactsByOrganizationCompletedDelegate == null)) {
                this.onGetContactsByOrganizationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactsByOrganizationCompleted);
            }
            base.InvokeAsync(this.onBeginGetContactsByOrganizationDelegate, new object[] {
                        organizationId,
                        userCredential}, this.onEndGetContactsByOrganizationDelegate, this.onGetContactsByOrganizationCompletedDelegate, userState);
        }
        
        public bool ModifyGroup(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.ModifyGroup(mailGroup, modifyGroupType, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifyGroup(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModifyGroup(mailGroup, modifyGroupType, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndModifyGroup(System.IAsyncResult result) {
            return base.Channel.EndModifyGroup(result);
        }
        
        private System.IAsyncResult OnBeginModifyGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup = ((QuaveVik.Zalvero.Dto.AddressBook.MailGroup)(inValues[0]));
            QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType = ((QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType)(inValues[1]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[2]));
            return this.BeginModifyGroup(mailGroup, modifyGroupType, userCredential, callback, asyncState);
        }
        
        private object[] OnEndModifyGroup(System.IAsyncResult result) {
            bool retVal = this.EndModifyGroup(result);
            return new object[] {
                    retVal};
        }
        
        private void OnModifyGroupCompleted(object state) {
            if ((this.ModifyGroupCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ModifyGroupCompleted(this, new ModifyGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModifyGroupAsync(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.ModifyGroupAsync(mailGroup, modifyGroupType, userCredential, null);
        }
        
        public void ModifyGroupAsync(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginModifyGroupDelegate == null)) {
                this.onBeginModifyGroupDelegate = new BeginOperationDelegate(this.OnBeginModifyGroup);
            }
            if ((this.onEndModifyGroupDelegate == null)) {
                this.onEndModifyGroupDelegate = new EndOperationDelegate(this.OnEndModifyGroup);
            }
            if ((this.onModifyGroupCompletedDelegate == null)) {
                this.onModifyGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifyGroupCompleted);
            }
            base.InvokeAsync(this.onBeginModifyGroupDelegate, new object[] {
                        mailGroup,
                        modifyGroupType,
                        userCredential}, this.onEndModifyGroupDelegate, this.onModifyGroupCompletedDelegate, userState);
        }
        
        public bool ModifyContactWithinGroup(System.Guid contactID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.ModifyContactWithinGroup(contactID, groupID, modifyGroupType, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifyContactWithinGroup(System.Guid contactID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModifyContactWithinGroup(contactID, groupID, modifyGroupType, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndModifyContactWithinGroup(System.IAsyncResult result) {
            return base.Channel.EndModifyContactWithinGroup(result);
        }
        
        private System.IAsyncResult OnBeginModifyContactWithinGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid contactID = ((System.Guid)(inValues[0]));
            System.Guid groupID = ((System.Guid)(inValues[1]));
            QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType = ((QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType)(inValues[2]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[3]));
            return this.BeginModifyContactWithinGroup(contactID, groupID, modifyGroupType, userCredential, callback, asyncState);
        }
        
        private object[] OnEndModifyContactWithinGroup(System.IAsyncResult result) {
            bool retVal = this.EndModifyContactWithinGroup(result);
            return new object[] {
                    retVal};
        }
        
        private void OnModifyContactWithinGroupCompleted(object state) {
            if ((this.ModifyContactWithinGroupCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ModifyContactWithinGroupCompleted(this, new ModifyContactWithinGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModifyContactWithinGroupAsync(System.Guid contactID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.ModifyContactWithinGroupAsync(contactID, groupID, modifyGroupType, userCredential, null);
        }
        
        public void ModifyContactWithinGroupAsync(System.Guid contactID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginModifyContactWithinGroupDelegate == null)) {
                this.onBeginModifyContactWithinGroupDelegate = new BeginOperationDelegate(this.OnBeginModifyContactWithinGroup);
            }
            if ((this.onEndModifyContactWithinGroupDelegate == null)) {
                this.onEndModifyContactWithinGroupDelegate = new EndOperationDelegate(this.OnEndModifyContactWithinGroup);
            }
            if ((this.onModifyContactWithinGroupCompletedDelegate == null)) {
                this.onModifyContactWithinGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifyContactWithinGroupCompleted);
            }
            base.InvokeAsync(this.onBeginModifyContactWithinGroupDelegate, new object[] {
                        contactID,
                        groupID,
                        modifyGroupType,
                        userCredential}, this.onEndModifyContactWithinGroupDelegate, this.onModifyContactWithinGroupCompletedDelegate, userState);
        }
        
        public bool ModifyGroupWithinGroup(System.Guid exisitngGroupID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.ModifyGroupWithinGroup(exisitngGroupID, groupID, modifyGroupType, userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifyGroupWithinGroup(System.Guid exisitngGroupID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModifyGroupWithinGroup(exisitngGroupID, groupID, modifyGroupType, userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndModifyGroupWithinGroup(System.IAsyncResult result) {
            return base.Channel.EndModifyGroupWithinGroup(result);
        }
        
        private System.IAsyncResult OnBeginModifyGroupWithinGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid exisitngGroupID = ((System.Guid)(inValues[0]));
            System.Guid groupID = ((System.Guid)(inValues[1]));
            QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType = ((QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType)(inValues[2]));
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[3]));
            return this.BeginModifyGroupWithinGroup(exisitngGroupID, groupID, modifyGroupType, userCredential, callback, asyncState);
        }
        
        private object[] OnEndModifyGroupWithinGroup(System.IAsyncResult result) {
            bool retVal = this.EndModifyGroupWithinGroup(result);
            return new object[] {
                    retVal};
        }
        
        private void OnModifyGroupWithinGroupCompleted(object state) {
            if ((this.ModifyGroupWithinGroupCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ModifyGroupWithinGroupCompleted(this, new ModifyGroupWithinGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModifyGroupWithinGroupAsync(System.Guid exisitngGroupID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.ModifyGroupWithinGroupAsync(exisitngGroupID, groupID, modifyGroupType, userCredential, null);
        }
        
        public void ModifyGroupWithinGroupAsync(System.Guid exisitngGroupID, System.Guid groupID, QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginModifyGroupWithinGroupDelegate == null)) {
                this.onBeginModifyGroupWithinGroupDelegate = new BeginOperationDelegate(this.OnBeginModifyGroupWithinGroup);
            }
            if ((this.onEndModifyGroupWithinGroupDelegate == null)) {
                this.onEndModifyGroupWithinGroupDelegate = new EndOperationDelegate(this.OnEndModifyGroupWithinGroup);
            }
            if ((this.onModifyGroupWithinGroupCompletedDelegate == null)) {
                this.onModifyGroupWithinGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifyGroupWithinGroupCompleted);
            }
            base.InvokeAsync(this.onBeginModifyGroupWithinGroupDelegate, new object[] {
                        exisitngGroupID,
                        groupID,
                        modifyGroupType,
                        userCredential}, this.onEndModifyGroupWithinGroupDelegate, this.onModifyGroupWithinGroupCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.OrgGroupContactListItem> GetContactByOrgGroupContacts(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            return base.Channel.GetContactByOrgGroupContacts(userCredential);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContactByOrgGroupContacts(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetContactByOrgGroupContacts(userCredential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.OrgGroupContactListItem> EndGetContactByOrgGroupContacts(System.IAsyncResult result) {
            return base.Channel.EndGetContactByOrgGroupContacts(result);
        }
        
        private System.IAsyncResult OnBeginGetContactByOrgGroupContacts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QuaveVik.Zalvero.Dto.Security.Credential userCredential = ((QuaveVik.Zalvero.Dto.Security.Credential)(inValues[0]));
            return this.BeginGetContactByOrgGroupContacts(userCredential, callback, asyncState);
        }
        
        private object[] OnEndGetContactByOrgGroupContacts(System.IAsyncResult result) {
            System.Collections.Generic.List<QuaveVik.Zalvero.Dto.AddressBook.OrgGroupContactListItem> retVal = this.EndGetContactByOrgGroupContacts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetContactByOrgGroupContactsCompleted(object state) {
            if ((this.GetContactByOrgGroupContactsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetContactByOrgGroupContactsCompleted(this, new GetContactByOrgGroupContactsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetContactByOrgGroupContactsAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential) {
            this.GetContactByOrgGroupContactsAsync(userCredential, null);
        }
        
        public void GetContactByOrgGroupContactsAsync(QuaveVik.Zalvero.Dto.Security.Credential userCredential, object userState) {
            if ((this.onBeginGetContactByOrgGroupContactsDelegate == null)) {
                this.onBeginGetContactByOrgGroupContactsDelegate = new BeginOperationDelegate(this.OnBeginGetContactByOrgGroupContacts);
            }
            if ((this.onEndGetContactByOrgGroupContactsDelegate == null)) {
                this.onEndGetContactByOrgGroupContactsDelegate = new EndOperationDelegate(this.OnEndGetContactByOrgGroupContacts);
            }
            if ((this.onGetContactByOrgGroupContactsCompletedDelegate == null)) {
                this.onGetContactByOrgGroupContactsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactByOrgGroupContactsCompleted);
            }
            base.InvokeAsync(this.onBeginGetContactByOrgGroupContactsDelegate, new object[] {
                        userCredential}, this.onEndGetContactByOrgGroupContactsDelegate, this.onGetContactByOrgGroupContactsCompletedDelegate, userState);
        }
    }
}
