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
    /// Reads AddressURL rows through USP_AddressURL_SEL. Each instance builds its own SQL Server
    /// repository from the connection string it is given.
    /// </summary>
    internal class AddressURLData : IDisposable
    {
        IRepository _mailRepository;
        /// <summary>
        /// All four data classes here use this same source name, so one configured set of listeners
        /// receives traces from each of them.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        public AddressURLData(string connectString)
        {
            DatabaseHelperFactory DataFactory = new DatabaseHelperFactory();
            _mailRepository = DataFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
        }

        /// <summary>
        /// USP_AddressURL_SEL - Select a row from AddressURL, based on search parameters
        /// </summary>
        /// <param name="AddressURLID">Unique AddressURL identifier</param>
        /// <param name="AddressURL">User portion of URL (before @)</param>
        /// <param name="Status">Lifecycle status</param>
        public List<AddressURLRecord> AddressURLSelect
            (Nullable<Guid> AddressURLID,
            string AddressURL,
            Nullable<int> Status = null
            )
        {
            List<AddressURLRecord> AddressURLSelect = new List<AddressURLRecord>();

            // Every parameter is always added, null included. Whether a null value narrows or
            // widens the search is decided by USP_AddressURL_SEL, not here.
            Dictionary<string, object> qParams = new Dictionary<string, object>();
            qParams.Add("AddressURLID", AddressURLID);
            qParams.Add("AddressURL", AddressURL);
            qParams.Add("Status", Status);

            DataTable AddressURLTable = _mailRepository.FetchDataTableSP
            (
                "USP_AddressURL_SEL",
                qParams
            );

            // An empty result gives an empty list, never null. A column missing from the result
            // makes the DataRow indexer throw ArgumentException.
            foreach (DataRow AddressURLRow in AddressURLTable.Rows)
            {
                AddressURLRecord addressURLRecord = new AddressURLRecord();
                // The record is added before its fields are set. It is a reference, so the
                // assignments below still show up in the returned list.
                AddressURLSelect.Add(addressURLRecord);
                // A DBNull column leaves the record's default in place: Guid.Empty for IDs, null
                // for strings, 0 for Status and DateTime.MinValue for ModifiedTimeUTC.
                if (!DBNullHelper.IsDBNull(AddressURLRow["AddressURLID"]))
                {
                    addressURLRecord.AddressURLID = (Guid)AddressURLRow["AddressURLID"];
                }
                if (!DBNullHelper.IsDBNull(AddressURLRow["AddressURL"]))
                {
                    addressURLRecord.AddressURL = (string)AddressURLRow["AddressURL"];
                }
                if (!DBNullHelper.IsDBNull(AddressURLRow["AddressDescription"]))
                {
                    addressURLRecord.AddressDescription = (string)AddressURLRow["AddressDescription"];
                }
                if (!DBNullHelper.IsDBNull(AddressURLRow["URLScheme"]))
                {
                    addressURLRecord.URLScheme = (string)AddressURLRow["URLScheme"];
                }
                if (!DBNullHelper.IsDBNull(AddressURLRow["URLUser"]))
                {
                    addressURLRecord.URLUser = (string)AddressURLRow["URLUser"];
                }
                if (!DBNullHelper.IsDBNull(AddressURLRow["URLDomain"]))
                {
                    addressURLRecord.URLDomain = (string)AddressURLRow["URLDomain"];
                }
                // These unboxing casts need exact column types. Status must come back as SQL int,
                // because a smallint or bigint value throws InvalidCastException here.
                if (!DBNullHelper.IsDBNull(AddressURLRow["Status"]))
                {
                    addressURLRecord.Status = (int)AddressURLRow["Status"];
                }
                if (!DBNullHelper.IsDBNull(AddressURLRow["ModifiedTimeUTC"]))
                {
                    addressURLRecord.ModifiedTimeUTC = (DateTime)AddressURLRow["ModifiedTimeUTC"];
                }
                if (!DBNullHelper.IsDBNull(AddressURLRow["ModifiedUserID"]))
                {
                    addressURLRecord.ModifiedUserID = (Guid)AddressURLRow["ModifiedUserID"];
                }
            }

            return AddressURLSelect;
        }

        #region IDisposable Members

        /// <summary>
        /// Closes the trace source and then drops both references. A second call finds both fields
        /// null and does nothing.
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
                _mailRepository = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// The e-mail address of a mailbox
    /// 
    /// There are two parts to an e-mail address:
    ///  Everything before the @ is the URL and hereafter referred to as the URLUser.
    ///  Everything after the @ is the node, subnet, and domain of the URL and hereafter referred to as the AddressDomain.
    /// 
    /// Typically, the URLUser portion of the URL is the username of a user's account.
    /// However, it may not always. It may be a mailing list name, for example.
    /// 
    /// The AddressDomain is the domain portion of an e-mail address. Proper e-mail addresses typically have two 'dots' in the domain.
    /// However, internal dispatch systems may have attached e-mail addresses that don't have a domain at all.
    /// </summary>
    public class AddressURLRecord
    {
        Guid _AddressURLID;
        string _AddressURL;
        string _AddressDescription;
        string _URLScheme;
        string _URLUser;
        string _URLDomain;
        /// <summary>
        /// AddressURLSelect never fills the domain level fields, so the records it returns keep
        /// them null.
        /// </summary>
        string _TopLevelDomain;
        string _SecondLevelDomain;
        string _ThirdLevelDomain;
        string _FourthLevelDomain;
        string _AdditionralneRelDomain;
        /// <summary>
        /// Status, ModifiedTimeUTC and ModifiedUserID are value types. A record that was never
        /// filled from a row holds 0, DateTime.MinValue and Guid.Empty.
        /// </summary>
        int _Status;
        DateTime _ModifiedTimeUTC;
        Guid _ModifiedUserID;

        public AddressURLRecord()
        {
        }

        /// <summary>
        /// AddressURLID = unique row identifier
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
        /// AddressURL = the e-mail address (typed into MailboxMessage.MailTo or MailboxMessageCc).
        /// 
        /// This string is the entire e-mail address that has been typed by a user into the MailboxMessage.MailTo or MailboxMessageCc fields.
        /// Note that it contains no whitespace or punctuation because we are using it to generate the AddressDomain and AddrssURLUser fields, 
        /// and we are able to infer those values only because we are assuming this AddressURL is formatted in the expected ways.
        /// </summary>
        public string AddressURL
		{
			get
			{
                return _AddressURL;
			}
			set
			{
                _AddressURL = value;
			}
		}
        public string AddressDescription
        {
            get
            {
                return _AddressDescription;
            }
            set
            {
                _AddressDescription = value;
            }
        }
        /// <summary>
        /// Scheme - the string that defines how this AddressURL should be used (the left-most)
        /// </summary>
        public string URLScheme
        {
            get
            {
                return _URLScheme;
            }
            set
            {
                _URLScheme = value;
            }
        }
        /// <summary>
        /// URLUser - The user identifier for an AddressURL (the left-most 'local' label)
        /// 
        /// The user identifier of an address is the string to the left of the @.
        /// This string, setting aside URL Schemes, may include aliases, distribution groups, ports, customer numbers, state ids, user ids, etc.
        /// 
        /// An address's existance must be verified based on an address's AddressDomain and AddressURLUser first, and passed on to the AddressURL only after verified.
        /// </summary>
        public string URLUser
        {
            get
            {
                return _URLUser;
            }
            set
            {
                _URLUser = value;
            }
        }
        /// <summary>
        /// URLDomain - Domain name with scheme (2nd thru last labels)
        /// </summary>
        public string URLDomain
        {
            get
            {
                return _URLDomain;
            }
            set
            {
                _URLDomain = value;
            }
        }
        /// <summary>
        /// This is the tld of the URLDomain
        /// </summary>
        public string TopLevelDomain
        {
            get
            {
                return _TopLevelDomain;
            }
            set
            {
                _TopLevelDomain = value;
            }
        }
        public string SecondLevelDomain
        {
            get
            {
                return _SecondLevelDomain;
            }
            set
            {
                _SecondLevelDomain = value;
            }
        }
        public string ThirdLevelDomain
        {
            get
            {
                return _ThirdLevelDomain;
            }
            set
            {
                _ThirdLevelDomain = value;
            }
        }
        public string FourthLevelDomain
        {
            get
            {
                return _FourthLevelDomain;
            }
            set
            {
                _FourthLevelDomain = value;
            }
        }
        public string AdditionralneRelDomain
        {
            get
            {
                return _AdditionralneRelDomain;
            }
            set
            {
                _AdditionralneRelDomain = value;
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
