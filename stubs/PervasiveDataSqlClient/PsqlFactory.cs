// Stand-in for the Pervasive PSQL ADO.NET provider (invariant name "Pervasive.Data.SqlClient"),
// which can't be had here. PostgreSQL stands in as the database server: every connection is handed
// on to Npgsql, taking the Pervasive-style connection strings the mail code builds
// ("Host=..;ServerDSN=..;User ID=..;Password=.."). Host may carry a port as "host:port".
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Pervasive.Data.SqlClient
{
    public sealed class PsqlFactory : DbProviderFactory
    {
        public static readonly PsqlFactory Instance = new PsqlFactory();

        public override DbConnection CreateConnection() { return new PsqlConnection(); }
        public override DbCommand CreateCommand() { return new NpgsqlCommand(); }
        public override DbParameter CreateParameter() { return new NpgsqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new NpgsqlDataAdapter(); }
    }

    /// <summary>
    /// A connection whose ConnectionString is given in Pervasive form; commands it creates are
    /// Npgsql commands on the PostgreSQL connection behind it.
    /// </summary>
    public sealed class PsqlConnection : DbConnection
    {
        private readonly NpgsqlConnection _inner = new NpgsqlConnection();
        private string _connectionString = string.Empty;

        public PsqlConnection() { }
        public PsqlConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? string.Empty; _inner.ConnectionString = ToNpgsql(_connectionString); }
        }

        /// <summary>
        /// Maps Host/Server, ServerDSN/Database, User ID and Password onto an Npgsql connection string.
        /// </summary>
        public static string ToNpgsql(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            NpgsqlConnectionStringBuilder npgsql = new NpgsqlConnectionStringBuilder();
            foreach (string key in given.Keys)
            {
                string value = given[key].ToString();
                switch (key.Replace(" ", "").ToLowerInvariant())
                {
                    case "host":
                    case "server":
                        string[] hostPort = value.Split(':');
                        npgsql.Host = hostPort[0];
                        if (hostPort.Length > 1) npgsql.Port = int.Parse(hostPort[1]);
                        break;
                    case "serverdsn":
                    case "database":
                        npgsql.Database = value;
                        break;
                    case "userid":
                    case "uid":
                        npgsql.Username = value;
                        break;
                    case "password":
                    case "pwd":
                        npgsql.Password = value;
                        break;
                }
            }
            // Mono's WCF leaves a never-completed ambient transaction on a thread that opened a client channel: no enlisting.
            npgsql.Enlist = false;
            return npgsql.ConnectionString;
        }

        public override string Database { get { return _inner.Database; } }
        public override string DataSource { get { return _inner.DataSource; } }
        public override string ServerVersion { get { return _inner.ServerVersion; } }
        public override ConnectionState State { get { return _inner.State; } }
        public override void ChangeDatabase(string databaseName) { _inner.ChangeDatabase(databaseName); }
        public override void Open() { _inner.Open(); }
        public override void Close() { _inner.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return _inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return _inner.CreateCommand(); }
        protected override DbProviderFactory DbProviderFactory { get { return PsqlFactory.Instance; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
