/*
 * Reads, saves and empties mailbox folder rows through stored procedures on a repository that each
 * MbFolderData instance opens from a connection string and releases in Dispose. MbFolderSelect and
 * MbFolderGet both pass result rows through fillFolderRecord, which copies non-null columns onto
 * an MbFolderRecord and leaves the other fields at their defaults. MbFolderSave sends every record
 * field and parses the returned string into the saved folder's Guid. MbFolderEmpty lists every
 * subfolder and deletes each one, then removes the children of the starting folder while keeping
 * that folder. Every data call must come before Dispose, because Dispose drops the repository
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Data;
using System.Data;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Mail.Data.MailMessageAccess
{
    internal class MbFolderData : IDisposable
    {
        /// <summary>
        /// Repository shared by every method in this class. It is set once in the constructor and
        /// disposed and cleared in Dispose, so a data call made after Dispose fails on the null
        /// reference.
        /// </summary>
        IRepository _mailRepository;
        /// <summary>
        /// Trace source that Dispose closes and clears.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        /// <summary>
        /// Builds the repository through DatabaseHelperFactory with RepositoryType.Pervasive, so
        /// every query in this class goes to that repository type for the given connection string.
        /// </summary>
        public MbFolderData(string connectString)
        {
            DatabaseHelperFactory DataFactory = new DatabaseHelperFactory();
            _mailRepository = DataFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
        }

        /// <summary>
        /// Returns one MbFolderRecord per row of USP_MbFolder_SEL, in the order the procedure
        /// returns them. The other nullable arguments are passed as given, and an empty result
        /// gives an empty list, not null.
        /// </summary>
        public List<MbFolderRecord> MbFolderSelect(
            Guid? MbFolderID,
            Guid? MbFolderID_Master,
            Guid? OrganizationID,
            Guid? MailboxID,
            Guid? mbFolderID_Parent,
            int? FolderType,
            int? Status,
            Guid? accessUserId)
        {
            List<MbFolderRecord> mbFolderRecords = new List<MbFolderRecord>();
            Dictionary<string, object> queryParams = new Dictionary<string, object>();
            queryParams.Add("MbFolderID", MbFolderID);
            queryParams.Add("MbFolderID_Master", MbFolderID_Master);
            queryParams.Add("OrganizationID", OrganizationID);
            queryParams.Add("MailboxID", MailboxID);
            queryParams.Add("MbFolderID_Parent", null); // always use null, since this is for the ROOT folders.
            queryParams.Add("FolderType", FolderType);
            queryParams.Add("Status", Status);

            DataTable mbFolderTable = _mailRepository.FetchDataTableSP("USP_MbFolder_SEL", queryParams);

            foreach (DataRow folderRow in mbFolderTable.Rows)
            {
                MbFolderRecord mbFolderRecord = fillFolderRecord(folderRow);
                mbFolderRecords.Add(mbFolderRecord);
            }
            return mbFolderRecords;
        }

        /// <summary>
        /// Looks up one folder by id through USP_MbFolder_GET and maps only the first row. When no
        /// row comes back, the method still returns a new, unfilled record whose MbFolderID is
        /// null, so callers test that field rather than checking for a null result.
        /// </summary>
        public MbFolderRecord MbFolderGet(
            Guid mbFolderID,
            Guid accessUserId)
        {
            MbFolderRecord mbFolderRecord = new MbFolderRecord();
            Dictionary<string, object> queryParams = new Dictionary<string, object>();
            queryParams.Add("MbFolderID", mbFolderID);

            DataTable mbFolderTable = _mailRepository.FetchDataTableSP("USP_MbFolder_GET", queryParams);
            if (mbFolderTable.Rows.Count > 0)
            {
                mbFolderRecord = fillFolderRecord(mbFolderTable.Rows[0]);
            }
            return mbFolderRecord;
        }

        /// <summary>
        /// Sends all twelve record fields to USP_MbFolder_SAV, including the caller's
        /// ModifiedTimeUTC and ModifiedUserID, which this method does not fill in itself.
        /// </summary>
        public Guid MbFolderSave(MbFolderRecord folderRecord)
        {
            Dictionary<string, object> spParams = new Dictionary<String, Object>();

            spParams.Add("MbFolderID", folderRecord.MbFolderID);
            spParams.Add("MbFolderID_Master", folderRecord.MbFolderID_Master);
            spParams.Add("OrganizationID", folderRecord.OrganizationID);
            spParams.Add("MailboxID", folderRecord.MailboxID);
            spParams.Add("MbFolderID_Parent", folderRecord.MbFolderID_Parent);
            spParams.Add("DisplayNameShort", folderRecord.DisplayNameShort);
            spParams.Add("DisplayNameLong", folderRecord.DisplayNameLong);
            spParams.Add("SiblingPosition", folderRecord.SiblingPosition);
            spParams.Add("FolderType", folderRecord.FolderType);
            spParams.Add("Status", folderRecord.Status);
            spParams.Add("ModifiedTimeUTC", folderRecord.ModifiedTimeUTC);
            spParams.Add("ModifiedUserID", folderRecord.ModifiedUserID);

            // The procedure's string result is parsed with the Guid(string) constructor. It throws
            // ArgumentNullException for null and FormatException for text that is not a Guid, so a
            // save that returns no usable id surfaces here as an exception.
            Guid mbFolderID = new Guid(_mailRepository.ExecuteReturnStringSP("USP_MbFolder_SAV", spParams));

            return mbFolderID;
        }

        /// <summary>
        /// Clears a folder tree in two stages. First, every subfolder that USP_GetAllSubfolders
        /// reports for this folder and user is removed entirely. Then the given folder's own
        /// contents are removed while the folder row stays. The returned bool comes only from the
        /// final USP_MbFolder_Empty call on the starting folder.
        /// </summary>
        public bool MbFolderEmpty(Guid mbFolderID, Guid? modifiedUserID)
        {
            Dictionary<string, object> sProcIdParams = new Dictionary<String, Object>();
            sProcIdParams.Add("MbFolderID", mbFolderID);
            sProcIdParams.Add("UserID", modifiedUserID);
            // Collects the subfolder ids so the whole list is gathered from the table before any
            // delete procedure runs.
            List<Guid> allSubfolders = new List<Guid>();

            //Select all subfolders of a folder
            DataTable subfolderTable = _mailRepository.FetchDataTableSP("USP_GetAllSubfolders", sProcIdParams);
            // With no subfolders the list stays empty and the delete loop does nothing, so only
            // the starting folder is emptied.
            if (subfolderTable.Rows.Count > 0)
            {
                foreach (DataRow mailRow in subfolderTable.Rows)
                {
                    // The value is cast straight to Guid with no DBNull check, so the procedure is
                    // expected to return a Guid in MbFolderID for each row.
                    Guid mbFolder = (Guid)mailRow["MbFolderID"];
                    allSubfolders.Add(mbFolder);
                }
            }

            //Delete each subfolder along with its contents
            foreach (Guid mbID in allSubfolders)
            {
                Dictionary<string, object> spDelParams = new Dictionary<String, Object>();
                // Each subfolder id is passed in its string form, while the starting folder's id
                // is passed as a Guid further down.
                spDelParams.Add("MbFolderID", mbID.ToString());
                spDelParams.Add("DeleteMbFolder", 1); // 1 - delete the folder; 0 - only delete the children
                spDelParams.Add("ModifiedUserID", modifiedUserID);
                _mailRepository.ExecuteSuccessSP("USP_MbFolder_Empty", spDelParams);
            }

            //Empty the initially passed in folder, keeping the folder itself
            Dictionary<string, object> spUpdParams = new Dictionary<String, Object>();
            spUpdParams.Add("MbFolderID", mbFolderID);
            spUpdParams.Add("DeleteMbFolder", 0); // 1 - delete the folder; 0 - only delete the children
            spUpdParams.Add("ModifiedUserID", modifiedUserID);
            bool mbSuccess = _mailRepository.ExecuteSuccessSP("USP_MbFolder_Empty", spUpdParams);

            return mbSuccess;
        }

        /// <summary>
        /// Shared by MbFolderSelect and MbFolderGet to turn one row into a record. A column read as
        /// DBNull is skipped and its field keeps the default: null for the Guid? and int? fields, 0
        /// for SiblingPosition and Status, and DateTime.MinValue for ModifiedTimeUTC.
        /// </summary>
        private MbFolderRecord fillFolderRecord(DataRow folderRow)
        {
            MbFolderRecord folderRecord = new MbFolderRecord();

            //Populate folder record from database row fields
            if (!DBNullHelper.IsDBNull(folderRow["MbFolderID"]))
            {
                folderRecord.MbFolderID = (Guid?)folderRow["MbFolderID"];
            }
            // The master and parent ids are skipped both for DBNull and when the value's text form
            // is empty, so each link stays null unless the column gives non-empty text.
            if (!DBNullHelper.IsDBNull(folderRow["MbFolderID_Master"]) && !string.IsNullOrEmpty(folderRow["MbFolderID_Master"].ToString()))
            {
                folderRecord.MbFolderID_Master = (Guid?)folderRow["MbFolderID_Master"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["MbFolderID_Parent"]) && !string.IsNullOrEmpty(folderRow["MbFolderID_Parent"].ToString()))
            {
                folderRecord.MbFolderID_Parent = (Guid?)folderRow["MbFolderID_Parent"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["OrganizationID"]))
            {
                folderRecord.OrganizationID = (Guid?)folderRow["OrganizationID"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["MailboxID"]))
            {
                folderRecord.MailboxID = (Guid?)folderRow["MailboxID"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["DisplayNameShort"]))
            {
                folderRecord.DisplayNameShort = (string)folderRow["DisplayNameShort"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["DisplayNameLong"]))
            {
                folderRecord.DisplayNameLong = (string)folderRow["DisplayNameLong"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["SiblingPosition"]))
            {
                folderRecord.SiblingPosition = (int)folderRow["SiblingPosition"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["FolderType"]))
            {
                folderRecord.FolderType = (int)folderRow["FolderType"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["Status"]))
            {
                folderRecord.Status = (int)folderRow["Status"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["ModifiedTimeUTC"]))
            {
                folderRecord.ModifiedTimeUTC = (DateTime)folderRow["ModifiedTimeUTC"];
            }
            if (!DBNullHelper.IsDBNull(folderRow["ModifiedUserID"]))
            {
                folderRecord.ModifiedUserID = (Guid?)folderRow["ModifiedUserID"];
            }
            return folderRecord;
        }

        #region IDisposable Members

        /// <summary>
        /// Tidy up resources.
        /// </summary>
        public void Dispose()
        {
            if (TS != null)
            {
                TS.Close();
            }
            if (TS != null)
            {
                TS = null;
            }
            // Disposes the repository and drops the reference, so no data method can run on this
            // instance afterwards.
            _mailRepository.Dispose();
            _mailRepository = null;
        }

        #endregion
    }

    /// <summary>
    /// Mail folder - root, container, or view
    /// </summary>
    public class MbFolderRecord
    {
        /// <summary>
        /// Nullable id fields let a record keep a link unset: fillFolderRecord leaves such a link
        /// null and MbFolderSave passes it on unchanged.
        /// </summary>
        Guid? _MbFolderID;
        Guid? _MbFolderID_Master;
        Guid? _OrganizationID;
        Guid? _MailboxID;
        Guid? _MbFolderID_Parent;
        string _DisplayNameShort;
        string _DisplayNameLong;
        /// <summary>
        /// SiblingPosition and Status are plain ints, so a new record, or a row where the column is
        /// DBNull, reads as 0.
        /// </summary>
        int _SiblingPosition;
        int? _FolderType;
        int _Status;
        DateTime _ModifiedTimeUTC;
        Guid? _ModifiedUserID;

        public MbFolderRecord()
        {
        }

        /// <summary>
        /// MbFolderID = mbFolderID, PK
        /// </summary>
        public Guid? MbFolderID
		{
			get
			{
                return _MbFolderID;
			}
			set
			{
                _MbFolderID = value;
			}
		}
        public Guid? MbFolderID_Master
        {
            get
            {
                return _MbFolderID_Master;
            }
            set
            {
                _MbFolderID_Master = value;
            }
        }
        public Guid? OrganizationID
        {
            get
            {
                return _OrganizationID;
            }
            set
            {
                _OrganizationID = value;
            }
        }      
        public Guid? MailboxID
        {
            get
            {
                return _MailboxID;
            }
            set
            {
                _MailboxID = value;
            }
        }        
        public Guid? MbFolderID_Parent
        {
            get
            {
                return _MbFolderID_Parent;
            }
            set
            {
                _MbFolderID_Parent = value;
            }
        }
        public string DisplayNameShort
        {
            get
            {
                return _DisplayNameShort;
            }
            set
            {
                _DisplayNameShort = value;
            }
        }
        public string DisplayNameLong
        {
            get
            {
                return _DisplayNameLong;
            }
            set
            {
                _DisplayNameLong = value;
            }
        }
        public int SiblingPosition
        {
            get
            {
                return _SiblingPosition;
            }
            set
            {
                _SiblingPosition = value;
            }
        }
        public int? FolderType
        {
            get
            {
                return _FolderType;
            }
            set
            {
                _FolderType = value;
            }
        }
        public int Status
		{
			get
			{
                return _Status;
			}
			set
			{
                _Status = value;
			}
		}
        public DateTime ModifiedTimeUTC
		{
			get
			{
                return _ModifiedTimeUTC;
			}
			set
			{
                _ModifiedTimeUTC = value;
			}
		}
        public Guid? ModifiedUserID
		{
			get
			{
                return _ModifiedUserID;
			}
			set
			{
                _ModifiedUserID = value;
			}
		}

    }
}
