/*
 * Declares the address book operations for mail contacts and groups: list, contact, group and
 * address reads, plus saves and group membership changes that report success as a bool. Every
 * method takes the acting user's ID, named accessUserId on reads and modifiedUserId on writes.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Mail.Data.Interfaces
{
    /// <summary>
    /// Provides a interface contract for mail contacts/groups repository
    /// </summary>
    public interface IContactRepository
    {
        //Get the active mail contact list
        List<ContactListItem> GetMailContactList(Guid accessUserId);
        /// <summary>
        /// These overloads narrow the list to one group or to one organization.
        /// </summary>
        List<ContactListItem> GetMailContactList(MailGroup group, Guid accessUserId);
        List<ContactListItem> GetMailContactList(Organization organization, Guid accessUserId);

        //Get contact
        Contact GetContact(Guid contactID, Guid accessUserId);
        /// <summary>
        /// Finds a contact by an address string instead of by its ID.
        /// </summary>
        Contact GetContactByAddressID(string addressUrl, Guid accessUserId);
        Contact GetContactByUserId(Guid userID, Guid organizationId, Guid accessUserId);
        List<OrgGroupContactListItem> GetContactByOrgGroupContacts(Guid accessUserId);
        //get group list
        List<GroupListItem> GetMailGroupList(Organization organization, Guid accessUserId);
        List<GroupListItem> GetMailGroupList(MailGroup group, Guid accessUserId);
        //get address list
        List<AddressList> GetAddressList(Guid accessUserId);

        //Save
        bool SaveContact(Contact contact, Guid modifiedUserId);
        bool SaveAddress(Guid contactID, Guid userId, Address mailAddress, Guid modifiedUserId);
        bool SaveGroup(MailGroup group, Guid modifiedUserId);
        MailGroup GetGroup(Guid groupId, Guid accessUserId);
        /// <summary>
        /// Finds a group by name within one organization instead of by ID.
        /// </summary>
        MailGroup GetGroup(String mailGroupName, Guid organizationId, Guid accessUserId);
        bool AddToGroup(Guid GroupId, Guid ItemId, int ItemType, Guid? organizationId, Guid modifiedUserId);
        bool RemoveFromGroup(Guid GroupID, Guid ItemId, Guid modifiedUserId);
        bool IsAddressAvailable(String addressURL, Guid ContactId, Guid accessUserId);

    }
}
