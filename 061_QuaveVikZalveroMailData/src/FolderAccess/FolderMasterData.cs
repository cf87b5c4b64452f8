/*
 * Reads and writes organization-level master mail folders through stored procedures, and converts
 * between MailFolder objects and FolderMasterRecord rows. Adds, renames, removals and moves each
 * load or build a FolderMasterRecord and stamp it with the current UTC time and the acting user.
 * The record then goes to one of two save paths. MasterFolderSaveNoParent sends no parent ID.
 * MasterFolderSaveWithParent saves the master row with its parent and then re-saves the folder for
 * each linked mailbox. A move into the trash is handed to MoveAgencyFolderToTrash, whose two
 * conversion events this class raises again as its own; Dispose releases the repository and
 * unhooks those events.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.Data.MailMessageAccess;
using QuaveVik.Zalvero.Mail.Data.UserAccess;

namespace QuaveVik.Zalvero.Mail.Data.FolderAccess
{
    class FolderMasterData : IDisposable
    {
        #region Fields
        /// <summary>
        /// Used here only to resolve the Organization of each folder read back in fillMailFolder.
        /// </summary>
        private UserData _userData;
        /// <summary>
        /// Pervasive-type repository that runs every stored procedure in this class; it is disposed
        /// in Dispose.
        /// </summary>
        private Common.Data.IRepository _mailRepository;
        /// <summary>
        /// Looks up mailbox folders so that a new folder's mailbox-level parent can be mapped to
        /// its master folder.
        /// </summary>
        private MbFolderData _mbFolderData;
        /// <summary>
        /// Performs moves into the trash folder; its events are passed on through this class.
        /// </summary>
        private MoveAgencyFolderToTrash _moveAgencyFolderToTrash;
        #endregion
        #region Events
        /// <summary>
        /// Raised again from _moveAgencyFolderToTrash with the original sender, so subscribers see
        /// the mover, not this class, as sender.
        /// </summary>
        public event AgencyFolderConvertedEventHandler AgencyFolderConverted;
        public event AgencyFolderConversionCompletedEventHandler AgencyFolderConversionCompleted;
        #endregion

        /// <summary>
        /// All four collaborators are built from the same connection string; the event
        /// subscriptions made here are removed again in Dispose.
        /// </summary>
        internal FolderMasterData(string connectString)
        {
            DatabaseHelperFactory helperFactory = new DatabaseHelperFactory();
            _mailRepository = helperFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
            _userData = new UserData(connectString);
            _mbFolderData = new MbFolderData(connectString);
            _moveAgencyFolderToTrash = new MoveAgencyFolderToTrash(connectString);
            //event handlers
            _moveAgencyFolderToTrash.AgencyFolderConverted += new AgencyFolderConvertedEventHandler(onAgencyFolderConverted);
            _moveAgencyFolderToTrash.AgencyFolderConversionCompleted += new AgencyFolderConversionCompletedEventHandler(onAgencyFolderConversionCompleted);
        }

        /// <summary>
        /// A non-empty ParentId takes the parent path. Otherwise the stored row for mailFolder.Id
        /// is loaded, or a blank record is used if none exists. Every field is overwritten from
        /// mailFolder with the parent cleared, and the no-parent procedure saves it.
        /// </summary>
        internal bool AddMasterFolder(MailFolder mailFolder, Guid modifiedUserId)
        {
            if (mailFolder.ParentId != Guid.Empty)
                return AddMasterFolderWithParent(mailFolder, modifiedUserId);
            else
            {
                FolderMasterRecord _folderRecord;

                //Fill the folder master record
                _folderRecord = MasterFolderGet(mailFolder.Id, modifiedUserId);
                _folderRecord.MbFolderMasterID = mailFolder.Id;
                _folderRecord.OrganizationID = mailFolder.Organization.Id;
                // Cleared explicitly because a row loaded by MasterFolderGet may still hold an
                // earlier parent.
                _folderRecord.MbFolderID_Parent = null;
                _folderRecord.DisplayNameShort = mailFolder.ShortName;
                _folderRecord.DisplayNameLong = mailFolder.Name;
                _folderRecord.SiblingPosition = mailFolder.SiblingPosition;
                _folderRecord.FolderType = (int)mailFolder.FolderType;
                _folderRecord.Status = mailFolder.Status;
                // Local clock converted to UTC; the save procedures send it as a string without
                // fractional seconds.
                _folderRecord.ModifiedTimeUTC = System.DateTime.Now.ToUniversalTime();
                _folderRecord.ModifiedUserID = modifiedUserId;

                return MasterFolderSaveNoParent(_folderRecord);
            }
        }

        /// <summary>
        /// ParentId here is a mailbox folder ID, not a master ID. The mailbox folder is fetched and
        /// its MbFolderID_Master becomes the master parent. Unlike the root path, the record is
        /// built fresh rather than loaded, and it is saved with the trash conversion turned off.
        /// </summary>
        private bool AddMasterFolderWithParent(MailFolder mailFolder, Guid modifiedUserId)
        {
            //get the mailbox folder containing the parent information.
            MbFolderRecord _parentMailboxFolderRecord =
                _mbFolderData.MbFolderGet(mailFolder.ParentId, modifiedUserId);
            
            FolderMasterRecord _folderRecord = new FolderMasterRecord();
            _folderRecord.MbFolderMasterID = mailFolder.Id;
            _folderRecord.OrganizationID = mailFolder.Organization.Id;
            _folderRecord.MbFolderID_Parent = _parentMailboxFolderRecord.MbFolderID_Master;
            _folderRecord.DisplayNameShort = mailFolder.ShortName;
            _folderRecord.DisplayNameLong = mailFolder.Name;
            _folderRecord.SiblingPosition = mailFolder.SiblingPosition;
            _folderRecord.FolderType = (int)mailFolder.FolderType;
            _folderRecord.Status = mailFolder.Status;
            _folderRecord.ModifiedTimeUTC = System.DateTime.Now.ToUniversalTime();
            _folderRecord.ModifiedUserID = modifiedUserId;

            return MasterFolderSaveWithParent(_folderRecord, false, Guid.Empty, Guid.Empty);
        }

        /// <summary>
        /// Sets Status to 3 and re-saves the loaded row through the no-parent procedure; no row is
        /// deleted and the other fields keep their loaded values.
        /// </summary>
        internal bool RemoveMasterFolder(Guid mailFolderID, Guid modifiedUserId)
        {
            FolderMasterRecord _folderRecord;

            //Fill the folder master record
            _folderRecord = MasterFolderGet(mailFolderID, modifiedUserId);
            _folderRecord.Status = 3;
            _folderRecord.ModifiedTimeUTC = System.DateTime.Now.ToUniversalTime();
            _folderRecord.ModifiedUserID = modifiedUserId;

            return MasterFolderSaveNoParent(_folderRecord);
        }

        /// <summary>
        /// Only the long display name changes; the short name keeps its loaded value. The save
        /// procedure is picked by whether the stored record has a parent, and null and Guid.Empty
        /// both count as none.
        /// </summary>
        internal bool RenameMasterFolder(Guid mailFolderID, string newName, Guid modifiedUserId)
        {
            bool retVal = false;

            FolderMasterRecord _folderRecord;

            //Fill the folder master record
            _folderRecord = MasterFolderGet(mailFolderID, modifiedUserId);
            _folderRecord.DisplayNameLong = newName;
            _folderRecord.ModifiedTimeUTC = System.DateTime.Now.ToUniversalTime();
            _folderRecord.ModifiedUserID = modifiedUserId;

            if ((_folderRecord.MbFolderID_Parent ?? Guid.Empty) != Guid.Empty)
                retVal = MasterFolderSaveWithParent(_folderRecord, false, Guid.Empty, Guid.Empty);
            else
                retVal = MasterFolderSaveNoParent(_folderRecord);

            return retVal;
        }

        /// <summary>
        /// Passing Guid.Empty as newParentID stores a null parent, so the folder moves to the top
        /// level. The record always goes through MasterFolderSaveWithParent: with
        /// parentIsTrashFolder true the trash mover handles it, and otherwise the master row and
        /// its mailbox folders are re-saved.
        /// </summary>
        internal bool MoveMasterFolder(Guid mailFolderID, Guid newParentID, Guid modifiedUserId, bool parentIsTrashFolder, Guid trashFolderID, Guid trashFolderMailboxID)
        {
            FolderMasterRecord _folderRecord;

            //Fill the folder master record
            _folderRecord = MasterFolderGet(mailFolderID, modifiedUserId);
            if (newParentID != Guid.Empty)
                _folderRecord.MbFolderID_Parent = newParentID;
            else
                _folderRecord.MbFolderID_Parent = null;
            _folderRecord.ModifiedTimeUTC = System.DateTime.Now.ToUniversalTime();
            _folderRecord.ModifiedUserID = modifiedUserId;

            return MasterFolderSaveWithParent(_folderRecord, parentIsTrashFolder, trashFolderID, trashFolderMailboxID);
        }

        /// <summary>
        /// Converts each selected row; fillMailFolder calls _userData.GetOrganization once per
        /// folder, so 20 folders cost one select plus 20 organization lookups.
        /// </summary>
        internal List<MailFolder> GetMasterFolders(Guid organizationId, Guid accessUserId)
        {
            List<FolderMasterRecord> folderMasterList = MasterFolderSelect(null, organizationId, null, null, null, accessUserId);

            List<MailFolder> masterFolderList = new List<MailFolder>();

            folderMasterList.ForEach(fr => masterFolderList.Add(fillMailFolder(fr, accessUserId)));

            return masterFolderList;
        }

        /// <summary>
        /// Null arguments are sent to USP_MbFolderMaster_SEL as null parameter values. Each
        /// returned row becomes one record, and a select with no rows gives an empty list.
        /// </summary>
        internal List<FolderMasterRecord> MasterFolderSelect(Guid? MbFolderID, Guid? OrganizationID, Guid? mbFolderID_Parent, int? FolderType, int? Status, Guid? accessUserId)
        {
            List<FolderMasterRecord> MasterFolders = new List<FolderMasterRecord>();

            Dictionary<String, object> spParams = new Dictionary<string, object>();
            spParams.Add("MbFolderMasterID", MbFolderID);
            spParams.Add("OrganizationID", OrganizationID);
            spParams.Add("MbFolderID_Parent", null);
            spParams.Add("FolderType", FolderType);
            spParams.Add("Status", Status);

            System.Data.DataTable _d;
            _d = _mailRepository.FetchDataTableSP("USP_MbFolderMaster_SEL", spParams);
            foreach (System.Data.DataRow dr in _d.Rows)
            {
                MasterFolders.Add(fillFolderMasterRecord(dr));
            }

            return MasterFolders;
        }

        /// <summary>
        /// Never returns null. With no matching row the result is a new record whose IDs are null
        /// and whose Status and SiblingPosition are 0, which the add path then fills and saves.
        /// Only the first row is used if several come back.
        /// </summary>
        internal FolderMasterRecord MasterFolderGet(Guid mbFolderMasterID, Guid accessUserId)
        {
            FolderMasterRecord _folderMasterRecord = new FolderMasterRecord();

            Dictionary<String, object> spParams = new Dictionary<string, object>();
            spParams.Add("MbFolderMasterID", mbFolderMasterID);

            System.Data.DataTable _d;
            _d = _mailRepository.FetchDataTableSP("USP_MbMasterFolder_GET", spParams);
            if (_d.Rows.Count > 0)
            {
                _folderMasterRecord = fillFolderMasterRecord(_d.Rows[0]);
            }

            return _folderMasterRecord;
        }

        /// <summary>
        /// Sends every record field except the parent. ModifiedTimeUTC goes as a yyyy-MM-dd
        /// HH:mm:ss string, so 14:05:09.750 is saved as 14:05:09. Returns the repository's success
        /// flag.
        /// </summary>
        internal bool MasterFolderSaveNoParent(FolderMasterRecord folderMasterRecord)
        {
            Dictionary<String, object> spParams = new Dictionary<string, object>();
            spParams.Add("MbFolderMasterID", folderMasterRecord.MbFolderMasterID);
            spParams.Add("OrganizationID", folderMasterRecord.OrganizationID);
            spParams.Add("DisplayNameShort", folderMasterRecord.DisplayNameShort);
            spParams.Add("DisplayNameLong", folderMasterRecord.DisplayNameLong);
            spParams.Add("SiblingPosition", folderMasterRecord.SiblingPosition);
            spParams.Add("FolderType", folderMasterRecord.FolderType);
            spParams.Add("Status", folderMasterRecord.Status);
            spParams.Add("ModifiedTimeUTC", folderMasterRecord.ModifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
            spParams.Add("ModifiedUserID", folderMasterRecord.ModifiedUserID);

            return _mailRepository.ExecuteSuccessSP("USP_MasterFolderNoParent_SAV", spParams);
        }

        /// <summary>
        /// Either hands the whole move to MoveAgencyFolderToTrash and returns its result, or saves
        /// the master row and then, if that succeeds, saves the folder once per linked mailbox.
        /// </summary>
        internal bool MasterFolderSaveWithParent(FolderMasterRecord folderMasterRecord, bool parentIsTrashFolder, Guid trashFolderID, Guid trashFolderMailboxID)
        {

            //if the parent folder is the agency trash folder, convert the mbFolders and move it
            if (parentIsTrashFolder)
                return _moveAgencyFolderToTrash.MoveToTrash(folderMasterRecord, trashFolderID, trashFolderMailboxID, folderMasterRecord.ModifiedUserID);
            else //just move it
            {
                bool retVal = false;

                Dictionary<String, object> spParams = new Dictionary<string, object>();
                spParams.Add("MbFolderMasterID", folderMasterRecord.MbFolderMasterID);
                spParams.Add("OrganizationID", folderMasterRecord.OrganizationID);
                // Null and Guid.Empty parents are both sent as a null parameter.
                if ((folderMasterRecord.MbFolderID_Parent ?? Guid.Empty) != Guid.Empty)
                    spParams.Add("MbFolderID_Parent", folderMasterRecord.MbFolderID_Parent);
                else
                    spParams.Add("MbFolderID_Parent", null);
                spParams.Add("DisplayNameShort", folderMasterRecord.DisplayNameShort);
                spParams.Add("DisplayNameLong", folderMasterRecord.DisplayNameLong);
                spParams.Add("SiblingPosition", folderMasterRecord.SiblingPosition);
                spParams.Add("FolderType", folderMasterRecord.FolderType);
                spParams.Add("Status", folderMasterRecord.Status);
                spParams.Add("ModifiedTimeUTC", folderMasterRecord.ModifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
                spParams.Add("ModifiedUserID", folderMasterRecord.ModifiedUserID);

                retVal = _mailRepository.ExecuteSuccessSP("USP_MasterFolderWithParent_SAV", spParams);

                // retVal is overwritten on each pass, so the result is that of the last mailbox
                // save, or of the master save when no mailbox is linked.
                if (retVal)
                {
                    // The cast throws InvalidOperationException if the record has no master ID.
                    foreach (KeyValuePair<Guid, Guid?> pair in GetMbFoldersFromMaster((Guid)folderMasterRecord.MbFolderMasterID))
                    {
                        // Cleared because Dictionary.Add throws on a key that is already present.
                        // The per-mailbox call leaves out MbFolderID_Parent and adds MailboxID and
                        // MailboxParentFolderID from the pair.
                        spParams.Clear();
                        spParams.Add("MbFolderMasterID", folderMasterRecord.MbFolderMasterID);
                        spParams.Add("OrganizationID", folderMasterRecord.OrganizationID);
                        spParams.Add("DisplayNameShort", folderMasterRecord.DisplayNameShort);
                        spParams.Add("DisplayNameLong", folderMasterRecord.DisplayNameLong);
                        spParams.Add("SiblingPosition", folderMasterRecord.SiblingPosition);
                        spParams.Add("FolderType", folderMasterRecord.FolderType);
                        spParams.Add("Status", folderMasterRecord.Status);
                        spParams.Add("MailboxID", pair.Key);
                        spParams.Add("MailboxParentFolderID", pair.Value);
                        spParams.Add("ModifiedTimeUTC", folderMasterRecord.ModifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
                        spParams.Add("ModifiedUserID", folderMasterRecord.ModifiedUserID);

                        retVal = _mailRepository.ExecuteSuccessSP("USP_MbFMasterWithParent_SAV", spParams);
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Maps the first result column to the second; keys are sent as MailboxID and values as
        /// MailboxParentFolderID. Rows with a null first column are skipped, and a null second
        /// column gives a null value. A repeated first-column value makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<Guid, Guid?> GetMbFoldersFromMaster(Guid MasterFolderId)
        {
            Dictionary<String, object> spParams = new Dictionary<string, object>();
            Dictionary<Guid, Guid?> Mbs = new Dictionary<Guid, Guid?>();

            spParams.Add("MbFolderMasterID", MasterFolderId);

            System.Data.DataTable _d;
            _d = _mailRepository.FetchDataTableSP("USP_GetFoldersFromMaster_SEL", spParams);
            foreach (System.Data.DataRow dr in _d.Rows)
            {
                if (dr[0] != System.DBNull.Value)
                {
                    if (dr[1] != System.DBNull.Value)
                        Mbs.Add((Guid)(dr[0]), (Guid)(dr[1]));
                    else
                        Mbs.Add((Guid)(dr[0]), null);
                }
            }

            return Mbs;
        }

        internal bool UpdateMailboxAgencyFolder(Guid MailboxID, Guid AgencyFolderId, Guid modifiedUserId)
        {
            Dictionary<String, object> spParams = new Dictionary<string, object>();
            spParams.Add("MailboxId", MailboxID);
            spParams.Add("AgencyFolderID", AgencyFolderId);

            return _mailRepository.ExecuteSuccessSP("USP_MailboxAgencyFld_UPD", spParams);
        }

        /// <summary>
        /// Copies each column that is not DBNull. A null column leaves the default: null for the
        /// nullable fields, 0 for SiblingPosition and Status, and DateTime.MinValue for
        /// ModifiedTimeUTC. Every listed column must exist in the row, because the DataRow indexer
        /// throws on an unknown column name.
        /// </summary>
        private FolderMasterRecord fillFolderMasterRecord(System.Data.DataRow folderRow)
        {
            FolderMasterRecord _FolderMasterRecord = new FolderMasterRecord();

            if (!DBNullHelper.IsDBNull(folderRow["MbFolderMasterID"]))
                _FolderMasterRecord.MbFolderMasterID = ((Guid)folderRow["MbFolderMasterID"]);
            if (!DBNullHelper.IsDBNull(folderRow["OrganizationID"]))
                _FolderMasterRecord.OrganizationID = ((Guid)folderRow["OrganizationID"]);
            if ((folderRow["MbFolderID_Parent"] != System.DBNull.Value))
            {
                _FolderMasterRecord.MbFolderID_Parent = ((Guid)folderRow["MbFolderID_Parent"]);
            }
            if (!DBNullHelper.IsDBNull(folderRow["DisplayNameShort"]))
                _FolderMasterRecord.DisplayNameShort = ((String)folderRow["DisplayNameShort"]);
            if (!DBNullHelper.IsDBNull(folderRow["DisplayNameLong"]))
                _FolderMasterRecord.DisplayNameLong = ((String)folderRow["DisplayNameLong"]);
            if (!DBNullHelper.IsDBNull(folderRow["SiblingPosition"]))
                _FolderMasterRecord.SiblingPosition = ((int)folderRow["SiblingPosition"]);
            if (!DBNullHelper.IsDBNull(folderRow["FolderType"]))
                _FolderMasterRecord.FolderType = ((int)folderRow["FolderType"]);
            if (!DBNullHelper.IsDBNull(folderRow["Status"]))
                _FolderMasterRecord.Status = ((int)folderRow["Status"]);
            if (!DBNullHelper.IsDBNull(folderRow["ModifiedTimeUTC"]))
                _FolderMasterRecord.ModifiedTimeUTC = ((System.DateTime)folderRow["ModifiedTimeUTC"]);
            if (!DBNullHelper.IsDBNull(folderRow["ModifiedUserID"]))
                _FolderMasterRecord.ModifiedUserID = ((Guid)folderRow["ModifiedUserID"]);

            return _FolderMasterRecord;
        }

        /// <summary>
        /// The casts of MbFolderMasterID, OrganizationID and ModifiedUserID, and the FolderType
        /// enum cast, throw InvalidOperationException on null, as on the blank record
        /// MasterFolderGet returns for an unknown ID. ParentId is left at its default when there is
        /// no parent, and ModifiedUserID becomes UserId.
        /// </summary>
        private MailFolder fillMailFolder(FolderMasterRecord _folderRecord, Guid accessUserID)
        {
            MailFolder mailFolder = new MailFolder();

            mailFolder.Id = (Guid)_folderRecord.MbFolderMasterID;
            mailFolder.Organization = _userData.GetOrganization((Guid)_folderRecord.OrganizationID, accessUserID);
            if (_folderRecord.MbFolderID_Parent != null)
                mailFolder.ParentId = (Guid)_folderRecord.MbFolderID_Parent;
            mailFolder.ShortName = _folderRecord.DisplayNameShort;
            mailFolder.Name = _folderRecord.DisplayNameLong;
            mailFolder.SiblingPosition = _folderRecord.SiblingPosition;
            mailFolder.FolderType = (QuaveVik.Zalvero.Dto.Mail.Enums.MailFolderType)_folderRecord.FolderType;
            mailFolder.Status = _folderRecord.Status;
            mailFolder.UserId = (Guid)_folderRecord.ModifiedUserID;

            return mailFolder;
        }

        internal MailFolder GetMasterFolder(Guid mailFolder, Guid accessUserId)
        {
            FolderMasterRecord _folderRecord = MasterFolderGet(mailFolder, accessUserId);
            return fillMailFolder(_folderRecord, accessUserId);
        }

        /// <summary>
        /// Passes the mover's event on unchanged; the null check skips raising it when nothing has
        /// subscribed.
        /// </summary>
        private void onAgencyFolderConverted(object sender, AgencyFolderConvertedEventArgs e)
        {
            if (AgencyFolderConverted != null)
                AgencyFolderConverted(sender, e);
        }

        private void onAgencyFolderConversionCompleted(object sender, AgencyFolderConversionCompletedEventArgs e)
        {
            if (AgencyFolderConversionCompleted != null)
                AgencyFolderConversionCompleted(sender, e);
        }

        /// <summary>
        /// Only the repository is disposed; the other collaborators are just dereferenced. Removal
        /// with new delegate instances works because delegate removal matches on target and method.
        /// The empty catches keep a failed unsubscribe from stopping the mover reference from being
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            if (_userData != null)
                _userData = null;
            if (_mbFolderData != null)
                _mbFolderData = null;
            if (_mailRepository != null)
                _mailRepository.Dispose();
            if (_mailRepository != null)
                _mailRepository = null;
            try { _moveAgencyFolderToTrash.AgencyFolderConverted -= new AgencyFolderConvertedEventHandler(onAgencyFolderConverted); }
            catch { }
            try { _moveAgencyFolderToTrash.AgencyFolderConversionCompleted -= new AgencyFolderConversionCompletedEventHandler(onAgencyFolderConversionCompleted); }
            catch { }
            if (_moveAgencyFolderToTrash != null)
                _moveAgencyFolderToTrash = null;
        }

    }
}
