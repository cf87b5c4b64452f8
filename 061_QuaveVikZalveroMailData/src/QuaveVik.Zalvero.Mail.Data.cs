using System;
using System.Collections.Generic;
using System.Data;
using QuaveVik.Zalvero.Mail.Data.Interfaces;
using QuaveVik.Zalvero.Mail.Data.FolderAccess;
using QuaveVik.Zalvero.Mail.Data.ContactAccess;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Mail.Data
{
    /// <summary>
    /// Utility class used to determine whether or not a DataRow value is equal to System.DBNull (e.g. isnull) 
    /// because the DataRow.IsNull(index) method does not respond properly when the value is null.
    /// </summary>
    public class DBNullHelper
    {
        /// <summary>
        /// Determine whether or not the DAtaRow value equals System.DBNull
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static bool IsDBNull(object row) { return (row == DBNull.Value); }
    }

    /// <summary>
    /// This class provides the data access for the Contact Information used in Mail
    /// </summary>
    public class ContactRepository : IContactRepository, IDisposable
    {
        ContactData _contactData;

        /// <summary>
        /// Each repository creates its own TraceSource named "myTraceSrc". Listeners and the switch
        /// level come from the application configuration entry with that name, and SourceLevels.All
        /// applies when no switch is configured.
        /// </summary>
        private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        #region Iimc Members

        /// <summary>
        /// Constructor for Contact Repository
        /// Creates a Contact Data Class
        /// </summary>
        /// <param name="connectionString"></param>
        public ContactRepository(string connectionString)
        {
            // Unlike the members below, the constructor has no try/catch. An exception while
            // creating ContactData reaches the caller.
            _contactData = new ContactData(connectionString);
        }


        /// <summary>
        /// Gets a List of ContactListItems that contains information about
        /// Contacts that have email addresses
        /// </summary>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetMailContactList(Guid accessUserId)
        {
            try
            {
                return _contactData.GetMailContactList(accessUserId);
            }
            catch (Exception ex)
            {
                // Every failure is logged with event id 1 and only ex.Message, so the stack trace
                // and inner exceptions are not recorded. Callers get null on any exception and
                // must check for it before enumerating.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Error Message", ex.Message, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Gets a List of ContactListItems that contains information about
        /// Contacts that have email addresses
        /// </summary>
        /// <param name="group"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetMailContactList(QuaveVik.Zalvero.Dto.AddressBook.MailGroup group, Guid accessUserId)
        {
            try
            {
                return _contactData.GetMailContactList(group, accessUserId);
            }
            catch (Exception ex)
            {
                // group is written through its ToString(); a null group is written as an empty
                // string by the composite format.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "group", group, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Gets a list of ContactListItems that contains information about
        /// Contacts that have email addresses associated with a particular organization
        /// </summary>
        /// <param name="organization"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public List<QuaveVik.Zalvero.Dto.AddressBook.ContactListItem> GetMailContactList(QuaveVik.Zalvero.Dto.Security.Organization organization, Guid accessUserId)
        {
            try
            {
                return _contactData.GetMailContactList(organization, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "organization", organization, "accessUserId", accessUserId);
                // An empty or null organization is still passed through. Any exception it causes
                // below is logged here and answered with null.
                return null;
            }
        }

        /// <summary>
        /// Save an updated Contact
        /// </summary>
        /// <param name="mailContact"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool SaveContact(QuaveVik.Zalvero.Dto.AddressBook.Contact mailContact, Guid userId)
        {
            try
            {
                return _contactData.SaveContact(mailContact, userId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "mailContact", mailContact, "userId", userId);
                // false covers both a thrown exception and a false result from ContactData, so
                // callers cannot tell them apart from the return value.
                return false;
            }
        }

        /// <summary>
        /// Save a new Address.
        /// </summary>
        /// <param name="contactID"></param>
        /// <param name="userID"></param>
        /// <param name="mailAddress"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool SaveAddress(Guid contactID, Guid userID, QuaveVik.Zalvero.Dto.AddressBook.Address mailAddress, Guid modifiedUserId)
        {
            try
            {
                return _contactData.SaveAddress(contactID, userID, mailAddress, modifiedUserId);
            }
            catch (Exception ex)
            {
                // Ten arguments fill placeholders {0} to {9} as five name/value pairs. Keep every
                // placeholder index below the argument count, or formatting the message throws
                // from inside this catch block.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}", "Error Message", ex.Message, "contactID", contactID, "userID", userID, "mailAddress", mailAddress, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        /// <summary>
        /// Gets a Contact by Id
        /// </summary>
        /// <param name="contactID"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public QuaveVik.Zalvero.Dto.AddressBook.Contact GetContact(Guid contactID, Guid accessUserId)
        {
            try
            {
                return _contactData.GetContact(contactID, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "contactID", contactID, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Gets a contact by associated UserId
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="organizationId"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public QuaveVik.Zalvero.Dto.AddressBook.Contact GetContactByUserId(Guid userID, Guid organizationId, Guid accessUserId)
        {
            try
            {
                return _contactData.GetContactByUserId(userID, organizationId, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "userID", userID, "organizationId", organizationId, "accessUserId", accessUserId);
                return null;
            }
        }
        
        /// <summary>
        /// Gets a contact by associated Address URL text
        /// </summary>
        /// <param name="addressURLID"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public QuaveVik.Zalvero.Dto.AddressBook.Contact GetContactByAddressID(string addressURLID, Guid accessUserId)
        {
            try
            {
                return _contactData.GetContactByAddressID(addressURLID, accessUserId);
            }
            catch (Exception ex)
            {
                // A null addressURLID is written as an empty value in the trace, not as the word
                // null.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "addressURLID", addressURLID, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Gets a GroupListItem for each Group
        /// </summary>
        /// <param name="organization"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> GetMailGroupList(QuaveVik.Zalvero.Dto.Security.Organization organization, Guid accessUserId)
        {
            try
            {
                return _contactData.GetMailGroupList(organization, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "organization", organization, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// This overload of GetMailGroupList is keyed by a MailGroup rather than an Organization.
        /// It returns null when the data call throws.
        /// </summary>
        public List<QuaveVik.Zalvero.Dto.AddressBook.GroupListItem> GetMailGroupList(QuaveVik.Zalvero.Dto.AddressBook.MailGroup group, Guid accessUserId)
        {
            try
            {
                return _contactData.GetMailGroupList(group, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "group", group, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Removes an Item from the Group.
        /// </summary>
        /// <param name="GroupID"></param>
        /// <param name="ItemId"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool RemoveFromGroup(Guid GroupID, Guid ItemId, Guid modifiedUserId)
        {
            try
            {
                return _contactData.RemoveFromGroup(GroupID, ItemId, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "GroupID", GroupID, "ItemId", ItemId, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        /// <summary>
        /// Saves a Group.
        /// </summary>
        /// <param name="group"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool SaveGroup(QuaveVik.Zalvero.Dto.AddressBook.MailGroup group, Guid modifiedUserId)
        {
            try
            {
                return _contactData.SaveGroup(group, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "group", group, "modifiedUserId", modifiedUserId);
                return false;
            }

        }

        /// <summary>
        /// Gets Group Information
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public QuaveVik.Zalvero.Dto.AddressBook.MailGroup GetGroup(Guid groupId, Guid accessUserId)
        {
            try
            {
                return _contactData.GetGroup(groupId, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "groupId", groupId, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Gets Group Information.
        /// </summary>
        /// <param name="mailGroupName"></param>
        /// <param name="organizationId"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public QuaveVik.Zalvero.Dto.AddressBook.MailGroup GetGroup(string mailGroupName, Guid organizationId, Guid accessUserId)
        {
            try
            {
                return _contactData.GetGroup(mailGroupName, organizationId, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "mailGroupName", mailGroupName, "organizationId", organizationId, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Adds an Item to the Group.
        /// </summary>
        /// <param name="GroupId"></param>
        /// <param name="ItemId"></param>
        /// <param name="ItemType"></param>
        /// <param name="organizationId"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool AddToGroup(Guid GroupId, Guid ItemId, int ItemType, Guid? organizationId, Guid modifiedUserId)
        {
            try
            {
                return _contactData.AddToGroup(GroupId, ItemId, ItemType, organizationId, modifiedUserId);
            }
            catch (Exception ex)
            {
                // organizationId is nullable; a null value appears empty in the trace. ItemType is
                // logged as the raw int it was given.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}", "Error Message", ex.Message, "GroupId", GroupId, "ItemId", ItemId, "ItemType", ItemType, "organizationId", organizationId, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        /// <summary>
        /// Gets a List of AddressLists available for user.  !!NOTE: This is currently part of the user, hence the User Id.
        /// </summary>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public List<QuaveVik.Zalvero.Dto.AddressBook.AddressList> GetAddressList(Guid accessUserId)
        {
            try
            {
                // The data call takes no user argument, so every caller gets the same address
                // lists; accessUserId only reaches the trace message when the call throws.
                return _contactData.GetAddressList();
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Error Message", ex.Message, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Returns null when the data call throws. accessUserId is both passed to the data layer
        /// and written to the trace.
        /// </summary>
        public List<QuaveVik.Zalvero.Dto.AddressBook.OrgGroupContactListItem> GetContactByOrgGroupContacts(Guid accessUserId)
        {
            try
            {
                return _contactData.GetContactByOrgGroupContacts(accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Error Message", ex.Message, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Determines whether or not the Contact Address is available.
        /// </summary>
        /// <param name="addressURL"></param>
        /// <param name="ContactId"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public bool IsAddressAvailable(string addressURL, Guid ContactId, Guid accessUserId)
        {
            try
            {
                return _contactData.IsAddressAvailable(addressURL, ContactId, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "addressURL", addressURL, "ContactId", ContactId, "accessUserId", accessUserId);
                // false is also the answer on any storage error, so false here does not prove the
                // address is taken.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Do not call any member after Dispose. It leaves TS and _contactData null, so a later
        /// call would fail inside the try and then throw again from the catch block when TraceEvent
        /// is reached on a null TS.
        /// </summary>
        public void Dispose()
        {
            // TS is closed before the reference is dropped so its listeners are flushed and
            // closed.
            if (TS != null) { TS.Close(); }
            if (TS != null) { TS = null; }

            if (_contactData != null) { _contactData = null; }
        }
    }

    /// <summary>
    /// This class provides the data access for the Folders in the Mail
    /// </summary>
    public class FolderRepository : IFolderRepository, IDisposable
    {
        /// <summary>
        /// Event called when the folders have been converted.
        /// </summary>
        public event AgencyFolderConvertedEventHandler AgencyFolderConverted;

        /// <summary>
        /// AgencyFolderConversionCompleted Event
        /// </summary>
        public event AgencyFolderConversionCompletedEventHandler AgencyFolderConversionCompleted;

        FolderMasterData _folderData;

        /// <summary>
        /// This uses the same trace source name as ContactRepository, so both repositories write to
        /// the same configured listeners.
        /// </summary>
        private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        #region Iimc Members
        /// <summary>
        /// FolderRepository Constructor.  Creates a Folder Master Data object.
        /// </summary>
        /// <param name="connectString"></param>
        public FolderRepository(string connectString)
        {
            // As with ContactRepository, a failure creating FolderMasterData propagates to the
            // caller instead of being traced.
            _folderData = new FolderMasterData(connectString);
            // These handlers forward the data object's events. Until Dispose removes them,
            // _folderData holds a reference to this repository through its event lists.
            _folderData.AgencyFolderConverted += new AgencyFolderConvertedEventHandler(onAgencyFolderConverted);
            _folderData.AgencyFolderConversionCompleted += new AgencyFolderConversionCompletedEventHandler(onAgencyFolderConversionCompleted);
        }

        /// <summary>
        /// Gets a MailFolder based on the MailFolder Id.  Return Null on error.
        /// </summary>
        /// <param name="mailFolder">Mail Folder Id</param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public QuaveVik.Zalvero.Dto.Mail.MailFolder GetMasterFolder(Guid mailFolder, Guid accessUserId)
        {
            try
            {
                return _folderData.GetMasterFolder(mailFolder, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "mailFolder", mailFolder, "accessUserId", accessUserId);
                return null;
            }
        }


        /// <summary>
        /// Gets a list of MailFolder's based on the MailFolder organizationId
        /// </summary>
        /// <param name="organizationId"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public List<QuaveVik.Zalvero.Dto.Mail.MailFolder> GetMasterFolders(Guid organizationId, Guid accessUserId)
        {
            try
            {
                return _folderData.GetMasterFolders(organizationId, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "organizationId", organizationId, "accessUserId", accessUserId);
                return null;
            }
        }

        /// <summary>
        /// Adds a Mail Folder.
        /// </summary>
        /// <param name="mailFolder"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool AddMasterFolder(QuaveVik.Zalvero.Dto.Mail.MailFolder mailFolder, Guid modifiedUserId)
        {
            try
            {
                return _folderData.AddMasterFolder(mailFolder, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "mailFolder", mailFolder, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        /// <summary>
        /// Removes a Mail Folder
        /// </summary>
        /// <param name="mailFolderID"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool RemoveMasterFolder(Guid mailFolderID, Guid modifiedUserId)
        {
            try
            {
                return _folderData.RemoveMasterFolder(mailFolderID, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "mailFolderID", mailFolderID, "modifiedUserId", modifiedUserId);
                // false is returned both for a storage error and for a false answer from the data
                // layer.
                return false;
            }
        }

        /// <summary>
        /// Renames a mail folder
        /// </summary>
        /// <param name="mailFolderID"></param>
        /// <param name="newName"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool RenameMasterFolder(Guid mailFolderID, string newName, Guid modifiedUserId)
        {
            try
            {
                return _folderData.RenameMasterFolder(mailFolderID, newName, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "mailFolderID", mailFolderID, "newName", newName, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        /// <summary>
        /// Move a Mail Folder.
        /// </summary>
        /// <param name="mailFolderID"></param>
        /// <param name="newParentID"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="parentIsTrashFolder"></param>
        /// <param name="trashFolderID"></param>
        /// <param name="trashFolderMailboxID"></param>
        /// <returns></returns>
        public bool MoveMasterFolder(Guid mailFolderID, Guid newParentID, Guid modifiedUserId, bool parentIsTrashFolder, Guid trashFolderID, Guid trashFolderMailboxID)
        {
            try
            {
                return _folderData.MoveMasterFolder(mailFolderID, newParentID, modifiedUserId, parentIsTrashFolder, trashFolderID, trashFolderMailboxID);
            }
            catch (Exception ex)
            {
                // Only the folder, new parent and user are traced. The three trash arguments reach
                // the data layer but not the log.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "mailFolderID", mailFolderID, "newParentID", newParentID, "modifiedUserId", modifiedUserId);
                return false;
            }

        }

        /// <summary>
        /// Updates a Mailbox to a different Agency
        /// </summary>
        /// <param name="MailboxID"></param>
        /// <param name="AgencyFolderId"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool UpdateMailboxAgencyFolder(Guid MailboxID, Guid AgencyFolderId, Guid modifiedUserId)
        {
            try
            {
                return _folderData.UpdateMailboxAgencyFolder(MailboxID, AgencyFolderId, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "MailboxID", MailboxID, "AgencyFolderId", AgencyFolderId, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        /// <summary>
        /// AgencyFolderConverted handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onAgencyFolderConverted(object sender, AgencyFolderConvertedEventArgs e)
        {
            // The sender is passed on unchanged, so subscribers see the FolderMasterData instance
            // as the sender, not this repository.
            if (AgencyFolderConverted != null) AgencyFolderConverted(sender, e);
        }

        /// <summary>
        /// AgencyFolderConversionCompleted handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onAgencyFolderConversionCompleted(object sender, AgencyFolderConversionCompletedEventArgs e)
        {
            // Same pass-through as above; nothing is raised when no one has subscribed.
            if (AgencyFolderConversionCompleted != null) AgencyFolderConversionCompleted(sender, e);
        }


        #endregion

        /// <summary>
        /// Called by the client to release resources.
        /// </summary>
        public void Dispose()
        {
            // As in ContactRepository, the trace source is closed before the reference is cleared.
            if (TS != null) { TS.Close(); }
            if (TS != null) { TS = null; }

            //Remove any events that were configured
            try { _folderData.AgencyFolderConverted -= new AgencyFolderConvertedEventHandler(onAgencyFolderConverted); }
            catch { }

            // Both removals must run before _folderData is nulled below. A second Dispose reaches
            // them with _folderData already null, and the empty catch absorbs the
            // NullReferenceException. Removing a newly built delegate works because delegates
            // compare equal by target and method.
            try { _folderData.AgencyFolderConversionCompleted -= new AgencyFolderConversionCompletedEventHandler(onAgencyFolderConversionCompleted); }
            catch { }

            //NULL out the reference to the data object
            if (_folderData != null) { _folderData = null; }
        }
    }
}
