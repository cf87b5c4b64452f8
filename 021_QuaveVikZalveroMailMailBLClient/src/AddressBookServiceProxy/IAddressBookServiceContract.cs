using System.CodeDom.Compiler;
using System.ServiceModel;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName="AddressBookServiceProxy.IAddressBookServiceContract", SessionMode=SessionMode.Required)]
    public interface IAddressBookServiceContract
    {
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/Ping", ReplyAction="http://tempuri.org/IAddressBookServiceContract/PingResponse")]
        bool Ping();
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/Ping", ReplyAction="http://tempuri.org/IAddressBookServiceContract/PingResponse")]
        System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState);
        
        bool EndPing(System.IAsyncResult result);

        //Returns a list of all the contacts
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetContactList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactListResponse")]
        System.Collections.Generic.List<ContactListItem> GetContactList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactListResponse")]
        System.IAsyncResult BeginGetContactList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ContactListItem> EndGetContactList(System.IAsyncResult result);

        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetContact", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactResponse")]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetContact(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContact", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactResponse")]
        System.IAsyncResult BeginGetContact(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetContact(System.IAsyncResult result);

        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetContactByURL", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactByURLResponse")]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetContactByURL(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactByURL", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactByURLResponse")]
        System.IAsyncResult BeginGetContactByURL(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetContactByURL(System.IAsyncResult result);

        //Returns the contact for the credential
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetCredentialContact", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetCredentialContactResponse")]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetCredentialContact(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetCredentialContact", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetCredentialContactResponse")]
        System.IAsyncResult BeginGetCredentialContact(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.AddressBook.Contact EndGetCredentialContact(System.IAsyncResult result);

        //Returns the available AddressLists
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetAddressList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetAddressListResponse")]
        System.Collections.Generic.List<AddressList> GetAddressList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetAddressList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetAddressListResponse")]
        System.IAsyncResult BeginGetAddressList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<AddressList> EndGetAddressList(System.IAsyncResult result);

        //Returns a list of organizations within the security schema.
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetOrganizations", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetOrganizationsResponse")]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Security.Organization> GetOrganizations(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetOrganizations", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetOrganizationsResponse")]
        System.IAsyncResult BeginGetOrganizations(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Security.Organization> EndGetOrganizations(System.IAsyncResult result);

        //Returns a list of groups within the organization
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetGroupList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListResponse")]
        System.Collections.Generic.List<GroupListItem> GetGroupList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetGroupList", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListResponse")]
        System.IAsyncResult BeginGetGroupList(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<GroupListItem> EndGetGroupList(System.IAsyncResult result);

        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetGroupListByGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListByGroupResponse")]
        System.Collections.Generic.List<GroupListItem> GetGroupListByGroup(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetGroupListByGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListByGroupResponse")]
        System.IAsyncResult BeginGetGroupListByGroup(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<GroupListItem> EndGetGroupListByGroup(System.IAsyncResult result);

        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetGroupListByOrganization", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListByOrganizationResponse")]
        System.Collections.Generic.List<GroupListItem> GetGroupListByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetGroupListByOrganization", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetGroupListByOrganizationResponse")]
        System.IAsyncResult BeginGetGroupListByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<GroupListItem> EndGetGroupListByOrganization(System.IAsyncResult result);

        //Returns a list of contacts within the group
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetContactsByGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactsByGroupResponse")]
        System.Collections.Generic.List<ContactListItem> GetContactsByGroup(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactsByGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactsByGroupResponse")]
        System.IAsyncResult BeginGetContactsByGroup(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ContactListItem> EndGetContactsByGroup(System.IAsyncResult result);

        //Returns a list of contacts within the organization
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetContactsByOrganization", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactsByOrganizationResponse")]
        System.Collections.Generic.List<ContactListItem> GetContactsByOrganization(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactsByOrganization", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactsByOrganizationResponse")]
        System.IAsyncResult BeginGetContactsByOrganization(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ContactListItem> EndGetContactsByOrganization(System.IAsyncResult result);

        //Add modify or  delete a group (at the Org level)
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/ModifyGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyGroupResponse")]
        bool ModifyGroup(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, ModifyGroupType modifyGroupType, 
            QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/ModifyGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyGroupResponse")]
        System.IAsyncResult BeginModifyGroup(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, ModifyGroupType modifyGroupType, 
            QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndModifyGroup(System.IAsyncResult result);

        //Adds a contact (personal or organization) to a group (personal or org level)
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/ModifyContactWithinGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyContactWithinGroupResponse")]
        bool ModifyContactWithinGroup(System.Guid contactID, System.Guid groupID, ModifyGroupType modifyGroupType, 
            Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/ModifyContactWithinGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyContactWithinGroupResponse")]
        System.IAsyncResult BeginModifyContactWithinGroup(System.Guid contactID, System.Guid groupID, ModifyGroupType modifyGroupType, 
            Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndModifyContactWithinGroup(System.IAsyncResult result);

        //Used modify a group within a group
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/ModifyGroupWithinGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyGroupWithinGroupResponse")]
        bool ModifyGroupWithinGroup(System.Guid exisitngGroupID, System.Guid groupID, ModifyGroupType modifyGroupType, 
            Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/ModifyGroupWithinGroup", ReplyAction="http://tempuri.org/IAddressBookServiceContract/ModifyGroupWithinGroupResponse")]
        System.IAsyncResult BeginModifyGroupWithinGroup(System.Guid exisitngGroupID, System.Guid groupID, ModifyGroupType modifyGroupType, 
            Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        bool EndModifyGroupWithinGroup(System.IAsyncResult result);

        //Returns a list of the contacts for the organization that have email addresses associated
        [OperationContract(Action="http://tempuri.org/IAddressBookServiceContract/GetContactByOrgGroupContacts", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactByOrgGroupContactsResponse")]
        System.Collections.Generic.List<OrgGroupContactListItem> GetContactByOrgGroupContacts(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
        
        [OperationContract(AsyncPattern=true, Action="http://tempuri.org/IAddressBookServiceContract/GetContactByOrgGroupContacts", ReplyAction="http://tempuri.org/IAddressBookServiceContract/GetContactByOrgGroupContactsResponse")]
        System.IAsyncResult BeginGetContactByOrgGroupContacts(QuaveVik.Zalvero.Dto.Security.Credential userCredential, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<OrgGroupContactListItem> EndGetContactByOrgGroupContacts(System.IAsyncResult result);
    }
}
