/*
 * Reads and writes mail messages, their per-mailbox copies, recipients, folders and actions by
 * running stored procedures through one repository, and hands some record work to helper data
 * objects built from the same connection string. Each write method fills a dictionary of named
 * parameters and returns the repository's success flag or compares a returned id. Each read method
 * maps DataRow or DbDataRecord columns onto mail DTOs and skips DBNull columns where it checks for
 * them. SaveMailMessage resolves the sender's address id first, then stores the message, then
 * stores an addressee row for each recipient whose address is known. Dispose closes the trace
 * source and disposes the repository, after which the instance can't serve further calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Mail.Data.MailboxAccess;

namespace QuaveVik.Zalvero.Mail.Data.MailMessageAccess
{
    /// <summary>
    /// Owns one repository and several helper data objects for its whole lifetime; callers dispose
    /// it to release the repository and trace source.
    /// </summary>
    internal class MailMessageData : IDisposable
    {
        /// <summary>
        /// Runs stored procedures directly for most methods; created in the constructor and
        /// disposed and set to null in Dispose, so any call after Dispose fails with a
        /// NullReferenceException.
        /// </summary>
        private IRepository _mailRepository = null;
        /// <summary>
        /// This field and the seven after it are helper data objects, each built from the
        /// constructor's connection string and used for single-record selects, saves and lookups.
        /// </summary>
        private MbMessageData _mbMessageData;
        private MessageAddresseeData _msgAddresseeData;
        private AddressURLData _addressURLData;
        private MbMessageMbFolderData _mbMessageMbFolderData;
        private MailboxData _mailboxdata;
        private MessageActionData _msgActionData;
        private MbMessageActionData _mbMessageAction;
        private MailboxAddressURLData _mailboxAddressData;
        /// <summary>
        /// Trace source with every level enabled; LogPurgeMailDetail is the only method that writes
        /// to it, and Dispose closes it.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        /// <summary>
        /// Every helper receives the same connection string, so all of them work against the same
        /// database as the repository.
        /// </summary>
        internal MailMessageData(string connectString)
        {
            DatabaseHelperFactory factory = new DatabaseHelperFactory();
            // The repository type is fixed by this argument, whatever the connection string holds.
            _mailRepository = factory.GetDataRepository(connectString, RepositoryType.Pervasive);
            _mbMessageData = new MbMessageData(connectString);
            _msgAddresseeData = new MessageAddresseeData(connectString);
            _addressURLData = new AddressURLData(connectString);
            _mbMessageMbFolderData = new MbMessageMbFolderData(connectString);
            _mailboxdata = new MailboxData(connectString);
            _msgActionData = new MessageActionData(connectString);
            _mbMessageAction = new MbMessageActionData(connectString);
            _mailboxAddressData = new MailboxAddressURLData(connectString);
        }


        #region DeleteMailMessage

        /// <summary>
        /// Marks the mailbox copy as Deleted through the status procedure instead of removing any
        /// row; the returned flag is the repository's success result.
        /// </summary>
        internal bool DeleteSelectedMailMessage(Guid mailboxMessageId, DateTime modifiedTimeUTC, Guid modifiedUserId) 
        {
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MbMessageID", mailboxMessageId);
            keyList.Add("MbMessageStatus", (int)MailboxMessageStatusType.Deleted);
            keyList.Add("ModifiedUserID", modifiedUserId);
            // The time is sent as a formatted string with whole seconds, so fractions are dropped:
            // 14:05:09.750 becomes "14:05:09".
            keyList.Add("ModifiedTimeUTC", modifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
            return _mailRepository.ExecuteSuccessSP("USP_MbMessage_Status", keyList);
        }
        #endregion

        #region NotifyMessagePrinted
        /// <summary>
        /// Records a Printed action for the mailbox copy through the action helper and passes its
        /// success flag back.
        /// </summary>
        internal bool NotifyMessagePrinted(Guid mailboxMessageId, Guid modifiedUserId)
        {
            return _mbMessageAction.SaveMbMessageAction(mailboxMessageId, MailboxMessageActionType.Printed, modifiedUserId);
        }

        #endregion

        #region RecallMailMessage
        /// <summary>
        /// Fetches every mailbox copy of a message and recalls each qualifying one; the returned
        /// flag reflects only the last recall attempted, and stays false when no row qualifies.
        /// </summary>
        internal bool RecallMailMessage(Guid MessageId, Guid modifiedUserId) 
        {
            bool success = false;
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MessageID", MessageId);
            // Rows are read by position: column 0 is the mailbox copy id and column 1 is its
            // status.
            foreach (DataRow dr in _mailRepository.FetchDataTableSP("USP_MbMessageId_SEL", keyList).Rows)
            {
                // Both columns must be non-null, and only status values below 5 are recalled; the
                // cast to the enum unboxes, so the status column must hold an int.
                if (dr[1] != DBNull.Value && dr[0] != DBNull.Value && (int)(MailboxMessageStatusType)dr[1] < 5)
                {
                    success = RecallMbMessage((Guid)dr[0], modifiedUserId);
                }
            }

            return success;

        }
        /// <summary>
        /// Recalls one mailbox copy by its id through the recall procedure, passing null as the
        /// modified time rather than a value.
        /// </summary>
        private bool RecallMbMessage(Guid messageId, Guid modifiedUserId) 
        {
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MbMessageId", messageId);
            keyList.Add("ModifiedUserId", modifiedUserId);
            keyList.Add("ModifiedTimeUTC", null);
            return _mailRepository.ExecuteSuccessSP("USP_RecallMbMessage_UPD", keyList);
        }

        /// <summary>
        /// Resolves the message behind one mailbox copy, then recalls every qualifying copy of that
        /// message, not just this one; a null MessageID makes Value throw
        /// InvalidOperationException.
        /// </summary>
        internal bool RecallMailboxMessage(Guid mailboxMessageId,Guid modifiedUserId)
        {
            MbMessageRecord record = _mbMessageData.MbMessageSelect(mailboxMessageId);
            return RecallMailMessage(record.MessageID.Value, modifiedUserId); 
        }
        #endregion

        #region PurgeMail
        /// <summary>
        /// Runs the purge procedure for everything through ThroughDate and writes no purge log
        /// entry.
        /// </summary>
        internal bool PurgeMail(DateTime ThroughDate, bool DeletedOnly, Guid modifiedUserID)
        {
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("PurgeDate", ThroughDate);
            keyList.Add("PurgeTrashOnly", DeletedOnly);
            keyList.Add("ModifiedUserID", modifiedUserID);
            return _mailRepository.ExecuteSuccessSP("USP_Message_Purge", keyList);
        }

        /// <summary>
        /// Same purge as the other overload, but a log entry is written only after the procedure
        /// reports success; the details text is the date in the current culture's short format.
        /// </summary>
        internal bool PurgeMail(DateTime ThroughDate, bool DeletedOnly, Guid modifiedUserID, MailPurgeType purgeType)
        {
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("PurgeDate", ThroughDate);
            keyList.Add("PurgeTrashOnly", DeletedOnly);
            keyList.Add("ModifiedUserID", modifiedUserID);
            // When the purge fails, nothing is logged and false is returned.
            if (_mailRepository.ExecuteSuccessSP("USP_Message_Purge", keyList))
            {
                LogPurgeMailDetail(modifiedUserID, purgeType, ThroughDate.ToShortDateString());
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes one purge log row; any exception is caught and traced instead of thrown, and the
        /// procedure's success flag is ignored, so callers can't tell whether the log was written.
        /// </summary>
        internal void LogPurgeMailDetail(Guid modifiedUserID, MailPurgeType purgeType, string details)
        {
            
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            try
            {
                keyList.Add("TypeOfPurge", purgeType.ToString());
                keyList.Add("Details", details);
                keyList.Add("UserID", modifiedUserID);
                _mailRepository.ExecuteSuccessSP("USP_PurgeMailLog_SAV", keyList);
            }
            catch (Exception ex)
            {
                // Traces at Information level with event id 1; the mailbox slot of the message is
                // always null here.
                TS.TraceEvent(TraceEventType.Information, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                    "Mail Purge Log Status Message", ex.Message,
                    "mailbox", null,
                    "modifiedUserID", modifiedUserID);
            }
            finally
            {
                keyList = null;
            }
        }
        #endregion

        #region SaveMailMessage
        /// <summary>
        /// Saves a message only when the sender's URL matches a stored address; otherwise it
        /// returns false and writes nothing. On success it overwrites mailMessage.MessageId with
        /// the saved id, adds addressee rows for recipients whose URLs are known, and returns true
        /// however many recipients matched.
        /// </summary>
        internal bool SaveMailMessage(MailMessage mailMessage, Guid modifiedUserId)
        {
            bool success = false;
            Guid? senderAddressURLId = null;
            // Looks the sender up by URL alone (the first argument is null) and uses only the
            // first match.
            List<AddressURLRecord> addressURLResults = _addressURLData.AddressURLSelect(null, mailMessage.Sender.Url);
            AddressURLRecord addressURLRecord = new AddressURLRecord();
            if (addressURLResults.Count > 0)
            {
                // The sender's address id found here is the only thing that lets the rest of the
                // save go ahead.
                senderAddressURLId = addressURLResults[0].AddressURLID;
                Dictionary<string, Object> keyList = new Dictionary<string, Object>();
                // An unset MessageId is passed as null; any other value is passed through as the
                // id to save under.
                if (mailMessage.MessageId == System.Guid.Empty)
                {
                    keyList.Add("MessageID", null);
                }
                else
                {
                    keyList.Add("MessageID", mailMessage.MessageId);
                }
                // OriginatingMessageId is nullable, so both a missing and an unset parent are
                // passed as null.
                if (mailMessage.OriginatingMessageId == null || mailMessage.OriginatingMessageId == System.Guid.Empty)
                {
                    keyList.Add("MessageID_Parent", null);
                }
                else
                {
                    keyList.Add("MessageID_Parent", mailMessage.OriginatingMessageId);
                }
                keyList.Add("AddressURLID_Sender", senderAddressURLId);
                // Every message saved here is stored with the Detail message type.
                keyList.Add("MessageType", (int)MessageType.Detail);
                keyList.Add("PriorityType", (int)mailMessage.PriorityCode);
                keyList.Add("SubjectText", mailMessage.SubjectText);
                keyList.Add("BodyText", mailMessage.Body);
                String plainText;
                // Builds the plain-text copy of the body: only RichText is converted, by loading
                // the RTF into a WinForms RichTextBox and reading its Text; HTML and all other
                // formats are stored unchanged, markup included.
                switch (mailMessage.BodyFormatCode)
                {
                    case BodyFormatType.Unknown:
                        plainText = mailMessage.Body;
                        break;
                    case BodyFormatType.PlainText:
                        plainText = mailMessage.Body;
                        break;
                    case BodyFormatType.RichText:
                        RichTextBox richTextBox = new RichTextBox();
                        // Setting Rtf throws ArgumentException when the body is not valid RTF,
                        // which ends the save before anything is written.
                        richTextBox.Rtf = mailMessage.Body;
                        plainText = richTextBox.Text;
                        break;
                    case BodyFormatType.HTML:
                        plainText = mailMessage.Body;
                        break;
                    default:
                        plainText = mailMessage.Body;
                        break;
                }
                keyList.Add("BodyPlainText", plainText);

                //BodyFormatType was changed to not allow a format of none.
                if (mailMessage.BodyFormatCode == BodyFormatType.Unknown)
                {
                    // Unknown bodies were already copied unchanged into the plain text above, so
                    // only the stored format code changes here.
                    keyList.Add("BodyFormatType", (int)BodyFormatType.PlainText);
                }
                else
                {
                    keyList.Add("BodyFormatType", (int)mailMessage.BodyFormatCode);
                }
                
                keyList.Add("CanBeLinked", mailMessage.CanBeLinked);
                keyList.Add("CanBePrinted", mailMessage.CanPrint);
                keyList.Add("CanBeForwarded", mailMessage.CanForward);
                keyList.Add("CanBeRepliedTo", mailMessage.CanReply);
                // DateTime.MinValue stands for an unset send time and is replaced with the current
                // UTC time.
                if (mailMessage.SentTimeUTC == DateTime.MinValue)
                {
                    keyList.Add("SendTimeUTC", DateTime.UtcNow);
                }
                else
                {
                    keyList.Add("SendTimeUTC", mailMessage.SentTimeUTC);
                }
                keyList.Add("SentAction", (int)mailMessage.SendAction);
                // One timestamp is taken here and reused for the message and every addressee row,
                // so they all carry the same modified time.
                DateTime modifiedTimeUTC = DateTime.UtcNow;
                keyList.Add("Status", (int)mailMessage.MessageStatus);
                keyList.Add("ModifiedTimeUTC", modifiedTimeUTC);
                keyList.Add("ModifiedUserID", modifiedUserId);

                // The procedure returns the saved message id as a string; new Guid throws
                // FormatException if it is not a valid Guid, after the message row has already
                // been saved.
                string MessageID = _mailRepository.ExecuteReturnStringSP("USP_Message_SAV", keyList);
                // Writing the id back lets the caller see it and lets each addressee row below
                // link to this message.
                mailMessage.MessageId = new Guid(MessageID);

                if (mailMessage.Recipients != null)
                {
                    // A recipient whose URL has no stored address is skipped without failing the
                    // save.
                    foreach (Recipient recipient in mailMessage.Recipients)
                    {
                        Guid? recipientAddressURL = null;
                        List<AddressURLRecord> recipientURLResults = _addressURLData.AddressURLSelect(null, recipient.Url);
                        if (recipientURLResults.Count > 0)
                        {
                            recipientAddressURL = recipientURLResults[0].AddressURLID;
                            MessageAddresseeRecord messageAddresseeRecord = new MessageAddresseeRecord();
                            // The addressee id starts as null and is then replaced by the id the
                            // helper returns.
                            messageAddresseeRecord.MessageAddresseeID = null;
                            messageAddresseeRecord.MessageID = mailMessage.MessageId;
                            messageAddresseeRecord.AddressURLID = recipientAddressURL.Value;
                            // Each addressee row keeps the recipient's type and is stored with the
                            // Sent status.
                            messageAddresseeRecord.AddresseeType = (int)recipient.RecipientType;
                            messageAddresseeRecord.Status = (int)MailMessageStatus.Sent;
                            messageAddresseeRecord.ModifiedTimeUTC = modifiedTimeUTC;
                            messageAddresseeRecord.ModifiedUserID = modifiedUserId;
                            messageAddresseeRecord.MessageAddresseeID = _msgAddresseeData.MessageAdresseeUpdate(messageAddresseeRecord);
                        }
                    }
                }
                // Set only once the message row is saved, whatever happened to the recipients.
                success = true;
            }
            return success;

        }
        #endregion 

        #region MarkMailRead
        /// <summary>
        /// Returns true only when the helper hands back the same mailbox copy id it was given.
        /// </summary>
        internal bool MarkMailRead(Guid mbMessageId, DateTime readTime, Guid modifiedUserId)
        {
            return (mbMessageId == (_mbMessageData.MarkMailRead(mbMessageId, readTime, modifiedUserId)));
        }
        /// <summary>
        /// Same id check as the time-based overload, but with a read flag instead of a read time.
        /// </summary>
        internal bool MarkMailRead(Guid mbMessageID, bool readFlag, Guid modifiedUserId)
        {
            return (mbMessageID == (_mbMessageData.MarkMailRead(mbMessageID, readFlag, modifiedUserId)));
        }
        #endregion
       
        #region MailboxMessage functions
        /// <summary>
        /// Loads the mailbox copy, changes it and saves it back. Deleted also sets IsDeleted and
        /// Read also sets ShowAsRead; other statuses only replace MessageStatus, and no status
        /// clears either flag.
        /// </summary>
        internal bool UpdateMailboxMessageStatus(Guid mbMessageID, MailboxMessageStatusType status, MailClientType client, DateTime modifiedTimeUTC, Guid modifiedUserId)
        {
            MbMessageRecord mbMessageRecord = _mbMessageData.MbMessageSelect(mbMessageID);

            switch (status)
            {
                case MailboxMessageStatusType.Deleted:
                    mbMessageRecord.IsDeleted = true;
                    break;
                case MailboxMessageStatusType.Read:
                    mbMessageRecord.ShowAsRead = true;
                    break;
            }
            mbMessageRecord.MessageStatus = status;
            mbMessageRecord.ModifiedTimeUTC = modifiedTimeUTC;
            mbMessageRecord.ModifiedUserID = modifiedUserId;
            Guid? retVal = _mbMessageData.MbMessageSave(mbMessageRecord);
            // Success means the save returned something other than Guid.Empty.
            return retVal != Guid.Empty;
        }

        /// <summary>
        /// Stamps the update with the current UTC time and defers to the full overload.
        /// </summary>
        internal bool UpdateMailboxMessageStatus(Guid mbMessageID, MailboxMessageStatusType status, MailClientType client, Guid modifiedUserId)
        {
            return UpdateMailboxMessageStatus(mbMessageID, status, client, DateTime.UtcNow, modifiedUserId);
        }
        /// <summary>
        /// Delivers a message to a mailbox only when the address URL is stored and linked to that
        /// mailbox. It saves the mailbox copy under the caller's id and then files it into the
        /// folder; a failed step returns false, and a copy saved before a failed folder step is
        /// left in place.
        /// </summary>
        internal bool DeliverMailboxMessage(Guid mailboxID, Guid messageID, Guid mbMessageID, Guid mbFolderID, MailboxMessageStatusType status, RecipientType recipientType, string AddressURL, Guid modifiedUserId, DateTime modifiedTimeUTC)
        {
            bool success = false;

            List<AddressURLRecord> results = _addressURLData.AddressURLSelect(null, AddressURL);
            if (results.Count > 0)
            {
                Guid? addressURLId = results[0].AddressURLID;
                // Only the first mailbox-address link is used, and its delivery and routing types
                // are copied onto the new copy.
                List<MailboxAddressURLRecord> mailboxAddressResults = _mailboxAddressData.MailboxAddressURLSelect(null, addressURLId, mailboxID);
                if (mailboxAddressResults.Count > 0)
                {
                    MbMessageRecord mbMessageRecord = new MbMessageRecord();
                    // DateTime.MinValue means unset; it is replaced here so the copy and the
                    // folder link carry the same time.
                    if (modifiedTimeUTC == DateTime.MinValue)
                    {
                        modifiedTimeUTC = DateTime.UtcNow;
                    }
                    mbMessageRecord.MbMessageID = mbMessageID;
                    mbMessageRecord.MessageID = messageID;
                    mbMessageRecord.AddressURLID = addressURLId;
                    mbMessageRecord.AddressType = (int)recipientType;
                    mbMessageRecord.DeliveryType = mailboxAddressResults[0].DeliveryType;
                    mbMessageRecord.RoutingType = mailboxAddressResults[0].RoutingType;
                    // A new copy starts unread, not flagged for follow-up and not deleted.
                    mbMessageRecord.ShowAsRead = false;
                    mbMessageRecord.IsFollowUp = false;
                    mbMessageRecord.IsDeleted = false;
                    mbMessageRecord.MessageStatus = status;
                    mbMessageRecord.ModifiedTimeUTC = modifiedTimeUTC;
                    mbMessageRecord.ModifiedUserID = modifiedUserId;
                    Guid mbMessageId = mbMessageID;
                    Guid? mbMessageIdSaved = _mbMessageData.MbMessageSave(mbMessageRecord);
                    // The folder step runs only when the save returns exactly the id supplied; a
                    // null or different id leaves success false.
                    if (mbMessageId == mbMessageIdSaved)
                    {
                        success = AddMailToFolder(mbMessageID, mbFolderID, modifiedUserId, modifiedTimeUTC);
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Builds one status per mailbox copy of the message from a flat result of copy, folder and
        /// action rows. Rows are grouped by comparing each copy id with the previous row's, so the
        /// procedure must return a copy's rows next to each other. Folders and actions are likewise
        /// compared only with the previous row. Example: rows (A,F1,X1), (A,F1,X2), (A,F2,X2),
        /// (B,F3,X3) give A with folders F1,F2 and actions X1,X2, and B with F3 and X3.
        /// </summary>
        internal List<MailboxMessageStatus> GetMessageStatus(Guid MessageID, Guid accessUserId)
        {
            List<MailboxMessageStatus> statuses = new List<MailboxMessageStatus>();
            Guid mailboxMessageId = Guid.Empty;
            Guid folderID = Guid.Empty;
            Guid actionID = Guid.Empty;
            MailboxMessageStatus status = null;
            MailboxMessageFolder folder = null;
            MailboxMessageAction action = null;
            
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MessageID", MessageID);
            // The whole result is loaded into a DataTable before grouping.
            DataTable dataTable = _mailRepository.FetchDataTableSP("USP_MbMessageStatus_SEL", keyList);
            //foreach record
            foreach (DataRow dataRow in dataTable.Rows)
            {
                //early record of this mailbox message already added?
                if (mailboxMessageId == (Guid)dataRow["MbMessageId"])
                {
                    //early folder of this mailbox message already added?
                    if (folderID != (Guid)dataRow["MbFolderID"])
                    {
                        //new folder
                        folder = new MailboxMessageFolder();

                        //add folder properties
                        folderID = (Guid)dataRow["MbFolderID"];
                        folder.MailboxFolderId = folderID;
                        if (!DBNullHelper.IsDBNull(dataRow["MbFolderName"]))
                        {
                            folder.Name = dataRow["MbFolderName"].ToString();
                        }

                        // add folder to status folder list.
                        status.Folders.Add(folder);
                    }

                    //early action of this mailbox message already added?
                    if (actionID != (Guid)dataRow["MbMessageActionId"])
                    {
                        //new action
                        action = new MailboxMessageAction();

                        //add action properties
                        actionID = (Guid)dataRow["MbMessageActionId"];
                        if (!DBNullHelper.IsDBNull(dataRow["MbMessageActionType"]))
                        {
                            action.ActionType = (MailboxMessageActionType)dataRow["MbMessageActionType"];
                        }
                        if (!DBNullHelper.IsDBNull(dataRow["MbMessageActionUTC"]))
                        {
                            action.ActionTimeUTC = (DateTime)dataRow["MbMessageActionUTC"];
                        }
                        // The description is the action type's enum name, or the default type's
                        // name when the column was null.
                        action.Description = action.ActionType.ToString();
                        if (!DBNullHelper.IsDBNull(dataRow["MbMessageActionUserName"]))
                        {
                            action.UserName = dataRow["MbMessageActionUserName"].ToString();
                        }

                        //add action to status action list
                        status.Actions.Add(action);
                    }
                }
                else
                {   // new mailbox message
                    //if mailbox message status instance is in use, add it to statuses list.
                    // first time called this will be skipped.
                    if (status != null)
                    {
                        // The previous copy's status is complete once a row with a different copy
                        // id appears, so it is stored now.
                        statuses.Add(status);
                    }

                    //new mailbox message status 
                    status = new MailboxMessageStatus();

                    //add status properties
                    if (!DBNullHelper.IsDBNull(dataRow["MbMessageId"]))
                    {
                        mailboxMessageId = (Guid)dataRow["MbMessageId"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["AddressURL"]))
                    {
                        status.Address = dataRow["AddressURL"].ToString();
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["AddressDescription"]))
                    {
                        status.AddressDescription = dataRow["AddressDescription"].ToString();
                    }
                    // A failed RecipientType cast is swallowed and leaves the default recipient
                    // type; this overload never reads the copy's status.
                    try
                    {
                        status.RecipientType = (RecipientType)dataRow["AddresseeType"];
                    }
                    catch
                    {
                    }
                        
                    //new folder instance
                    folder = new MailboxMessageFolder();

                    //add folder properties
                    if (!DBNullHelper.IsDBNull(dataRow["MbFolderID"]))
                    {
                        folderID = (Guid)dataRow["MbFolderID"];
                    }
                    folder.MailboxFolderId = folderID;
                    if (!DBNullHelper.IsDBNull(dataRow["MbFolderName"]))
                    {
                        folder.Name = dataRow["MbFolderName"].ToString();
                    }

                    // add folder to status folder list.
                    status.Folders.Add(folder);

                    //new action instance
                    action = new MailboxMessageAction();

                    //add action properties (and action ID)
                    if (!DBNullHelper.IsDBNull(dataRow["MbMessageActionId"]))
                    {
                        actionID = (Guid)dataRow["MbMessageActionId"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["MbMessageActionType"]))
                    {
                        action.ActionType = (MailboxMessageActionType)dataRow["MbMessageActionType"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["MbMessageActionUTC"]))
                    {
                        action.ActionTimeUTC = (DateTime)dataRow["MbMessageActionUTC"];
                    }
                    action.Description = action.ActionType.ToString();
                    if (!DBNullHelper.IsDBNull(dataRow["MbMessageActionUserName"]))
                    {
                        action.UserName = dataRow["MbMessageActionUserName"].ToString();
                    }

                    // add action to status action list
                    status.Actions.Add(action);
                }
            }

            //add last messaged status, fencepost solution
            if (status != null)
            {
                // The last copy's status has no following row to trigger its storing, so it is
                // added after the loop.
                statuses.Add(status);
            }

            return statuses;
        }

        /// <summary>
        /// Same grouping as the DataRow overload, but reads by column position: 0 copy id, 1
        /// address description, 2 address, 3 addressee type, 5 folder id, 6 folder name, 7 status,
        /// 8 action id, 9 action type, 10 action time and 11 user name. The typed getters are used
        /// without null checks, so a DBNull in any of these columns throws.
        /// </summary>
        internal List<MailboxMessageStatus> GetMessageStatus(Guid MessageID, Guid accessUserId, int temp)
        {
            List<MailboxMessageStatus> statuses = new List<MailboxMessageStatus>();
            Guid mailboxMessageId = Guid.Empty;
            Guid folderID = Guid.Empty;
            Guid actionID = Guid.Empty;
            MailboxMessageStatus status = null;
            MailboxMessageFolder folder = null;
            MailboxMessageAction action = null;

            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MessageID", MessageID);
            //foreach record
            foreach (DbDataRecord dataRecord in _mailRepository.FetchDataRecordsSP("USP_MbMessageStatus_SEL", keyList))
            {
                //early record of this mailbox message already added?
                if (mailboxMessageId == dataRecord.GetGuid(0))
                {
                    //early folder of this mailbox message already added?
                    if (folderID != dataRecord.GetGuid(5))
                    {
                        //new folder
                        folder = new MailboxMessageFolder();

                        //add folder properties
                        folderID = dataRecord.GetGuid(5);
                        folder.MailboxFolderId = folderID;
                        folder.Name = dataRecord.GetString(6);

                        // add folder to status folder list.
                        status.Folders.Add(folder);
                    }

                    //early action of this mailbox message already added?
                    if (actionID != dataRecord.GetGuid(8))
                    {
                        //new action
                        action = new MailboxMessageAction();

                        //add action properties
                        actionID = dataRecord.GetGuid(8);
                        action.ActionType = (MailboxMessageActionType)dataRecord.GetInt32(9);
                        action.ActionTimeUTC = dataRecord.GetDateTime(10);
                        action.Description = action.ActionType.ToString();
                        action.UserName = dataRecord.GetString(11);

                        //add action to status action list
                        status.Actions.Add(action);
                    }
                }
                else
                {   // new mailbox message
                    //if mailbox message status instance is in use, add it to statuses list.
                    // first time called this will be skipped.
                    if (status != null)
                    {
                        statuses.Add(status);
                    }

                    //new mailbox message status 
                    status = new MailboxMessageStatus();

                    //add status properties
                    mailboxMessageId = dataRecord.GetGuid(0);
                    status.Address = dataRecord.GetString(2);
                    status.AddressDescription = dataRecord.GetString(1);
                    // Both casts share one try block, so if the recipient type fails, Status is
                    // left unset too.
                    try
                    {
                        status.RecipientType = (RecipientType)dataRecord.GetInt32(3);
                        status.Status = (MailboxMessageStatusType)dataRecord.GetInt32(7);
                    }
                    catch
                    {
                    }

                    //new folder instance
                    folder = new MailboxMessageFolder();

                    //add folder properties
                    folderID = dataRecord.GetGuid(5);
                    folder.MailboxFolderId = folderID;
                    folder.Name = dataRecord.GetString(6);

                    // add folder to status folder list.
                    status.Folders.Add(folder);

                    //new action instance
                    action = new MailboxMessageAction();

                    //add action properties (and action ID)
                    actionID = dataRecord.GetGuid(8);
                    action.ActionType = (MailboxMessageActionType)dataRecord.GetInt32(9);
                    action.ActionTimeUTC = dataRecord.GetDateTime(10);
                    action.Description = action.ActionType.ToString();
                    action.UserName = dataRecord.GetString(11);

                    // add action to status action list
                    status.Actions.Add(action);
                }
            }

            //add last messaged status, fencepost solution
            if (status != null)
            {
                statuses.Add(status);
            }

            return statuses;
        }

        /// <summary>
        /// Returns one MailMessage per row for a folder, date range and unread filter. Each row
        /// then costs two more queries, one for its actions and one for its recipients. Sender is
        /// always set, even when both sender columns are null.
        /// </summary>
        internal List<MailMessage> GetMailMessages(Guid MbFolderId, DateTime startDate, DateTime endDate, bool unReadOnly, Guid accessUserId)
        {
            List<MailMessage> results = new List<MailMessage>();
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MbFolderID", MbFolderId);
            keyList.Add("startDate", startDate);
            keyList.Add("endDate", endDate);
            keyList.Add("unReadOnly", unReadOnly);
            // Parameter names here must match the procedure's parameters, including the lowercase
            // startDate, endDate and unReadOnly.
            DataTable dataTable = _mailRepository.FetchDataTableSP("USP_MbMessage_SEL", keyList);
            foreach (DataRow dataRow in dataTable.Rows)
            {
                MailMessage mailMessage = new MailMessage();
                if (!DBNullHelper.IsDBNull(dataRow["BodyText"]))
                {
                    mailMessage.Body = dataRow["BodyText"].ToString();
                }
                if (!DBNullHelper.IsDBNull(dataRow["BodyFormatType"]))
                {
                    mailMessage.BodyFormatCode = (BodyFormatType)dataRow["BodyFormatType"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["CanBeLinked"]))
                {
                    mailMessage.CanBeLinked = (Boolean)dataRow["CanBeLinked"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["CanBeForwarded"]))
                {
                    mailMessage.CanForward = (Boolean)dataRow["CanBeForwarded"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["CanBePrinted"]))
                {
                    mailMessage.CanPrint = (Boolean)dataRow["CanBePrinted"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["CanBeRepliedTo"]))
                {
                    mailMessage.CanReply = (Boolean)dataRow["CanBeRepliedTo"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["MbMessageID"]))
                {
                    mailMessage.MailboxMessageId = (Guid)dataRow["MbMessageID"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["MessageID"]))
                {
                    mailMessage.MessageId = (Guid)dataRow["MessageID"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["MessageStatus"]))
                {
                    mailMessage.MessageStatus = (MailMessageStatus)dataRow["MessageStatus"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["MbMessageStatus"]))
                {
                    mailMessage.MailboxMessageStatus = (MailboxMessageStatusType)dataRow["MbMessageStatus"];
                }
                if (dataRow["MessageID_Parent"] != DBNull.Value)
                {
                    mailMessage.OriginatingMessageId = (Guid)dataRow["MessageID_Parent"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["PriorityType"]))
                {
                    mailMessage.PriorityCode = (MessagePriorityType)dataRow["PriorityType"];
                }
                if (dataRow["RecalledTimeUTC"] != DBNull.Value)
                {
                    mailMessage.RecalledTimeUTC = (DateTime)dataRow["RecalledTimeUTC"];
                }
                mailMessage.Sender = new Sender();
                if (!DBNullHelper.IsDBNull(dataRow["AddressURL_Sender"]))
                {
                    mailMessage.Sender.Url = (string)dataRow["AddressURL_Sender"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["AddressDescription_Sender"]))
                {
                    mailMessage.Sender.Description = (string)dataRow["AddressDescription_Sender"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["SendTimeUTC"]))
                {
                    mailMessage.SentTimeUTC = (DateTime)dataRow["SendTimeUTC"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["ShowAsRead"]))
                {
                    mailMessage.ShowAsRead = (Boolean)dataRow["ShowAsRead"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["SubjectText"]))
                {
                    mailMessage.SubjectText = (String)dataRow["SubjectText"];
                }
                // Any failure casting SentAction, DBNull included, is swallowed and leaves the
                // default send action.
                try
                {
                    mailMessage.SendAction = (SendActionType)dataRow["SentAction"];
                }
                catch
                {
                }
                mailMessage.MailMessageActions = _msgActionData.GetMessageActions(mailMessage.MessageId);
                // accessUserId is used only by this recipient lookup.
                mailMessage.Recipients = GetMailMessageRecipients(mailMessage.MessageId, accessUserId);

                results.Add(mailMessage);
            }

            return results;
        }

        /// <summary>
        /// Lists a mailbox copy's folders, naming each from its DisplayNameLong column.
        /// </summary>
        private List<MailboxMessageFolder> GetMessageFolders(Guid MbMessageID, Guid accessUserId)
        {
            List<MailboxMessageFolder> folders = new List<MailboxMessageFolder>();
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MbMessageID", MbMessageID);

            DataTable dataTable = _mailRepository.FetchDataTableSP("USP_MbMessageFolders_SEL", keyList);
            foreach (DataRow dataRow in dataTable.Rows)
            {
                MailboxMessageFolder folder = new MailboxMessageFolder();
                if (!DBNullHelper.IsDBNull(dataRow["MbFolderID"]))
                {
                    folder.MailboxFolderId = (Guid)dataRow["MbFolderID"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["DisplayNameLong"]))
                {
                    folder.Name = dataRow["DisplayNameLong"].ToString();
                }
                folders.Add(folder);
            }
            return folders;
        }

        /// <summary>
        /// Fills a MailMessage from the first row of the message procedure; when no row comes back,
        /// an empty new MailMessage is returned instead of null. Actions and recipients are then
        /// loaded with two more queries.
        /// </summary>
        internal MailMessage GetMailMessage(Guid mbMessageID, Guid accessUserId)
        {
            MailMessage result = new MailMessage();
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MbMessageID", mbMessageID);
            DataTable dataTable = _mailRepository.FetchDataTableSP("USP_Message_GET", keyList);
            if (dataTable.Rows.Count > 0)
            {
                DataRow dataRow = dataTable.Rows[0];
                result = new MailMessage();
                if (!DBNullHelper.IsDBNull(dataRow["MbMessageID"]))
                {
                    result.MailboxMessageId = (Guid)dataRow["MbMessageID"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["MessageID"]))
                {
                    result.MessageId = (Guid)dataRow["MessageID"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["BodyText"]))
                {
                    result.Body = (string)dataRow["BodyText"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["SubjectText"]))
                {
                    result.SubjectText = (string)dataRow["SubjectText"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["SendTimeUTC"]))
                {
                    result.SentTimeUTC = (DateTime)dataRow["SendTimeUTC"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["CanBeForwarded"]))
                {
                    result.CanForward = (Boolean)dataRow["CanBeForwarded"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["CanBeLinked"]))
                {
                    result.CanBeLinked = (Boolean)dataRow["CanBeLinked"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["CanBeRepliedTo"]))
                {
                    result.CanReply = (Boolean)dataRow["CanBeRepliedTo"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["CanBePrinted"]))
                {
                    result.CanPrint = (Boolean)dataRow["CanBePrinted"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["BodyFormatType"]))
                {
                    result.BodyFormatCode = (BodyFormatType)dataRow["BodyFormatType"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["PriorityType"]))
                {
                    result.PriorityCode = (MessagePriorityType)dataRow["PriorityType"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["MessageStatus"]))
                {
                    result.MessageStatus = (MailMessageStatus)dataRow["MessageStatus"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["MbMessageStatus"]))
                {
                    result.MailboxMessageStatus = (MailboxMessageStatusType)dataRow["MbMessageStatus"];
                }
                if (dataRow["RecalledTimeUTC"] != DBNull.Value)
                {
                    result.RecalledTimeUTC = (DateTime)dataRow["RecalledTimeUTC"];
                }
                if (dataRow["MessageID_Parent"] != DBNull.Value)
                {
                    result.OriginatingMessageId = (Guid)dataRow["MessageID_Parent"];
                }
                result.SubjectText = result.SubjectText;
                // Actions are keyed by the message id, so every mailbox copy of one message gets
                // the same action list.
                result.MailMessageActions = _msgActionData.GetMessageActions(result.MessageId);
                // SentAction is checked for DBNull first, and any other cast failure is still
                // swallowed.
                if (dataRow["SentAction"] != DBNull.Value)
                {
                    try
                    {
                        result.SendAction = (SendActionType)dataRow["SentAction"];
                    }
                    catch
                    {
                    }
                }
                result.Sender = new Sender();
                if (!DBNullHelper.IsDBNull(dataRow["AddressURL_Sender"]))
                {
                    result.Sender.Url = (String)dataRow["AddressURL_Sender"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["AddressDescription_Sender"]))
                {
                    result.Sender.Description = (String)dataRow["AddressDescription_Sender"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["ShowAsRead"]))
                {
                    result.ShowAsRead = (Boolean)dataRow["ShowAsRead"];
                }
                result.Recipients = GetMailMessageRecipients(result.MessageId, accessUserId);
            }
            return result;
        }

        /// <summary>
        /// The procedure returns the owning mailbox id as a string. A non-empty result is parsed as
        /// a Guid and loaded through the mailbox helper; otherwise a new, unfilled Mailbox is
        /// returned, so callers always get a non-null object.
        /// </summary>
        internal Mailbox GetMbMessageMailbox(Guid MbMessageId, Guid accessUserId)
        {
            string result = string.Empty;
            
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MbMessageID", MbMessageId);
            result = _mailRepository.ExecuteReturnStringSP("USP_MbMsgMailbox_GET", keyList);
            if (result != "")
            {
                return (_mailboxdata.GetMailbox(new Guid(result), accessUserId));
            }
            else
            {
                Mailbox mailbox = new Mailbox();
                return mailbox;
            }
        }

        /// <summary>
        /// Returns one Recipient per row for the message with no de-duplication; a null addressee
        /// type leaves the default type.
        /// </summary>
        internal List<Recipient> GetMailMessageRecipients(Guid MessageId, Guid accessUserId)
        {
            List<Recipient> results = new List<Recipient>();
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MessageID", MessageId);
            DataTable dataTable = _mailRepository.FetchDataTableSP("USP_MessageRecipient_SEL", keyList);
            foreach (DataRow dataRow in dataTable.Rows)
            {
                Recipient item = new Recipient();
                if (!DBNullHelper.IsDBNull(dataRow["AddressURL"]))
                {
                    item.Url = dataRow["AddressURL"].ToString();
                }
                if (!DBNullHelper.IsDBNull(dataRow["AddressDescription"]))
                {
                    item.Description = dataRow["AddressDescription"].ToString();
                }
                if (!DBNullHelper.IsDBNull(dataRow["AddresseeType"]))
                {
                    item.RecipientType = (RecipientType)dataRow["AddresseeType"];
                }
                results.Add(item);
            }
            return results;
        }
        /// <summary>
        /// Links a mailbox copy to a folder with the Sent status and reports success when the
        /// helper returns any non-null id; DateTime.MinValue is replaced with the current UTC time.
        /// </summary>
        private bool AddMailToFolder(Guid mbMessageID, Guid mbFolderID, Guid modifiedUserId, DateTime modifiedTimeUTC)
        {
            Guid? retVal = null;
            MbMessageMbFolderRecord mbMessageMbFolderRecord = new MbMessageMbFolderRecord();
            if (modifiedTimeUTC == DateTime.MinValue)
            {
                modifiedTimeUTC = DateTime.UtcNow;
            }
            mbMessageMbFolderRecord.MbMessageMbFolderID = null;
            mbMessageMbFolderRecord.MbMessageID = mbMessageID;
            mbMessageMbFolderRecord.MbFolderID = mbFolderID;
            mbMessageMbFolderRecord.Status = (int)MailMessageStatus.Sent;
            mbMessageMbFolderRecord.ModifiedTimeUTC = modifiedTimeUTC;
            mbMessageMbFolderRecord.ModifiedUserID = modifiedUserId;
            retVal = _mbMessageMbFolderData.MbMessageMbFolderUpdate(mbMessageMbFolderRecord);

            return (retVal != null);
        }

        /// <summary>
        /// The procedure returns one row per recipient, with the message columns repeated on each.
        /// The header fields are filled from the first row, and every row adds a recipient.
        /// Example: three recipient rows fill the header once and add three recipients. If
        /// MbMessageID is null, the id stays empty and the header is refilled from every row.
        /// </summary>
        internal MailMessageListItem GetMailMessageListItem(Guid mbMessageID, Guid accessUserId)
        {
            MailMessageListItem result = new MailMessageListItem();
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MbMessageID", mbMessageID);
            DataTable dataTable = _mailRepository.FetchDataTableSP("USP_MbMessageListItem_GET", keyList);
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Stops the header from being refilled once a mailbox copy id has been read.
                if (result.MailboxMessageId == System.Guid.Empty)
                {
                    if (!DBNullHelper.IsDBNull(dataRow["MbMessageID"]))
                    {
                        result.MailboxMessageId = (Guid)dataRow["MbMessageID"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["MessageID"]))
                    {
                        result.MessageId = (Guid)dataRow["MessageID"];
                    }
                    result.Sender = new Sender();
                    if (!DBNullHelper.IsDBNull(dataRow["AddressURL_Sender"]))
                    {
                        result.Sender.Url = (String)dataRow["AddressURL_Sender"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["AddressDescription_Sender"]))
                    {
                        result.Sender.Description = (String)dataRow["AddressDescription_Sender"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["SubjectText"]))
                    {
                        result.SubjectText = (string)dataRow["SubjectText"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["SendTimeUTC"]))
                    {
                        result.SentTimeUTC = (DateTime)dataRow["SendTimeUTC"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["ShowAsRead"]))
                    {
                        result.IsRead = (Boolean)dataRow["ShowAsRead"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["IsForwarded"]))
                    {
                        // The flag columns are unboxed as int and compared with 1, so any other
                        // numeric column type throws InvalidCastException.
                        result.IsForwarded = ((int)dataRow["IsForwarded"] == 1);
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["IsReplied"]))
                    {
                        result.IsReplied = ((int)dataRow["IsReplied"] == 1);
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["Folder_DisplayNameLong"]))
                    {
                        result.Folder = (string)dataRow["Folder_DisplayNameLong"];
                    }
                    if (!DBNullHelper.IsDBNull(dataRow["MessageStatus"]))
                    {
                        // The header status comes from the MessageStatus column but is cast to the
                        // mailbox status type.
                        result.MessageStatus = (MailboxMessageStatusType)dataRow["MessageStatus"];
                    }
                }
                Recipient recipient = new Recipient();
                if (!DBNullHelper.IsDBNull(dataRow["RecipientAddresseeType"]))
                {
                    recipient.RecipientType =
                        (RecipientType)dataRow["RecipientAddresseeType"];
                }
                if (!DBNullHelper.IsDBNull(dataRow["RecipientAddressURL"]))
                {
                    recipient.Url =
                        dataRow["RecipientAddressURL"].ToString();
                }
                if (!DBNullHelper.IsDBNull(dataRow["RecipientAddressDescription"]))
                {
                    recipient.Description =
                        dataRow["RecipientAddressDescription"].ToString();
                }

                result.Recipients.Add(recipient);
            }
            return result;
        }

        /// <summary>
        /// Moves a mailbox copy into another folder and treats a return value of 0 from the move
        /// procedure as success.
        /// </summary>
        internal bool MoveMailToFolder(Guid mailboxMessageId, Guid mailboxFolderID, Guid modifiedUserId)
        {
            Dictionary<string, Object> keyList = new Dictionary<string, Object>();
            keyList.Add("MbMessageID", mailboxMessageId);
            keyList.Add("MbFolderID", mailboxFolderID);
            keyList.Add("ModifiedUserID", modifiedUserId);
            return (_mailRepository.ExecuteReturnIntSP("USP_MbMessageMove_UPD", keyList) == 0);
        }


        #endregion

        /// <summary>
        /// Closes and drops the trace source, disposes the repository and drops the helper
        /// references. The helpers are released without being disposed.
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
            _mailRepository.Dispose();
            _mailRepository = null;
            _mbMessageData = null;
            _msgAddresseeData = null;
            _addressURLData = null;
            _mbMessageMbFolderData = null;
            _mailboxdata = null;
            _msgActionData = null;
            _mailboxAddressData = null;
        }
    }
}
