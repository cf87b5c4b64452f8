/*
 * Records and reads actions taken on a mailbox message through the stored procedures
 * USP_MbMessageAction_SAV and USP_MbMessageAction_SEL. SaveMbMessageAction builds an
 * MbMessageActionRecord stamped with the current UTC time and passes it to MbMessageActionUpdate,
 * which maps each record property to a named procedure parameter and returns the repository's
 * success flag. GetMbMessageActions calls MbMessageActionSelect with only the message ID set and
 * turns each returned record into a MailboxMessageAction. Each instance owns one repository,
 * created in the constructor from the connection string and released in Dispose together with a
 * trace source.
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
       /// <summary>
        /// Provides access to table MbMessageAction.
        /// </summary>
        internal class MbMessageActionData : IDisposable
        {
            /// <summary>
            /// Created once per instance and used by every save and select; Dispose disposes it and
            /// sets the field to null.
            /// </summary>
            private IRepository _mailRepository;
            private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

            /// <summary>
            /// The connection string goes straight to DatabaseHelperFactory, and the repository it
            /// returns belongs to this instance until Dispose.
            /// </summary>
            public MbMessageActionData(string connectString)
            {
                DatabaseHelperFactory helperFactory = new DatabaseHelperFactory();
                _mailRepository = helperFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
            }

            /// <summary>
            /// Save message action, cancelled, buried, unburied
            /// </summary>
            /// <param name="mbMessageId"></param>
            /// <param name="action"></param>
            /// <param name="modifiedUserId"></param>
            /// <returns>Saved or not</returns>
            public bool SaveMbMessageAction(Guid mbMessageId, MailboxMessageActionType action, Guid modifiedUserId)
            {
                // MbMessageActionID is left null, so the ID parameter sent on save is null.
                MbMessageActionRecord record = new MbMessageActionRecord();
                record.MbMessageActionType = (int)action;
                record.MbMessageID = mbMessageId;
                record.Status = 1;
                // The action time and the modified time come from two separate DateTime.UtcNow
                // reads, so they can differ by a few ticks.
                record.MbMessageActionUTC = DateTime.UtcNow;
                record.ModifiedTimeUTC = DateTime.UtcNow;
                record.ModifiedUserID = modifiedUserId;

                // The bool from the repository is returned unchanged.
                return MbMessageActionUpdate(record);
            }

            /// <summary>
            /// Only the message ID filter is given; the action ID and action type filters are
            /// passed as null.
            /// </summary>
            public List<MailboxMessageAction> GetMbMessageActions(Guid MbMessageId)
            {
                List<MailboxMessageAction> actions = new List<MailboxMessageAction>();

                foreach (MbMessageActionRecord actionRecord in MbMessageActionSelect(null, MbMessageId, null))
                {
                    MailboxMessageAction action = new MailboxMessageAction();
                    // Both casts unwrap nullable fields, so a row whose action type or action time
                    // was DBNull makes them throw InvalidOperationException. Casting an int to the
                    // enum itself never throws: an undefined value such as 99 becomes an enum
                    // value whose ToString below yields "99".
                    action.ActionType = (MailboxMessageActionType)actionRecord.MbMessageActionType;
                    action.ActionTimeUTC = (DateTime)actionRecord.MbMessageActionUTC;
                    action.Description = action.ActionType.ToString();
                    actions.Add(action);
                }

                return actions;
            }


            /// <summary>
            /// Updates data in table 'MbMessageAction'.
            /// </summary>
            public bool MbMessageActionUpdate(MbMessageActionRecord mbMessageActionRecord)
            {
                // Each key is a procedure parameter name and is added once, since Dictionary.Add
                // throws on a repeated key.
                Dictionary<string, object> sqlParameters = new Dictionary<string, object>();

                sqlParameters.Add("MbMessageActionID", mbMessageActionRecord.MbMessageActionID);
                sqlParameters.Add("MbMessageID", mbMessageActionRecord.MbMessageID);
                sqlParameters.Add("MbMessageActionType", mbMessageActionRecord.MbMessageActionType);
                sqlParameters.Add("MbMessageActionUTC", mbMessageActionRecord.MbMessageActionUTC);
                sqlParameters.Add("Status", mbMessageActionRecord.Status);
                // ModifiedTimeUTC is sent as text to whole seconds in 24-hour form, so a time of
                // 14:05:09.734 is sent as 14:05:09; ':' in a custom format is the current
                // culture's time separator. MbMessageActionUTC, by contrast, goes as a DateTime.
                sqlParameters.Add("ModifiedTimeUTC", mbMessageActionRecord.ModifiedTimeUTC.ToString("yyyy-MM-dd HH:mm:ss"));
                sqlParameters.Add("ModifiedUserID", mbMessageActionRecord.ModifiedUserID);

                return _mailRepository.ExecuteSuccessSP("USP_MbMessageAction_SAV", sqlParameters);
            }

            /// <summary>
            /// Gets data from the 'MbMessageAction' table.
            /// </summary>
            public List<MbMessageActionRecord> MbMessageActionSelect(Guid? mbMessageActionID, Guid? mbMessageID, int? mbMessageActionType)
            {
                // Each filter is sent as given, null included, under its matching parameter name.
                List<MbMessageActionRecord> mbMessageActionRecordSelectList = new List<MbMessageActionRecord>();
                Dictionary<string, object> sqlParameters = new Dictionary<string, object>();

                sqlParameters.Add("MbMessageActionID", mbMessageActionID);
                sqlParameters.Add("MbMessageID", mbMessageID);
                sqlParameters.Add("MbMessageActionType", mbMessageActionType);

                // Rows come back in the order the procedure returns them, and the list keeps that
                // order.
                DataTable dataTable = _mailRepository.FetchDataTableSP("USP_MbMessageAction_SEL", sqlParameters);
                foreach (DataRow dr in dataTable.Rows)
                {
                    // The record is added to the list before its fields are filled; being a
                    // reference, the entry in the list carries the values set below.
                    MbMessageActionRecord mbMessageActionRecordSelect = new MbMessageActionRecord();
                    mbMessageActionRecordSelectList.Add(mbMessageActionRecordSelect);

                    // A DBNull column leaves the record's default in place, e.g. Guid.Empty for
                    // MbMessageID or null for the nullable fields. Each cast unboxes, so the
                    // column's value must be exactly a Guid, int or DateTime, or
                    // InvalidCastException is thrown.
                    if (!DBNullHelper.IsDBNull(dr["MbMessageActionID"])) { mbMessageActionRecordSelect.MbMessageActionID = (Guid)dr["MbMessageActionID"]; }
                    if (!DBNullHelper.IsDBNull(dr["MbMessageID"])) { mbMessageActionRecordSelect.MbMessageID = (Guid)dr["MbMessageID"]; }
                    if (!DBNullHelper.IsDBNull(dr["MbMessageActionType"])) { mbMessageActionRecordSelect.MbMessageActionType = (int)dr["MbMessageActionType"]; }
                    if (!DBNullHelper.IsDBNull(dr["MbMessageActionUTC"])) { mbMessageActionRecordSelect.MbMessageActionUTC = (DateTime)dr["MbMessageActionUTC"]; }
                    if (!DBNullHelper.IsDBNull(dr["Status"])) { mbMessageActionRecordSelect.Status = (int)dr["Status"]; }
                    if (!DBNullHelper.IsDBNull(dr["ModifiedTimeUTC"])) { mbMessageActionRecordSelect.ModifiedTimeUTC = (DateTime)dr["ModifiedTimeUTC"]; }
                    if (!DBNullHelper.IsDBNull(dr["ModifiedUserID"])) { mbMessageActionRecordSelect.ModifiedUserID = (Guid)dr["ModifiedUserID"]; }
                }

                return mbMessageActionRecordSelectList;
            }

            #region Dispose

            /// <summary>
            /// Closes the trace source, then disposes the repository; both fields are nulled, so a
            /// second call finds nothing left to close or dispose.
            /// </summary>
            public void Dispose()
            {
                if (TS != null)
                    TS.Close();
                if (TS != null)
                    TS = null;


                if (_mailRepository != null)
                {
                    _mailRepository.Dispose();
                    _mailRepository = null;
                }
            }
            #endregion
        }


        /// <summary>
        /// Details about the table 'MbMessageAction'.
        /// </summary>
        public class MbMessageActionRecord
        {
            /// <summary>
            /// Nullable fields stay null until set; MbMessageID, Status and ModifiedTimeUTC are
            /// value types that start as Guid.Empty, 0 and DateTime.MinValue.
            /// </summary>
            private System.Nullable<Guid> _MbMessageActionID;
            private System.Guid _MbMessageID;
            private System.Nullable<int> _MbMessageActionType;
            private System.Nullable<DateTime> _MbMessageActionUTC;
            private int _Status;
            private System.DateTime _ModifiedTimeUTC;
            private System.Nullable<Guid> _ModifiedUserID;

            /// <summary>
            /// Neither MbMessageActionSelect nor MbMessageActionUpdate reads or writes this field,
            /// so it stays null unless a caller sets it.
            /// </summary>
            private string _ModifiedUserDisplayName;



            public MbMessageActionRecord() { }

            public string ModifiedUserDisplayName
            {
                get { return _ModifiedUserDisplayName; }
                set { _ModifiedUserDisplayName = value; }
            }       

            public System.Nullable<Guid> MbMessageActionID
            {
                get { return _MbMessageActionID; }
                set { _MbMessageActionID = value; }
            }

            public System.Guid MbMessageID
            {
                get { return _MbMessageID; }
                set { _MbMessageID = value; }
            }

            public System.Nullable<int> MbMessageActionType
            {
                get { return _MbMessageActionType; }
                set { _MbMessageActionType = value; }
            }

            public System.Nullable<DateTime> MbMessageActionUTC
            {
                get { return _MbMessageActionUTC; }
                set { _MbMessageActionUTC = value; }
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
