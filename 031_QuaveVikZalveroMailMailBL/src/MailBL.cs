/*
 * Mail business layer between callers holding a Credential and the mailbox, message, folder,
 * contact and user repositories. Most public methods first ask SecurityBL.ValidateUser, then hand
 * the data work to a repository, and on success raise events so listeners can refresh folder,
 * message or new-mail state. Failures are not thrown to the caller. They are traced to a shared
 * TraceSource and returned as false, null or an empty string. Master (AgencyDefined) folders take
 * a separate repository path, and master-folder moves record the caller's mailboxes so conversion
 * progress events can be re-raised per mailbox. Legacy methods resolve external officer ids, then
 * reuse SendMessage or SetUserStatus.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.Data.ContactAccess;
using QuaveVik.Zalvero.Mail.Data.Interfaces;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.Data;
using QuaveVik.Zalvero.Mail.Data.MailboxAccess;
using QuaveVik.Zalvero.Mail.Data.MailMessageAccess;
using QuaveVik.Zalvero.Mail.MailBL.HelperClasses;
using QuaveVik.Zalvero.InstallationConfig;
using QuaveVik.Zalvero.Mail.MailBL.Events;
using System.Diagnostics;
using QuaveVik.Zalvero.Mail.LegacyAPI;
using QuaveVik.Zalvero.Mail.Data.FolderAccess;

namespace QuaveVik.Zalvero.Mail.MailBL
{
    /// <summary>
    /// Holds repository references and a SecurityBL. Its constructor subscribes to two
    /// folder-repository events and one helper event, and Dispose detaches those handlers. An
    /// instance dropped without Dispose therefore stays referenced from the repository and helper
    /// through their event invocation lists.
    /// </summary>
    public class MailBL : IDisposable
    {
        #region event declarations

        /// <summary>
        /// Raised with plain EventArgs after AddMasterFolder, MoveMasterFolder or
        /// RenameMasterFolder succeeds. It carries no mailbox id, so listeners have to reload the
        /// whole master folder structure.
        /// </summary>
        public event EventHandler MasterFolderStructureChanged;
        /// <summary>
        /// Raised with the folder's mailbox id when a non-master folder is added, moved or renamed
        /// through AddFolder, MoveFolder or RenameFolder.
        /// </summary>
        public event Events.MailboxFolderStructureChangedEventHandler MailboxFolderStructureChanged;
        public event Events.TrashEmptiedEventHandler TrashEmptied;
        public event Events.MbMessageModifiedEventHandler MbMessageModified;
        /// <summary>
        /// Raised once per delivered recipient copy and once for the sender's copy at the end of
        /// SendMessage. It is also raised for undeliverable notices forwarded from
        /// NotifySenderHelper. Each raise makes two extra validated repository reads to fill the
        /// list item and the full message.
        /// </summary>
        public event Events.NewMbMessageAddedEventHandler NewMbMessageAdded;
        public event Events.MbMessageMovedEventHandler MbMessageMoved;
        public event EventHandler AllMailboxesPurged;
        public event Events.MailboxPurgedEventHandler MailboxPurged;
        public event EventHandler MessageRecalled;
        /// <summary>
        /// Carries a mailbox id and a flag. The flag is recomputed with NewMailExists after
        /// read-state or trash changes. It is set to true directly for a recipient who was just
        /// delivered a copy, and to false after a mailbox purge.
        /// </summary>
        public event Events.NewMailStatusChangedEventHandler NewMailStatusChanged;
        public event Events.MbMessageDeletedEventHandler MbMessageDeleted;
        /// <summary>
        /// Forwarded from the folder repository's AgencyFolderConverted event, once for each
        /// mailbox id currently held in _usersDoingFolderConversions.
        /// </summary>
        public event QuaveVik.Zalvero.Mail.MailBL.Events.FolderConvertedEventHandler FolderConverted;
        /// <summary>
        /// Forwarded from the repository's completion event, once per tracked mailbox id, just
        /// before the tracking list is cleared.
        /// </summary>
        public event QuaveVik.Zalvero.Mail.MailBL.Events.FolderConversionCompletedEventHandler FolderConversionCompleted;

        #endregion

        #region Private

        /// <summary>
        /// Every validated method calls ValidateUser on this instance before touching a repository.
        /// The legacy methods also use it to map officer ids to user ids and to resolve
        /// organizations from system and agency.
        /// </summary>
        private SecurityBL _security;
        /// <summary>
        /// Used to resolve the Organization attached to a new master folder, and to expand a group
        /// name into contacts in SendMultiRecipientMessage.
        /// </summary>
        private AddressBookBL _address;
        private IMailboxRepository _mailboxRepository;
        private IMailMessageRepository _messageRepository;
        private IContactRepository _contactRepository;
        private IFolderRepository _folderRepository;
        private IMailUserRespository _mailUserRepository;
        private installationConfig _installationConfig;
        /// <summary>
        /// Passed with the credential's user name to the LegacyAPI constructor by
        /// LegacyIsValidMailUser and IsEmailMailUserAvailable when they fetch a user's mail
        /// mapping.
        /// </summary>
        private string _password = "*_LegacyPassword_*";
        /// <summary>
        /// Mailbox ids of the caller's organizations. MoveMasterFolder fills the list before the
        /// repository move, and it is emptied when the repository reports that conversion is
        /// complete. Both conversion handlers fan each repository event out to every id in it. A
        /// mailbox added twice before completion receives each forwarded event twice.
        /// </summary>
        private List<Guid> _usersDoingFolderConversions;
        /// <summary>
        /// Single trace source for every error path in this class, with SourceLevels.All so no
        /// event type is filtered at the source. Messages are label:value pairs. For example, a
        /// failed validation in AddMasterFolder traces as Method:AddMasterFolder  UserId:&lt;id&gt;
        /// ValidateUser:Failed with event id 1.
        /// </summary>
        private System.Diagnostics.TraceSource TS = new System.Diagnostics.TraceSource("myTraceSrc", System.Diagnostics.SourceLevels.All);

        /// <summary>
        /// Builds undeliverable notices for the sender when SendMessage cannot reach a recipient.
        /// It reports each notice through UndeliverableMessageAdded, which this class re-raises as
        /// NewMbMessageAdded.
        /// </summary>
        private NotifySenderHelper notifySenderHelper = new NotifySenderHelper();
        #endregion

        #region Public

        /// <summary>
        /// Stores the collaborators, subscribes to the repository and helper events, and creates
        /// the empty conversion list that MoveMasterFolder and both conversion handlers share.
        /// </summary>
        public MailBL(AddressBookBL address, SecurityBL security, IMailboxRepository mailboxRepository, IFolderRepository folderRepository,
            IMailMessageRepository mailMessageRepository, IContactRepository contactRepository, IMailUserRespository mailUserRepository,
            installationConfig installationConfig)
        {
            _address = address;
            _security = security;
            _mailboxRepository = mailboxRepository;
            _messageRepository = mailMessageRepository;
            _contactRepository = contactRepository;
            _folderRepository = folderRepository;
            _mailUserRepository = mailUserRepository;
            _installationConfig = installationConfig;
            // Repository conversion progress reaches this class's listeners only through these two
            // subscriptions. Dispose removes them with newly built delegates for the same methods,
            // which .NET treats as equal to the ones added here.
            _folderRepository.AgencyFolderConverted += new AgencyFolderConvertedEventHandler(onAgencyFolderConverted);
            _folderRepository.AgencyFolderConversionCompleted += new AgencyFolderConversionCompletedEventHandler(onAgencyFolderConversionCompleted);
            _usersDoingFolderConversions = new List<Guid>();
            // Without this subscription, undeliverable notices created during SendMessage would be
            // stored but never announced as new messages.
            notifySenderHelper.UndeliverableMessageAdded += new UndeliverableMessageAddedEventHandler(onUndeliverableMessageAdded);
        }

        /// <summary>
        /// Turns a helper notice about an undeliverable message into NewMbMessageAdded for the
        /// mailbox and inbox named in the event args. The list item and message are read with the
        /// credential carried in those args, not with a stored one.
        /// </summary>
        void onUndeliverableMessageAdded(object sender, UndeliverableMessageAddedEventArgs e)
        {
            if (NewMbMessageAdded != null)
            {
                NewMbMessageAdded(this, new Events.NewMbMessageAddedEventArgs(e.RecipientMailbox.Id, e.RecipientInbox.Id,
                    GetMailMessageListItem(e.RecipientMessageId, e.UserCredential), GetMailMessage(e.RecipientMessageId, e.UserCredential)));
            }
        }

        /// <summary>
        /// Copies the repository's user and folder progress counters into a new
        /// FolderConvertedEventArgs per tracked mailbox. A listener that filters by mailbox id
        /// therefore sees progress only for mailboxes that started a master-folder move. The
        /// repository's sender is passed through rather than this instance. With no subscribers
        /// nothing is copied, and with an empty list no event is raised.
        /// </summary>
        void onAgencyFolderConverted(object sender, AgencyFolderConvertedEventArgs e)
        {
            if (FolderConverted != null)
            {
                foreach (Guid mbId in _usersDoingFolderConversions)
                {
                    FolderConvertedEventArgs eventArgs = new FolderConvertedEventArgs(mbId);
                    eventArgs.UserBeingConverted = e.UserBeingConverted;
                    eventArgs.TotalUsersToConvert = e.TotalUsersToConvert;
                    eventArgs.FolderBeingConverted = e.FolderBeingConverted;
                    eventArgs.TotalFoldersToConvert = e.TotalFoldersToConvert;
                    FolderConverted(sender, eventArgs);
                }
            }
        }

        /// <summary>
        /// Forwards the completion flag per tracked mailbox, then clears the list so the next
        /// MoveMasterFolder starts from an empty set. The list is cleared even when nobody
        /// subscribes to FolderConversionCompleted.
        /// </summary>
        void onAgencyFolderConversionCompleted(object sender, AgencyFolderConversionCompletedEventArgs e)
        {
            if (FolderConversionCompleted != null)
            {
                foreach (Guid mbId in _usersDoingFolderConversions)
                {
                    FolderConversionCompletedEventArgs eventArgs = new FolderConversionCompletedEventArgs(mbId);
                    eventArgs.IsComplete = e.IsComplete;
                    FolderConversionCompleted(sender, eventArgs);
                }
            }
            if (_usersDoingFolderConversions.Count > 0)
            {
                _usersDoingFolderConversions.Clear();
            }
        }

        /// <summary>
        /// Builds an XML description of the caller's own mailbox: its id, the user name and the
        /// folder list. Every failure path returns string.Empty rather than null, so callers test
        /// for an empty string. This covers failed validation, a missing mailbox, an empty mailbox
        /// id and any exception.
        /// </summary>
        public string GetMailboxDefinition
            (
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Only Organizations[0] is used, so a user in several organizations gets the
                    // mailbox of the first. An empty organization list throws inside the try and
                    // ends as an empty string.
                    Mailbox mb = _mailboxRepository.GetUserMailbox(userCredential.User.Id, userCredential.User.Organizations[0].Id, userCredential.User.Id);
                    
                    if (mb == null)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetMailboxDefinition", "UserId", userCredential.User.Id.ToString(), "GetUserMailbox", "Mailbox not found");
                            return string.Empty;
                        }
                    
                        // A mailbox can come back as null or as an object with an empty Guid. The
                        // two cases are checked separately and traced with different text.
                        if (mb.Id == Guid.Empty)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",  "Method", "GetMailboxDefinition", "UserId", userCredential.User.Id.ToString(), "GetUserMailbox", "MailboxId is null");
                            return string.Empty;
                        }

                    // The folder list is loaded with the mailbox id just resolved, so the XML
                    // describes folders of the same mailbox whose id it carries.
                    FolderLayoutXml folderXml = new FolderLayoutXml()
                   {
                       MailboxGuid = mb.Id,
                       UserName = userCredential.Username,
                       MailFolders = _mailboxRepository.GetMailboxFolderList(mb.Id, userCredential.User.Id)
                   };
                    return folderXml.GetXmlString();
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetMailboxDefinition", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetMailboxDefinition", "Error", ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Insert a new master folder and return a value indicating the success of the action.
        /// </summary>
        /// <param name="folder">MailboxFolder - Object that contains only: (FolderName, ParentId and whether the folder is marked as important)</param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool AddMasterFolder
            (
            QuaveVik.Zalvero.Dto.Mail.MailboxFolder folder,
            Credential userCredential
            )
        {
            try
            {
                // Validation failures and exceptions are both traced and reported as false, like
                // every other bool method here. Callers cannot tell a rejected credential from a
                // storage error by the return value alone.
                if (_security.ValidateUser(userCredential))
                {
                    // Rules are checked in this order: the folder type must be AgencyDefined, the
                    // name must be non-empty, and the name must not be one of the reserved names
                    // in IsReservedFolderName. Each failed rule returns false without tracing.
                    if (folder.FolderType != MailFolderType.AgencyDefined)
                        //only Master Folders can be added
                        return false;

                    if (string.IsNullOrEmpty(folder.Name))
                        return false;

                    //Check to see if it's reserved name
                    if (IsReservedFolderName(folder.Name))
                        return false;

                    //-- create the mail folder object
                    MailFolder mailFolder = new MailFolder();
                    // A fresh id is generated here rather than taken from the DTO, so any Id the
                    // caller set on folder is not used for the stored master folder.
                    mailFolder.Id = Guid.NewGuid();
                    mailFolder.Name = folder.Name;
                    mailFolder.FolderType = folder.FolderType;
                    // The organization comes from the DTO's OrganizationId through AddressBookBL,
                    // not from the credential's organization list.
                    mailFolder.Organization = _address.GetOrganization(folder.OrganizationId, userCredential);
                    mailFolder.UserId = userCredential.User.Id;
                    mailFolder.ParentId = folder.ParentMailboxFolderId;
                    // New master folders are stored with Status 1, the same value AddFolder
                    // assigns to new mailbox folders.
                    mailFolder.Status = 1;

                    // The structure event fires only when the repository reports success, so
                    // listeners never reload after a rejected insert.
                    bool success = _folderRepository.AddMasterFolder(mailFolder, userCredential.User.Id);
                    if (success && MasterFolderStructureChanged != null)
                    {
                        MasterFolderStructureChanged(this, new EventArgs());
                    }
                    return success;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "AddMasterFolder", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "AddMasterFolder", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Move a master folder within the master folder structure.
        /// </summary>
        /// <param name="folderToBeMoved"></param>
        /// <param name="parentFolder"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool MoveMasterFolder
                    (
                        QuaveVik.Zalvero.Dto.Mail.MailboxFolder folderToBeMoved,
                        Dto.Mail.MailboxFolder parentFolder,
                        Credential userCredential
                    )
        {
            // Moves an AgencyDefined folder under another master folder or to the top with no
            // parent. When the new parent is named Trash, the repository also receives a flag plus
            // the Trash folder's id and mailbox id.
            try
            {
                // Set from the direct parent's name below, and passed to the repository together
                // with the two trash ids.
                bool folderIsInTrashOrUnderAnotherParentWhichIsInTrashForAnyMailbox = false;

                //in case of parentMailboxFolder is trash
                Guid parentTrashFolderID = Guid.Empty;
                Guid parentTrashFolderMailBoxID = Guid.Empty;

                if (_security.ValidateUser(userCredential))
                {
                    // The DTO's Id must be non-empty, while the repository lookup uses
                    // MasterMailboxFolderId. Both fields are read from the same DTO.
                    if (folderToBeMoved.Id == Guid.Empty)
                        return false;

                    if (folderToBeMoved.FolderType != MailFolderType.AgencyDefined)
                    {
                        return false;
                    }

                    MailFolder currentFolder = _folderRepository.GetMasterFolder(folderToBeMoved.MasterMailboxFolderId, userCredential.User.Id);
                    // An empty Id on the returned master folder is treated as not found, and the
                    // move is refused.
                    if (currentFolder.Id == Guid.Empty)
                        return false;

                    //Check that the new parent folder exists
                    if (parentFolder.Id != Guid.Empty)
                    {
                        MailFolder mailFolder = _folderRepository.GetMasterFolder(parentFolder.MasterMailboxFolderId, userCredential.User.Id);

                        // The name test is case-insensitive through ToUpper, so Trash, TRASH and
                        // trash all set the flag. The parent DTO's Id and MailboxId become the
                        // trash folder and mailbox ids sent to the repository.
                        if (parentFolder.Name.ToUpper() == "TRASH")
                        {
                            folderIsInTrashOrUnderAnotherParentWhichIsInTrashForAnyMailbox = true;
                            parentTrashFolderID = parentFolder.Id;
                            parentTrashFolderMailBoxID = parentFolder.MailboxId;
                        }
                        else
                        {
                            folderIsInTrashOrUnderAnotherParentWhichIsInTrashForAnyMailbox = false;
                            parentTrashFolderID = Guid.Empty;
                            parentTrashFolderMailBoxID = Guid.Empty;
                        }

                        // The parent master folder's existence is checked after the trash fields
                        // are set. A missing parent still returns false before those fields reach
                        // the repository.
                        if (mailFolder.Id == Guid.Empty)
                            return false;
                    }
                    else
                    {
                        // Clearing MasterMailboxFolderId on the caller's DTO makes the repository
                        // receive Guid.Empty as the new parent id when no parent folder is given.
                        // The caller's object is changed as a side effect.
                        parentFolder.MasterMailboxFolderId = Guid.Empty;
                    }

                    // Records one mailbox per organization of the caller before the repository
                    // move starts, so conversion events raised during the move can be forwarded
                    // with those mailbox ids. Example: a user in two organizations adds two ids to
                    // the list.
                    foreach (Organization org in userCredential.User.Organizations)
                    {
                        Mailbox mb = GetUserMailbox(userCredential.User.Id, org.Id, userCredential.User.Id);
                        _usersDoingFolderConversions.Add(mb.Id);
                    }

                    // The repository receives, in order: the current master folder id, the new
                    // parent's master id (Guid.Empty for none), the user id, the trash flag, and
                    // the trash folder and mailbox ids (Guid.Empty unless the parent is named
                    // Trash).
                    bool success = _folderRepository.MoveMasterFolder(currentFolder.Id, parentFolder.MasterMailboxFolderId, userCredential.User.Id, folderIsInTrashOrUnderAnotherParentWhichIsInTrashForAnyMailbox, parentTrashFolderID,
                        parentTrashFolderMailBoxID);
                    if (success && MasterFolderStructureChanged != null)
                    {
                        MasterFolderStructureChanged(this, new EventArgs());
                    }

                    return success;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "MoveMasterFolder", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "MoveMasterFolder", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Rename a master folder
        /// </summary>
        /// <param name="folderToRename"></param>
        /// <param name="newFolderName"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool RenameMasterFolder
                    (
                            QuaveVik.Zalvero.Dto.Mail.MailboxFolder folderToRename,
                            string newFolderName,
                            Credential userCredential
                    )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // The empty-name test runs before any repository read. The folder must then be
                    // a non-empty AgencyDefined DTO whose master folder resolves by
                    // MasterMailboxFolderId.
                    if (newFolderName.ToString() == "")
                        return false;

                    if (folderToRename.Id == Guid.Empty)
                        return false;

                    if (folderToRename.FolderType != MailFolderType.AgencyDefined)
                        return false;

                    MailFolder currentFolder = _folderRepository.GetMasterFolder(folderToRename.MasterMailboxFolderId, userCredential.User.Id);

                    if (currentFolder.Id == Guid.Empty)
                        return false;
                    if (string.IsNullOrEmpty(newFolderName))
                        return false;

                    // On success listeners get MasterFolderStructureChanged, not
                    // MailboxFolderStructureChanged, because master folders are not tied to one
                    // mailbox id here.
                    bool success = _folderRepository.RenameMasterFolder(currentFolder.Id, newFolderName, userCredential.User.Id);
                    if (success && MasterFolderStructureChanged != null)
                    {
                        MasterFolderStructureChanged(this, new EventArgs());
                    }

                    return success;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "RenameMasterFolder", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "RenameMasterFolder", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Insert a new folder and return a value indicating the success of the action.
        /// </summary>
        /// <param name="thisFolder">MailboxFolder - Object that contains only: (FolderName, ParentId and whether the folder is marked as important)</param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool AddFolder
            (
            QuaveVik.Zalvero.Dto.Mail.MailboxFolder thisFolder,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // AgencyDefined folders are handed to AddMasterFolder. That method validates
                    // the credential again and raises MasterFolderStructureChanged instead of
                    // MailboxFolderStructureChanged.
                    if (thisFolder.FolderType == MailFolderType.AgencyDefined)
                    {
                        return AddMasterFolder(thisFolder, userCredential);
                    }
                    else
                    {
                        //-- validate the data -- 

                        if (thisFolder.MailboxId == Guid.Empty)
                            return false;
                        // The mailbox must be reachable through at least one of the caller's
                        // organizations. The loop stops at the first organization whose lookup
                        // returns a mailbox with a non-empty id. If mb is still null or empty
                        // after the loop, the folder is rejected.
                        Mailbox mb = null;
                        foreach (Organization org in userCredential.User.Organizations)
                        {
                            mb = _mailboxRepository.NewGetMailbox(thisFolder.MailboxId, org.Id, userCredential.User.Id);
                            if (mb != null && mb.Id != Guid.Empty)
                                break;
                        }
                        if (mb == null || mb.Id == Guid.Empty)
                            return false;
                        // Guid.Empty as the parent means the folder is created without a parent.
                        // Any other parent id must resolve to an existing mailbox folder.
                        if (thisFolder.ParentMailboxFolderId != Guid.Empty)
                        {
                            MailboxFolder mbf = _mailboxRepository.GetMailboxFolder(thisFolder.ParentMailboxFolderId, userCredential.User.Id);
                            if (mbf.Id == Guid.Empty)
                                return false;
                        }

                        if (string.IsNullOrEmpty(thisFolder.Name))
                            return false;

                        //Check to see if it's reserved name
                        if (IsReservedFolderName(thisFolder.Name))
                            return false;

                        //-- create the mail folder object
                        thisFolder.Id = Guid.NewGuid();
                        // The caller's DTO is filled in place. With the new Id set just above, it
                        // gets zero counts, sibling position 0, Status 1 and LongName equal to
                        // Name, so after success the caller can read the new folder id from the
                        // object it passed in.
                        thisFolder.UserIdModified = userCredential.User.Id;
                        thisFolder.Status = 1;
                        thisFolder.SiblingPosition = 0;
                        thisFolder.LongName = thisFolder.Name;
                        thisFolder.MessageCount = 0;
                        thisFolder.UnReadCount = 0;
                        // The mailbox id passed to the repository is the DTO's MailboxId, the one
                        // confirmed by the organization loop above.
                        var success = _mailboxRepository.SaveMailboxFolder(thisFolder.MailboxId, thisFolder, userCredential.User.Id);
                        if (success && MailboxFolderStructureChanged != null)
                        {
                            MailboxFolderStructureChanged(this, new Events.MailboxFolderStructureChangedEventArgs(thisFolder.MailboxId));
                        }
                        return success;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "AddFolder", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "AddFolder", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Looks up the folder and the optional new parent, then sends master folders to
        /// MoveMasterFolder. Among the other folder types only UserDefined folders are moved; every
        /// other type returns false with no event.
        /// </summary>
        public bool MoveFolder
            (
            Guid thisFolderID,
            Guid parentFolderID,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Starts as an empty MailboxFolder. When no parent is given, MoveMasterFolder
                    // receives a parent with an empty Id and moves the master folder without a
                    // parent.
                    MailboxFolder pMbf = new MailboxFolder();

                    if (thisFolderID == Guid.Empty) return false;
                    MailboxFolder mbf = _mailboxRepository.GetMailboxFolder(thisFolderID, userCredential.User.Id);
                    if (mbf.Id == Guid.Empty) return false;
                    if (parentFolderID != Guid.Empty)
                    {
                        pMbf = _mailboxRepository.GetMailboxFolder(parentFolderID, userCredential.User.Id);
                        if (pMbf.Id == Guid.Empty)
                            return false;
                    }

                    // handle master folders differently then other types of folders
                    if (mbf.FolderType == MailFolderType.AgencyDefined)
                    {
                        // The whole master-folder path, including conversion tracking and
                        // MasterFolderStructureChanged, runs inside MoveMasterFolder. That method
                        // validates the credential a second time.
                        return MoveMasterFolder(mbf, pMbf, userCredential);
                    }
                    else
                    {
                        // Stays false for any folder type other than UserDefined, so no event
                        // fires and the caller simply sees false.
                        bool success = false;

                        // only allow the move if the folder being moved is a standard mailbox folder
                        if (mbf.FolderType == MailFolderType.UserDefined)
                        {
                            // we don't care where the folder is being moved to
                            success = _mailboxRepository.MoveFolder(thisFolderID, parentFolderID, userCredential.User.Id);
                        }

                        if (success && MailboxFolderStructureChanged != null)
                        {
                            MailboxFolderStructureChanged(this, new Events.MailboxFolderStructureChangedEventArgs(mbf.MailboxId));
                        }

                        return success;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "MoveFolder", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "MoveFolder", "Error", ex.ToString());
                return false;
            }
        }

        public bool RenameFolder
                    (
                    Guid thisFolderID,
                    string newFolderName,
                    Credential userCredential
                    )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // A null name skips to the final else and returns false. An empty name is
                    // rejected just below, before the folder is read.
                    if (newFolderName != null)
                    {
                        if (newFolderName.ToString() == "")
                            return false;

                        if (thisFolderID == Guid.Empty) return false;
                        MailboxFolder mbf = _mailboxRepository.GetMailboxFolder(thisFolderID, userCredential.User.Id);
                        // A missing folder is traced with its id, unlike the earlier rejections in
                        // this method, which return false silently.
                        if (mbf.Id == Guid.Empty)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "RenameFolder", "FolderId", thisFolderID.ToString(), "Folder", "Could not be found");
                            return false;
                        }

                        // handle master folders differently then other types of folders
                        if (mbf.FolderType == MailFolderType.AgencyDefined)
                        {
                            // Master folders are passed as the DTO read from the repository.
                            // RenameMasterFolder validates again and raises
                            // MasterFolderStructureChanged on success.
                            return RenameMasterFolder(mbf, newFolderName, userCredential);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(newFolderName))
                                return false;

                            // On success the event carries the renamed folder's MailboxId, read
                            // before the rename.
                            bool success = _mailboxRepository.RenameFolder(thisFolderID, newFolderName, userCredential.User.Id);
                            if (success && MailboxFolderStructureChanged != null)
                            {
                                MailboxFolderStructureChanged(this, new Events.MailboxFolderStructureChangedEventArgs(mbf.MailboxId));
                            }
                            return success;
                        }
                    }
                    else
                        return false;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "RenameFolder", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "RenameFolder", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Empties the folder with the given id, then notifies listeners in two steps. TrashEmptied
        /// carries the mailbox and folder ids, and NewMailStatusChanged carries the unread state
        /// recomputed for that mailbox.
        /// </summary>
        public bool EmptyTrashFolder
                    (
                    Guid trashFolderID,
                    Credential userCredential
                    )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    if (trashFolderID == Guid.Empty)
                        return false;

                    MailboxFolder mbf = _mailboxRepository.GetMailboxFolder(trashFolderID, userCredential.User.Id);
                    if (mbf.Id == Guid.Empty)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "EmptyTrashFolder", "FolderId", trashFolderID.ToString(), "Folder", "Could not be found");
                        return false;
                    }
                    // The folder is read first so its MailboxId is available for both events after
                    // the repository empties it.
                    bool success = _mailboxRepository.MbFolderEmpty(trashFolderID, userCredential.User.Id);
                    if (success)
                    {
                        if (TrashEmptied != null)
                        {
                            TrashEmptied(this, new Events.TrashEmptiedEventArgs(mbf.MailboxId, trashFolderID));
                        }
                        if (NewMailStatusChanged != null)
                        {
                            // NewMailExists validates the credential again and asks the repository
                            // for the unread count, so the flag reflects the state after the
                            // folder was emptied.
                            NewMailStatusChanged(this, new NewMailStatusChangedEventArgs(mbf.MailboxId, NewMailExists(userCredential, mbf.MailboxId)));
                        }
                    }
                    return success;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "EmptyTrashFolder", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "EmptyTrashFolder", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the repository's answer directly. There is no try/catch here, so a repository
        /// exception propagates to the caller instead of becoming false.
        /// </summary>
        public bool MailboxHasUnreadMessages(Guid mbFolderId, Credential userCredential)
        {
            if (_security.ValidateUser(userCredential))
            {
                return _mailboxRepository.MailboxHasUnreadMessages(mbFolderId, userCredential.User.Id);
            }
            else
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "MailboxHasUnreadMessages", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                return false;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when validation fails. Repository exceptions propagate
        /// because this method has no try/catch.
        /// </summary>
        public List<Guid> GetAllSubfolders(Guid mbFolderId, Credential userCredential)
        {
            if (_security.ValidateUser(userCredential))
            {
                return _mailboxRepository.GetAllSubfolders(mbFolderId, userCredential.User.Id);
            }
            else
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetAllSubfolders", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                return null;
            }
        }

        /// <summary>
        /// Walks up the folder tree one parent at a time until it finds a folder named Trash (any
        /// case) or reads a folder with an empty MailboxId. Example: start at C with chain C, B, A,
        /// where A's parent lookup yields an empty MailboxId. The calls check C, B and A, then stop
        /// with false. If B were named Trash, the walk would stop at B with true.
        /// </summary>
        public bool AnyParentFoldersAreTrash(Guid parentFolderID, Guid mailboxID, Credential userCredential)
        {
            if (_security.ValidateUser(userCredential))
            {
                bool anyParentIsTrash = false;
                MailboxFolder currentParent = _mailboxRepository.GetMailboxFolder(parentFolderID, userCredential.User.Id);
                if (currentParent.Name.ToUpper() == "TRASH")
                {
                    anyParentIsTrash = true;
                }
                else if (currentParent.MailboxId != Guid.Empty)
                {
                    // Each recursion level makes one ValidateUser call and one repository read, so
                    // the cost grows with the number of ancestors.
                    anyParentIsTrash = AnyParentFoldersAreTrash(currentParent.ParentMailboxFolderId, mailboxID, userCredential);
                }
                else
                {
                    anyParentIsTrash = false;
                }

                return anyParentIsTrash;
            }
            else
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "AnyParentFoldersAreTrash", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                return false;
            }
        }

        /// <summary>
        /// Update the status of a given message sent to a mailbox.
        /// </summary>
        /// <param name="mbMessageID"></param>
        /// <param name="status"></param>
        /// <param name="client"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool UpdateMbMessageStatus
            (
            Guid mbMessageID,
            MailboxMessageStatusType status,
            MailClientType client,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // For the Read status, the read flag is set first and its result is not
                    // checked. The return value depends only on the status update.
                    if (status == MailboxMessageStatusType.Read)
                    {
                        _messageRepository.MarkMailReadFlag(mbMessageID, true, userCredential.User.Id);
                    }
                    bool success = _messageRepository.UpdateMbMessageStatus(mbMessageID, status, client, userCredential.User.Id);
                    if (success)
                    {
                        // The mailbox is looked up only after a successful status update, so
                        // events carry the owning mailbox id. If no mailbox comes back, no event
                        // is raised but success is still returned.
                        Mailbox mb = _messageRepository.GetMbMessageMailbox(mbMessageID, userCredential.Id);
                        if (mb != null)
                        {
                            if (MbMessageModified != null)
                            {
                                // The list item and full message are read again after the update,
                                // so listeners receive the stored state, including the new status.
                                MbMessageModified(this, new QuaveVik.Zalvero.Mail.MailBL.Events.MbMessageModifiedEventArgs(mb.Id,
                                    GetMailMessageListItem(mbMessageID, userCredential), GetMailMessage(mbMessageID, userCredential)));
                            }
                            if (NewMailStatusChanged != null)
                            {
                                NewMailStatusChanged(this, new NewMailStatusChangedEventArgs(mb.Id, NewMailExists(userCredential, mb.Id)));
                            }
                        }
                        if (mb != null)
                        {
                            mb = null;
                        }
                    }
                    return success;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "UpdateMbMessageStatus", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "UpdateMbMessageStatus", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Save the given mail message and return a value indicating the success of the action.
        /// </summary>
        /// <param name="message">The message to save</param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool SaveMessage
            (
            MailMessage message,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    //Does this mailbox exist on our system?
                    Mailbox mb = _mailboxRepository.GetMailbox(message.Sender.Url, userCredential.User.Id);
                    // The sender's mailbox is found by the sender URL. An empty id stops the save
                    // before anything is written.
                    if (mb.Id == Guid.Empty)
                    {
                        return false;
                    }

                    // Each step depends on the previous one. The message must be stored before a
                    // mailbox copy can refer to message.MessageId, and the copy's new id is needed
                    // to set the read flag. A later failure returns false, and this method does
                    // not undo the earlier writes.
                    bool mailMessageSaved = _messageRepository.SaveMailMessage(message, userCredential.User.Id);
                    if (!mailMessageSaved)
                        return false;

                    // The copy goes to the sender mailbox's folder of type Outbox with status
                    // Created, not to any recipient. No events are raised for it.
                    MailboxFolder mbf = _mailboxRepository.GetMailboxFolder(mb.Id, MailFolderType.Outbox, userCredential.User.Id);
                    if (mbf == null)
                        return false;

                    Guid mbMessageID = Guid.NewGuid();
                    bool deliveredToUsersDraftsFolder = _messageRepository.DeliverMailboxMessage(mb.Id, message.MessageId, mbMessageID, mbf.Id,
                        MailboxMessageStatusType.Created, RecipientType.Sender, message.Sender.Url, userCredential.User.Id, message.SentTimeUTC);
                    if (!deliveredToUsersDraftsFolder)
                        return false;

                    bool messageMarkedAsRead = _messageRepository.MarkMailReadFlag(mbMessageID, true, userCredential.User.Id);
                    if (!messageMarkedAsRead)
                        return false;

                    return true;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SaveMessage", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "SaveMessage", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Add an action for a given mail message and return a value indicating the success of the action.
        /// </summary>
        /// <param name="MessageId">The message the action applies to</param>
        /// <param name="MessageIdChild"></param>
        /// <param name="action"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool SaveMailMessageAction
            (
            Guid MessageId,
             Guid? MessageIdChild,
            MailMessageActionType action,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Records the action with the current UTC time and an optional child message
                    // id. SendMessage calls the repository directly instead, passing the message's
                    // own SentTimeUTC.
                    bool success = _messageRepository.SaveMailMessageAction(MessageId, MessageIdChild, action, userCredential.User.Id, DateTime.UtcNow);
                    if (success)
                        return true;
                    else
                        return false;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SaveMailMessageAction", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "SaveMailMessageAction", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Create a new mail message and route it to the recipient(s) indicated in the object and
        /// return a value indicating the success of the action.
        /// </summary>
        /// <param name="message">The new message to send</param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool SendMessage
            (
            MailMessage message,
            Credential userCredential
            )
        {
            try
            {
                // Steps run in a fixed order: find the sender mailbox and its Outbox-type folder,
                // stamp status and time, store the message, record the Sent action, place the
                // sender's Read copy, record Forward or Replied on the original message, mark the
                // copy read, then deliver to each recipient. Any failure before the recipient loop
                // returns false without undoing earlier writes. After the loop begins, the method
                // returns true even if recipients failed.
                if (_security.ValidateUser(userCredential))
                {

                    //Does this mailbox exist on our system?
                    Mailbox mailbox = _mailboxRepository.GetMailbox(message.Sender.Url, userCredential.User.Id);
                    if (mailbox.Id == Guid.Empty)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "sender", message.Sender.Url, "GetMailbox", "MailboxID is null(not found)");
                        return false;
                    }

                    //Does this mailbox have a sent items folder?
                    MailboxFolder mailboxFolder = _mailboxRepository.GetMailboxFolder(mailbox.Id, MailFolderType.Outbox, userCredential.User.Id);
                    // The sender's copy needs this folder, so a mailbox without an Outbox-type
                    // folder stops the send before the message is stored.
                    if (mailboxFolder.Id == Guid.Empty)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "sender", message.Sender.Url, "GetMailboxFolder-Sent", "FolderID is null(not found)");
                        return false;
                    }


                    // Status and send time are set on the caller's object before saving, so the
                    // stored message, every copy and every action below share one SentTimeUTC.
                    // Example: a message left at the DateTime default gets the current UTC time,
                    // while one with a preset time keeps it.
                    message.MessageStatus = MailMessageStatus.Sent;
                    if (message.SentTimeUTC == default(System.DateTime))
                    {
                        message.SentTimeUTC = DateTime.UtcNow;
                    }


                    //Put it in the mail message store
                    if (!_messageRepository.SaveMailMessage(message, userCredential.User.Id))
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "sender", message.Sender.Url, "SaveMailMessage", "Save Message failed");
                        return false;
                    }

                    //record the sent action
                    if (!_messageRepository.SaveMailMessageAction(
                        message.MessageId,
                        null,
                        MailMessageActionType.Sent,
                        userCredential.User.Id,
                        message.SentTimeUTC
                        ))
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "sender", message.Sender.Url, "SaveMailMessageAction-Sent", "Action for Save message failed");
                        return false;
                    }

                    //put a placeholder in the senders sent items
                    Guid senderMessageId = Guid.NewGuid();
                    // Sender's copy: a new mailbox message id in the Outbox-type folder, with
                    // status Read and recipient type Sender. senderMessageId is reused for the
                    // read flag and for the final NewMbMessageAdded event.
                    bool deliveredToSenderSentFolder = _messageRepository.DeliverMailboxMessage(
                        mailbox.Id,
                        message.MessageId,
                        senderMessageId,
                        mailboxFolder.Id,
                        MailboxMessageStatusType.Read,
                        RecipientType.Sender,
                        message.Sender.Url,
                        userCredential.User.Id,
                        message.SentTimeUTC);
                    if (!deliveredToSenderSentFolder)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "sender", message.Sender.Url, "DeliverMailboxMessage-Sent", "Save to Sent folder failed");
                        return false;
                    }

                    //if it's a reply or forward record the action in the originating mail box
                    if (message.OriginatingMessageId != null &&
                        message.OriginatingMessageId != Guid.Empty)
                    {
                        // A reply or forward links the original message to this one. SendAction
                        // Forward records Forward, and any other send action with an originating
                        // id records Replied.
                        MailMessageActionType actionType;
                        if (message.SendAction == SendActionType.Forward)
                        {
                            actionType = MailMessageActionType.Forward;
                        }
                        else
                        {
                            actionType = MailMessageActionType.Replied;
                        }

                        // The action is stored on the originating message, with this message's id
                        // as the child and the shared send time.
                        if (!_messageRepository.SaveMailMessageAction(
                            message.OriginatingMessageId.Value,
                            message.MessageId,
                            actionType,
                            userCredential.User.Id,
                            message.SentTimeUTC))
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "sender", message.Sender.Url, "SaveMailMessageAction-Sent", "Save message action for Sent folder failed");
                            return false;
                        }
                    }

                    //Mark the message as read 
                    if (!_messageRepository.MarkMailReadFlag(senderMessageId, message.SentTimeUTC, userCredential.User.Id))
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "sender", message.Sender.Url, "MarkMailReadFlag-Sent", "Mark message read for Sent folder failed");
                        return false;
                    }

                    //loop through the recipients
                    foreach (Recipient recipient in message.Recipients)
                    {
                        // Each recipient is handled independently. A missing mailbox, a missing
                        // inbox or a failed delivery sends an undeliverable notice through
                        // notifySenderHelper, is traced, and the loop moves on. Example: with
                        // three recipients where the second has no mailbox, the first and third
                        // get copies and events, the second produces a notice, and the method
                        // still returns true.
                        Mailbox recipientMailbox = null;
                        MailboxFolder recipientInbox = null;
                        List<string> lstBadRecords = new List<string>();
                        //Is the recipient valid, and have an inbox?
                        recipientMailbox = _mailboxRepository.GetMailbox(recipient.Url, userCredential.User.Id);
                        // Recipient mailboxes are found by URL, the same way the sender's mailbox
                        // was found above.
                        if (recipientMailbox.Id == Guid.Empty)
                        {
                            lstBadRecords.Add(recipient.Url.ToString());
                            notifySenderHelper.RecipientIsUnavailable(recipient.Url.ToString(), message, userCredential, _messageRepository, _mailboxRepository, "RecipientMailbox not found");
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "recipient", recipient.Url.ToString(), "recipientMailbox", "ID is null");
                            continue;
                        }
                        // A recipient needs a folder of type Inbox. Without one, the recipient is
                        // treated like a missing mailbox and gets no copy.
                        recipientInbox = _mailboxRepository.GetMailboxFolder(recipientMailbox.Id, MailFolderType.Inbox, userCredential.User.Id);
                        if (recipientInbox.Id == Guid.Empty)
                        {
                            lstBadRecords.Add(recipient.Url.ToString());
                            notifySenderHelper.RecipientIsUnavailable(recipient.Url.ToString(), message, userCredential, _messageRepository, _mailboxRepository, "RecipientInbox not found");
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "recipient", recipient.Url.ToString(), "recipientInbox", "ID is null");
                            continue;
                        }
                        // Recipient copy: a fresh mailbox message id in the recipient's inbox,
                        // with status Delivered and the recipient's own RecipientType.
                        Guid recipientMessageId = Guid.NewGuid();
                        bool deliveredToRecipientInbox = _messageRepository.DeliverMailboxMessage(recipientMailbox.Id, message.MessageId, recipientMessageId, recipientInbox.Id, MailboxMessageStatusType.Delivered, recipient.RecipientType, recipient.Url, userCredential.User.Id, message.SentTimeUTC);
                        if (!deliveredToRecipientInbox)
                        {
                            lstBadRecords.Add(recipient.Url.ToString());
                            //if the message wasn't delivered to this recipient
                            //create an undeliverable message for the sender and deliver that instead
                            notifySenderHelper.RecipientIsUnavailable(recipient.Url.ToString(), message, userCredential, _messageRepository, _mailboxRepository, "DeliverMailboxMessage failed");
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "recipient", recipient.Url.ToString(), "DeliverMailboxMessage", "Failed");
                        }
                        else
                        {
                            // Events fire per delivered recipient. NewMailStatusChanged is sent
                            // with true without counting unread mail, because a copy was just
                            // delivered with status Delivered.
                            if (NewMbMessageAdded != null)
                            {
                                NewMbMessageAdded(this, new Events.NewMbMessageAddedEventArgs(recipientMailbox.Id, recipientInbox.Id,
                                    GetMailMessageListItem(recipientMessageId, userCredential), GetMailMessage(recipientMessageId, userCredential)));
                            }
                            if (NewMailStatusChanged != null)
                            {
                                NewMailStatusChanged(this, new NewMailStatusChangedEventArgs(recipientMailbox.Id, true));
                            }
                        }

                    }

                    //no matter what, at least the sender's mail message was added
                    if (NewMbMessageAdded != null)
                    {
                        // The sender's event is raised after all recipients are processed, whether
                        // or not any recipient delivery succeeded.
                        NewMbMessageAdded(this, new Events.NewMbMessageAddedEventArgs(mailbox.Id, mailboxFolder.Id,
                        GetMailMessageListItem(senderMessageId, userCredential), GetMailMessage(senderMessageId, userCredential)));
                    }

                    return true;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMessage", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "SendMessage", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Thin validated pass-through to the repository. priorToDateTime and includeRecipients are
        /// forwarded unchanged, and null is returned alike for a null result, a failed validation
        /// or an exception.
        /// </summary>
        public List<MailMessageListItem> GetMailListItems
            (
            Guid mailboxFolderId,
            DateTime? priorToDateTime,
            bool includeRecipients,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    List<MailMessageListItem> mailItems = _mailboxRepository.GetMailboxMessageList(
                        mailboxFolderId,
                        priorToDateTime,
                        includeRecipients,
                        userCredential.User.Id);
                    if (mailItems != null)
                        return mailItems;
                    else
                        return null;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetMailListItems", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return null;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetMailListItems", "Error", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns the unread mail list items of the given folder.
        /// </summary>
        /// <param name="mailboxFolderId"></param>
        /// <param name="priorToDateTime"></param>
        /// <param name="includeRecipients"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public List<MailMessageListItem> GetUnreadMailListItems
            (
            Guid mailboxFolderId,
            DateTime? priorToDateTime,
            bool includeRecipients,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Same contract as GetMailListItems, but backed by the repository's unread
                    // list, so an empty folder and a failure are told apart only by null versus an
                    // empty list.
                    List<MailMessageListItem> mailItems = _mailboxRepository.GetUnreadMailboxMessageList(
                        mailboxFolderId,
                        priorToDateTime,
                        includeRecipients,
                        userCredential.User.Id);
                    if (mailItems != null)
                        return mailItems;
                    else
                        return null;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetUnreadMailListItems", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return null;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUnreadMailListItems", "Error", ex.ToString());
                return null;
            }
        }

        public List<MailMessage> GetMailMessages
            (
            Guid MbFolderId,
            DateTime startDate,
            DateTime endDate,
            bool unReadOnly,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // The folder id, date range and unread filter go to the repository unchanged.
                    // This method does not check that startDate precedes endDate.
                    List<MailMessage> mailMessage = _messageRepository.GetMailMessages(
                        MbFolderId,
                        startDate,
                        endDate,
                        unReadOnly,
                        userCredential.User.Id);
                    if (mailMessage != null)
                        return mailMessage;
                    else
                        return null;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetMailMessages", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return null;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetMailMessages", "Error", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Also used to fill event arguments throughout this class. Because it validates the
        /// credential itself, each event raise costs an extra ValidateUser call, and the args hold
        /// null when that check fails.
        /// </summary>
        public MailMessage GetMailMessage
            (
            Guid mailboxMessageId,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    MailMessage mailItem = _messageRepository.GetMailMessage(mailboxMessageId, userCredential.User.Id);
                    if (mailItem != null)
                        return mailItem;
                    else
                        return null;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetMailMessage", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return null;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetMailMessage", "Error", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Partner of GetMailMessage for event arguments. It returns the lighter list-item form of
        /// the same mailbox message, or null on any failure.
        /// </summary>
        public MailMessageListItem GetMailMessageListItem
            (
            Guid mailboxMessageId,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    MailMessageListItem mailItem = _messageRepository.GetMailMessageListItem(mailboxMessageId, userCredential.User.Id);
                    if (mailItem != null)
                        return mailItem;
                    else
                        return null;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetMailMessageListItem", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return null;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetMailMessageListItem", "Error", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Takes a message id, not a mailbox message id, and returns the repository's status list
        /// for that message, or null on failure.
        /// </summary>
        public List<MailboxMessageStatus> GetMailboxMessageStatus
            (
            Guid MessageId,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    List<MailboxMessageStatus> mailboxMessageStatus = _messageRepository.GetMessageStatus(MessageId, userCredential.User.Id);
                    if (mailboxMessageStatus != null)
                        return mailboxMessageStatus;
                    else
                        return null;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetMailboxMessageStatus", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return null;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetMailboxMessageStatus", "Error", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// After setting the flag, looks up the owning mailbox and raises MbMessageModified, then
        /// NewMailStatusChanged with the unread state recomputed. A new-mail indicator can
        /// therefore switch off once the last unread message is read.
        /// </summary>
        public bool MarkMessageRead
            (
            Guid mailboxMessageId,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    bool success = _messageRepository.MarkMailReadFlag(mailboxMessageId, true, userCredential.User.Id);
                    if (success)
                    {
                        QuaveVik.Zalvero.Dto.Mail.Mailbox mailBox = _messageRepository.GetMbMessageMailbox(mailboxMessageId, userCredential.User.Id);
                        if (MbMessageModified != null)
                        {
                            MbMessageModified(this, new QuaveVik.Zalvero.Mail.MailBL.Events.MbMessageModifiedEventArgs(mailBox.Id,
                                GetMailMessageListItem(mailboxMessageId, userCredential), GetMailMessage(mailboxMessageId, userCredential)));
                        }
                        if (NewMailStatusChanged != null)
                        {
                            NewMailStatusChanged(this, new NewMailStatusChangedEventArgs(mailBox.Id, NewMailExists(userCredential, mailBox.Id)));
                        }
                    }
                    return success;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "MarkMessageRead", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "MarkMessageRead", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Mirror of MarkMessageRead with the read flag set to false. The same two events follow on
        /// success, with the unread state recomputed after the change.
        /// </summary>
        public bool MarkMessageUnRead
            (
            Guid mailboxMessageId,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    bool success = _messageRepository.MarkMailReadFlag(mailboxMessageId, false, userCredential.User.Id);
                    if (success)
                    {
                        QuaveVik.Zalvero.Dto.Mail.Mailbox mailBox = _messageRepository.GetMbMessageMailbox(mailboxMessageId, userCredential.User.Id);
                        if (MbMessageModified != null)
                        {
                            MbMessageModified(this, new QuaveVik.Zalvero.Mail.MailBL.Events.MbMessageModifiedEventArgs(mailBox.Id,
                                GetMailMessageListItem(mailboxMessageId, userCredential), GetMailMessage(mailboxMessageId, userCredential)));
                        }
                        if (NewMailStatusChanged != null)
                        {
                            NewMailStatusChanged(this, new NewMailStatusChangedEventArgs(mailBox.Id, NewMailExists(userCredential, mailBox.Id)));
                        }
                    }
                    return success;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "MarkMessageUnRead", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "MarkMessageUnRead", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Moves a mailbox message to a folder. Moves into a Trash-type folder are refused for
        /// messages without a mailbox message id and for messages whose mailbox status is
        /// Delivered, Recalled or Created. Other statuses and other target folders go straight to
        /// the repository.
        /// </summary>
        public bool MoveToFolder
            (
            Guid mailboxMessageId,
            Guid mailboxFolderId,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    //some messages can't be moved to the trash
                    MailboxFolder folder = _mailboxRepository.GetMailboxFolder(mailboxFolderId, userCredential.User.Id);
                    if(folder.Id != null)
                    {
                        if(folder.FolderType == MailFolderType.Trash)
                        {
                            //need to verify the type of message being moved
                            MailMessage mailMessage = _messageRepository.GetMailMessage(mailboxMessageId, userCredential.User.Id);

                            //cant move a shared message to the trash
                            if(mailMessage.MailboxMessageId == null ||
                                mailMessage.MailboxMessageId == Guid.Empty)
                            {
                                return false;
                            }

                            // Example: a message with status Read can be moved to Trash, while one
                            // with status Delivered returns false here without calling
                            // MoveMailToFolder.
                            switch (mailMessage.MailboxMessageStatus)
                            {
                                case MailboxMessageStatusType.Delivered:
                                case MailboxMessageStatusType.Recalled:
                                case MailboxMessageStatusType.Created:
                                    {
                                        //cant move these messages to trash
                                        return false;
                                    }
                            }
                        }
                    }


                    bool success = _messageRepository.MoveMailToFolder(mailboxMessageId, mailboxFolderId, userCredential.User.Id);
                    if (success && MbMessageMoved != null)
                    {
                        // The event reports the destination folder's mailbox id together with the
                        // message id and the folder id.
                        MbMessageMoved(this, new Events.MbMessageMovedEventArgs(folder.MailboxId, mailboxMessageId, mailboxFolderId));
                    }

                    return success;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "MoveToFolder", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "MoveToFolder", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Look to see if the user has new mail in the specified mailbox.  Be careful using this as this
        /// method doesn't apply any business rules.  In other words, you'll get back a
        /// value answering the question "is their new mail", but it's the gui's responsbility to
        /// determine if that is really true based on Agency/User preferences.
        /// </summary>
        /// <param name="userCredential"></param>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        public bool NewMailExists(Credential userCredential, Guid mailboxId)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Guid.Empty means the caller's own mailbox in their first organization. A
                    // null mailbox there throws, is traced by the catch, and returns false.
                    Guid mbId = mailboxId;
                    if (mbId == Guid.Empty)
                    {
                        Mailbox mb = _mailboxRepository.GetUserMailbox(userCredential.User.Id, userCredential.User.Organizations[0].Id, userCredential.User.Id);
                        if (mb == null)
                            throw new Exception(string.Format("{0} : Mailbox null", "NewMailExists"));
                        mbId = mb.Id;
                    }
                    // Example: an unread count of 3 gives true and a count of 0 gives false. Only
                    // the count decides the result.
                    if (_mailboxRepository.GetUnReadMailCount(mbId, userCredential.User.Id) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "NewMailExists", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "NewMailExists", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Look for mail messages using the specified criteria object.
        /// Makes sure to return only messages we have permission to see.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public List<MailMessageListItem> SearchMailMessages(QuaveVik.Zalvero.Dto.Mail.MailSearchCriteria criteria, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // The criteria object goes to the repository unchanged with the caller's user
                    // id. Any permission filtering happens in that call.
                    var searchResults = _mailboxRepository.SearchMessages(criteria, userCredential.User.Id);
                    if (searchResults != null)
                        return searchResults;
                    else
                        return null;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SearchMailMessages", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return null;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "SearchMailMessages", "Error", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Permanently delete / purge mail messages through a particular date.
        /// </summary>
        /// <param name="throughDate"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool PurgeMailThroughDate(DateTime throughDate, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Purges every user's mail through throughDate with
                    // MailPurgeType.AllUsersThroughDate. On success it raises AllMailboxesPurged
                    // with no mailbox id, so listeners must refresh all mailboxes.
                    bool success = _messageRepository.PurgeMail(throughDate, userCredential.User.Id, MailPurgeType.AllUsersThroughDate);
                    if (success)
                    {
                        if (AllMailboxesPurged != null)
                        {
                            AllMailboxesPurged(this, new EventArgs());
                        }
                        return success;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "PurgeMailThroughDate", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "PurgeMailThroughDate", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Moves all items in the trash folder of all mailboxes into a permanently deleted location.
        /// </summary>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool PurgeDeletedMail(Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Purges deleted mail for all users with MailPurgeType.AllUsersDeleted and
                    // raises no event on success.
                    bool success = _messageRepository.PurgeDeletedMail(userCredential.User.Id, MailPurgeType.AllUsersDeleted);
                    if (success)
                    {
                        return success;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "PurgeDeletedMail", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "PurgeDeletedMail", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Moves all items in the trash folder of all mailboxes into a permanently deleted location which are trashed before the 'ThroughDate'.
        /// </summary>
        /// <param name="throughDate"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool PurgeDeletedMailThroughDate(DateTime throughDate, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Returns the repository result directly, using
                    // MailPurgeType.AllUsersDeletedThroughDate, and raises no event.
                    return _messageRepository.PurgeDeletedMail(throughDate, userCredential.User.Id, MailPurgeType.AllUsersDeletedThroughDate);
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "PurgeDeletedMailThroughDate", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "PurgeDeletedMailThroughDate", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Purge all mail in a given mailbox.
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="userCredential"></param>
        /// <param name="logPurgeEvent"></param>
        /// <returns></returns>
        public bool PurgeMailbox(Guid mailboxId, Credential userCredential, bool logPurgeEvent)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // The mailbox record used for the purge comes from GetMailboxToPurge. A null
                    // result returns false without tracing.
                    Mailbox mailBoxInfo = _mailboxRepository.GetMailboxToPurge(mailboxId, userCredential.User.Id);
                    if (mailBoxInfo != null)
                    {
                        bool success = false;

                        // logPurgeEvent chooses the repository overload: false uses the
                        // two-argument call, and true passes MailPurgeType.MailBoxUser.
                        // PurgeInactiveMailboxes passes false and writes one batch log itself.
                        if (!logPurgeEvent)
                            success = _mailboxRepository.PurgeMailbox(mailBoxInfo, userCredential.User.Id);
                        else
                            success = _mailboxRepository.PurgeMailbox(mailBoxInfo, userCredential.User.Id, MailPurgeType.MailBoxUser);

                        if (success)
                        {
                            if (MailboxPurged != null)
                            {
                                MailboxPurged(this, new Events.MailboxPurgedEventArgs(mailBoxInfo.Id));
                            }
                            if (NewMailStatusChanged != null)
                            {
                                // A purged mailbox has no mail left, so new-mail status is
                                // reported as false without asking the repository.
                                NewMailStatusChanged(this, new NewMailStatusChangedEventArgs(mailBoxInfo.Id, false));
                            }
                            return success;
                        }
                    }
                    return false;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "PurgeMailbox", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "PurgeMailbox", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Single-mailbox purge that logs with MailPurgeType.MailBoxUser, by delegating with
        /// logPurgeEvent set to true.
        /// </summary>
        public bool PurgeMailbox(Guid mailboxId, Credential userCredential)
        {
            return PurgeMailbox(mailboxId, userCredential, true);
        }

        /// <summary>
        /// Writes the purge log for the given ids directly through the repository, with no
        /// credential check and no try/catch.
        /// </summary>
        public void LogMailBoxPurge(List<Guid> purgedmailboxids, Guid userID, MailPurgeType purgeType)
        {
            _mailboxRepository.LogMailboxPurge(purgedmailboxids, userID, purgeType);
        }

        /// <summary>
        /// Purge inactive mailboxes
        /// </summary>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool PurgeInactiveMailboxes(Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Inactive mailbox ids come from the repository without a user id. A null list
                    // returns false, while an empty list logs an empty id set and returns true.
                    var inactiveMailboxes = _mailboxRepository.GetInactiveMailboxes();
                    if (inactiveMailboxes != null)
                    {
                        List<Guid> purgedmailboxids = new List<Guid>();
                        foreach (Guid mailboxId in inactiveMailboxes)
                        {
                            // Each mailbox is purged without its own log entry. Only ids whose
                            // purge succeeded are collected, and a failed purge is skipped rather
                            // than stopping the loop.
                            if (PurgeMailbox(mailboxId, userCredential, false))
                            {
                                if (MailboxPurged != null)
                                {
                                    MailboxPurged(this, new Events.MailboxPurgedEventArgs(mailboxId));
                                }
                                if (NewMailStatusChanged != null)
                                {
                                    NewMailStatusChanged(this, new NewMailStatusChangedEventArgs(mailboxId,
                                        false));
                                }

                                purgedmailboxids.Add(mailboxId);
                            }
                        }
                        // One batch log with MailPurgeType.InactiveUsers covers all successful
                        // purges. The method returns true even if some or all purges failed.
                        LogMailBoxPurge(purgedmailboxids, userCredential.User.Id, MailPurgeType.InactiveUsers);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "PurgeInactiveMailboxes", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "PurgeInactiveMailboxes", "Error", ex.ToString());
                return false;
            }
        }

        public bool RecallMessage(Guid mailboxMessageId, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Recalls one mailbox copy by its mailbox message id. On success it raises
                    // MessageRecalled with plain EventArgs, which carry no message or mailbox id.
                    bool success = _messageRepository.RecallMailboxMessage(mailboxMessageId, userCredential.User.Id);
                    if (success)
                    {
                        QuaveVik.Zalvero.Dto.Mail.Mailbox mailBox = _messageRepository.GetMbMessageMailbox(mailboxMessageId, userCredential.Id);
                        if (MessageRecalled != null)
                        {
                            MessageRecalled(this, new EventArgs());
                        }
                        return success;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "RecallMessage", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "RecallMessage", "Error", ex.ToString());
                return false;
            }
        }

        public bool RecallMailMessage(Guid messageId, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Recalls by message id rather than mailbox message id. On success it raises
                    // the same MessageRecalled event with no arguments.
                    bool success = _messageRepository.RecallMailMessage(messageId, userCredential.User.Id);
                    if (success)
                    {
                        if (MessageRecalled != null)
                        {
                            MessageRecalled(this, new EventArgs());
                        }
                        return success;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "RecallMailMessage", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "RecallMailMessage", "Error", ex.ToString());
                return false;
            }
        }

        public bool NotifyMessagePrinted(Guid mailboxMessageId, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Records that a mailbox message was printed, then raises MbMessageModified
                    // with the refreshed list item and message so listeners can redraw it.
                    // New-mail status is not touched.
                    bool success = _messageRepository.NotifyMessagePrinted(mailboxMessageId, userCredential.User.Id);
                    if (success)
                    {
                        QuaveVik.Zalvero.Dto.Mail.Mailbox mailBox = _messageRepository.GetMbMessageMailbox(mailboxMessageId, userCredential.User.Id);
                        if (MbMessageModified != null)
                        {
                            MbMessageModified(this, new QuaveVik.Zalvero.Mail.MailBL.Events.MbMessageModifiedEventArgs(mailBox.Id,
                                 GetMailMessageListItem(mailboxMessageId, userCredential), GetMailMessage(mailboxMessageId, userCredential)));
                        }
                        return success;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "NotifyMessagePrinted", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "NotifyMessagePrinted", "Error", ex.ToString());
                return false;
            }
        }

        public bool DeleteSelectedMailMessage(Guid mailboxMessageId, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Deletes one mailbox message with the current UTC time as the deletion time.
                    // MbMessageDeleted then carries the owning mailbox id, which is looked up
                    // after the delete.
                    bool success = _messageRepository.DeleteSelectedMailMessage(mailboxMessageId, DateTime.UtcNow, userCredential.User.Id);
                    if (success)
                    {
                        QuaveVik.Zalvero.Dto.Mail.Mailbox mailBox = _messageRepository.GetMbMessageMailbox(mailboxMessageId, userCredential.Id);

                        if (MbMessageDeleted != null)
                        {
                            MbMessageDeleted(this, new QuaveVik.Zalvero.Mail.MailBL.Events.MbMessageDeletedEventArgs(mailBox.Id, mailboxMessageId));
                        }
                        return success;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "DeleteSelectedMailMessage", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "DeleteSelectedMailMessage", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns dictionary (Mailbox Id and Mailbox UserName) for all mailboxes in the agency.
        /// </summary>
        /// <param name="organizationID"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public Dictionary<Guid, string> GetMailboxesByOrganization(Guid organizationID, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Returns the repository dictionary keyed by mailbox id with the mailbox user
                    // name as the value, or null on failure.
                    Dictionary<Guid, string> mailboxes = _mailboxRepository.GetMailboxesByOrganization(organizationID, userCredential.User.Id);
                    if (mailboxes != null)
                        return mailboxes;
                    else
                        return null;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "GetMailboxesByOrganization", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return null;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetMailboxesByOrganization", "Error", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// get mailbox for particular user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="organizationId"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        public Mailbox GetUserMailbox(Guid userId, Guid organizationId, Guid accessUserId)
        {
            // Takes raw user, organization and accessing-user ids instead of a credential, and
            // makes no ValidateUser call. Exceptions are traced and returned as null.
            // MoveMasterFolder uses it to collect the mailbox ids for conversion tracking.
            try
            {
                Mailbox mb = _mailboxRepository.GetUserMailbox(userId, organizationId, accessUserId);
                if (mb != null)
                    return mb;
                else
                    return null;
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserMailbox", "Error", ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// Set a user of an organization active or inactive.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="organizationId"></param>
        /// <param name="active"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool SetUserStatus(Guid userId, Guid organizationId, bool active, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // The repository receives an int code, not the bool. Example: active true
                    // sends 1 and active false sends 2.
                    int status;
                    // reactivate the user
                    if (active)
                    {
                        status = 1;
                    }
                    // deactivate the user
                    else
                    {
                        status = 2;
                    }
                    return _mailUserRepository.UpdateUserStatus(userId, organizationId, status, userCredential.User.Id);
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SetUserStatus", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "SetUserStatus", "Error", ex.ToString());
                return false;
            }
        }


        //
        // legacy methods
        //
        public Credential LegacyGetCredentialByLogonId
        (
            string logonId,
            string password,
            string system,
            string agency
        )
        {
            try
            {
                // Looks up a credential from logon id, password, system and agency through
                // SecurityBL, with no existing credential to validate. A null result or an
                // exception yields null.
                Credential userCredential = _security.GetUserCredential(logonId, password, system, agency);
                if (userCredential != null)
                {
                    return userCredential;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "LegacyGetCredentialByLogonId", "Error", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Maps a legacy officer id to a contact in the caller's first organization. On an unknown
        /// officer or an exception it returns a new empty Contact rather than null, so callers test
        /// contact.Id against Guid.Empty.
        /// </summary>
        private Contact LegacyGetContact(string OfficerID, string system, string agency, Credential userCredential)
        {
            Contact contact = new Contact();
            try
            {
                Guid recipientID = _security.LegacyGetMailUser(OfficerID, system, agency, userCredential);
                if (recipientID == Guid.Empty)
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7} {8}:{9}", "Method", "LegacyGetContact", "recipient", OfficerID, "system", system, "agency", agency, "LegacyGetMailUser", "UserID not found");
                    return contact;
                }

                // The contact is searched in the caller's Organizations[0], not in an organization
                // derived from system or agency.
                contact = _contactRepository.GetContactByUserId(recipientID, userCredential.User.Organizations[0].Id, userCredential.User.Id);
                return contact;
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "LegacyGetContact", "Error", ex.ToString());
                return contact;
            }
        }

        /// <summary>
        /// Send a text message to a single recipient given by its legacy id.
        /// </summary>
        /// <param name="toFFCodesId">Legacy id of the recipient.</param>
        /// <param name="subject">Subject line of message.</param>
        /// <param name="body">Body of message.</param>
        /// <param name="system">Callers system name.</param>
        /// <param name="agency">Callers agency code.</param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool LegacySendMessage
            (
            string toFFCodesId,
            string subject,
            string body,
            string system,
            string agency,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    //First we validate the recipient
                    if (string.IsNullOrEmpty(toFFCodesId))
                    {
                        return false;
                    }

                    // An unknown recipient is traced and stops the send before any message is
                    // built.
                    Contact recipient = LegacyGetContact(toFFCodesId, system, agency, userCredential);
                    if (recipient.Id == Guid.Empty)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "LegacySendMessage", "recipient", toFFCodesId, "GetContactByUserId", "Recipient Contact not found");
                        return false;
                    }

                    // Recipient and sender addresses are the PrimaryAddress URLs of their
                    // contacts, which SendMessage later uses to find mailboxes.
                    Recipient recipientUser = new Recipient();
                    recipientUser.RecipientType = RecipientType.To;
                    recipientUser.Url = recipient.PrimaryAddress.Url;

                    Sender sender = new Sender();
                    // The sender must have a contact in the caller's first organization. Without
                    // one, nothing is sent.
                    Contact objContactInfo = _contactRepository.GetContactByUserId(userCredential.User.Id, userCredential.User.Organizations[0].Id, userCredential.User.Id);

                    if (objContactInfo.Id == Guid.Empty)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "LegacySendMessage", "sender", userCredential.User.Id.ToString(), "GetContactByUserId", "Sender Contact not found");
                        return false;
                    }

                    sender.Url = objContactInfo.PrimaryAddress.Url;

                    // No SentTimeUTC or OriginatingMessageId is set, so SendMessage stamps the
                    // current UTC time and records no reply or forward action.
                    MailMessage message = new MailMessage();
                    message.Body = body;
                    message.BodyFormatCode = BodyFormatType.PlainText;
                    message.PriorityCode = MessagePriorityType.Normal;
                    message.Recipients.Add(recipientUser);
                    message.SendAction = SendActionType.New;
                    message.Sender = sender;
                    message.SubjectText = subject;

                    // Returns SendMessage's result. That is true even when the single recipient
                    // could not be delivered to and an undeliverable notice was created instead.
                    return SendMessage(message, userCredential);
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "LegacySendMessage", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "LegacySendMessage", "Error", ex.ToString());
                return false;
            }
        }



        /// <summary>
        /// Send message to multiple recipients. Recipients listed more than once get the message only once.
        /// </summary>
        /// <param name="GroupName">Optional group whose contacts are added as recipients.</param>
        /// <param name="recipientList">List of legacy recipient ids.</param>
        /// <param name="subject">Subject line of message.</param>
        /// <param name="body">Body of message.</param>
        /// <param name="system">Callers system name.</param>
        /// <param name="agency">Callers agency code.</param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool SendMultiRecipientMessage
            (
            string GroupName,
            List<string> recipientList,
            string subject,
            string body,
            string system,
            string agency,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    //-- enter the data into a message object -- 

                    MailMessage message = new MailMessage();
                    message.Body = body;
                    message.BodyFormatCode = BodyFormatType.PlainText;
                    message.PriorityCode = MessagePriorityType.Normal;
                    message.SendAction = SendActionType.New;
                    message.SubjectText = subject;

                    Sender sender = new Sender();
                    // The sender must have a contact in the caller's first organization. Without
                    // one the method returns false before any recipient is resolved.
                    Contact objContactInfo = _contactRepository.GetContactByUserId(userCredential.User.Id, userCredential.User.Organizations[0].Id, userCredential.User.Id);

                    if (objContactInfo.Id == Guid.Empty)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMultiRecipientMessage", "sender", userCredential.User.Id.ToString(), "GetContactByUserId", "Sender Contact not found");
                        return false;
                    }

                    sender.Url = objContactInfo.PrimaryAddress.Url;
                    message.Sender = sender;

                    // Every listed id must resolve, and the first unknown id returns false with
                    // nothing sent. Duplicates are dropped by URL, so ids X, Y, X that resolve to
                    // two addresses produce two recipients.
                    foreach (String strRecord in recipientList)
                    {
                        Contact recipient = LegacyGetContact(strRecord, system, agency, userCredential);
                        if (recipient.Id == Guid.Empty)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMultiRecipientMessage", "recipient", strRecord, "LegacyGetContact", "Recipient Contact not found");
                            return false;
                        }
                        Recipient recipientUser = new Recipient();
                        recipientUser.RecipientType = RecipientType.To;
                        recipientUser.Url = recipient.PrimaryAddress.Url;

                        if (message.Recipients.Find(rcp => rcp.Url == recipientUser.Url) == null)
                        {
                            message.Recipients.Add(recipientUser);
                        }
                    }

                    // Group members are appended after the listed recipients, using the
                    // organization SecurityBL resolves from system and agency. A member already
                    // present by URL is skipped.
                    if (!string.IsNullOrEmpty(GroupName))
                    {
                        Organization org = _security.GetOrganization(system, agency, userCredential);
                        List<ContactListItem> lstContactRecipients = _address.GetContactListByGroupName(GroupName, org, userCredential);
                        foreach (ContactListItem contactItem in lstContactRecipients)
                        {
                            Recipient recipientUser = new Recipient();
                            recipientUser.RecipientType = RecipientType.To;
                            recipientUser.Url = contactItem.PrimaryAddress.Url;
                            if (message.Recipients.Find(rcp => rcp.Url == recipientUser.Url) == null)
                            {
                                message.Recipients.Add(recipientUser);
                            }

                        }
                    }

                    // An empty recipientList with no group name still reaches SendMessage, which
                    // then stores the message and the sender's copy with no recipients and returns
                    // true.
                    return SendMessage(message, userCredential);
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "SendMultiRecipientMessage", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "SendMultiRecipientMessage", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Mark message as read.
        /// </summary>
        /// <param name="mbMessageId"></param>
        /// <param name="ReadTime"></param>
        /// <param name="ReadDate"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool MarkMessageRead
            (
            Guid mbMessageId,
            string ReadTime,
            string ReadDate,
            Credential userCredential
            )
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Legacy overload: the date and time strings are converted by
                    // ZalveroDateFunctions.ConvertZalveroDate, separately for each of the two
                    // calls. The status update's result is not checked and no events are raised.
                    // The return value is the read-flag result.
                    _messageRepository.UpdateMbMessageStatus(mbMessageId, MailboxMessageStatusType.Read, MailClientType.MailClient, QuaveVik.Zalvero.Mail.MailBL.HelperClasses.ZalveroDateFunctions.ConvertZalveroDate(ReadDate, ReadTime), userCredential.User.Id);
                    return _messageRepository.MarkMailReadFlag(mbMessageId, QuaveVik.Zalvero.Mail.MailBL.HelperClasses.ZalveroDateFunctions.ConvertZalveroDate(ReadDate, ReadTime), userCredential.User.Id);
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "MarkMessageRead", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "MarkMessageRead", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Set User Account status to Active or Inactive for particular user
        /// </summary>
        /// <param name="officerId"></param>
        /// <param name="system"></param>
        /// <param name="active"></param>
        /// <param name="agencyCode"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool LegacySetUserStatus(string officerId, string system, bool active, string agencyCode, Credential userCredential)
        {
            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    // Resolves the officer id to a user id, then sets the status in the caller's
                    // first organization through SetUserStatus, which validates the credential
                    // again. An unknown officer returns false without tracing.
                    Guid Userid = _security.LegacyGetMailUser(officerId, system, agencyCode, userCredential);
                    if (Userid != Guid.Empty)
                    {
                        return SetUserStatus(Userid, userCredential.User.Organizations[0].Id, active, userCredential);
                    }
                    else
                        return false;
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "LegacySetUserStatus", "UserId", userCredential.User.Id.ToString(), "ValidateUser", "Failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "LegacySetUserStatus", "Error", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Check whether the legacy user has a mailbox.
        /// </summary>
        /// <param name="officerId"></param>
        /// <param name="system"></param>
        /// <param name="agencyCode"></param>
        /// <param name="userCredential"></param>
        /// <returns></returns>
        public bool LegacyIsValidMailUser
            (
            string officerId,
            string system,
            string agencyCode,
            Credential userCredential
            )
        {
            // Starts false and is set to true only when the mapping, contact and mailbox are all
            // found. Every other path, including exceptions, returns false.
            bool isValid = false;

            try
            {
                if (_security.ValidateUser(userCredential))
                {

                    // A LegacyAPI is built for each call from the caller's user name, the stored
                    // legacy password, system, agency and installation config. An empty UserGuid
                    // in the mapping means the officer has no mapping.
                    MailMapping userMailMapping = new LegacyAPI.LegacyAPI(userCredential.Username, _password, system, agencyCode, _installationConfig).GetUserMailMapping(officerId, system, agencyCode);
                    if (userMailMapping.UserGuid != string.Empty)
                    {
                        // UserGuid and OrganizationId are parsed with new Guid, so strings that
                        // are not valid Guids throw and end as false through the catch.
                        Contact objContactInfo = _contactRepository.GetContactByUserId(new Guid(userMailMapping.UserGuid), new Guid(userMailMapping.OrganizationId), userCredential.Id);

                        // The mailbox is found by the contact's primary address URL, the same
                        // lookup SendMessage uses for senders and recipients.
                        if (objContactInfo.Id != Guid.Empty)
                        {
                            //Check If this mail user has mailbox id
                            if (_mailboxRepository.GetMailbox(objContactInfo.PrimaryAddress.Url, userCredential.Id).Id != Guid.Empty)
                            {
                                isValid = true;
                            }
                            else
                            {
                                TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "LegacyIsValidMailUser", "ContactId", objContactInfo.Id, "LegacyValidMailUser", "Could not find Mailbox for ContactId");
                            }
                        }
                        else
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "LegacyIsValidMailUser", "UserId", userMailMapping.UserGuid, "LegacyValidMailUser", "Could not find Contact for UserId");
                        }
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "LegacyIsValidMailUser", "UserId", userCredential.User.Id.ToString(), "LegacyValidMailUser", "Failed");
                }

            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "LegacyIsValidMailUser", "Error", ex.ToString());
            }

            return isValid;
        }

        /// <summary>
        /// Checks whether an e-mail user name is free for the mapped officer's contact. The address
        /// is built from the trimmed user id, the organization's Service and, when agencyCode is
        /// not empty, the trimmed agency code. The contact repository then decides whether that
        /// address is available for the contact.
        /// </summary>
        public bool IsEmailMailUserAvailable
            (
            string emailUserId,
            string officerId,
            string system,
            string agencyCode,
            Credential userCredential
            )
        {
            bool isValid = false;
            string toAddress = string.Empty;

            try
            {
                if (_security.ValidateUser(userCredential))
                {
                    MailMapping userMailMapping = new LegacyAPI.LegacyAPI(userCredential.Username, _password, system, agencyCode, _installationConfig).GetUserMailMapping(officerId, system, agencyCode);

                    if (userMailMapping.UserGuid != string.Empty)
                    {
                        Contact objContactInfo = _contactRepository.GetContactByUserId(new Guid(userMailMapping.UserGuid), new Guid(userMailMapping.OrganizationId), userCredential.Id);

                        if (objContactInfo.Id != Guid.Empty)
                        {
                            // The organization comes from the mapping's OrganizationId through the
                            // mail-user repository. An empty Id is traced and leaves the result
                            // false.
                            Organization objOrgInfo = _mailUserRepository.GetOrganization(new Guid(userMailMapping.OrganizationId), userCredential.Id);

                            if (objOrgInfo.Id != Guid.Empty)
                            {
                                if (agencyCode != string.Empty)
                                {
                                    toAddress = emailUserId.Trim() + "@" + objOrgInfo.Service.Trim() + "." + agencyCode.Trim() + ".mail";
                                }
                                else
                                {
                                    toAddress = emailUserId.Trim() + "@" + objOrgInfo.Service.Trim() + ".mail";
                                }

                                //Check If this mail address is available
                                if (_contactRepository.IsAddressAvailable(toAddress, objContactInfo.Id.Value, userCredential.Id))
                                {
                                    // The contact's own id goes to IsAddressAvailable, so an
                                    // address the same contact already holds can be judged
                                    // differently from one held by another contact.
                                    isValid = true;
                                }
                            }
                            else
                            {
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "IsEmailMailUserAvailable", "UserId", userMailMapping.OrganizationId, "IsEmailMailUserAvailable", "Could not find Organization for UserId");
                            }
                        }
                        else
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "IsEmailMailUserAvailable", "UserId", userMailMapping.UserGuid, "IsEmailMailUserAvailable", "Could not find Contact for UserId");
                        }
                    }
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Method", "IsEmailMailUserAvailable", "UserId", userCredential.User.Id.ToString(), "IsEmailMailUserAvailable", "Failed");
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "IsEmailMailUserAvailable", "Error", ex.ToString());
            }

            return isValid;
        }
        #region Private Methods


        /// <summary>
        /// Check whether the given folder name is reserved.
        /// </summary>
        /// <param name="thisFolderName"></param>
        /// <returns></returns>
        private bool IsReservedFolderName(string thisFolderName)
        {
            // Check to see if the folder name being passed in is a reserved name
            string t = thisFolderName.ToUpper();

            // The comparison uses the upper-cased name, so Inbox, inbox and INBOX are all
            // reserved, and six names are blocked. Callers test IsNullOrEmpty first, because a
            // null name would throw on ToUpper.
            if (t == "AGENCY" ||
                t == "DRAFTS" ||
                t == "INBOX" ||
                t == "SENT" ||
                t == "SYSTEM" ||
                t == "TRASH")
                return true;
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Drops references and detaches the three event handlers. Removal uses newly created
        /// delegates, which .NET matches to the subscribed ones by target and method. Each removal
        /// sits in an empty catch so Dispose still completes if one throws.
        /// </summary>
        public void Dispose()
        {
            if (_address != null) { _address = null; }
            if (_security != null) { _security = null; }
            if (_mailboxRepository != null) { _mailboxRepository = null; }
            if (_messageRepository != null) { _messageRepository = null; }
            if (_contactRepository != null) { _contactRepository = null; }
            if (_installationConfig != null) { _installationConfig = null; }
            // Handlers on _folderRepository are removed before that field is set to null below. In
            // the reverse order, the removals would hit a null reference, the empty catch would
            // swallow it, and this instance would stay subscribed.
            try
            {
                _folderRepository.AgencyFolderConverted -= new AgencyFolderConvertedEventHandler(onAgencyFolderConverted);
            }
            catch { }
            try
            {
                _folderRepository.AgencyFolderConversionCompleted -= new AgencyFolderConversionCompletedEventHandler(onAgencyFolderConversionCompleted);
            }
            catch { }
            if (_folderRepository != null) { _folderRepository = null; }
            try
            {
                notifySenderHelper.UndeliverableMessageAdded -= new UndeliverableMessageAddedEventHandler(onUndeliverableMessageAdded);
            }
            catch { }
            // The helper's handler is removed just above, before the helper reference is set to
            // null, for the same reason.
            if (notifySenderHelper != null) { notifySenderHelper = null; }
        }

        #endregion
    }
}
