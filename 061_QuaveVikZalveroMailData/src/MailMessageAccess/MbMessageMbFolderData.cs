/*
 * Saves rows that pair a message ID with a folder ID by passing an MbMessageMbFolderRecord's
 * fields to the USP_MbMessageMbFolder_SAV stored procedure and returning the Guid it yields. Each
 * instance owns one repository, created from the connection string in the constructor and released
 * in Dispose. MbMessageMbFolderRecord carries the columns: every ID is nullable, while Status and
 * ModifiedTimeUTC are plain values.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.Data.MailMessageAccess
{
        #region MbMessageMbFolder data

        /// <summary>
        /// Provides access to table 'MbMessageMbFolder'.
        /// </summary>
        internal class MbMessageMbFolderData : IDisposable
        {
            /// <summary>
            /// Owned by this instance from the constructor until Dispose disposes it and clears the
            /// field.
            /// </summary>
            private IRepository _mailRepository;

            public MbMessageMbFolderData(string connectString)
            {
                DatabaseHelperFactory helperFactory = new DatabaseHelperFactory();
                _mailRepository = helperFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
            }

            /// <summary>
            /// Updates data in table 'MbMessageMbFolder'.
            /// </summary>
            public Guid? MbMessageMbFolderUpdate(MbMessageMbFolderRecord mbMessageMbFolderRecord)
            {
                // All six properties are sent under their own parameter names; ModifiedTimeUTC
                // goes as a DateTime here, not as text.
                Dictionary<string, object> sqlParameters = new Dictionary<string, object>();

                sqlParameters.Add("MbMessageMbFolderID", mbMessageMbFolderRecord.MbMessageMbFolderID);
                sqlParameters.Add("MbMessageID", mbMessageMbFolderRecord.MbMessageID);
                sqlParameters.Add("MbFolderID", mbMessageMbFolderRecord.MbFolderID);
                sqlParameters.Add("Status", mbMessageMbFolderRecord.Status);
                sqlParameters.Add("ModifiedTimeUTC", mbMessageMbFolderRecord.ModifiedTimeUTC);
                sqlParameters.Add("ModifiedUserID", mbMessageMbFolderRecord.ModifiedUserID);

                // The nullable Guid from the repository is returned as is, so a caller sees either
                // the ID the procedure yields or null.
                return _mailRepository.ExecuteReturnGuidSP("USP_MbMessageMbFolder_SAV", sqlParameters);
            }

            #region Dispose

            /// <summary>
            /// The null check means a second call skips Dispose on the repository and just sets the
            /// field to null again.
            /// </summary>
            public void Dispose()
            {
                if (_mailRepository != null)
                    _mailRepository.Dispose();

                _mailRepository = null;
            }

            #endregion
        }

        #endregion //MbMessageMbFolder data


        /// <summary>
        /// Details about the table 'MbMessageMbFolder'.
        /// </summary>
        public class MbMessageMbFolderRecord
        {
            /// <summary>
            /// Nullable fields start as null and are sent that way if never set; Status starts at 0
            /// and ModifiedTimeUTC at DateTime.MinValue.
            /// </summary>
            private System.Nullable<Guid> _MbMessageMbFolderID;
            private System.Nullable<Guid> _MbMessageID;
            private System.Nullable<Guid> _MbFolderID;
            private int _Status;
            private System.DateTime _ModifiedTimeUTC;
            private System.Nullable<Guid> _ModifiedUserID;

            public MbMessageMbFolderRecord() { }

            public System.Nullable<Guid> MbMessageMbFolderID 
            {
                get { return _MbMessageMbFolderID; }
                set { _MbMessageMbFolderID = value; }
            }

            public System.Nullable<Guid> MbMessageID 
            {
                get { return _MbMessageID; }
                set { _MbMessageID = value; }
            }

            public System.Nullable<Guid> MbFolderID 
            {
                get { return _MbFolderID; }
                set { _MbFolderID = value; }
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
