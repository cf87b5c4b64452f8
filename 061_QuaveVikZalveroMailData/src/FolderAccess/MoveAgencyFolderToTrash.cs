/*
 * Moves an organization-level master folder and its subfolder tree to trash in each mailbox linked
 * to it, then marks the master records as trash. MoveToTrash drives the sequence. It stores the
 * caller's IDs in fields, takes a snapshot of the per-mailbox folders tied to the master, and
 * finds the mover's mailbox in the folder's organization. It then converts every other mailbox's
 * copy, then the mover's copy, and last the master records. Each mailbox copy is re-saved through
 * USP_MbFolder_SAV with its master link cleared and FolderType 0, so it becomes an ordinary
 * mailbox folder. Progress and completion are reported through two events, and all database work
 * goes through the repository built in the constructor and released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Mail.Data.MailMessageAccess;
using QuaveVik.Zalvero.Mail.Data.FolderAccess;
using QuaveVik.Zalvero.Mail.Data.UserAccess;

namespace QuaveVik.Zalvero.Mail.Data.FolderAccess {
    /// <summary>
    /// Conversion progress event arguments
    /// </summary>
    public class AgencyFolderConvertedEventArgs : EventArgs {
        /// <summary>
        /// Progress counters: which mailbox out of how many is being processed, and which folder
        /// out of how many within that mailbox; both positions start at 1.
        /// </summary>
        public long TotalUsersToConvert { get; set; }
        public long UserBeingConverted { get; set; }
        public long TotalFoldersToConvert { get; set; }
        public long FolderBeingConverted { get; set; }
    }

    /// <summary>
    /// Conversion Complete event arguments
    /// </summary>
    public class AgencyFolderConversionCompletedEventArgs : EventArgs {
        /// <summary>
        /// Every raise in this file sets this to true, both on a normal finish and after a caught
        /// exception.
        /// </summary>
        public bool IsComplete { get; set; }
    }

    /// <summary>
    /// MoveToTrash overwrites the per-call fields on each call, and the helpers read
    /// _userWhoMovedID and _mbFoldersListBeforeUpdate from them, so calls on one instance must not
    /// overlap.
    /// </summary>
    internal class MoveAgencyFolderToTrash : IDisposable {
        #region Private Data

        private IRepository _mailRepository;
        private UserData _userData;
        /// <summary>
        /// Maps the first column of USP_GetFoldersFromMaster_SEL, which is compared with mailbox
        /// IDs, to the second column or null; MoveToTrash fills it and
        /// UpdateAllUsersExceptPersonWhoMoved iterates it.
        /// </summary>
        private Dictionary<Guid, Guid?> _mbFoldersListBeforeUpdate;
        private Mailbox _userMailbox;

        private Guid _userTrashFolderID = Guid.Empty;
        private Guid _userTrashFolderMailboxID = Guid.Empty;
        /// <summary>
        /// UserID of person that moved the agency folder
        /// </summary>
        private Guid? _userWhoMovedID = Guid.Empty;

        #endregion

        #region Public Event
        /// <summary>
        /// Raised while the conversion progresses and when it is complete
        /// </summary>
        public event AgencyFolderConvertedEventHandler AgencyFolderConverted;
        /// <summary>
        /// A failure while converting the mover's own copy raises this twice: once from that
        /// method's catch block and again at the end of MoveToTrash.
        /// </summary>
        public event AgencyFolderConversionCompletedEventHandler AgencyFolderConversionCompleted;

        #endregion

        #region Constructor
        /// <summary>
        /// The repository comes from the factory as a Pervasive repository and is disposed in
        /// Dispose; every stored procedure call below goes through it.
        /// </summary>
        public MoveAgencyFolderToTrash(string connectString)
        {
            DatabaseHelperFactory helperFactory = new DatabaseHelperFactory();

            _mailRepository = helperFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
            _userData = new UserData(connectString);
        }

        #endregion

        /// <summary>
        /// Move Agency folder to trash
        /// </summary>
        /// <param name="userAgencyFolderMoved"></param>
        /// <param name="userTrashFolderID"></param>
        /// <param name="userTrashFolderMailboxID"></param>
        /// <param name="userWhoMovedID"></param>
        /// <returns></returns>
        public  bool MoveToTrash(FolderMasterRecord userAgencyFolderMoved, Guid userTrashFolderID, Guid userTrashFolderMailboxID, Guid? userWhoMovedID)
        {
            // These fields must be set before any helper runs, because GetAllSubfolders and the
            // message count lookup read _userWhoMovedID.
            _userTrashFolderID = userTrashFolderID;
            _userTrashFolderMailboxID = userTrashFolderMailboxID;
            _userWhoMovedID = userWhoMovedID;

            // The snapshot is taken before any save, so the saves below cannot change which
            // mailboxes get visited.
            _mbFoldersListBeforeUpdate = GetListOfAllMbFoldersBeforeUpdate(userAgencyFolderMoved);

            // _userWhoMovedID.Value and OrganizationID.Value throw InvalidOperationException when
            // null; the mover's ID is passed as both the lookup user and the access user.
            Mailbox userMailbox = GetUserMailbox(_userWhoMovedID.Value, userAgencyFolderMoved.OrganizationID.Value, _userWhoMovedID.Value);

            bool result = false;
            // Other mailboxes are converted only when the snapshot is non-empty and the mover has
            // a mailbox in this organization; on failure the helper has already raised the
            // completion event, so the method returns at once.
            if (_mbFoldersListBeforeUpdate.Count > 0 && userMailbox.Id != Guid.Empty) {
                 if (!UpdateAllUsersExceptPersonWhoMoved(userAgencyFolderMoved, userMailbox.Id)) {
                     return false;
                 }
            }

            // Without a mover mailbox nothing is saved for the mover and the result stays false,
            // but completion is still raised.
            if (userMailbox.Id != Guid.Empty) {
                result = ChangetoUserFolderForUserWhoMadeTheMove(userAgencyFolderMoved, userMailbox.Id);
            }
            ConversionCompleted(true);

            return result;
        }

        /// <summary>
        /// Get List of All Folders in Agency before update
        /// </summary>
        /// <param name="userAgencyFolderMoved"></param>
        /// <returns></returns>
        private Dictionary<Guid, Guid?> GetListOfAllMbFoldersBeforeUpdate(FolderMasterRecord userAgencyFolderMoved) {
            // .Value throws InvalidOperationException when the record carries no master ID.
            return GetMbFoldersFromMaster(userAgencyFolderMoved.MbFolderMasterID.Value);
        }

        /// <summary>
        /// Update All users in agency when folder is to be moved to trash
        /// </summary>
        /// <param name="userAgencyFolderMoved"></param>
        /// <param name="userMailboxID"></param>
        /// <returns></returns>
        private bool UpdateAllUsersExceptPersonWhoMoved(FolderMasterRecord userAgencyFolderMoved, Guid userMailboxID) {
            bool result = false;
            // The total counts every snapshot entry, including the mover's own mailbox, while
            // folderConvertCount advances only for other mailboxes; with 4 entries including the
            // mover, the reports run from user 1 to 3 of 4.
            long folderListCount = _mbFoldersListBeforeUpdate.Count<KeyValuePair<Guid, Guid?>>();
            long folderConvertCount = 1;
            try {
                foreach (KeyValuePair<Guid, Guid?> kvp in _mbFoldersListBeforeUpdate) {
                    // The mover's mailbox is skipped here and handled afterwards by
                    // ChangetoUserFolderForUserWhoMadeTheMove.
                    if (kvp.Key != userMailboxID) {
                        Guid mBoxID = kvp.Key;
                        Guid? mbFolderID;
                        MbFolderRecord userFolder;
                        List<Guid> mbFolders;

                        long foldersToConvert;
                        long folderToConvert;

                        // The cast throws if the master ID is null; an empty lookup result gives
                        // Guid.Empty rather than an exception.
                        mbFolderID = GetMbFolderFromList(mBoxID, (Guid)userAgencyFolderMoved.MbFolderMasterID);
                        userFolder = GetMbFolder(mbFolderID);
                        mbFolders = GetAllSubfolders(mbFolderID);
                        // The count covers the folder itself plus its subfolders: with 3
                        // subfolders it is 4, the first event reports folder 1 of 4, and the
                        // subfolders report 2, 3 and 4.
                        foldersToConvert = (long)mbFolders.Count() + 1;
                        folderToConvert = 1;

                        UpdateConversion(folderListCount, folderConvertCount, foldersToConvert, folderToConvert);

                        //Get Messages in this folder count
                        Dictionary<string, object> lookupParameters = new Dictionary<string, object>();
                        lookupParameters.Add("MbFolderID", mbFolderID);
                        lookupParameters.Add("UserID", _userWhoMovedID);

                        // The procedure is called with this mailbox's folder and the mover's user
                        // ID, and its boolean answer picks the branch; result is overwritten for
                        // each mailbox and is not what the method returns.
                        result = _mailRepository.ExecuteReturnBoolSP("USP_MessageInMailboxCount", lookupParameters);
                        if (result) {
                            // True branch: the folder and each subfolder keep their own parent and
                            // status; only the master link and FolderType change.
                            MbFolderSaveForOtherUsers(userFolder, userFolder.MbFolderID_Parent, false);
                            try {
                                // Subfolders are saved in the reverse of the order
                                // USP_GetAllSubfolders returns them; a list with 0 or 1 entries is
                                // left as is.
                                if (mbFolders.Count > 1) 
                                    mbFolders.Reverse();
                            } catch {
                            }
                            foreach (Guid mbID in mbFolders) {
                                folderToConvert++;
                                UpdateConversion(folderListCount, folderConvertCount, foldersToConvert, folderToConvert);
                                MbFolderRecord folderItem = GetMbFolder(mbID);
                                MbFolderSaveForOtherUsers(folderItem, folderItem.MbFolderID_Parent, false);
                            }
                        } else {
                            // False branch: the top folder and every subfolder are re-parented
                            // directly under that mailbox's trash folder with Status Trash, so the
                            // tree lies flat there rather than nested.
                            MbFolderSaveForOtherUsers(userFolder, MbFolderTrashID(userFolder.MailboxID), true);
                            try {
                                if (mbFolders.Count > 1)
                                    mbFolders.Reverse();
                            } catch {
                            }
                            foreach (Guid mbID in mbFolders) {
                                folderToConvert++;
                                UpdateConversion(folderListCount, folderConvertCount, foldersToConvert, folderToConvert);
                                MbFolderRecord folderItem = GetMbFolder(mbID);
                                MbFolderSaveForOtherUsers(folderItem, MbFolderTrashID(folderItem.MailboxID), true);
                            }
                        }
                        // Advances only after a mailbox other than the mover's is finished, so it
                        // is the position of the next such mailbox.
                        folderConvertCount ++;
                    }
                }
                // True whenever no exception escapes, whatever the stored procedure answers were.
                return true;
            } catch {
                // Any exception ends the whole loop; mailboxes converted before it keep their
                // saved changes, and the caller sees false.
                ConversionCompleted(true);
                return false;
            }

        }
        /// <summary>
        /// Save folders for person who initiated the move
        /// </summary>
        /// <param name="userAgencyFolderMoved"></param>
        /// <param name="userMailboxID"></param>
        /// <returns></returns>
        private bool ChangetoUserFolderForUserWhoMadeTheMove(FolderMasterRecord userAgencyFolderMoved, Guid userMailboxID) {
            try {
                Guid? mbFolderID;
                MbFolderRecord userFolder;
                List<Guid> mbFolders;

                // The mover's copy is found the same way as the other mailboxes' copies, through
                // the mailbox ID and the master ID.
                mbFolderID = GetMbFolderFromList(userMailboxID, (Guid)userAgencyFolderMoved.MbFolderMasterID);
                userFolder = GetMbFolder(mbFolderID);
                mbFolders = GetAllSubfolders(mbFolderID);

                // Only the top folder goes under its mailbox's trash folder, and it keeps its
                // stored status instead of being set to Trash.
                MbFolderSaveForUserWhoMoved(userFolder, MbFolderTrashID(userFolder.MailboxID));

                try {
                    if (mbFolders.Count > 1)
                        mbFolders.Reverse();
                } catch {
                }
                foreach (Guid mbID in mbFolders) {
                    MbFolderRecord folderItem = GetMbFolder(mbID);
                    // Subfolders keep their own parent, so the mover's tree stays nested beneath
                    // the moved folder.
                    MbFolderSaveForUserWhoMoved(folderItem, folderItem.MbFolderID_Parent);
                }

                // The master records are updated only after the mover's copies are saved, and the
                // outcome of that update is what MoveToTrash returns.
                return UpdateAgencyFolder(userAgencyFolderMoved);
            } catch {
                ConversionCompleted(true);
                return false;
            }
        }
        /// <summary>
        /// Update Agency folder 
        /// </summary>
        /// <param name="userAgencyFolderMoved"></param>
        /// <returns></returns>
        private bool UpdateAgencyFolder(FolderMasterRecord userAgencyFolderMoved) {
            bool result = false;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The master ID is passed as the folder ID, and the list is fetched before the master
            // is saved, so it reflects the tree as it stood before this update.
            List<Guid> mbFolders = GetAllSubfolders(userAgencyFolderMoved.MbFolderMasterID);


            parameters.Clear();
            parameters.Add("MbFolderMasterID", userAgencyFolderMoved.MbFolderMasterID);
            parameters.Add("OrganizationID", userAgencyFolderMoved.OrganizationID);
            // A null parent puts the master at top level, and the Status of Trash marks it
            // trashed.
            parameters.Add("MbFolderID_Parent", null);
            parameters.Add("DisplayNameShort", userAgencyFolderMoved.DisplayNameShort);
            parameters.Add("DisplayNameLong", userAgencyFolderMoved.DisplayNameLong);
            parameters.Add("SiblingPosition", userAgencyFolderMoved.SiblingPosition);
            parameters.Add("FolderType", userAgencyFolderMoved.FolderType);
            parameters.Add("Status", (int)MasterFolderType.Trash);
            // The time is sent as text in this format, which drops sub-second precision and any
            // time zone kind.
            parameters.Add("ModifiedTimeUTC", userAgencyFolderMoved.ModifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
            parameters.Add("ModifiedUserID", userAgencyFolderMoved.ModifiedUserID);

            result = _mailRepository.ExecuteSuccessSP("USP_MasterFolderWithParent_SAV", parameters);

            try {
                if (mbFolders.Count > 1)
                    mbFolders.Reverse();
            } catch 
            { 
            }
            foreach (Guid mbID in mbFolders) {
                MbFolderRecord folderItem = GetMbFolder(mbID);
                parameters.Clear();
                // Each subfolder is updated through its own master link, read from the mailbox
                // folder row.
                parameters.Add("MbFolderMasterID", folderItem.MbFolderID_Master);
                parameters.Add("OrganizationID", folderItem.OrganizationID);
                parameters.Add("MbFolderID_Parent", null);
                parameters.Add("DisplayNameShort", folderItem.DisplayNameShort);
                parameters.Add("DisplayNameLong", folderItem.DisplayNameLong);
                parameters.Add("SiblingPosition", folderItem.SiblingPosition);
                parameters.Add("FolderType", folderItem.FolderType);
                parameters.Add("Status", (int)MasterFolderType.Trash);
                parameters.Add("ModifiedTimeUTC", folderItem.ModifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
                parameters.Add("ModifiedUserID", folderItem.ModifiedUserID);

                // result is overwritten on each pass, so the return value reflects only the last
                // save, or the master save when there are no subfolders.
                result = _mailRepository.ExecuteSuccessSP("USP_MasterFolderWithParent_SAV", parameters);
            }

            return result;
        }
        /// <summary>
        /// Saves Mailbox folder for User Who MovedID and also changes to user folder system
        /// </summary>
        /// <param name="folderRecord"></param>
        /// <param name="mdFolderParentID"></param>
        /// <returns></returns>
        private Guid MbFolderSaveForUserWhoMoved(MbFolderRecord folderRecord, Guid? mdFolderParentID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("MbFolderID", folderRecord.MbFolderID);
            // A cleared master link and FolderType 0 detach the folder from the master; unlike the
            // other-users save, the status is always kept as stored.
            parameters.Add("MbFolderID_Master", null);
            parameters.Add("OrganizationID", folderRecord.OrganizationID);
            parameters.Add("MailboxID", folderRecord.MailboxID);
            parameters.Add("MbFolderID_Parent", mdFolderParentID);
            parameters.Add("DisplayNameShort", folderRecord.DisplayNameShort);
            parameters.Add("DisplayNameLong", folderRecord.DisplayNameLong);
            parameters.Add("SiblingPosition", folderRecord.SiblingPosition);
            parameters.Add("FolderType", 0);
            parameters.Add("Status", folderRecord.Status);
            parameters.Add("ModifiedTimeUTC", folderRecord.ModifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
            parameters.Add("ModifiedUserID", folderRecord.ModifiedUserID);
            // new Guid throws FormatException if the procedure returns text that is not a GUID,
            // and ArgumentNullException for null.
            return new Guid(_mailRepository.ExecuteReturnStringSP("USP_MbFolder_SAV", parameters));
        }
        /// <summary>
        /// Saves Mailbox folder for Other Users
        /// </summary>
        /// <param name="folderRecord"></param>
        /// <param name="mdFolderParentID"></param>
        /// <param name="parentIsTrash"></param>
        /// <returns></returns>
        private Guid MbFolderSaveForOtherUsers(MbFolderRecord folderRecord, Guid? mdFolderParentID, bool parentIsTrash)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("MbFolderID", folderRecord.MbFolderID);
            parameters.Add("MbFolderID_Master", null);
            parameters.Add("OrganizationID", folderRecord.OrganizationID);
            parameters.Add("MailboxID", folderRecord.MailboxID);
            parameters.Add("MbFolderID_Parent", mdFolderParentID);
            parameters.Add("DisplayNameShort", folderRecord.DisplayNameShort);
            parameters.Add("DisplayNameLong", folderRecord.DisplayNameLong);
            parameters.Add("SiblingPosition", folderRecord.SiblingPosition);
            parameters.Add("FolderType", 0);

            // parentIsTrash only chooses the Status; the parent itself always comes from the
            // caller.
            if (parentIsTrash) {
                parameters.Add("Status", (int)MasterFolderType.Trash);
            } else {
                parameters.Add("Status", folderRecord.Status);
            }

            parameters.Add("ModifiedTimeUTC", folderRecord.ModifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
            parameters.Add("ModifiedUserID", folderRecord.ModifiedUserID);
            return new Guid(_mailRepository.ExecuteReturnStringSP("USP_MbFolder_SAV", parameters));
        }
        /// <summary>
        /// Gets all subfolders of Parent ID
        /// </summary>
        /// <param name="mbFolderID"></param>
        /// <returns></returns>
        private List<Guid> GetAllSubfolders(Guid? mbFolderID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            List<Guid> mbFolders = new List<Guid>();

            parameters.Clear();
            // The lookup is scoped by the mover's user ID, even when collecting folders inside
            // other users' mailboxes.
            parameters.Add("MbFolderID", mbFolderID);
            parameters.Add("UserID", _userWhoMovedID);
            DataTable lookupResults;
            lookupResults = _mailRepository.FetchDataTableSP("USP_GetAllSubfolders", parameters);
            foreach (DataRow parentFolder in lookupResults.Rows)
            {
                // Only the first column is read, and rows whose first column is null are skipped.
                if (parentFolder[0] != System.DBNull.Value)
                {
                    mbFolders.Add((Guid)parentFolder[0]);
                }
            }
            return mbFolders;
        }
        /// <summary>
        /// Gets Trash Folder ID
        /// </summary>
        /// <param name="mailboxID"></param>
        /// <returns></returns>
        private Guid MbFolderTrashID(Guid? mailboxID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("MailboxID", mailboxID);
            // Expects the procedure to return the trash folder's ID as text; a non-GUID or null
            // reply throws here.
            return new Guid(_mailRepository.ExecuteReturnStringSP("USP_MbFolder_GETTrashID", parameters));
        }
        /// <summary>
        /// Get MbBoxFolder Parents from Agency
        /// </summary>
        /// <param name="MasterFolderId"></param>
        /// <returns></returns>
        private Dictionary<Guid, Guid?> GetMbFoldersFromMaster(Guid MasterFolderId)
        {
            Dictionary<string, object> lookupParameters = new Dictionary<string, object>();
            Dictionary<Guid, Guid?> folders = new Dictionary<Guid, Guid?>();

            lookupParameters.Add("MbFolderMasterID", MasterFolderId);
            DataTable mbAgencyFolders;
            mbAgencyFolders = _mailRepository.FetchDataTableSP("USP_GetFoldersFromMaster_SEL", lookupParameters);
            foreach (DataRow mbFolderRow in mbAgencyFolders.Rows) {
                // Rows with a null key are skipped; a repeated key makes Dictionary.Add throw
                // ArgumentException, which escapes MoveToTrash because no handler surrounds the
                // snapshot.
                if (mbFolderRow[0] != System.DBNull.Value) {
                    if (mbFolderRow[1] != System.DBNull.Value) {
                        folders.Add((Guid)mbFolderRow[0], (Guid)mbFolderRow[1]);
                    } else {
                        folders.Add((Guid)mbFolderRow[0], null);
                    }
                }
            }
            return folders;
        }
        /// <summary>
        /// Get Mailbox Folder from list of Mail Box folders 
        /// </summary>
        /// <param name="mailboxID"></param>
        /// <param name="masterFolderId"></param>
        /// <returns></returns>
        private Guid GetMbFolderFromList(Guid mailboxID, Guid masterFolderId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("MailBoxID", mailboxID);
            parameters.Add("MbFolderMasterID", masterFolderId);
            string lookUpID = _mailRepository.ExecuteReturnStringSP("USP_MbFolder_GETwithMasterID", parameters);
            // A null or empty reply becomes Guid.Empty instead of an exception.
            if (!string.IsNullOrEmpty(lookUpID)) {
                return new Guid(lookUpID);
            } else {
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Get a mailbox folder
        /// </summary>
        /// <param name="mbFolderID"></param>
        /// <returns></returns>
        private MbFolderRecord GetMbFolder(Guid? mbFolderID)
        {
            MbFolderRecord folderItem = new MbFolderRecord();
            Dictionary<string, object> lookupParameters = new Dictionary<string, object>();

            lookupParameters.Add("MbFolderID", mbFolderID);

            DataTable folderTable;
            folderTable = _mailRepository.FetchDataTableSP("USP_MbFolder_GET", lookupParameters);
            // With no row a blank record is returned; with several rows only the first is used.
            if (folderTable.Rows.Count > 0)
            {
                folderItem = this.FillFolderRecord(folderTable.Rows[0]);
            }

            return folderItem;
        }
        /// <summary>
        ///  Creates a MbFolderRecord data object from the folderRow DataRow
        /// </summary>
        /// <param name="folderRow"></param>
        /// <returns></returns>
        private MbFolderRecord FillFolderRecord(DataRow folderRow)
        {
            MbFolderRecord folderItem = new MbFolderRecord();
            // Each column is copied only when it is not DBNull; a missing value keeps whatever a
            // new MbFolderRecord holds.
            if (!DBNullHelper.IsDBNull(folderRow["MbFolderID"]))
            {
                folderItem.MbFolderID = (Guid)folderRow["MbFolderID"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["MbFolderID_Master"]))
            {
                // The master and parent links are also skipped when their text form is empty.
                if (!String.IsNullOrEmpty(folderRow["MbFolderID_Master"].ToString()))
                    folderItem.MbFolderID_Master = (Guid)folderRow["MbFolderID_Master"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["MbFolderID_Parent"]))
            {
                if (!String.IsNullOrEmpty(folderRow["MbFolderID_Parent"].ToString()))
                    folderItem.MbFolderID_Parent = (Guid)folderRow["MbFolderID_Parent"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["OrganizationID"]))
            {
                folderItem.OrganizationID = (Guid)folderRow["OrganizationID"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["MailboxID"]))
            {
                folderItem.MailboxID = (Guid)folderRow["MailboxID"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["DisplayNameShort"]))
            {
                folderItem.DisplayNameShort = (string)folderRow["DisplayNameShort"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["DisplayNameLong"]))
            {
                folderItem.DisplayNameLong = (string)folderRow["DisplayNameLong"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["SiblingPosition"]))
            {
                // The casts assume the column's stored type; an int column returned as another
                // numeric type throws InvalidCastException.
                folderItem.SiblingPosition = (int)folderRow["SiblingPosition"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["FolderType"]))
            {
                folderItem.FolderType = (int)folderRow["FolderType"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["Status"]))
            {
                folderItem.Status = (int)folderRow["Status"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["ModifiedTimeUTC"]))
            {
                folderItem.ModifiedTimeUTC = (DateTime)folderRow["ModifiedTimeUTC"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["ModifiedUserID"]))
            {
                folderItem.ModifiedUserID = (Guid)folderRow["ModifiedUserID"];
            }
            return folderItem;
        }

        /// <summary>
        /// Get user mailbox for userID
        /// </summary> 
        /// <param name="userID"></param>
        /// <param name="organizationId"></param>
        /// <param name="accessUserId"></param>
        /// <returns></returns>
        private Mailbox GetUserMailbox(Guid userID, Guid organizationId, Guid accessUserId)
        {
            Mailbox userMailboxItem = new Mailbox();

            Dictionary<string, object> lookupParameters = new Dictionary<string, object>();
            lookupParameters.Add("UserID", userID);
            DataTable mbTable;
            // The procedure is filtered only by user; the organization is matched in the loop
            // below.
            mbTable = _mailRepository.FetchDataTableSP("USP_UserMb_SEL", lookupParameters);
            if (mbTable.Rows.Count > 0)
            {
                foreach (DataRow mailboxRow in mbTable.Rows)
                {
                    // Rows for other organizations are ignored, and if several rows match, later
                    // ones overwrite earlier values; if none match, Id keeps what new Mailbox()
                    // gave it, which MoveToTrash compares with Guid.Empty.
                    if(!DBNullHelper.IsDBNull(mailboxRow["OrganizationID"]) && organizationId == (Guid)mailboxRow["OrganizationID"])
                    {
                        if (!DBNullHelper.IsDBNull(mailboxRow["MailboxID"]))
                        {
                            userMailboxItem.Id = (Guid)mailboxRow["MailboxID"];
                        }
                        if (!DBNullHelper.IsDBNull(mailboxRow["OrganizationID"]))
                        {
                            userMailboxItem.OrganizationId = (Guid)mailboxRow["OrganizationID"];
                        }
                        if (!DBNullHelper.IsDBNull(mailboxRow["DisplayNameShort"]))
                        {
                            userMailboxItem.ShortName = (string)mailboxRow["DisplayNameShort"];
                        }
                        if (!DBNullHelper.IsDBNull(mailboxRow["DisplayNameLong"]))
                        {
                            userMailboxItem.LongName = (string)mailboxRow["DisplayNameLong"];
                        }
                        if (!DBNullHelper.IsDBNull(mailboxRow["Status"]))
                        {
                            userMailboxItem.Status = (int)mailboxRow["Status"];
                        }
                        // The user reference is cleared for each matching row.
                        userMailboxItem.User = null;
                    }
                }
            }
            return userMailboxItem;
        }
        #region Raise Converted Event
        /// <summary>
        /// Convert Folder Update Handler
        /// </summary>
        /// <param name="usersToConvertCount"></param>
        /// <param name="userBeingConverted"></param>
        /// <param name="foldersToConvert"></param>
        /// <param name="folderBeingConverted"></param>
        private void UpdateConversion(long usersToConvertCount, long userBeingConverted, long foldersToConvert, long folderBeingConverted)
        {
            // The event is raised only when there are subscribers, with a null sender; handlers
            // run synchronously before the conversion continues.
            if (this.AgencyFolderConverted != null)
            {
                AgencyFolderConvertedEventArgs e = new AgencyFolderConvertedEventArgs();
                e.TotalUsersToConvert = usersToConvertCount;
                e.UserBeingConverted = userBeingConverted;
                e.TotalFoldersToConvert = foldersToConvert;
                e.FolderBeingConverted = folderBeingConverted;
                this.AgencyFolderConverted(null, e);
            }
        }

        /// <summary>
        /// Conversion Complete Handler
        /// </summary>
        /// <param name="isComplete"></param>
        private void ConversionCompleted(bool isComplete)
        {
            // Same pattern as UpdateConversion: no subscribers means nothing is raised, and the
            // sender is null.
            if (this.AgencyFolderConversionCompleted != null)
            {
                AgencyFolderConversionCompletedEventArgs e = new AgencyFolderConversionCompletedEventArgs();
                e.IsComplete = isComplete;
                this.AgencyFolderConversionCompleted(null, e);
            }
        }

       #endregion

        public void Dispose()
        {
            // Only the repository is disposed; the other references are simply dropped, and after
            // the first call the null checks make a second call do nothing.
            if (_userData != null) {
                _userData = null;
            }
            if (_userMailbox != null) {
                _userMailbox = null;
            }

            if (_mbFoldersListBeforeUpdate != null)
            {
                // The snapshot is emptied before the reference is dropped, so any other holder of
                // the same dictionary also sees it empty.
                _mbFoldersListBeforeUpdate.Clear();
            }
            if (_mbFoldersListBeforeUpdate != null)
            {
                _mbFoldersListBeforeUpdate = null;
            }
            if (_mailRepository != null)
            {
                _mailRepository.Dispose();
            }
            if (_mailRepository != null)
            {
                _mailRepository = null;
            }
        }
    } 
}
