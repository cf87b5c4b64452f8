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
    /// Reads mailbox-to-address links through USP_MailboxAddressURL_SEL. There is one row per link,
    /// so an address that lands in several mailboxes comes back as several records.
    /// </summary>
    internal class MailboxAddressURLData : IDisposable
    {
        IRepository _mailRepository;
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        public MailboxAddressURLData(string connectString)
        {
            DatabaseHelperFactory DataFactory = new DatabaseHelperFactory();
            _mailRepository = DataFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
        }

        /// <summary>
        /// USP_MailboxAddressURL_SEL - Select a row from MailboxAddressURL, based on search parameters
        /// </summary>
        /// <param name="AddressURLID">Unique AddressURL identifier</param>
        /// <param name="MailboxID">Mailbox description, other settings, owning organization, and permissions</param>
        /// <param name="Status">Lifecycle status</param>
        public List<MailboxAddressURLRecord> MailboxAddressURLSelect
            (Nullable<Guid> MailboxAddressURLID,
            Nullable<Guid> AddressURLID,
            Nullable<Guid> MailboxID,
            Nullable<int> Status = null
            )
        {
            List<MailboxAddressURLRecord> MailboxAddressURLSelect = new List<MailboxAddressURLRecord>();

            // All four filters are sent even when they are null. What a null filter means is
            // decided by the procedure.
            Dictionary<string, object> qParams = new Dictionary<string, object>();
            qParams.Add("MailboxAddressURLID", MailboxAddressURLID);
            qParams.Add("AddressURLID", AddressURLID);
            qParams.Add("MailboxID", MailboxID);
            qParams.Add("Status", Status);

            DataTable MailboxAddressURLTable = _mailRepository.FetchDataTableSP
            (
                "USP_MailboxAddressURL_SEL",
                qParams
            );

            // An empty result yields an empty list. A DBNull column keeps the default: Guid.Empty
            // for IDs, and 0 for DeliveryType, RoutingType and Status.
            foreach (DataRow MailboxAddressURLRow in MailboxAddressURLTable.Rows)
            {
                MailboxAddressURLRecord mailboxAddressURLRecord = new MailboxAddressURLRecord();
                MailboxAddressURLSelect.Add(mailboxAddressURLRecord);
                if (!DBNullHelper.IsDBNull(MailboxAddressURLRow["MailboxAddressURLID"]))
                {
                    mailboxAddressURLRecord.MailboxAddressURLID = (Guid)MailboxAddressURLRow["MailboxAddressURLID"];
                }
                if (!DBNullHelper.IsDBNull(MailboxAddressURLRow["AddressURLID"]))
                {
                    mailboxAddressURLRecord.AddressURLID = (Guid)MailboxAddressURLRow["AddressURLID"];
                }
                if (!DBNullHelper.IsDBNull(MailboxAddressURLRow["MailboxID"]))
                {
                    mailboxAddressURLRecord.MailboxID = (Guid)MailboxAddressURLRow["MailboxID"];
                }
                // DeliveryType and RoutingType are unboxed as int. The columns must be SQL int, or
                // the cast throws InvalidCastException.
                if (!DBNullHelper.IsDBNull(MailboxAddressURLRow["DeliveryType"]))
                {
                    mailboxAddressURLRecord.DeliveryType = (int)MailboxAddressURLRow["DeliveryType"];
                }
                if (!DBNullHelper.IsDBNull(MailboxAddressURLRow["RoutingType"]))
                {
                    mailboxAddressURLRecord.RoutingType = (int)MailboxAddressURLRow["RoutingType"];
                }
                if (!DBNullHelper.IsDBNull(MailboxAddressURLRow["Status"]))
                {
                    mailboxAddressURLRecord.Status = (int)MailboxAddressURLRow["Status"];
                }
                if (!DBNullHelper.IsDBNull(MailboxAddressURLRow["ModifiedTimeUTC"]))
                {
                    mailboxAddressURLRecord.ModifiedTimeUTC = (DateTime)MailboxAddressURLRow["ModifiedTimeUTC"];
                }
                if (!DBNullHelper.IsDBNull(MailboxAddressURLRow["ModifiedUserID"]))
                {
                    mailboxAddressURLRecord.ModifiedUserID = (Guid)MailboxAddressURLRow["ModifiedUserID"];
                }
            }

            return MailboxAddressURLSelect;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the repository as well as closing the trace source. The null checks let a
        /// second call pass without error.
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
            if (_mailRepository != null)
            {
                _mailRepository.Dispose();
                _mailRepository = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Define a relationship between a Mailbox and an AddressURL
    /// A mailbox can have many addresses and an address can land in many mailboxes
    /// </summary>
    public class MailboxAddressURLRecord
    {
        /// <summary>
        /// Every field is a value type, so a missing link ID or mailbox ID reads as Guid.Empty
        /// rather than null.
        /// </summary>
        Guid _MailboxAddressURLID;
        Guid _AddressURLID;
        Guid _MailboxID;
        int _DeliveryType;
        int _RoutingType;
        int _Status;
        DateTime _ModifiedTimeUTC;
        Guid _ModifiedUserID;

        public MailboxAddressURLRecord()
        {
        }


        public Guid MailboxAddressURLID
        {
            get
            {
                return _MailboxAddressURLID;
            }
            set
            {
                _MailboxAddressURLID = value;
            }
        }
        /// <summary>
        /// AddressURLID - The unique identifier of an AddressURL - an email address to be received at the mailbox identified.
        /// </summary>
        public Guid AddressURLID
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
        /// <summary>
        /// MailboxID - The mailbox that will receive e-mails for the associated AddressURL
        /// </summary>
        public Guid MailboxID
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
        /// <summary>
        /// DeliveryType - Is this row an addressee or a copyee?
        /// </summary>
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
        /// <summary>
        /// RoutingType - Is this an internal dispatching (attachment) address or an external SMTP address?
        /// </summary>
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
        /// <summary>
        /// Status = is this row active, etc?
        /// </summary>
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
        /// <summary>
        /// ModifiedTimeUTC = last modified timestamp
        /// </summary>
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
        /// <summary>
        /// ModifiedUserID = last user to modify this row
        /// </summary>
        public Guid ModifiedUserID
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
