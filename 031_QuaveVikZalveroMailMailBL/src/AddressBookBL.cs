using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.Data;
using QuaveVik.Zalvero.Mail.Data.Interfaces;

namespace QuaveVik.Zalvero.Mail.MailBL
{
    /// <summary>
    /// This class contains the address book methods for the mail application
    /// </summary>
    public class AddressBookBL : IDisposable
    {
        /// <summary>
        /// Every public method checks the credential through _security before touching a
        /// repository. A failed check, an empty repository result and any exception all end as null
        /// or false, so a caller cannot tell refusal, absence and failure apart.
        /// </summary>
        private IContactRepository _contactRepository;
        private SecurityBL _security;
        private IMailUserRespository _mailUserRepository;

        /// <summary>
        /// Constructor for the external mail application
        /// </summary>
        /// <param name="security">a security object</param>
        /// <param name="contactRepository">a contact repository object</param>
        /// <param name="mailUserRepository">a mail user repository object</param>
        public AddressBookBL(SecurityBL security, IContactRepository contactRepository, IMailUserRespository mailUserRepository)
        {
            // The dependencies are stored as given, with no null checks. A null one only shows up
            // as an exception inside a call, which then returns null or false.
            _security = security;
            _contactRepository = contactRepository;
            _mailUserRepository = mailUserRepository;
        }

