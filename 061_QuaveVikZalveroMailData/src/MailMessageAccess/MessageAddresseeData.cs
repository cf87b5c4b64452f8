/*
 * Saves and reads message addressee rows through the stored procedures USP_MessageAddressee_SAV
 * and USP_MessageAddressee_SEL. MessageAdresseeUpdate sends each field of a MessageAddresseeRecord
 * and returns the Guid the procedure yields; MessageAddresseeSelect sends ID, message, address and
 * addressee-type filters and turns each returned row into a MessageAddresseeRecord. Each instance
 * owns one repository from the constructor until Dispose, which also closes a trace source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Data;

namespace QuaveVik.Zalvero.Mail.Data.MailMessageAccess
{
        #region MessageAddressee data

        /// <summary>
        /// Provides access to table 'MessageAddressee'.
        /// </summary>
        internal class MessageAddresseeData : IDisposable
        {
            /// <summary>
            /// Created from the connection string in the constructor and disposed in Dispose.
            /// </summary>
            private IRepository _mailRepository;
            private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

            public MessageAddresseeData(string connectString)
            {
                DatabaseHelperFactory helperFactory = new DatabaseHelperFactory();
                _mailRepository = helperFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
            }


            /// <summary>
            /// Updates data in table 'MessageAddressee'.
            /// </summary>
            public Guid? MessageAdresseeUpdate(MessageAddresseeRecord msgAddressee)
            {
                // Seven parameters are sent, one per record property, null values included.
                Dictionary<string, object> sqlParameters = new Dictionary<string, object>();

                sqlParameters.Add("MessageAddresseeID", msgAddressee.MessageAddresseeID);
                sqlParameters.Add("MessageID", msgAddressee.MessageID);
                sqlParameters.Add("AddressURLID", msgAddressee.AddressURLID);
                sqlParameters.Add("AddresseeType", msgAddressee.AddresseeType);
                sqlParameters.Add("Status", msgAddressee.Status);
                sqlParameters.Add("ModifiedTimeUTC", msgAddressee.ModifiedTimeUTC);
                sqlParameters.Add("ModifiedUserID", msgAddressee.ModifiedUserID);

                // Returns the procedure's Guid or null unchanged; the caller must decide what null
                // means.
                return _mailRepository.ExecuteReturnGuidSP("USP_MessageAddressee_SAV", sqlParameters);
            }

            /// <summary>
            /// Gets data from the 'MessageAddressee' table.
            /// </summary>
            public List<MessageAddresseeRecord> MessageAddresseeSelect(
                Guid? mailAddresseeID, 
                Guid? mailMessageID, 
                Guid? addressID, 
                Guid? mailGroupID,
                int? recipientType)
            {

                // The mailGroupID argument is not sent to the procedure; only four filters and
                // Status are.
                List<MessageAddresseeRecord> mailAddresseeRecordSelectList = new List<MessageAddresseeRecord>();
                Dictionary<string, object> sqlParameters = new Dictionary<string, object>();

                sqlParameters.Add("MessageAddresseeID", mailAddresseeID);
                sqlParameters.Add("MessageID", mailMessageID);
                sqlParameters.Add("AddressURLID", addressID);
                sqlParameters.Add("AddresseeType", recipientType);
                // Status is always sent as null here, so a caller cannot filter on it.
                sqlParameters.Add("Status", null);

                // The rows are read in the order the procedure returns them.
                DataTable dataTable = _mailRepository.FetchDataTableSP("USP_MessageAddressee_SEL", sqlParameters);
                foreach (DataRow dr in dataTable.Rows)
                {
                    MessageAddresseeRecord mailAddresseeRecordSelect = new MessageAddresseeRecord();
                    mailAddresseeRecordSelectList.Add(mailAddresseeRecordSelect);

                    // A DBNull column leaves that property at its default; each cast unboxes, so
                    // the value must be exactly a Guid, int or DateTime.
                    if (!DBNullHelper.IsDBNull(dr["MessageAddresseeID"])) { mailAddresseeRecordSelect.MessageAddresseeID = (Guid)dr["MessageAddresseeID"]; }
                    if (!DBNullHelper.IsDBNull(dr["MessageID"])) { mailAddresseeRecordSelect.MessageID = (Guid)dr["MessageID"]; }
                    if (!DBNullHelper.IsDBNull(dr["AddressURLID"])) { mailAddresseeRecordSelect.AddressURLID = (Guid)dr["AddressURLID"]; }
                    if (!DBNullHelper.IsDBNull(dr["AddresseeType"])) { mailAddresseeRecordSelect.AddresseeType = (int)dr["AddresseeType"]; }
                    if (!DBNullHelper.IsDBNull(dr["Status"])) { mailAddresseeRecordSelect.Status = (int)dr["Status"]; }
                    if (!DBNullHelper.IsDBNull(dr["ModifiedTimeUTC"])) { mailAddresseeRecordSelect.ModifiedTimeUTC = (DateTime)dr["ModifiedTimeUTC"]; }
                    if (!DBNullHelper.IsDBNull(dr["ModifiedUserID"])) { mailAddresseeRecordSelect.ModifiedUserID = (Guid)dr["ModifiedUserID"]; }
                }

                return mailAddresseeRecordSelectList;
            }

            #region Dispose

            /// <summary>
            /// Both fields are checked before use and then nulled, so a second call closes and
            /// disposes nothing.
            /// </summary>
            public void Dispose()
            {
                if (TS != null)
                    TS.Close();
                if (TS != null)
                    TS = null;

                if (_mailRepository != null)
                    _mailRepository.Dispose();

                _mailRepository = null;
            }
            #endregion
        }

        #endregion //MessageAddressee data
}
