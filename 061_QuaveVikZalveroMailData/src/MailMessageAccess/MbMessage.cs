/*
 * Reads, saves and marks as read single mailbox message rows through stored procedures on a
 * repository that each MbMessageData instance opens from a connection string and disposes in
 * Dispose. MbMessageSelect maps one row of USP_MbMessage_GET onto an MbMessageRecord and converts
 * the Status column to the MailboxMessageStatusType enum. MbMessageSave sends the same fields back
 * and turns the enum into an int. The two MarkMailRead overloads both call USP_MbMessage_Read;
 * they differ in how the read flag and time are chosen and in how the returned id is produced.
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
    /// <summary>
    /// Data Access Layer (DAL) for Mailbox Message
    /// </summary>
    internal class MbMessageData : IDisposable
    {
        /// <summary>
        /// Repository used by every call in this class; Dispose disposes it and sets it to null.
        /// </summary>
        IRepository _mailRepository;
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        public MbMessageData(string connectString)
        {
            DatabaseHelperFactory DataFactory = new DatabaseHelperFactory();
            _mailRepository = DataFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
        }

        /// <summary>
        /// Maps only the first row of USP_MbMessage_GET. Rows[0] is read without a count check, so
        /// an empty result throws IndexOutOfRangeException and the id is expected to exist. The
        /// record's ModifiedTimeUTC and ModifiedUserID are left at their defaults.
        /// </summary>
        public MbMessageRecord MbMessageSelect(Guid MbMessageID)
        {
            MbMessageRecord mbMessageRecord = new MbMessageRecord();
            Dictionary<string, object> queryParams = new Dictionary<string, object>();
            queryParams.Add("MbMessageID", MbMessageID);

            DataTable maiboxTable = _mailRepository.FetchDataTableSP("USP_MbMessage_GET", queryParams);

            DataRow mailboxRow = maiboxTable.Rows[0];
            if (!DBNullHelper.IsDBNull(mailboxRow["MbMessageId"]))
            {
                mbMessageRecord.MbMessageID = (Guid?)mailboxRow["MbMessageId"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["MessageId"]))
            {
                mbMessageRecord.MessageID = (Guid?)mailboxRow["MessageId"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["AddressURLID"]))
            {
                mbMessageRecord.AddressURLID = (Guid?)mailboxRow["AddressURLID"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["AddressType"]))
            {
                mbMessageRecord.AddressType = (int?)mailboxRow["AddressType"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["DeliveryType"]))
            {
                mbMessageRecord.DeliveryType = (int)mailboxRow["DeliveryType"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["RoutingType"]))
            {
                mbMessageRecord.RoutingType = (int)mailboxRow["RoutingType"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["ShowAsRead"]))
            {
                mbMessageRecord.ShowAsRead = (bool)mailboxRow["ShowAsRead"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["IsFollowUp"]))
            {
                mbMessageRecord.IsFollowUp = (bool)mailboxRow["IsFollowUp"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["IsDeleted"]))
            {
                mbMessageRecord.IsDeleted = (bool)mailboxRow["IsDeleted"];
            }
            if (!DBNullHelper.IsDBNull(mailboxRow["Status"]))
            {
                // The column is unboxed straight to the enum, which succeeds only when the boxed
                // value has the enum's underlying type.
                mbMessageRecord.MessageStatus = (QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType)mailboxRow["Status"];
            }

            return mbMessageRecord;
        }

        /// <summary>
        /// Saves a mailbox message record through USP_MbMessage_SAV.
        /// </summary>
        /// <param name="mbMessageRecord">The mailbox message record to save.</param>
        /// <returns>The identifier returned by the save.</returns>
        public Guid? MbMessageSave(MbMessageRecord mbMessageRecord)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object>();
            queryParams.Add("MbMessageID", mbMessageRecord.MbMessageID);
            queryParams.Add("MessageID", mbMessageRecord.MessageID);
            queryParams.Add("AddressURLID", mbMessageRecord.AddressURLID);
            queryParams.Add("AddressType", mbMessageRecord.AddressType);
            queryParams.Add("DeliveryType", mbMessageRecord.DeliveryType);
            queryParams.Add("RoutingType", mbMessageRecord.RoutingType);
            queryParams.Add("ShowAsRead", mbMessageRecord.ShowAsRead);
            queryParams.Add("IsFollowUp", mbMessageRecord.IsFollowUp);
            queryParams.Add("IsDeleted", mbMessageRecord.IsDeleted);
            // The enum is sent as its numeric value, matching the Status column that
            // MbMessageSelect reads back into the enum.
            queryParams.Add("Status", (int)mbMessageRecord.MessageStatus);
            queryParams.Add("ModifiedTimeUTC", mbMessageRecord.ModifiedTimeUTC);
            // A null ModifiedUserID is sent as the default Guid, so this parameter is never null,
            // unlike the other nullable fields.
            queryParams.Add("ModifiedUserID", mbMessageRecord.ModifiedUserID.GetValueOrDefault());

            // The id from USP_MbMessage_SAV is passed back as the Guid? the repository returns.
            Guid? mbMessageID = _mailRepository.ExecuteReturnGuidSP("USP_MbMessage_SAV", queryParams);

            return mbMessageID;
        }

        /// <summary>
        /// Sets or clears the read flag and stamps ModifiedTimeUTC with the current UTC time. The
        /// result is Guid.Empty when the procedure returns null. Otherwise it is the caller's own
        /// mbMessageID, not the id the procedure returned; for example, a non-null reply for
        /// message X gives X.
        /// </summary>
        public Guid MarkMailRead(
            Guid mbMessageID,
            bool IsRead,
            Guid modifiedUserId)
        {
            Guid? returnMessageID = null;
            Dictionary<string, object> queryParams = new Dictionary<string, object>();
            queryParams.Add("MbMessageID", mbMessageID);
            queryParams.Add("IsRead", IsRead);
            queryParams.Add("ModifiedUserID", modifiedUserId);
            queryParams.Add("ModifiedTimeUTC", DateTime.UtcNow);

            returnMessageID = _mailRepository.ExecuteReturnGuidSP("USP_MbMessage_Read", queryParams);

            if (returnMessageID == null)
            {
                return Guid.Empty;
            }
            else
            {
                return mbMessageID;
            }
        }

        /// <summary>
        /// Always marks the message read and uses the caller's ReadTime as ModifiedTimeUTC instead
        /// of the current time. It returns the id parsed from the procedure's string reply, and the
        /// Guid(string) constructor throws on a null or non-Guid reply, where the other overload
        /// returns Guid.Empty.
        /// </summary>
        public Guid MarkMailRead(
            Guid mbMessageID,
            DateTime ReadTime,
            Guid modifiedUserId)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object>();
            queryParams.Add("MbMessageID", mbMessageID);
            queryParams.Add("IsRead", true);
            queryParams.Add("ModifiedUserID", modifiedUserId);
            queryParams.Add("ModifiedTimeUTC", ReadTime);

            string id = _mailRepository.ExecuteReturnStringSP("USP_MbMessage_Read", queryParams);

            mbMessageID = new Guid(id);
            return mbMessageID;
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
            // Disposes and drops the repository, which ends use of this instance.
            _mailRepository.Dispose();
            _mailRepository = null;
        }

        #endregion
    }

    /// <summary>
    /// Holds one mailbox message row. The ids and AddressType are nullable and may be absent, while
    /// DeliveryType, RoutingType, the three flags and ModifiedTimeUTC default to 0, false and
    /// DateTime.MinValue when a column is DBNull or never set.
    /// </summary>
    public class MbMessageRecord
    {
        Guid? _MbMessageID;
        Guid? _MessageID;
        Guid? _AddressURLID;
        int? _AddressType;
        int _DeliveryType;
        int _RoutingType;
        bool _ShowAsRead;
        bool _IsFollowUp;
        bool _IsDeleted;
        /// <summary>
        /// Stored as the enum type: MbMessageSelect unboxes the Status column into it and
        /// MbMessageSave casts it back to int.
        /// </summary>
        QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType _messageStatus;
        DateTime _ModifiedTimeUTC;
        /// <summary>
        /// Nullable here, but MbMessageSave never passes null for it.
        /// </summary>
        Guid? _ModifiedUserID;

        public MbMessageRecord()
        {
        }

        public Guid? MbMessageID
        {
            get
            {
                return _MbMessageID;
            }
            set
            {
                _MbMessageID = value;
            }
        }
        public Guid? MessageID
        {
            get
            {
                return _MessageID;
            }
            set
            {
                _MessageID = value;
            }
        }
        public Guid? AddressURLID
        {
            get
            {
                return _AddressURLID;
            }
            set
            {
                _AddressURLID = value;
            }
        }
        public int? AddressType
        {
            get
            {
                return _AddressType;
            }
            set
            {
                _AddressType = value;
            }
        }
        public int DeliveryType
        {
            get
            {
                return _DeliveryType;
            }
            set
            {
                _DeliveryType = value;
            }
        }
        public int RoutingType
        {
            get
            {
                return _RoutingType;
            }
            set
            {
                _RoutingType = value;
            }
        }
        public bool ShowAsRead
        {
            get
            {
                return _ShowAsRead;
            }
            set
            {
                _ShowAsRead = value;
            }
        }
        public bool IsFollowUp
        {
            get
            {
                return _IsFollowUp;
            }
            set
            {
                _IsFollowUp = value;
            }
        }
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                _IsDeleted = value;
            }
        }
        public QuaveVik.Zalvero.Dto.Mail.Enums.MailboxMessageStatusType MessageStatus
        {
            get
            {
                return _messageStatus;
            }
            set
            {
                _messageStatus = value;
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
