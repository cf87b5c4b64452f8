/*
 * Creates IRepository instances, each an AutoRepository. The provider comes either from a
 * configuration connection-string entry's ProviderName or from a RepositoryType mapped to a
 * provider invariant name.
 */
using System.ComponentModel;
using System.Configuration;

namespace QuaveVik.Zalvero.Data.Common
{
    public class RepositoryFactory
    {
        public IRepository GetDataRepository(ConnectionStringSettings ConnectString)
        {
            return new Auto.AutoRepository(ConnectString.ProviderName, ConnectString.ConnectionString);
        }

        public IRepository GetDataRepository(string ConnectString, RepositoryType type)
        {
            return new Auto.AutoRepository(getProviderInvariant(type), ConnectString);
        }

        private string getProviderInvariant(RepositoryType type)
        {
            // Only MSSQL maps to System.Data.SqlClient; Unknown and Pervasive both fall through to
            // the other invariant name.
            if (type == RepositoryType.MSSQL)
                return "System.Data.SqlClient";
            return "Pervasive.Data.SqlClient";
        }
    }

    /// <summary>
    /// The Description attributes hold display text and are not read by this factory.
    /// </summary>
    public enum RepositoryType
    {
        [Description("Unknown")]
        Unknown,

        [Description("Pervasive SQL")]
        Pervasive,

        [Description("MS SQL Server")]
        MSSQL
    }
}
