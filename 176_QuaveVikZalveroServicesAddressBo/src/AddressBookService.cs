/*
 * Exposes the address book operations of the service contract over WCF, with one instance per
 * client session. The constructor gets a mail business object and an address-book business object
 * from one factory. Every operation forwards its arguments to the address-book object and returns
 * that result unchanged. Each call sits in the same two-level handler: faults raised below keep
 * their reason, and any other exception becomes a fault whose text carries the exception and the
 * main argument. Both kinds are tagged with a receiver fault code named after the operation.
 * Dispose releases the mail object and the factory when the session's instance is released.
 */
#region

using System;
using System.Collections.Generic;
using System.ServiceModel;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.MailBL;
using QuaveVik.Zalvero.Services.ServiceContracts.AddressBook;
using QuaveVik.Zalvero.Services.ServiceContracts.AddressBook.Enums;

#endregion

namespace QuaveVik.Zalvero.Services.AddressBook
{
    /// <summary>
    /// PerSession keeps one instance alive for all calls on a client session, and with it the
    /// business objects built in the constructor; WCF calls Dispose on the instance when it is
    /// released, since the class implements IDisposable.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class AddressBookService : IAddressBookServiceContract, IDisposable
    {
        #region Fields
        /// <summary>
        /// Created by the factory in the constructor and disposed before the factory in Dispose.
        /// </summary>
        MailBL                  _MailBL;
        /// <summary>
        /// Target of every contract operation below; all reads and changes in this class go through
        /// this object.
        /// </summary>
        AddressBookBL           _AddressBook;
        /// <summary>
        /// Source of both business objects, so it is created first and disposed last.
        /// </summary>
        FactoryBL               _MailBLFactory;

        /// <summary>
        /// Created with the instance and cleared in Dispose.
        /// </summary>
        QuaveVik.Zalvero.Dto.AddressBook.AddressBookDtoFactory _addressBookDtoFactory;
        #endregion

        #region Constructors
        public AddressBookService()
		{
            // The factory has to exist before the next two lines, because both business objects
            // come from it.
            _MailBLFactory = new FactoryBL();
            _MailBL = _MailBLFactory.NewMailBL();
            _AddressBook = _MailBLFactory.NewAddressBookBL();
            _addressBookDtoFactory = new Dto.AddressBook.AddressBookDtoFactory();
		}
        #endregion

        #region IAddressBookServiceContract Members
        #region General
        public bool Ping()
        {
            // Returns true without touching the business objects, so a caller can check that the
            // endpoint answers and that the session instance was built.
            return true;
        }
        #endregion

        #region SELECT Queries
        public List<ContactListItem> GetContactList(Credential userCredential)
        {
            try
            {
                // The returned list comes straight from the business object; no filtering or
                // copying happens here.
                return _AddressBook.GetMailContactList(userCredential);
            }
            catch (FaultException ex)
            {
                // FaultException is caught before Exception because it derives from it; in the
                // reverse order the general handler would wrap faults from the business layer and
                // replace their reason. The reason is kept, the code becomes a receiver fault
                // whose subcode names the operation, and the URL string is passed as the fault's
                // action.
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactList")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                // Any other exception goes back as a fault whose text holds the full ToString of
                // the exception, stack trace included, followed by the caller's credential Id,
                // e.g. "Exception : System.InvalidOperationException: ... : userCredential.Id="
                // and then the Id.
                throw new FaultException("Exception : " + ex.ToString() + " : userCredential.Id=" + userCredential.Id.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactList")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        public Contact GetContact(Guid contactId, Credential userCredential)
        {
            try
            {
                return _AddressBook.GetContact(contactId, userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetContact")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                // Unlike the list operations, the general handler here reports the requested
                // contact id instead of the credential Id.
                throw new FaultException("Exception : " + ex.ToString() + " : contactId=" + contactId.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetContact")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

		public Contact GetContactByURL(string url, Credential userCredential)
		{
			try
			{
				// The url argument is passed as it is to the business lookup by address ID, and it
				// is echoed into the fault text if that lookup throws anything other than a fault.
				return _AddressBook.GetContactByAddressID(url, userCredential);
			}
			catch (FaultException ex)
			{
				throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactByURL")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
			}
			catch (Exception ex)
			{
				throw new FaultException("Exception : " + ex.ToString() + " : url=" + url, FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactByURL")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
			}
		}

        public List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> GetAddressList(Credential userCredential)
        {
            try
            {
                // Same forwarding and fault pattern as GetContactList, under the fault subcode
                // GetAddressList.
                return _AddressBook.GetAddressList(userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetAddressList")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                throw new FaultException("Exception : " + ex.ToString() + " : userCredential.Id=" + userCredential.Id.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetAddressList")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        public Contact GetCredentialContact(Credential userCredential)
        {
            try
            {
                // Uses the credential user's Id and the Id of that user's first organization; a
                // user with no organizations makes the indexing throw, and that exception reaches
                // the caller as a GetCredentialContact fault through the general handler.
                return _AddressBook.GetContactByUserID(userCredential.User.Id, userCredential.User.Organizations[0].Id, userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetCredentialContact")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                throw new FaultException("Exception : " + ex.ToString() + " : userCredential.Id=" + userCredential.Id.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetCredentialContact")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        public List<Organization> GetOrganizations(Credential userCredential)
        {
            try
            {
                // Forwards only the credential; which organizations come back is decided by the
                // business object.
                return _AddressBook.GetOrganizations(userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetOrganizations")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                throw new FaultException("Exception : " + ex.ToString() + " : userCredential.Id=" + userCredential.Id.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetOrganizations")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        public List<GroupListItem> GetGroupList(Credential userCredential)
        {
            try
            {
                // Same first-organization rule as GetCredentialContact: groups are listed for
                // Organizations[0] only, and any further organizations of the user are not passed.
                return _AddressBook.GetGroupList(userCredential.User.Organizations[0], userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetGroupList")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                throw new FaultException("Exception : " + ex.ToString() + " : userCredential.Id=" + userCredential.Id.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetGroupList")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        public List<GroupListItem> GetGroupListByGroup(Guid groupID, Credential userCredential)
        {
            try
            {
                // Calls the Guid overload of GetGroupList, while GetGroupList and
                // GetGroupListByOrganization call the overload that takes an Organization.
                return _AddressBook.GetGroupList(groupID, userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetGroupListByGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                throw new FaultException("Exception : " + ex.ToString() + " : groupID=" + groupID.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetGroupListByGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        public List<GroupListItem> GetGroupListByOrganization(Guid organizationID, Credential userCredential)
        {
            try
            {
                // Builds an Organization with only its Id set so that the Organization overload
                // can be reused; every other property keeps the default the constructor gives it.
                Organization    organization = new Organization();
                organization.Id = organizationID;

                return _AddressBook.GetGroupList(organization, userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetGroupListByOrganization")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                throw new FaultException("Exception : " + ex.ToString() + " : organizationID=" + organizationID.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetGroupListByOrganization")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        public List<ContactListItem> GetContactsByGroup(Guid groupId, Credential userCredential)
        {
            try
            {
                // The group id is forwarded unchanged and appears in the fault text if the call
                // throws.
                return _AddressBook.GetContactsByGroup(groupId, userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactsByGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                throw new FaultException("Exception : " + ex.ToString() + " : groupId=" + groupId.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactsByGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        public List<ContactListItem> GetContactsByOrganization(Guid organizationId, Credential userCredential)
        {
            try
            {
                // Same pattern as GetContactsByGroup, keyed by organization id instead of group
                // id.
                return _AddressBook.GetContactsByOrganization(organizationId, userCredential);
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactsByOrganization")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                throw new FaultException("Exception : " + ex.ToString() + " : organizationId=" + organizationId.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactsByOrganization")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }
        #endregion

        #region Group Functions

        /// <summary>
        /// Method used for CRUD operations on Groups. Used when the IDs of groups containing groups
        /// are unknown.
        /// </summary>
        /// <param name="mailGroup"></param>
        /// <param name="modifyGroupType"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool ModifyGroup(MailGroup mailGroup, ModifyGroupType modifyGroupType, Credential userCredential)
        {
            try
            {
                // Only Create and Delete reach the business layer; any other ModifyGroupType value
                // returns false with no call, so a false result can come either from the business
                // call or from an unhandled type.
                switch (modifyGroupType)
                {
                    case ModifyGroupType.Create:
                        return _AddressBook.CreateGroup(mailGroup, userCredential);
                    case ModifyGroupType.Delete:
                        return _AddressBook.DeleteGroup(mailGroup, userCredential);
                    default:
                        return false;
                }
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("ModifyGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                // The values are joined without separators, so the text ends like " :
                // mailGroup=<id>modifyGroupType=Create".
                throw new FaultException("Exception : " + ex.ToString() + " : mailGroup=" + mailGroup.Id.ToString() + "modifyGroupType=" + modifyGroupType.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("ModifyGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        /// <summary>
        /// Associates a contact with a group
        /// </summary>
        /// <param name="contactID"></param>
        /// <param name="groupID"></param>
        /// <param name="modifyGroupType"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool ModifyContactWithinGroup(Guid contactID, Guid groupID, ModifyGroupType modifyGroupType, Credential userCredential)
        {
            try
            {
                // Create adds the contact to the group and Delete removes it; every other value
                // returns false without calling the business object.
                switch (modifyGroupType)
                {
                    case ModifyGroupType.Create:
                        return _AddressBook.AddContactToGroup(contactID, groupID, userCredential);
                    case ModifyGroupType.Delete:
                        return _AddressBook.RemoveContactFromGroup(contactID, groupID, userCredential);
                    default:
                        return false;
                }
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("ModifyContactWithinGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                // Both ids and the type are appended to the fault text, again without separators
                // between them.
                throw new FaultException("Exception : " + ex.ToString() + " : contactID=" + contactID.ToString() + "groupID=" + groupID.ToString() + "modifyGroupType=" + modifyGroupType.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("ModifyContactWithinGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        /// <summary>
        /// Associates a group with a group
        /// </summary>
        /// <param name="exisitngGroupID"></param>
        /// <param name="groupID"></param>
        /// <param name="modifyGroupType"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool ModifyGroupWithinGroup(Guid exisitngGroupID, Guid groupID, ModifyGroupType modifyGroupType, Credential userCredential)
        {
            try
            {
                // Create nests one group in another and Delete removes that link, passing the two
                // ids in the order received; other values return false.
                switch (modifyGroupType)
                {
                    case ModifyGroupType.Create:
                        return _AddressBook.AddGroupToGroup(exisitngGroupID, groupID, userCredential);
                    case ModifyGroupType.Delete:
                        return _AddressBook.RemoveGroupFromGroup(exisitngGroupID, groupID, userCredential);
                    default:
                        return false;
                }
            }
            catch (FaultException ex)
            {
                throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("ModifyGroupWithinGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
            catch (Exception ex)
            {
                // Reports both group ids and the type, so a failed nesting can be traced to the
                // exact pair.
                throw new FaultException("Exception : " + ex.ToString() + " : exisitngGroupID=" + exisitngGroupID.ToString() + "groupID=" + groupID.ToString() + "modifyGroupType=" + modifyGroupType.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("ModifyGroupWithinGroup")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
            }
        }

        #endregion
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Each field is checked for null and then cleared, so a second Dispose call finds only
            // nulls and does nothing.
            if (_MailBL != null)
            {
                _MailBL.Dispose();
            }
            _MailBL = null;

            // The address-book object is only dropped here, not disposed.
            _AddressBook = null;

            _addressBookDtoFactory = null;

            if (_MailBLFactory != null)
            {
                // Disposed after the mail object, which it created.
                _MailBLFactory.Dispose();
            }
            _MailBLFactory = null;
        }

        #endregion

        #region IAddressBookServiceContract Members


		public List<OrgGroupContactListItem> GetContactByOrgGroupContacts(Credential userCredential)
		{
			try
			{
				// Placed in a second contract region but follows the same forwarding and fault
				// pattern, and its general handler reports the credential Id.
				return _AddressBook.GetContactByOrgGroupContacts(userCredential);
			}
			catch (FaultException ex)
			{
				throw new FaultException(ex.Reason, FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactByOrgGroupContacts")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
			}
			catch (Exception ex)
			{
				throw new FaultException("Exception : " + ex.ToString() + " : userCredential.Id=" + userCredential.Id.ToString(), FaultCode.CreateReceiverFaultCode(new FaultCode("GetContactByOrgGroupContacts")), "net.tcp://localhost:8003/QuaveVik.Zalvero.Services.AddressBook/AddressBookService/");
			}
		}
    	#endregion
    }
}
