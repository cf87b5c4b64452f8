using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.AVL.Tools.DTO;
using QuaveVik.Zalvero.Data.Common;

namespace QuaveVik.Zalvero.AVL.Tools.DBHelper
{
    public class DBAccess
    {
        private IRepository _pervasiveSQLRepository;
        private string _connectString;

        public bool CreateConnection()
        {
            //Create Connection
            string diskDatPath = Environment.GetEnvironmentVariable(AVLSettingConstants.EnvVarExeRunningPath);
            // The sixteenth line is passed on as a folder path; these reads sit outside the try,
            // so their failures reach the caller instead of returning false.
            string diskDatLine = ZalveroConfigHelper.GetDiskDatLine(diskDatPath, 16);
            string server = ZalveroConfigHelper.GetServerName(diskDatLine);
            string database = ZalveroConfigHelper.GetDatabaseName(diskDatLine);

            try
            {
                _connectString = "Host=" + server + ";ServerDSN=" + database + ";User ID=Master;Password=YOUR_PASSWORD;";
                RepositoryFactory repositoryFactory = new RepositoryFactory();
                _pervasiveSQLRepository = repositoryFactory.GetDataRepository(_connectString, RepositoryType.Pervasive);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Needs a successful CreateConnection first; only the address is sent to usp_SaveAVLData.
        /// </summary>
        public void StoreAVLData(AVLData avlData)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                {"Address", avlData.address}
            };
            _pervasiveSQLRepository.ExecStoredProcedureString("usp_SaveAVLData", parameters);
        }

        public void CloseConnection()
        {
            // Only the reference is dropped, so StoreAVLData after this needs CreateConnection
            // again.
            if (_pervasiveSQLRepository != null)
            {
                _pervasiveSQLRepository = null;
            }
        }
    }
}
