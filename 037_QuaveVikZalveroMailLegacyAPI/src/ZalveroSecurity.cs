/*
 * Turns one row from usp_GetMailSecurity into a list of named mail permissions for a user. The
 * repository is supplied by the caller. GetUserMailSecurity pairs each of the first nine columns
 * with the description of the SecurityRightType value at the same index, returning an empty list
 * whenever there is nothing to read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using QuaveVik.Zalvero.Mail.LegacyAPI.Enums;
using QuaveVik.Zalvero.Mail.LegacyAPI.HelperClasses;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Common.Data;


namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
   internal class ZalveroSecurity
    {

        #region Private members

        private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        private string _connectString = string.Empty;
        private IRepository _dataRepository; 
        #endregion


        public ZalveroSecurity(IRepository securityRepository)
        {
            try
            {
                // The try only wraps a field assignment; no repository call happens until
                // GetUserMailSecurity.
                _dataRepository = securityRepository;
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}",
                    new object[] { "Error Message", ex.Message }
                );

            }
        }

        #region public methods
        /// <summary>
        /// Gets User Security Rights
        /// </summary>
        /// <param name="logonId"></param>
        /// <returns></returns>
        public List<Permission> GetUserMailSecurity(string logonId)
        {

            List<Permission> securityRightsList = new List<Permission>();
            Dictionary<string, object> cmdParameters = new Dictionary<string, object>();

            try
            {
                // An empty id returns the empty list without querying.
                if (logonId != "")
                {
                    // The id is sent as the OfficerId parameter of the stored procedure.
                    cmdParameters.Add("OfficerId", logonId);

                    DataSet ds = _dataRepository.FetchDatasetSP("usp_GetMailSecurity", cmdParameters);
                    // A null dataset or a first table with no rows also yields an empty list. Only
                    // the first row is used.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow securityRights = ds.Tables[0].Rows[0];
                        // i runs from 0 to 8 inclusive, giving nine permissions, so the row needs
                        // at least nine columns. For example, i = 3 pairs the description of
                        // SecurityRightType value 3 with column 3's text.
                        for (int i = 0; i <= 8; i++)
                        {
                            Permission security = new Permission();
                            security.UserRight = ((SecurityRightType)i).GetEnumItemDescription();
                            // A DBNull column converts to an empty string.
                            security.Setting = securityRights[i].ToString();
                            securityRightsList.Add(security);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the list is returned as built so far, so it can hold fewer than nine
                // entries.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}",
                      new object[] { "Error Message", ex.Message, "logonId", logonId }
                  );
            }

            return securityRightsList;
        }

        #endregion
    }
}
