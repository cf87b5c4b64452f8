/*
 * Reads personnel records changed since a given day through a repository obtained from
 * DatabaseHelperFactory, returning them as Personnel objects. The constructor builds a connection
 * string from the server and database names and requests the repository. GetPersonnelChanges then
 * calls usp_GetPersonnelChanges and copies five columns from each row.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using QuaveVik.Zalvero.Common.Data;


namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    public class ZalveroPersonnel
    {
        
        private IRepository _dataRepository;
        private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        private string _connectString;

        public ZalveroPersonnel(string serverName, string databaseName)
        {
            try
            {
                _connectString = "Host=" + serverName + ";ServerDSN=" + databaseName + ";User ID=software;Password=PASSWORD_PLACEHOLDER;";
                DatabaseHelperFactory repositoryFactory = new DatabaseHelperFactory();
                // Errors here are traced and not rethrown, so callers only find out when
                // GetPersonnelChanges uses the repository.
                _dataRepository = repositoryFactory.GetDataRepository(_connectString, RepositoryType.Pervasive);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                    new object[] { "Error Message", ex.Message, "serverName", serverName, "databaseName", databaseName }
                );
            }
        }


        public List<Personnel> GetPersonnelChanges(DateTime ChangesSince)
        {
            Dictionary<string, object> cmdParameters = new Dictionary<string, object>();
            Personnel person = null;
            List<Personnel> personnelTable = new List<Personnel>();

            try
            {
                // Only the day is sent, in yyyyMMdd form, so the time part of ChangesSince has no
                // effect on which rows come back.
                cmdParameters.Add("ChangesSince", ChangesSince.ToString("yyyyMMdd"));

                DataSet ds = _dataRepository.FetchDatasetSP("usp_GetPersonnelChanges", cmdParameters);
                // A null dataset gives an empty list. Otherwise each row of the first table
                // becomes one Personnel, in row order.
                if (ds != null)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        person = new Personnel();
                        // The FFID column supplies the officer id, the same kind of id
                        // ZalveroLogin reads from FFCodes.
                        person.OfficerID = dr["FFID"].ToString();
                        person.FirstName = dr["FirstName"].ToString();
                        person.LastName = dr["LastName"].ToString();
                        person.MiddleName = dr["middlename"].ToString();
                        person.SuffixName = dr["suffix"].ToString();
                        personnelTable.Add(person);
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}",
                      new object[] { "Error Message", ex.Message, "ChangesSince", ChangesSince }
                  );
                // Unlike the constructor, this traces and then rethrows, so callers see query and
                // mapping failures.
                throw;
            }
            return personnelTable;
        }
    }
}
