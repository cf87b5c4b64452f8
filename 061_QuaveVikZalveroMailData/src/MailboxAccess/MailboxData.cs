/*
 * Loads and saves mailboxes, mailbox folders and message lists by calling named stored procedures
 * through one repository, and maps each returned DataTable row onto mail DTOs. Folder reads and
 * writes mostly go through a folder-record helper built from the same connection string, and
 * folder records are turned into folder DTOs by a private mapper that also fetches message and
 * unread counts. Folder edits (remove, move, rename, save) all load the current record, change
 * some fields, save it, and report success by comparing the returned id to the requested one.
 * Purges can be followed by a log write whose failures are swallowed. Both collaborators are
 * created in the constructor and released in Dispose, after which the instance cannot be used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuaveVik.Zalvero.Mail.Data.MailMessageAccess;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Dto.Mail;

namespace QuaveVik.Zalvero.Mail.Data.MailboxAccess
{
    /// <summary>
    /// Data-access object for mailboxes; holds a repository and a folder helper, and must be
    /// disposed to release the repository.
    /// </summary>
    internal class MailboxData : IDisposable
    {
        #region Fields (2)

        /// <summary>
        /// Repository used for every direct stored-procedure call in this class; set to null by
        /// Dispose.
        /// </summary>
        private IRepository _mailRepository;
        /// <summary>
        /// Folder-record helper used for folder get, select, save and empty; built from the same
        /// connection string as the repository.
        /// </summary>
        private MbFolderData _folderData = null;

        #endregion Fields

        #region Constructors (1)

        /// <param name="connectString"></param>
        internal MailboxData(string connectString)
        {
            // The factory is used only here to build the repository, so it is kept as a local.
            DatabaseHelperFactory _databaseHelperFactory = new DatabaseHelperFactory();
            // The repository is requested with the Pervasive repository type; every
            // stored-procedure name below is run through it.
            _mailRepository = _databaseHelperFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
            // Both collaborators receive the same connection string, so folder and mailbox calls
            // go to the same database.
            _folderData = new MbFolderData(connectString);
        }

        #endregion Constructors

        #region Methods (34)

        /// <summary>
        /// Returns a map of mailbox id to long display name for one organization. A row with a null
        /// id is stored under Guid.Empty, and because Dictionary.Add throws ArgumentException on a
        /// repeated key, two such rows or two rows with the same id make the call throw.
        /// </summary>
        internal Dictionary<Guid, string> GetMailboxesByOrganization(Guid organizationID,Guid accessUserId)
        {
            Dictionary<Guid, string> _mbList = new Dictionary<Guid, string>();
            var _pDictionary = new Dictionary<string, object>();
            _pDictionary.Add("OrganizationID", organizationID);

            // The organization id is the only parameter sent to the procedure.
            DataTable _dt = _mailRepository.FetchDataTableSP("USP_MailboxList_SEL", _pDictionary);
            foreach (DataRow _dr in _dt.Rows)
            {
                // Defaults used when a column is DBNull, so a row is never skipped here.
                Guid _mbID = Guid.Empty;
                string _mbName = string.Empty;

                if (!DBNullHelper.IsDBNull(_dr["MailboxID"]))
                {
                    _mbID = (Guid)_dr["MailboxID"];
                }

                if (!DBNullHelper.IsDBNull(_dr["DisplayNameLong"]))
                {
                    // ToString is used rather than a cast, so any column type becomes text.
                    _mbName = _dr["DisplayNameLong"].ToString();
                }

                _mbList.Add(_mbID, _mbName);
            }

            return _mbList;
        }

        /// <summary>
        /// Lists the ids of mailboxes the procedure reports as inactive, reading only the first
        /// column of each row.
        /// </summary>
        internal List<Guid> GetInactiveMailboxes(Guid OrganizationID)
        {
            List<Guid> _mbList = new List<Guid>();
            var _pDictionary = new Dictionary<string, object>();

            // Guid.Empty is translated to a null parameter rather than sent as a zero Guid.
            if (OrganizationID == Guid.Empty)
                _pDictionary.Add("OrganizationID", null);
            else
                _pDictionary.Add("OrganizationID", OrganizationID);

            DataTable _dt = _mailRepository.FetchDataTableSP("USP_InActiveMailbox_SEL", _pDictionary);
            foreach (DataRow _dr in _dt.Rows)
            {                
                if (!DBNullHelper.IsDBNull(_dr[0]))
                {
                    // The value is turned into text and parsed back, so the column may hold a Guid
                    // or its string form; text that is not a Guid throws FormatException.
                    _mbList.Add(new Guid(_dr[0].ToString()));
                }

            }

            return _mbList;
        
        }

        /// <summary>
        /// Purges a mailbox by mailbox object
        /// </summary>
        /// <param name="mailbox">Mailbox Object</param>
        /// <param name="modifiedUserID">User that is doing the PURGE</param>
        internal bool PurgeMailbox(Mailbox mailbox, Guid modifiedUserID)
        {
            var _pDictionary = new Dictionary<string, object>();
            _pDictionary.Add("MailboxID", mailbox.Id);
            _pDictionary.Add("ModifiedUserID", modifiedUserID);

            return _mailRepository.ExecuteReturnBoolSP("USP_Mailbox_Purge", _pDictionary);
        }

        /// <summary>
        /// Purge a mailbox after logging the purge action
        /// </summary>
        /// <param name="mailbox">Mailbox to be Purged</param>
        /// <param name="modifiedUserID">User that is doing the purge</param>
        /// <param name="purgeType">Purge type enumerator (manual, auto)</param>
        /// <returns>Returns true on successs or false on failure</returns>
        internal bool PurgeMailbox(Mailbox mailbox, Guid modifiedUserID, MailPurgeType purgeType)
        {
            var _pDictionary = new Dictionary<string, object>();
            var _LogDictionary = new Dictionary<string, object>();

            _pDictionary.Add("MailboxID", mailbox.Id);
            _pDictionary.Add("ModifiedUserID", modifiedUserID);

            if (_mailRepository.ExecuteReturnBoolSP("USP_Mailbox_Purge", _pDictionary) == true)
            {
                // Logging swallows its own exceptions, so a log failure never turns a successful
                // purge into false or an exception.
                this.LogMailBoxPurge(mailbox, modifiedUserID, purgeType);
                return true;
            }

            return false;
        }


        /// <summary>
        /// Writes one purge log entry whose details are the mailbox long name, a comma and space,
        /// and the id. Any exception, including a null mailbox, is caught and ignored, so the
        /// caller gets no signal that the log was not written.
        /// </summary>
        internal void LogMailBoxPurge(Mailbox mailbox, Guid modifiedUserID, MailPurgeType purgeType)
        {
            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();
            try
            {
                string _Details = "";
                _Details = mailbox.LongName + ", " + mailbox.Id.ToString();

                // Id and timestamp are sent as null, leaving their values to the procedure.
                _pDictionary.Add("PurgeID", null);
                _pDictionary.Add("PurgeDateTimeUTC", null);
                // The enum name, not its number, is stored as the purge type, for example Manual
                // rather than its integer value.
                _pDictionary.Add("TypeOfPurge", purgeType.ToString());
                _pDictionary.Add("Details", _Details);
                _pDictionary.Add("UserID", modifiedUserID);

                _mailRepository.ExecuteSuccessSP("USP_PurgeMailLog_SAV", _pDictionary);
            }
            catch (Exception)
            {
            }
            finally
            {
                _pDictionary = null;
            }
        }

        /// <summary>
        /// Writes a single purge log entry with empty details for a batch; exceptions are caught
        /// and ignored as in the single-mailbox overload.
        /// </summary>
        internal void LogMailBoxPurge(List<Guid> mailboxes, Guid modifiedUserID, MailPurgeType purgeType)
        {
            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();
            try
            {
                _pDictionary.Add("PurgeID", null);
                _pDictionary.Add("PurgeDateTimeUTC", null);
                _pDictionary.Add("TypeOfPurge", purgeType.ToString());
                _pDictionary.Add("Details", "");
                _pDictionary.Add("UserID", modifiedUserID);

                _mailRepository.ExecuteSuccessSP("USP_PurgeMailLog_SAV", _pDictionary);

            }
            catch (Exception)
            {
            }
            finally
            {
                _pDictionary = null;
            }
        }



        /// <summary>
        /// Saves the Mailbox with the passed in values.
        /// </summary>
        internal bool SaveMailbox(Mailbox mailbox, Guid modifiedUserID)
        {
            var _pDictionary = new Dictionary<string, object>();
            _pDictionary.Add("MailboxID", mailbox.Id);
            _pDictionary.Add("OrganizationID", mailbox.OrganizationId);
            _pDictionary.Add("DisplayNameShort", mailbox.ShortName);
            _pDictionary.Add("DisplayNameLong", mailbox.LongName);
            _pDictionary.Add("Status", mailbox.Status);
            _pDictionary.Add("ModifiedUserID", modifiedUserID);
            // The modification time is taken from the local clock and converted to UTC here rather
            // than in the database.
            _pDictionary.Add("ModifiedTimeUTC", DateTime.Now.ToUniversalTime());

            string rString = _mailRepository.ExecuteReturnStringSP("USP_Mailbox_SAV", _pDictionary);

            // The procedure's string result must be a Guid in text form; otherwise new Guid throws
            // FormatException and the mailbox Id is left unchanged. When no exception occurs, the
            // method returns true.
            mailbox.Id = new Guid(rString);

            return true;
        }


        /// <summary>
        /// Looks up an active mailbox (status 1) limited to the given organization.
        /// </summary>
        internal Mailbox NewGetMailbox(Guid mailboxID, Guid organizationId,Guid accessUserId)
        {
            return GetMailbox(mailboxID, organizationId, /*Active*/ 1);    //active status 

        }

        /// <summary>
        /// Looks up an active mailbox (status 1) by id with no organization filter.
        /// </summary>
        internal Mailbox GetMailbox(Guid mailboxID, Guid accessUserId)
        {
            return GetMailbox(mailboxID, null, /*Active*/ 1);    //active status 
        }

        /// <summary>
        /// Same lookup as GetMailbox by id: active status only, no organization filter.
        /// </summary>
        internal Mailbox GetMailboxToPurge(Guid mailboxID, Guid accessUserId)
        {
            return GetMailbox(mailboxID, null, /*Active*/ 1);    //active status 
        }


        /// <summary>
        /// Core mailbox lookup by id, optional organization and status. A null organization is
        /// passed to the procedure as null.
        /// </summary>
        internal Mailbox GetMailbox(Guid mailboxID, Guid? organizationID, int status)
        {
            // When no row comes back, this fresh object is returned with none of its fields set
            // from data, so callers check its Id to detect a miss.
            Mailbox _mailbox = new Mailbox();
            var _pDictionary = new Dictionary<string, object>();

            _pDictionary.Add("MailboxID", mailboxID);
            _pDictionary.Add("OrganizationID", organizationID);
            _pDictionary.Add("Status", status);

            DataTable _dt = _mailRepository.FetchDataTableSP("USP_Mailbox_SEL", _pDictionary);

            if (_dt.Rows.Count > 0)
            {
                // Every row overwrites the same object, so with several rows the last row's
                // non-null values win.
                foreach (DataRow _dr in _dt.Rows)
                {
                    if (!DBNullHelper.IsDBNull(_dr["MailboxID"])) { _mailbox.Id = (Guid)_dr["MailboxID"]; }
                    if (!DBNullHelper.IsDBNull(_dr["OrganizationID"])) { _mailbox.OrganizationId = (Guid)_dr["OrganizationID"]; }
                    if (!DBNullHelper.IsDBNull(_dr["DisplayNameShort"])) { _mailbox.ShortName = (string)_dr["DisplayNameShort"]; }
                    if (!DBNullHelper.IsDBNull(_dr["DisplayNameLong"])) { _mailbox.LongName = (string)_dr["DisplayNameLong"]; }
                    // The unboxing casts need the column types to match exactly, for example
                    // Status must come back as int; otherwise InvalidCastException is thrown.
                    if (!DBNullHelper.IsDBNull(_dr["Status"])) { _mailbox.Status = (int)_dr["Status"]; }
                    _mailbox.User = null; ;
                }
            }
            return _mailbox;
        }



        /// <summary>
        /// Looks up a mailbox by its address URL; a null table or no rows gives an unfilled
        /// Mailbox, and with several rows the last one wins.
        /// </summary>
        internal Mailbox GetMailbox(string addressURL, Guid accessUserId)
        {
            Mailbox _mailbox = new Mailbox();
            var _pDictionary = new Dictionary<string, object>();

            _pDictionary.Add("AddressURL", addressURL);

            DataTable _dt = _mailRepository.FetchDataTableSP("USP_Mb_AddrURL_SEL", _pDictionary);

            if (_dt != null && _dt.Rows.Count > 0)
            {
                foreach (DataRow _dr in _dt.Rows)
                {
                    if (!DBNullHelper.IsDBNull(_dr["MailboxID"])) { _mailbox.Id = (Guid)_dr["MailboxID"]; }
                    if (!DBNullHelper.IsDBNull(_dr["OrganizationID"])) { _mailbox.OrganizationId = (Guid)_dr["OrganizationID"]; }
                    if (!DBNullHelper.IsDBNull(_dr["DisplayNameShort"])) { _mailbox.ShortName = (string)_dr["DisplayNameShort"]; }
                    if (!DBNullHelper.IsDBNull(_dr["DisplayNameLong"])) { _mailbox.LongName = (string)_dr["DisplayNameLong"]; }
                    if (!DBNullHelper.IsDBNull(_dr["Status"])) { _mailbox.Status = (int)_dr["Status"]; } 
                    _mailbox.User = null; ;
                }
            }
            return _mailbox;
        }


        /// <summary>
        /// Lists the mailbox's folders with type -1 and status 1; the catch only rethrows, so
        /// exceptions pass through unchanged.
        /// </summary>
        internal List<MailboxFolder> GetMailboxFolderList(Guid mailboxID, Guid accessUserId)
        {
            try
            {
                return GetMailboxFolderList(null, null, null, mailboxID, null, -1, 1, accessUserId);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selects folder records through the folder helper and maps each one with
        /// fillMailboxFolder, which runs one extra count query per folder.
        /// </summary>
        internal List<MailboxFolder> GetMailboxFolderList(Guid? mbFolderID, Guid? mbFolderID_Master,
              Guid? organizationID, Guid? mailboxID, Guid? mbFolderID_Parent, int folderType, int status, Guid accessUserId)
        {
            List<MbFolderRecord> _mbFolderRecordList = new List<MbFolderRecord>();
            List<MailboxFolder> _mailboxFolder_List = new List<MailboxFolder>();
            try
            {
                // Any failure here, including a mapping failure for a single folder, aborts the
                // whole list.
                _folderData.MbFolderSelect(mbFolderID, mbFolderID_Master, organizationID, mailboxID,
                                mbFolderID_Parent, folderType, status, accessUserId).ForEach(fr => _mailboxFolder_List.Add(this.fillMailboxFolder(fr)));

            }
            catch (Exception _se)
            {
                // Wraps the failure with all parameter values. A null Guid? prints as an empty
                // string, so absent filters show as blanks.
                throw new Exception("Failed to process folder list with params : mbFolderID.ToString " + mbFolderID.ToString() + "mbFolderID_Master " + mbFolderID_Master.ToString() + "organizationID " + organizationID.ToString() + "mailboxID" + mailboxID.ToString() + "mbFolderID_Parent" + mbFolderID_Parent.ToString() + "folderType " + folderType.ToString() + "status " + status.ToString() + "accessUserId " + accessUserId.ToString(), _se);
            }
            return _mailboxFolder_List;
        }

        /// <summary>
        /// Lists the messages in one folder sent before a cut-off, optionally attaching recipients.
        /// Each message with recipients costs one extra procedure call.
        /// </summary>
        internal List<MailMessageListItem> GetMailboxMessageList(Guid mbFolderID, DateTime? priorToDateTime, bool includeRecipients, Guid accessUserId)
        {
            List<MailMessageListItem> _mailboxMessageList = new List<MailMessageListItem>();
            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();

            _pDictionary.Add("MbFolderID", mbFolderID);

            // With no cut-off given, the current UTC time is used, so the list covers everything
            // up to now.
            if (priorToDateTime.HasValue == true) _pDictionary.Add("PriorTo", priorToDateTime);
            else _pDictionary.Add("PriorTo", DateTime.UtcNow);

            DataTable _dt = _mailRepository.FetchDataTableSP("USP_MbMailbox_List_SEL", _pDictionary);

            foreach (DataRow _dr in _dt.Rows)
            {
                MailMessageListItem _message = new MailMessageListItem();
                _message.Sender = new Sender();

                if (!DBNullHelper.IsDBNull(_dr["MbMessageID"])) { _message.MailboxMessageId = (Guid)_dr["MbMessageID"]; }
                if (!DBNullHelper.IsDBNull(_dr["MessageID"])) { _message.MessageId = (Guid)_dr["MessageID"]; }
                if (!DBNullHelper.IsDBNull(_dr["AddressURL_Sender"])) { _message.Sender.Url = (string)_dr["AddressURL_Sender"]; }
                if (!DBNullHelper.IsDBNull(_dr["AddressDescription_Sender"])) { _message.Sender.Description = (string)_dr["AddressDescription_Sender"]; }
                if (!DBNullHelper.IsDBNull(_dr["SubjectText"])) { _message.SubjectText = (string)_dr["SubjectText"]; }
                if (!DBNullHelper.IsDBNull(_dr["SendTimeUTC"])) { _message.SentTimeUTC = (DateTime)_dr["SendTimeUTC"]; }
                if (!DBNullHelper.IsDBNull(_dr["ShowAsRead"])) { _message.IsRead = (bool)_dr["ShowAsRead"]; }
                // Only an int value of 1 counts as forwarded; 0, 2 or any other int gives false.
                // The column must unbox as int.
                if (!DBNullHelper.IsDBNull(_dr["IsForwarded"])) { _message.IsForwarded = ((int)_dr["IsForwarded"] == 1 ? true : false); }
                if (!DBNullHelper.IsDBNull(_dr["IsReplied"])) { _message.IsReplied = ((int)_dr["IsReplied"] == 1 ? true : false); }
                if (!DBNullHelper.IsDBNull(_dr["Folder_DisplayNameLong"])) { _message.Folder = (string)_dr["Folder_DisplayNameLong"]; }
                // The stored number is cast to the enum without range checks, so an unknown value
                // is kept as an unnamed enum value.
                if (!DBNullHelper.IsDBNull(_dr["MessageStatus"])) { _message.MessageStatus = (MailboxMessageStatusType)_dr["MessageStatus"]; }

                // Recipients are fetched with the MessageID read above; if that column was null,
                // the default id is sent instead.
                if (includeRecipients == true)
                {
                    Dictionary<string, object> _gDictionary = new Dictionary<string, object>();

                    _gDictionary.Add("MessageID", _message.MessageId);
                    DataTable _dt2 = _mailRepository.FetchDataTableSP("USP_FirstRecipient_GET", _gDictionary);

                    foreach (DataRow _dr2 in _dt2.Rows)
                    {
                        Recipient _recipient = new Recipient();
                        if (!DBNullHelper.IsDBNull(_dr2["RecipientType"])) { _recipient.RecipientType = (RecipientType)_dr2["RecipientType"]; }
                        if (!DBNullHelper.IsDBNull(_dr2["RecipientAddressURL"])) { _recipient.Url = _dr2["RecipientAddressURL"].ToString(); }
                        if (!DBNullHelper.IsDBNull(_dr2["RecipientAddressDescription"])) { _recipient.Description = _dr2["RecipientAddressDescription"].ToString(); }
                        // Adds every row returned by the recipient procedure to this message's
                        // Recipients list.
                        _message.Recipients.Add(_recipient);
                    }

                }
                _mailboxMessageList.Add(_message);
            }


            return _mailboxMessageList;
        }

        /// <summary>
        /// Same mapping as GetMailboxMessageList, but backed by the unread-list procedure, so only
        /// the procedure decides which messages count as unread.
        /// </summary>
        internal List<MailMessageListItem> GetUnreadMailboxMessageList(Guid mbFolderID, DateTime? priorToDateTime, bool includeRecipients, Guid accessUserId)
        {
            List<MailMessageListItem> _mailboxMessageList = new List<MailMessageListItem>();
            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();

            _pDictionary.Add("MbFolderID", mbFolderID);

            // A missing cut-off defaults to the current UTC time.
            if (priorToDateTime.HasValue == true) _pDictionary.Add("PriorTo", priorToDateTime);
            else _pDictionary.Add("PriorTo", DateTime.UtcNow);

            DataTable _dt = _mailRepository.FetchDataTableSP("USP_MbUnreadMailbox_List_SEL", _pDictionary);

            foreach (DataRow _dr in _dt.Rows)
            {
                MailMessageListItem _message = new MailMessageListItem();
                _message.Sender = new Sender();

                if (!DBNullHelper.IsDBNull(_dr["MbMessageID"])) { _message.MailboxMessageId = (Guid)_dr["MbMessageID"]; }
                if (!DBNullHelper.IsDBNull(_dr["MessageID"])) { _message.MessageId = (Guid)_dr["MessageID"]; }
                if (!DBNullHelper.IsDBNull(_dr["AddressURL_Sender"])) { _message.Sender.Url = (string)_dr["AddressURL_Sender"]; }
                if (!DBNullHelper.IsDBNull(_dr["AddressDescription_Sender"])) { _message.Sender.Description = (string)_dr["AddressDescription_Sender"]; }
                if (!DBNullHelper.IsDBNull(_dr["SubjectText"])) { _message.SubjectText = (string)_dr["SubjectText"]; }
                if (!DBNullHelper.IsDBNull(_dr["SendTimeUTC"])) { _message.SentTimeUTC = (DateTime)_dr["SendTimeUTC"]; }
                if (!DBNullHelper.IsDBNull(_dr["ShowAsRead"])) { _message.IsRead = (bool)_dr["ShowAsRead"]; }
                // 1 maps to true and any other int to false, as in the full list.
                if (!DBNullHelper.IsDBNull(_dr["IsForwarded"])) { _message.IsForwarded = ((int)_dr["IsForwarded"] == 1 ? true : false); }
                if (!DBNullHelper.IsDBNull(_dr["IsReplied"])) { _message.IsReplied = ((int)_dr["IsReplied"] == 1 ? true : false); }
                if (!DBNullHelper.IsDBNull(_dr["Folder_DisplayNameLong"])) { _message.Folder = (string)_dr["Folder_DisplayNameLong"]; }
                if (!DBNullHelper.IsDBNull(_dr["MessageStatus"])) { _message.MessageStatus = (MailboxMessageStatusType)_dr["MessageStatus"]; }

                // Recipient lookup adds one procedure call per message when requested.
                if (includeRecipients == true)
                {
                    Dictionary<string, object> _gDictionary = new Dictionary<string, object>();

                    _gDictionary.Add("MessageID", _message.MessageId);
                    DataTable _dt2 = _mailRepository.FetchDataTableSP("USP_FirstRecipient_GET", _gDictionary);

                    foreach (DataRow _dr2 in _dt2.Rows)
                    {
                        Recipient _recipient = new Recipient();
                        if (!DBNullHelper.IsDBNull(_dr2["RecipientType"])) { _recipient.RecipientType = (RecipientType)_dr2["RecipientType"]; }
                        if (!DBNullHelper.IsDBNull(_dr2["RecipientAddressURL"])) { _recipient.Url = _dr2["RecipientAddressURL"].ToString(); }
                        if (!DBNullHelper.IsDBNull(_dr2["RecipientAddressDescription"])) { _recipient.Description = _dr2["RecipientAddressDescription"].ToString(); }
                        _message.Recipients.Add(_recipient);
                    }

                }
                _mailboxMessageList.Add(_message);
            }


            return _mailboxMessageList;
        }

        /// <summary>
        /// Builds messages from a joined result with one row per recipient, folding adjacent rows
        /// that share a message id into one item. Unlike the other list methods, MessageStatus is
        /// not read here.
        /// </summary>
        internal List<MailMessageListItem> GetMessageListWithRecipients(Guid mbFolderID, Guid accessUserId)
        {
            List<MailMessageListItem> _mailboxMessageList = new List<MailMessageListItem>();
            MailMessageListItem _message = null;
            Recipient _recipient = null;
            // Tracks the message id of the row before, to tell whether a row continues the current
            // message.
            Guid _previousID = Guid.Empty;

            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();

            _pDictionary.Add("MbFolderID", mbFolderID);
            DataTable _dt = _mailRepository.FetchDataTableSP("USP_MbFolder_List_SEL", _pDictionary);

            foreach (DataRow _dr in _dt.Rows)
            {
                // Rows without a message id are skipped entirely.
                if (!DBNullHelper.IsDBNull(_dr["MbMessageId"]))
                {
                    //multiple MbMessage.Recipients, so we need to check if this is a continuation of an existing MbMessage
                    if (_previousID == (Guid)_dr["MbMessageId"])
                    {
                        _recipient = new Recipient();
                        if (!DBNullHelper.IsDBNull(_dr["RecipientAddresseeType"])) { _recipient.RecipientType = (RecipientType)_dr["RecipientAddresseeType"]; }
                        if (!DBNullHelper.IsDBNull(_dr["RecipientAddressURL"])) { _recipient.Url = _dr["RecipientAddressURL"].ToString(); }
                        if (!DBNullHelper.IsDBNull(_dr["RecipientAddressDescription"])) { _recipient.Description = _dr["RecipientAddressDescription"].ToString(); }
                        _message.Recipients.Add(_recipient);
                    }
                    else
                    {
                        // The finished message is appended only when a new id starts, so the last
                        // one needs the append after the loop.
                        if (_message != null) _mailboxMessageList.Add(_message);

                        _message = new MailMessageListItem();
                        _message.Sender = new Sender();
                        // Sets the grouping id for the following rows before the message fields
                        // are read.
                        if (!DBNullHelper.IsDBNull(_dr["MbMessageID"])) { _previousID = (Guid)_dr["MbMessageID"]; }
                        _message.MailboxMessageId = _previousID;

                        if (!DBNullHelper.IsDBNull(_dr["MessageID"])) { _message.MessageId = (Guid)_dr["MessageID"]; }
                        if (!DBNullHelper.IsDBNull(_dr["AddressURL_Sender"])) { _message.Sender.Url = (string)_dr["AddressURL_Sender"]; }
                        if (!DBNullHelper.IsDBNull(_dr["AddressDescription_Sender"])) { _message.Sender.Description = (string)_dr["AddressDescription_Sender"]; }
                        if (!DBNullHelper.IsDBNull(_dr["SubjectText"])) { _message.SubjectText = (string)_dr["SubjectText"]; }
                        if (!DBNullHelper.IsDBNull(_dr["SendTimeUTC"])) { _message.SentTimeUTC = (DateTime)_dr["SendTimeUTC"]; }
                        if (!DBNullHelper.IsDBNull(_dr["ShowAsRead"])) { _message.IsRead = (bool)_dr["ShowAsRead"]; }
                        if (!DBNullHelper.IsDBNull(_dr["IsForwarded"])) { _message.IsForwarded = ((int)_dr["IsForwarded"] == 1 ? true : false); }
                        if (!DBNullHelper.IsDBNull(_dr["IsReplied"])) { _message.IsReplied = ((int)_dr["IsReplied"] == 1 ? true : false); }
                        if (!DBNullHelper.IsDBNull(_dr["Folder_DisplayNameLong"])) { _message.Folder = (string)_dr["Folder_DisplayNameLong"]; }

                        // The first row of a message also carries its first recipient.
                        _recipient = new Recipient();
                        if (!DBNullHelper.IsDBNull(_dr["RecipientAddresseeType"])) { _recipient.RecipientType = (RecipientType)_dr["RecipientAddresseeType"]; }
                        if (!DBNullHelper.IsDBNull(_dr["RecipientAddressURL"])) { _recipient.Url = _dr["RecipientAddressURL"].ToString(); }
                        if (!DBNullHelper.IsDBNull(_dr["RecipientAddressDescription"])) { _recipient.Description = _dr["RecipientAddressDescription"].ToString(); }
                        _message.Recipients.Add(_recipient);
                    }

                }
            }
            // Appends the final message, which the loop never reaches; an empty table returns an
            // empty list.
            if (_message != null) _mailboxMessageList.Add(_message);

            return _mailboxMessageList;
        }

        /// <summary>
        /// Adding a folder is the same operation as saving it.
        /// </summary>
        internal bool AddFolder(MailboxFolder mailboxFolder, Guid modifiedUserID)
        {
            return SaveFolder(mailboxFolder, modifiedUserID);
        }

        /// <summary>
        /// Soft-deletes a folder by setting its status to 2 and saving the record; nothing is
        /// physically removed. Returns true when the save hands back the same id.
        /// </summary>
        internal bool RemoveFolder(Guid mbFolderID, Guid modifiedUserID)
        {
            MbFolderRecord _fr = _folderData.MbFolderGet(mbFolderID, modifiedUserID);
            _fr.Status = 2;
            _fr.ModifiedTimeUTC = DateTime.Now.ToUniversalTime();
            _fr.ModifiedUserID = modifiedUserID;

            Guid _mbFolderID = _folderData.MbFolderSave(_fr);
            return mbFolderID == _mbFolderID;

        }


        /// <summary>
        /// Re-parents a folder. Passing Guid.Empty as the parent stores null, which moves the
        /// folder to the top level instead of under a zero-id folder.
        /// </summary>
        internal bool MoveFolder(Guid mbFolderID, Guid mbFolderID_Parent, Guid modifiedUserID)
        {
            MbFolderRecord _fr = _folderData.MbFolderGet(mbFolderID, modifiedUserID);
            if (mbFolderID_Parent != Guid.Empty)
            {
                _fr.MbFolderID_Parent = mbFolderID_Parent;
            }
            else
            {
                _fr.MbFolderID_Parent = null;
            }

            _fr.ModifiedTimeUTC = DateTime.Now.ToUniversalTime();
            _fr.ModifiedUserID = modifiedUserID;

            // Success means the save returned the same folder id that was requested.
            Guid _mbFolderID = _folderData.MbFolderSave(_fr);
            return mbFolderID == _mbFolderID;


        }

        /// <summary>
        /// Renames a folder by writing the same text to both the short and long names.
        /// </summary>
        internal bool RenameFolder(Guid mbFolderID, string newName, Guid modifiedUserID)
        {
            MbFolderRecord _fr = _folderData.MbFolderGet(mbFolderID, modifiedUserID);
            _fr.DisplayNameShort = newName;
            _fr.DisplayNameLong = newName;
            _fr.ModifiedTimeUTC = DateTime.Now.ToUniversalTime();
            _fr.ModifiedUserID = modifiedUserID;

            Guid _mbFolderID = _folderData.MbFolderSave(_fr);
            return mbFolderID == _mbFolderID;
        }


        /// <summary>
        /// Saves a folder under the mailbox that the folder itself names.
        /// </summary>
        private bool SaveFolder(MailboxFolder mailboxFolder, Guid modifiedUserID)
        {

            return SaveMailboxFolder(mailboxFolder.MailboxId, mailboxFolder, modifiedUserID);
        }

        /// <summary>
        /// Returns the folder with its counts, or a blank folder when the record has no id, so
        /// callers should check Id for a miss.
        /// </summary>
        internal MailboxFolder GetMbFolder(Guid mbFolderID, Guid accessUserId)
        {
            MbFolderRecord _fr = _folderData.MbFolderGet(mbFolderID, accessUserId);
            MailboxFolder _mf = new MailboxFolder();

            // Only a record that has an id is mapped; fillMailboxFolder reads several .Value
            // properties that would throw on an empty record.
            if (_fr.MbFolderID.HasValue == true)
            {
                _mf = this.fillMailboxFolder(_fr);
            }

            return _mf;
        }

        /// <summary>
        /// Passes straight through to the folder helper, which decides what emptying a folder does.
        /// </summary>
        internal bool MbFolderEmpty(Guid mbFolderID, Guid modifiedUserID)
        {

            return _folderData.MbFolderEmpty(mbFolderID, modifiedUserID);
        }


        /// <summary>
        /// Maps a folder record to the DTO and loads its counts.
        /// </summary>
        private MailboxFolder fillMailboxFolder(MbFolderRecord _folderRecord)
        {
            MailboxFolder _folder = new MailboxFolder();

            // The .Value reads on folder id, organization, mailbox, folder type and modified user
            // throw InvalidOperationException if any is null, so every record passed in must have
            // them.
            _folder.Id = _folderRecord.MbFolderID.Value;
            _folder.OrganizationId = _folderRecord.OrganizationID.Value;
            _folder.MailboxId = _folderRecord.MailboxID.Value;
            // Optional parents and masters are copied only when present, leaving the DTO defaults
            // otherwise.
            if (_folderRecord.MbFolderID_Parent.HasValue == true) { _folder.ParentMailboxFolderId = _folderRecord.MbFolderID_Parent.Value; }
            if (_folderRecord.MbFolderID_Master.HasValue == true) { _folder.MasterMailboxFolderId = _folderRecord.MbFolderID_Master.Value; }
            _folder.Name = _folderRecord.DisplayNameShort;
            _folder.LongName = _folderRecord.DisplayNameLong;
            _folder.SiblingPosition = _folderRecord.SiblingPosition;
            _folder.FolderType = (MailFolderType)_folderRecord.FolderType.Value;
            _folder.Status = _folderRecord.Status;
            _folder.UserIdModified = _folderRecord.ModifiedUserID.Value;

            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();

            _pDictionary.Add("MbFolderID", _folderRecord.MbFolderID);
            // One count query per folder; for a list of 20 folders this adds 20 procedure calls.
            DataTable _dt = _mailRepository.FetchDataTableSP("USP_GetFolderCounts_SEL", _pDictionary);

            // Expects at least one row whose first two columns are ints, message count then unread
            // count; an empty result throws IndexOutOfRangeException.
            _folder.MessageCount = (int)_dt.Rows[0][0];
            _folder.UnReadCount = (int)_dt.Rows[0][1];

            return _folder;
        }

        /// <summary>
        /// Reverse mapping from the folder DTO to a record; organization id and modification time
        /// are not set here.
        /// </summary>
        private MbFolderRecord fillMbFolderRecord(MailboxFolder mailboxFolder)
        {
            MbFolderRecord _fr = new MbFolderRecord();
            _fr.MbFolderID = mailboxFolder.Id;
            _fr.MailboxID = mailboxFolder.MailboxId;
            _fr.MbFolderID_Parent = mailboxFolder.ParentMailboxFolderId;
            _fr.DisplayNameShort = mailboxFolder.Name;
            _fr.DisplayNameLong = mailboxFolder.LongName;
            _fr.SiblingPosition = mailboxFolder.SiblingPosition;
            _fr.FolderType = (int)mailboxFolder.FolderType;
            _fr.Status = mailboxFolder.Status;
            _fr.ModifiedUserID = mailboxFolder.UserIdModified;

            return _fr;
        }


        /// <summary>
        /// Saves a folder only when the mailbox can be found. The existing record is loaded first
        /// so fields not overwritten below keep their stored values.
        /// </summary>
        internal bool SaveMailboxFolder(Guid mailboxID, MailboxFolder mailboxFolder, Guid modifiedUserID)
        {
            // Mailbox lookup uses the active-only overload, so a folder cannot be saved to a
            // mailbox that is not in status 1.
            Mailbox _mailbox = this.GetMailbox(mailboxID, modifiedUserID);
            // Starts as a random id, so when no mailbox is found the final comparison is false
            // without any save.
            Guid _mailBoxFolderID = Guid.NewGuid();

            if (_mailbox.Id != Guid.Empty)
            {
                Guid _testID = mailboxFolder.Id;


                MbFolderRecord _fr = _folderData.MbFolderGet(mailboxFolder.Id, modifiedUserID);
                _fr.MbFolderID = mailboxFolder.Id;
                _fr.OrganizationID = _mailbox.OrganizationId;
                _fr.MailboxID = mailboxID;

                // Guid.Empty as the parent is stored as null, meaning the folder sits at the top
                // level.
                if (mailboxFolder.ParentMailboxFolderId != Guid.Empty)
                    _fr.MbFolderID_Parent = mailboxFolder.ParentMailboxFolderId;
                else
                    _fr.MbFolderID_Parent = null;
                _fr.DisplayNameShort = mailboxFolder.Name;
                _fr.DisplayNameLong = mailboxFolder.LongName;
                _fr.SiblingPosition = mailboxFolder.SiblingPosition;
                _fr.FolderType = (int)mailboxFolder.FolderType;
                _fr.Status = mailboxFolder.Status;
                _fr.ModifiedTimeUTC = DateTime.Now.ToUniversalTime();
                _fr.ModifiedUserID = modifiedUserID;

                // The save returns the stored folder id, compared below with the requested id to
                // report success.
                _mailBoxFolderID = _folderData.MbFolderSave(_fr);
            }
            return (mailboxFolder.Id == _mailBoxFolderID);
        }


        /// <summary>
        /// Resolves the folder, then its mailbox. If the folder is not found, the lookup uses the
        /// blank folder's MailboxId.
        /// </summary>
        internal Mailbox GetMailboxForFolderID(Guid mbFolderID, Guid accessUserId)
        {
            MailboxFolder _mf = this.GetMailboxFolder(mbFolderID, accessUserId);

            return this.GetMailbox(_mf.MailboxId, accessUserId);
        }

        /// <summary>
        /// Alias for GetMbFolder, so the result includes message and unread counts.
        /// </summary>
        internal MailboxFolder GetMailboxFolder(Guid mbFolderID, Guid accessUserId)
        {
            return this.GetMbFolder(mbFolderID, accessUserId);
        }




        /// <summary>
        /// Finds a mailbox's folder of one type by calling the procedure directly, with every other
        /// filter sent as null. Counts are set to 0 rather than queried, unlike GetMbFolder.
        /// </summary>
        internal MailboxFolder GetMailboxFolder(Guid mailboxID, MailFolderType folderType, Guid accessUserId)
        {
            MailboxFolder _mf = new MailboxFolder();
            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();

            _pDictionary.Add("MbFolderID", null);
            _pDictionary.Add("MbFolderID_Master", null);
            _pDictionary.Add("OrganizationID", null);
            _pDictionary.Add("MailboxID", mailboxID);
            _pDictionary.Add("MbFolderID_Parent", null);
            _pDictionary.Add("FolderType", (int)folderType);
            _pDictionary.Add("Status", null);

            DataTable _dt = _mailRepository.FetchDataTableSP("USP_MbFolder_SEL", _pDictionary);

            // With several matching rows the last row's values win; with none the returned folder
            // is unfilled.
            if (_dt.Rows.Count > 0)
            {
                foreach (DataRow _dr in _dt.Rows)
                {
                    if (!DBNullHelper.IsDBNull(_dr["MbFolderID"])) { _mf.Id = (Guid)_dr["MbFolderID"]; }
                    if (!DBNullHelper.IsDBNull(_dr["MailboxID"])) { _mf.MailboxId = (Guid)_dr["MailboxID"]; }
                    if (!DBNullHelper.IsDBNull(_dr["DisplayNameShort"])) { _mf.Name = (string)_dr["DisplayNameShort"]; }
                    if (!DBNullHelper.IsDBNull(_dr["DisplayNameLong"])) { _mf.LongName = (string)_dr["DisplayNameLong"]; }
                    if (!DBNullHelper.IsDBNull(_dr["Status"])) { _mf.Status = (int)_dr["Status"]; }
                    if (!DBNullHelper.IsDBNull(_dr["FolderType"])) { _mf.FolderType = (MailFolderType)_dr["FolderType"]; }
                    if (!DBNullHelper.IsDBNull(_dr["MbFolderID_Master"])) { _mf.MasterMailboxFolderId = (Guid)_dr["MbFolderID_Master"]; }
                    if (!DBNullHelper.IsDBNull(_dr["OrganizationID"])) { _mf.OrganizationId = (Guid)_dr["OrganizationID"]; }
                    _mf.MessageCount = 0;
                    // This row compares directly with DBNull.Value instead of using the helper;
                    // both skip null parents.
                    if (_dr["MbFolderID_Parent"] != DBNull.Value) { _mf.ParentMailboxFolderId = (Guid)_dr["MbFolderID_Parent"]; }
                    if (!DBNullHelper.IsDBNull(_dr["SiblingPosition"])) { _mf.SiblingPosition = (int)_dr["SiblingPosition"]; }
                    _mf.UnReadCount = 0;
                    if (!DBNullHelper.IsDBNull(_dr["ModifiedUserID"])) { _mf.UserIdModified = (Guid)_dr["ModifiedUserID"]; }
                }
            }
            return _mf;
        }

        /// <summary>
        /// Fetches all mailboxes linked to a user and keeps only rows whose organization matches;
        /// the last matching row wins, and no match gives an unfilled Mailbox.
        /// </summary>
        internal Mailbox GetUserMailbox(Guid userID, Guid organizationId, Guid accessUserId)
        {
            Mailbox _mailbox = new Mailbox();
            var _pDictionary = new Dictionary<string, object>();

            _pDictionary.Add("UserID", userID);

            DataTable _dt = _mailRepository.FetchDataTableSP("USP_UserMb_SEL", _pDictionary);

            if (_dt.Rows.Count > 0)
            {
                foreach (DataRow _dr in _dt.Rows)
                {
                    // Rows with a null organization are skipped before the cast, so the comparison
                    // never unboxes DBNull.
                    if ((!DBNullHelper.IsDBNull(_dr["OrganizationID"])) && (organizationId == (Guid)_dr["OrganizationID"]))
                    {
                        if (!DBNullHelper.IsDBNull(_dr["MailboxID"])) { _mailbox.Id = (Guid)_dr["MailboxID"]; }
                        if (!DBNullHelper.IsDBNull(_dr["OrganizationID"])) { _mailbox.OrganizationId = (Guid)_dr["OrganizationID"]; }
                        if (!DBNullHelper.IsDBNull(_dr["DisplayNameShort"])) { _mailbox.ShortName = (string)_dr["DisplayNameShort"]; }
                        if (!DBNullHelper.IsDBNull(_dr["DisplayNameLong"])) { _mailbox.LongName = (string)_dr["DisplayNameLong"]; }
                        if (!DBNullHelper.IsDBNull(_dr["Status"])) { _mailbox.Status = (int)_dr["Status"]; }
                        _mailbox.User = null; ;
                    }
                }
            }
            return _mailbox;
        }

        /// <summary>
        /// Returns the integer the new-mail procedure produces for the mailbox; only the mailbox id
        /// is sent.
        /// </summary>
        internal int GetUnReadMailCount(Guid MailboxId, Guid accessUserID)
        {
            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();
            _pDictionary.Clear();

            _pDictionary.Add("MailboxID", MailboxId);
            int rCount = _mailRepository.ExecuteReturnIntSP("USP_NewMailExists_SEL", _pDictionary);

            return rCount;
        }


        /// <summary>
        /// Despite the mailbox wording, the check is made for one folder and one user, and the
        /// procedure's boolean is returned as is.
        /// </summary>
        internal bool MailboxHasUnreadMessages(Guid mbFolderID, Guid accessUserID)
        {
            Dictionary<string, object> pDictionary = new Dictionary<string, object>();

            pDictionary.Add("MbFolderID", mbFolderID);
            pDictionary.Add("UserID", accessUserID);

            return _mailRepository.ExecuteReturnBoolSP("USP_AnyMessageInMailbox", pDictionary);

        }

        /// <summary>
        /// Recursively get the subfolders of a mailbox folder atributable to a user.
        /// </summary>
        /// <param name="mbFolderID">Folder to retrieve subfolders</param>
        /// <param name="accessUserID">User to check link to subfolder</param>
        internal List<Guid> GetAllSubfolders(Guid mbFolderID, Guid accessUserID)
        {
            Dictionary<string, object> _pDictionary = new Dictionary<string, object>();
            List<Guid> _subFolders = new List<Guid>();

            _pDictionary.Clear();

            _pDictionary.Add("MbFolderID", mbFolderID);
            _pDictionary.Add("UserID", accessUserID);
            DataTable _dt= _mailRepository.FetchDataTableSP("USP_GetAllSubfolders", _pDictionary);

            foreach (DataRow _dr in _dt.Rows)
            {
                // Null ids are skipped; a non-Guid value in the column throws
                // InvalidCastException.
                if (_dr[0] != DBNull.Value)
                {
                    _subFolders.Add((Guid)_dr[0]);
                }
            }
            return _subFolders;
        }

        #endregion Methods


        /// <summary>
        /// Disposes the repository and drops both references, so any later call on this instance
        /// throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _mailRepository.Dispose();
            _mailRepository = null;
            _folderData = null;
        }
    }
}