        /// <summary>
        /// Gets a list of all contacts - not organization by organization
        /// </summary>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public List<ContactListItem> GetMailContactList(Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Results are scoped to the Id of the user in the credential.
                    var result = _contactRepository.GetMailContactList(userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get a contact by their Contact ID
        /// </summary>
        /// <param name="contactID">The Contact's id</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public Contact GetContact(Guid contactID, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    var result = _contactRepository.GetContact(contactID, userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// gets a contact by their address
        /// </summary>
        /// <param name="addressUrl">The address of the contact</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public Contact GetContactByAddressID(string addressUrl, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    var result = _contactRepository.GetContactByAddressID(addressUrl, userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// get a contact by id
        /// </summary>
        /// <param name="userID">User ID</param>
        /// <param name="OrganizationId">organization ID</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public Contact GetContactByUserID(Guid userID, Guid OrganizationId, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    var result = _contactRepository.GetContactByUserId(userID, OrganizationId, userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a list of Internal and External names for the addresses
        /// </summary>
        /// <param name="userCredential">the user's credentials.</param>
        /// <returns></returns>
        public List<AddressList> GetAddressList(Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    var result = _contactRepository.GetAddressList(userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// saves a contact
        /// </summary>
        /// <param name="contact">the contact to be saved</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public bool SaveContact(Contact contact, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    var result = _contactRepository.SaveContact(contact, userCredential.User.Id);
                    if (result == true)
                    {
                        return result;
                    }
                    return false;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// save an address to the specifecied contact
        /// </summary>
        /// <param name="address">contact address: always work on the current address at this time</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public bool SaveAddress(Address address, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // The user's Id is passed twice, alongside the address's own ContactId. A null
                    // address throws here and comes back as false.
                    var result = _contactRepository.SaveAddress(address.ContactId, userCredential.User.Id, address, userCredential.User.Id);
                    if (result == true)
                    {
                        return result;
                    }
                    return false;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// gets a list of contacts in a specific group
        /// </summary>
        /// <param name="groupId">the group to get the contacts from.</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public List<ContactListItem> GetContactsByGroup(Guid groupId, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // An empty group Id is refused before any repository call. It returns null,
                    // the same value as a failed credential check.
                    if (groupId == Guid.Empty)
                    {
                        return null;
                    }
                    // Only the Id is filled in; the repository receives a MailGroup whose other
                    // properties keep their defaults.
                    var group = new MailGroup
                    {
                        Id = groupId
                    };

                    var result = _contactRepository.GetMailContactList(group, userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// gets a list of contacts in a specified organization
        /// </summary>
        /// <param name="organizationId">the organization to get the contacts from.</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public List<ContactListItem> GetContactsByOrganization(Guid organizationId, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    if (organizationId == Guid.Empty)
                    {
                        return null;
                    }
                    // Only the Id is set on this Organization; its other properties keep their
                    // defaults.
                    var organization = new Organization
                    {
                        Id = organizationId
                    };

                    var result = _contactRepository.GetMailContactList(organization, userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// creates a group
        /// </summary>
        /// <param name="mailGroup">The group that is to be created.</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public bool CreateGroup(MailGroup mailGroup, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    if (mailGroup == null)
                    {
                        return false;
                    }
                    // The Id is filled in before the organization checks, so a group that is then
                    // rejected still leaves the caller's object with a new Id.
                    if (mailGroup.Id == null || mailGroup.Id == Guid.Empty)
                    {
                        mailGroup.Id = Guid.NewGuid();
                    }
                    // The group must name an organization: null and Guid.Empty are both refused.
                    if (mailGroup.Organization == null)
                    {
                        return false;
                    }
                    if (mailGroup.Organization == Guid.Empty)
                    {
                        return false;
                    }

                    // Status 1 is set on every create, overwriting whatever the caller supplied,
                    // and it is written onto the caller's own object. DeleteGroup saves the same
                    // group with status 3.
                    mailGroup.Status = 1;

                    var result = _contactRepository.SaveGroup(mailGroup, userCredential.User.Id);
                    if (result == true)
                    {
                        return result;
                    }
                    return false;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// deletes a group (changes group status to 3)
        /// </summary>
        /// <param name="mailGroup"></param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public bool DeleteGroup(MailGroup mailGroup, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    if (mailGroup == null)
                    {
                        return false;
                    }
                    if (mailGroup.Id == null || mailGroup.Id == Guid.Empty)
                    {
                        mailGroup.Id = Guid.NewGuid();
                    }
                    if (mailGroup.Organization == null)
                    {
                        return false;
                    }
                    if (mailGroup.Organization == Guid.Empty)
                    {
                        return false;
                    }

                    // Deletion is a save with status 3 through SaveGroup, not a removal of the
                    // record. The organization must still be present for it to pass.
                    mailGroup.Status = 3;

                    var result = _contactRepository.SaveGroup(mailGroup, userCredential.User.Id);
                    if (result == true)
                    {
                        return result;
                    }
                    return false;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// adds a contact to a group.
        /// </summary>
        /// <param name="contactID">The ID of the Contact.</param>
        /// <param name="groupID">The ID of the Group.</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public bool AddContactToGroup(Guid contactID, Guid groupID, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    if (contactID == Guid.Empty)
                    {
                        return false;
                    }
                    // An unknown contact is expected to come back with an empty Id. If the
                    // repository returns null instead, reading Id throws and the method returns
                    // false. The contact is looked up before the group Id is checked, so an empty
                    // group Id still costs one query.
                    if (_contactRepository.GetContact(contactID, userCredential.User.Id).Id == Guid.Empty)
                    {
                        return false;
                    }
                    if (groupID == Guid.Empty)
                    {
                        return false;
                    }
                    // The group is fetched, not only checked, because its Organization is passed
                    // on to AddToGroup.
                    var group = _contactRepository.GetGroup(groupID, userCredential.User.Id);
                    if (group.Id == Guid.Empty)
                    {
                        return false;
                    }
                    // The third argument is 1 when the member is a contact; AddGroupToGroup passes
                    // 2 when the member is a group. The membership is recorded under the group's
                    // organization, not the contact's.
                    var result = _contactRepository.AddToGroup(groupID, contactID, 1, group.Organization, userCredential.User.Id);
                    if (result == true)
                    {
                        return result;
                    }
                    return false;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// removes a contact from a group
        /// </summary>
        /// <param name="contactID">The ID of the Contact.</param>
        /// <param name="groupID">the ID of the Group</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public bool RemoveContactFromGroup(Guid contactID, Guid groupID, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    if (contactID == Guid.Empty)
                    {
                        return false;
                    }
                    if (groupID == Guid.Empty)
                    {
                        return false;
                    }
                    // Unlike AddContactToGroup, neither the contact nor the group is looked up
                    // first. Whether they exist is left to the repository's result.
                    var result = _contactRepository.RemoveFromGroup(groupID, contactID, userCredential.User.Id);
                    if (result == true)
                    {
                        return result;
                    }
                    return false;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Merges a group into another group
        /// </summary>
        /// <param name="exisitngGroupID">The ID of the existing Group.</param>
        /// <param name="addedGroupID">The ID of the Group being added.</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public bool AddGroupToGroup(Guid exisitngGroupID, Guid addedGroupID, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    if (exisitngGroupID == Guid.Empty)
                    {
                        return false;
                    }
                    // A missing group is expected to have Guid.Empty as its Id. A null would throw
                    // and return false.
                    var existingGroup = _contactRepository.GetGroup(exisitngGroupID, userCredential.User.Id);
                    if (existingGroup.Id == Guid.Empty)
                    {
                        return false;
                    }
                    if (addedGroupID == Guid.Empty)
                    {
                        return false;
                    }
                    if (_contactRepository.GetGroup(addedGroupID, userCredential.User.Id).Id == Guid.Empty)
                    {
                        return false;
                    }

                    // The existing group is the container, and its organization is used for the
                    // link. 2 marks the member as a group.
                    var result = _contactRepository.AddToGroup(exisitngGroupID, addedGroupID, 2, existingGroup.Organization, userCredential.User.Id);
                    if (result == true)
                    {
                        return result;
                    }
                    return false;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes a group from another group.
        /// </summary>
        /// <param name="existingGroupID">The original Group ID where the groups is being removed from</param>
        /// <param name="removedGroupID">The Group to be removed from the original group</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public bool RemoveGroupFromGroup(Guid existingGroupID, Guid removedGroupID, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    if (existingGroupID == Guid.Empty)
                    {
                        return false;
                    }
                    if (removedGroupID == Guid.Empty)
                    {
                        return false;
                    }
                    // The same RemoveFromGroup call removes contacts and groups. It takes no
                    // member kind, so the member is identified by Id alone.
                    var result = _contactRepository.RemoveFromGroup(existingGroupID, removedGroupID, userCredential.User.Id);
                    if (result == true)
                    {
                        return result;
                    }
                    return false;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// get a group list by its name
        /// </summary>
        /// <param name="groupName">name of the group you want to retrieve</param>
        /// <param name="organization">the organization the group belongs to</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public List<ContactListItem> GetContactListByGroupName(string groupName, Organization organization, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // The name match is done here on the full group list rather than in the
                    // repository.
                    List<GroupListItem> result = _contactRepository.GetMailGroupList(organization, userCredential.User.Id);
                    if (result != null)
                    {
                        foreach (GroupListItem item in result)
                        {
                            // The comparison ignores case through ToUpper under the current
                            // culture. The first group with a matching name wins, so duplicate
                            // names hide later groups. A null name on either side throws and
                            // returns null.
                            if (item.DisplayName.ToUpper() == groupName.ToUpper())
                            {
                                // This runs the credential check a second time inside
                                // GetContactsByGroup.
                                return GetContactsByGroup(item.Id, userCredential);
                            }
                        }
                    }
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a list of GroupListItems based on the organization and user credential
        /// </summary>
        /// <param name="organization"></param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public List<GroupListItem> GetGroupList(Organization organization, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    List<GroupListItem> result = _contactRepository.GetMailGroupList(organization, userCredential.User.Id);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// gets a group list by group.
        /// </summary>
        /// <param name="groupID">Get groups related to the specified group.</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public List<GroupListItem> GetGroupList(Guid groupID, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // An unknown group is recognized by an empty Id, and null is returned before
                    // the list is queried.
                    var group = _contactRepository.GetGroup(groupID, userCredential.User.Id);

                    if (group.Id == Guid.Empty)
                    {
                        return null;
                    }
                    var result = _contactRepository.GetMailGroupList(group, userCredential.User.Id);

                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a list of Organizations
        /// </summary>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public List<Organization> GetOrganizations(Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Organizations come from the mail user repository, not the contact
                    // repository.
                    var result = _mailUserRepository.GetOrganizations(userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets one Organizations from the guuid
        /// </summary>
        /// <param name="OrganizationId">guid of the Organizations</param>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public Organization GetOrganization(Guid OrganizationId, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    var result = _mailUserRepository.GetOrganization(OrganizationId, userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a list of Organizations, Groups and Contacts for the autoComplete
        /// </summary>
        /// <param name="userCredential">the User's Credentials</param>
        /// <returns></returns>
        public List<OrgGroupContactListItem> GetContactByOrgGroupContacts(Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    var result = _contactRepository.GetContactByOrgGroupContacts(userCredential.User.Id);
                    if (result == null)
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Dispose only drops the references; none of the held objects is disposed. Objects built
        /// by FactoryBL may still share them.
        /// </summary>
        public void Dispose()
        {
            if (_security != null)
            {
                _security = null;
            }
            if (_contactRepository != null)
            {
                _contactRepository = null;
            }
            if (_mailUserRepository != null)
            {
                _mailUserRepository = null;
            }
        }
    }
}
