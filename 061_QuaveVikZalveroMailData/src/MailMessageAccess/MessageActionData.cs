/*
 * Saves and reads actions on a message through USP_MessageAction_SAV and USP_MessageAction_SEL,
 * with an optional child message ID on each action. SaveMessageAction fills a MessageActionRecord,
 * using the current UTC time when no time is given, and reports success when MessageActionUpdate
 * gets a non-null Guid back. GetMessageActions reads the records for one message through
 * MessageActionSelect and, for each, looks up the modifying user through a MailUserRepository.
 * Both repositories are created in the constructor from one connection string and released in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.Data.MailMessageAccess
{
        #region MessageAction data

        /// <summary>
        /// Provides access to table 'MessageAction'.
        /// </summary>
        internal class MessageActionData : IDisposable
        {
            /// <summary>
            /// Used for the save and select procedures; Dispose disposes it.
            /// </summary>
            private IRepository _mailRepository;
            /// <summary>
            /// Used only by GetMessageActions to resolve the modifying user of each action.
            /// </summary>
            private MailUserRepository _userRepository;
            private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

            /// <summary>
            /// Both repositories get the same connection string.
            /// </summary>
            public MessageActionData(string connectString)
            {
                DatabaseHelperFactory helperFactory = new DatabaseHelperFactory();
                _mailRepository = helperFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
                _userRepository = new MailUserRepository(connectString);
            }

            /// <summary>
            /// Save message action, cancelled, buried, unburied
            /// </summary>
            /// <param name="messageId"></param>
            /// <param name="action"></param>
            /// <param name="modifiedUserId"></param>
            /// <param name="modifiedTimeUTC"></param>
            /// <returns>Saved or not</returns>
            public bool SaveMessageAction(Guid messageId, Guid? MessageIdChild, MailMessageActionType action, Guid modifiedUserId, DateTime modifiedTimeUTC)
            {
                // DateTime.MinValue stands for "no time given": passing it stores the current UTC
                // time, while any other value is stored as is. Either way the action time and the
                // modified time get the same value.
                MessageActionRecord record = new MessageActionRecord();
                if (modifiedTimeUTC == DateTime.MinValue)
                    modifiedTimeUTC = DateTime.UtcNow;

                record.MessageActionType = (int)action;
                record.MessageID = messageId;
                // May be null; it is sent as null when the action has no child message.
                record.MessageID_Child = MessageIdChild;
                record.Status = 1;
                record.MessageActionTimeUTC = modifiedTimeUTC;
                record.ModifiedTimeUTC = modifiedTimeUTC;
                record.ModifiedUserID = modifiedUserId;

                // True when the procedure returns any Guid, false when it returns null.
                return (MessageActionUpdate(record) != null);
            }

            public List<MailMessageAction> GetMessageActions(Guid MessageId)
            {
                List<MailMessageAction> actions = new List<MailMessageAction>();

                // Each returned record costs one GetUser call, so a message with five actions
                // makes five user lookups.
                foreach (MessageActionRecord actionRecord in MessageActionSelect(MessageId))
                {
                    MailMessageAction action = new MailMessageAction();
                    // Casting an int to the enum never throws; an undefined value such as 99
                    // yields an enum value whose Description is "99".
                    action.ActionType = (MailMessageActionType)actionRecord.MessageActionType;
                    action.MessageID_Child = actionRecord.MessageID_Child;
                    action.ActionTimeUTC = actionRecord.MessageActionTimeUTC;
                    action.Description = action.ActionType.ToString();
                    // .Value throws InvalidOperationException when the row's ModifiedUserID was
                    // DBNull, so each action row must carry a modifying user. The same ID is
                    // passed as both arguments.
                    action.User = _userRepository.GetUser(actionRecord.ModifiedUserID.Value, actionRecord.ModifiedUserID.Value);
                    actions.Add(action);
                }

                return actions;
            }


            /// <summary>
            /// Updates data in table 'MessageAction'.
            /// </summary>
            public Guid? MessageActionUpdate(MessageActionRecord messageActionRecord)
            {
                // Each property is sent under its own parameter name, nulls included; both times
                // go as DateTime values.
                Dictionary<string, object> sqlParameters = new Dictionary<string, object>();

                sqlParameters.Add("MessageActionID", messageActionRecord.MessageActionID);
                sqlParameters.Add("MessageID", messageActionRecord.MessageID);
                sqlParameters.Add("MessageID_Child", messageActionRecord.MessageID_Child);
                sqlParameters.Add("MessageActionType", messageActionRecord.MessageActionType);
                sqlParameters.Add("MessageActionTimeUTC", messageActionRecord.MessageActionTimeUTC);
                sqlParameters.Add("Status", messageActionRecord.Status);
                sqlParameters.Add("ModifiedTimeUTC", messageActionRecord.ModifiedTimeUTC);
                sqlParameters.Add("ModifiedUserID", messageActionRecord.ModifiedUserID);

                // The Guid or null from the procedure is passed back for SaveMessageAction to
                // test.
                return _mailRepository.ExecuteReturnGuidSP("USP_MessageAction_SAV", sqlParameters);
            }

            /// <summary>
            /// Gets data from the 'MessageAction' table.
            /// </summary>
            public List<MessageActionRecord> MessageActionSelect(Guid messageID)
            {
                // The message ID is the only filter sent to the select procedure.
                List<MessageActionRecord> messageActionRecordSelectList = new List<MessageActionRecord>();
                Dictionary<string, object> sqlParameters = new Dictionary<string, object>();

                sqlParameters.Add("MessageID", messageID);

                // The list keeps the row order the procedure returns.
                DataTable dataTable = _mailRepository.FetchDataTableSP("USP_MessageAction_SEL", sqlParameters);
                foreach (DataRow dr in dataTable.Rows)
                {
                    MessageActionRecord messageActionRecordSelect = new MessageActionRecord();
                    messageActionRecordSelectList.Add(messageActionRecordSelect);

                    // A DBNull column leaves the default: null for the nullable IDs, Guid.Empty
                    // for MessageID, 0 for the ints and DateTime.MinValue for the times. The casts
                    // unbox, so each value must be exactly a Guid, int or DateTime.
                    if (!DBNullHelper.IsDBNull(dr["MessageActionID"])) { messageActionRecordSelect.MessageActionID = (Guid)dr["MessageActionID"]; }
                    if (!DBNullHelper.IsDBNull(dr["MessageID"])) { messageActionRecordSelect.MessageID = (Guid)dr["MessageID"]; }
                    // This column is compared with DBNull.Value directly rather than through
                    // DBNullHelper; when it is DBNull, MessageID_Child stays null.
                    if (dr["MessageID_Child"] != DBNull.Value) { messageActionRecordSelect.MessageID_Child = (Guid)dr["MessageID_Child"]; }
                    if (!DBNullHelper.IsDBNull(dr["MessageActionType"])) { messageActionRecordSelect.MessageActionType = (int)dr["MessageActionType"]; }
                    if (!DBNullHelper.IsDBNull(dr["MessageActionTimeUTC"])) { messageActionRecordSelect.MessageActionTimeUTC = (DateTime)dr["MessageActionTimeUTC"]; }
                    if (!DBNullHelper.IsDBNull(dr["Status"])) { messageActionRecordSelect.Status = (int)dr["Status"]; }
                    if (!DBNullHelper.IsDBNull(dr["ModifiedTimeUTC"])) { messageActionRecordSelect.ModifiedTimeUTC = (DateTime)dr["ModifiedTimeUTC"]; }
                    if (!DBNullHelper.IsDBNull(dr["ModifiedUserID"])) { messageActionRecordSelect.ModifiedUserID = (Guid)dr["ModifiedUserID"]; }
                }

                return messageActionRecordSelectList;
            }


            #region Dispose

            /// <summary>
            /// Unlike the trace source, the mail repository is disposed with no null check, and the
            /// field is nulled after, so a second call throws NullReferenceException; call Dispose
            /// once. The user repository is only released by clearing its field.
            /// </summary>
            public void Dispose()
            {
                if (TS != null)
                    TS.Close();
                if (TS != null)
                    TS = null;

                _mailRepository.Dispose();
                _mailRepository = null;
                _userRepository = null;
            }
            #endregion
        }

        #endregion //MessageAction data


        /// <summary>
        /// Details about the table 'MessageAction'.
        /// </summary>
        public class MessageActionRecord
        {
            /// <summary>
            /// Here MessageActionType and MessageActionTimeUTC are plain values, so they read 0 and
            /// DateTime.MinValue when never set, not null.
            /// </summary>
            private System.Nullable<Guid> _MessageActionID;
            private System.Guid _MessageID;
            private System.Nullable<Guid> _messageID_Child;
            private int _MessageActionType;
            private System.DateTime _MessageActionTimeUTC;
            private int _Status;
            private System.DateTime _ModifiedTimeUTC;
            private System.Nullable<Guid> _ModifiedUserID;

            public MessageActionRecord() { }

            public System.Nullable<Guid> MessageActionID 
            {
                get { return _MessageActionID; }
                set { _MessageActionID = value; }
            }

            public System.Guid MessageID 
            {
                get { return _MessageID; }
                set { _MessageID = value; }
            }

            public System.Nullable<Guid> MessageID_Child
            {
                get { return _messageID_Child; }
                set { _messageID_Child = value; }
            }

            public int MessageActionType 
            {
                get { return _MessageActionType; }
                set { _MessageActionType = value; }
            }

            public System.DateTime MessageActionTimeUTC 
            {
                get { return _MessageActionTimeUTC; }
                set { _MessageActionTimeUTC = value; }
            }

            public int Status 
            {
                get { return _Status; }
                set { _Status = value; }
            }

            public System.DateTime ModifiedTimeUTC 
            {
                get { return _ModifiedTimeUTC; }
                set { _ModifiedTimeUTC = value; }
            }

            public System.Nullable<Guid> ModifiedUserID 
            {
                get { return _ModifiedUserID; }
                set { _ModifiedUserID = value; }
            }

        }
}
