using System.ServiceModel;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Services.ServiceContracts.AddressBook.Enums;

namespace QuaveVik.Zalvero.Services.ServiceContracts.AddressBook
{
    /// <summary>
    /// Server side of the IAddressBookServiceContract contract; 021's generated proxy is its client copy
    /// (same operations, default tempuri.org actions).
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IAddressBookServiceContract
    {
        [OperationContract]
        bool Ping();

        [OperationContract]
        System.Collections.Generic.List<ContactListItem> GetContactList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetContact(System.Guid contactId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetContactByURL(string url, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        QuaveVik.Zalvero.Dto.AddressBook.Contact GetCredentialContact(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<AddressList> GetAddressList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<QuaveVik.Zalvero.Dto.Security.Organization> GetOrganizations(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<GroupListItem> GetGroupList(QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<GroupListItem> GetGroupListByGroup(System.Guid groupID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<GroupListItem> GetGroupListByOrganization(System.Guid organizationID, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<ContactListItem> GetContactsByGroup(System.Guid groupId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<ContactListItem> GetContactsByOrganization(System.Guid organizationId, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool ModifyGroup(QuaveVik.Zalvero.Dto.AddressBook.MailGroup mailGroup, ModifyGroupType modifyGroupType, QuaveVik.Zalvero.Dto.Security.Credential userCredential);

        [OperationContract]
        bool ModifyContactWithinGroup(System.Guid contactID, System.Guid groupID, ModifyGroupType modifyGroupType, Credential userCredential);

        [OperationContract]
        bool ModifyGroupWithinGroup(System.Guid exisitngGroupID, System.Guid groupID, ModifyGroupType modifyGroupType, Credential userCredential);

        [OperationContract]
        System.Collections.Generic.List<OrgGroupContactListItem> GetContactByOrgGroupContacts(QuaveVik.Zalvero.Dto.Security.Credential userCredential);
    }
}
