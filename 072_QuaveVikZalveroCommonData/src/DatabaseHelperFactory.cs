using System.Configuration;
using QuaveVik.Zalvero.Common.Data.DatabaseHelper;

namespace QuaveVik.Zalvero.Common.Data
{
    /// <summary>
    /// The settings overload passes ProviderName through as configured. A null settings object
    /// throws NullReferenceException.
    /// </summary>
    public class DatabaseHelperFactory
    {
        /*************Instantiates and returns a DatabaseHelper object ******************/
        public IRepository GetDataRepository(ConnectionStringSettings ConnectString)
        {
            /*************From the ConnectionStringSettings object ******************/
            return new CDatabaseHelper(ConnectString.ProviderName, ConnectString.ConnectionString);
        }
        public IRepository GetDataRepository(string ConnectString,RepositoryType type)
        {
            /*************From a ConnectString as a string and the RepositoryType ******************/
            return new CDatabaseHelper(getProviderInvariant(type), ConnectString);
        }

        /// <summary>
        /// Every RepositoryType other than MSSQL yields the Pervasive provider name, including any
        /// value added to the enum later.
        /// </summary>
        private string getProviderInvariant(RepositoryType type)
        {
            /*************Determines the Data Provider type for the given RepositoryType ******************/
            if (type == RepositoryType.MSSQL)
            {
                return "System.Data.SqlClient";
            }
            else
            {
                return "Pervasive.Data.SqlClient";
            }
        }
    }
}
