/*
 * Declares the address book calls of the client layer, all synchronous and all working in UI
 * models. Reads return contacts, groups, organizations and address lists, and some narrow the
 * result by a group or organization Guid. Group edits return a bool for success. Membership
 * changes come in two add and remove pairs: one takes a contact Guid and the other a group Guid,
 * each paired with the target group Guid.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces
{
    public interface IAddressBookBusiness
    {
		List<ContactListItemUIModel> GetContactList();
		ContactUIModel GetContact(Guid contactId);
		ContactUIModel GetContactByURL(string url);
		List<AddressListUIModel> GetAddressList();
        ContactUIModel GetCredentialContact();
        List<GroupListItemUIModel> GetGroupList();
        List<GroupListItemUIModel> GetGroupListByGroup(Guid groupID);
        List<GroupListItemUIModel> GetGroupListByOrganization(Guid organizationID);
        List<OrganizationUIModel> GetOrganizations();
		List<ContactListItemUIModel> GetContactsByGroup(Guid groupId);
        List<ContactListItemUIModel> GetContactsByOrganization(Guid organizationId);
		bool CreateGroup(GroupUIModel group);
		bool DeleteGroup(GroupUIModel group);
		bool AddContactToGroup(Guid contactID, Guid groupID);
		bool RemoveContactFromGroup(Guid contactID, Guid groupID);
		bool AddGroupToGroup(Guid exisitngGroupID, Guid addedGroupID);
		bool RemoveGroupFromGroup(Guid exisitngGroupID, Guid removedGroupID);
        List<OrgGroupContactListItemUIModel> GetContactByOrgGroupContacts();
    }
}
