// Stand-in for the Pervasive provider's command and data reader (019 QuabeTix's working database): a
// command on a PsqlConnection is the Npgsql command of the PostgreSQL connection behind it.
using System.Data;
using System.Data.Common;

namespace Pervasive.Data.SqlClient
{
    public sealed class PsqlCommand : DbCommand
    {
        private readonly DbCommand _inner;
        private PsqlConnection _connection;

        public PsqlCommand(string cmdText, PsqlConnection connection)
        {
            _connection = connection;
            _inner = connection.CreateCommand();
            _inner.CommandText = cmdText;
        }

        public new PsqlDataReader ExecuteReader() { return new PsqlDataReader(_inner.ExecuteReader()); }

        public override string CommandText { get { return _inner.CommandText; } set { _inner.CommandText = value; } }
        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return _connection; } set { _connection = (PsqlConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return _inner.Transaction; } set { _inner.Transaction = value; } }
        public override void Cancel() { _inner.Cancel(); }
        public override int ExecuteNonQuery() { return _inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return _inner.ExecuteScalar(); }
        public override void Prepare() { _inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return _inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return _inner.ExecuteReader(behavior); }
    }

    /// <summary>
    /// The rows of a PsqlCommand: Read, the column values by name or position, and Close.
    /// </summary>
    public sealed class PsqlDataReader
    {
        private readonly DbDataReader _inner;

        internal PsqlDataReader(DbDataReader inner) { _inner = inner; }

        public object this[string name] { get { return _inner[name]; } }
        public object this[int ordinal] { get { return _inner[ordinal]; } }
        public bool Read() { return _inner.Read(); }
        public void Close() { _inner.Close(); }
    }
}
