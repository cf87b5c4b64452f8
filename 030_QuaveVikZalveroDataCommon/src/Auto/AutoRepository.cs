/*
 * Runs SQL text and stored procedures through ADO.NET provider factories, implementing
 * IRepository. Each public method looks up the factory by the stored provider invariant name,
 * opens a new connection with the stored connection string, runs its command, and disposes the
 * connection in a finally block, so no connection or state outlives a call. Queries fill a DataSet
 * through the same factory's data adapter, while scalar methods convert ExecuteScalar's result.
 * Stored procedure parameters come from a name-to-value dictionary that CreateParameter turns into
 * provider parameters. Exceptions reach the caller, except in the parameterised
 * ExecStoredProcedure, which turns any failure into false.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

namespace QuaveVik.Zalvero.Data.Common.Auto
{
    class AutoRepository:IRepository
    {
        /// <summary>
        /// Only stores the two strings; nothing is checked or opened here, so an unknown provider
        /// name or a bad connection string first fails when a method calls
        /// DbProviderFactories.GetFactory or Open.
        /// </summary>
        public AutoRepository(string provider, string connectionString)
        {
             _provider = provider;
             _connectionString = connectionString;
        }

        /// <summary>
        /// Passes an empty dictionary, so the command runs with no parameters.
        /// </summary>
        public DataSet dsFetchStoredProcedure(string pstrSPName)
        {
            Dictionary<string, object> lstParameters = new Dictionary<string, object>();
            return dsFetchStoredProcedure(pstrSPName, lstParameters);
        }

        public DataSet dsFetchStoredProcedure(string pstrSPName, Dictionary<string, object> plstParameters)
        {
            DataSet dtbl = new DataSet();

            // The same factory later creates the data adapter, so connection, command and adapter
            // all belong to one provider.
            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
            DbConnection conn = factory.CreateConnection();
            // The finally disposes the connection even when Open, parameter creation or Fill
            // throws; the exception still propagates.
            try
            {
                conn.ConnectionString = _connectionString;
                conn.Open();

                using (var command = conn.CreateCommand())
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = pstrSPName;
                    // Each dictionary key is used unchanged as the parameter name, in the
                    // dictionary's enumeration order.
                    foreach (KeyValuePair<string, object> pair in plstParameters)
                    {
                        command.Parameters.Add(CreateParameter(command, pair.Key, pair.Value));
                    }

                    using (var dbda = factory.CreateDataAdapter())
                    {
                        dbda.SelectCommand = command;
                        // Fill adds one DataTable per result set the procedure returns (Table,
                        // Table1, and so on); with no result sets the DataSet is returned empty.
                        dbda.Fill(dtbl);
                    }
                }
            }
            finally
            {
                conn.Dispose();
            }
            
            return dtbl;
        }

        /// <summary>
        /// Runs the text exactly as given, with no parameters.
        /// </summary>
        public DataSet dsFetchSQL(string pstrSQL)
        {
            DataSet dtbl = new DataSet();

            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
            DbConnection conn = factory.CreateConnection();
            try
            {
                conn.ConnectionString = _connectionString;
                conn.Open();

                using (var command = conn.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = pstrSQL;

                    using (var dbda = factory.CreateDataAdapter())
                    {
                        dbda.SelectCommand = command;
                        dbda.Fill(dtbl);
                    }
                }
            }
            finally
            {
                conn.Dispose();
            }
            
            return dtbl;
        }

        public object dsFetchScalar(string pstrSQL)
        {
            object result = null;

            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
            DbConnection conn = factory.CreateConnection();
            try
            {
                conn.ConnectionString = _connectionString;
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = pstrSQL;

                    // ExecuteScalar yields the first column of the first row, null when there are
                    // no rows, and DBNull.Value when that cell is NULL.
                    result = command.ExecuteScalar();
                }
            }
            finally
            {
                conn.Dispose();
            }
                
            return result;
        }

        /// <summary>
        /// Runs each string in list order on one command and one connection, with no transaction:
        /// if the third statement throws, the first two stay applied and the exception propagates.
        /// It returns true once all have run, and an empty list returns true without running
        /// anything.
        /// </summary>
        public bool ExecSQL(List<string> pstrSPName)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
            DbConnection conn = factory.CreateConnection();
            try
            {
                conn.ConnectionString = _connectionString;
                conn.Open();

                using (var command = conn.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    foreach (string sp in pstrSPName)
                    {
                        command.CommandText = sp;
                        command.ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                conn.Dispose();
            }
            
            return true;
        }

        public bool ExecStoredProcedure(string pstrSPName)
        {
            Dictionary<string, object> lstParameters = new Dictionary<string, object>();
            return ExecStoredProcedure(pstrSPName, lstParameters);
        }

        public bool ExecStoredProcedure(string pstrSPName, Dictionary<string, object> plstParameters)
        {
            // This outer catch turns any exception, including a failed provider lookup or Open,
            // into false, and the parameterless overload inherits that behaviour.
            try
            {
                DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
                DbConnection conn = factory.CreateConnection();
                try
                {
                    conn.ConnectionString = _connectionString;
                    conn.Open();

                    using(var command = conn.CreateCommand())
                    {
                        command.CommandText = pstrSPName;
                        command.CommandType = CommandType.StoredProcedure;
                        foreach (KeyValuePair<string, object> pair in plstParameters)
                        {
                            command.Parameters.Add(CreateParameter(command, pair.Key, pair.Value));
                        }
                        command.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Dispose();
                }
               
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the scalar's text is exactly "True", as a boxed bool true gives.
        /// </summary>
        public bool ExecStoredProcedureBool(string pstrSPName, Dictionary<string, object> plstParameters)
        {
            object obj = null;

            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
            DbConnection conn = factory.CreateConnection();
            try
            {
                conn.ConnectionString = _connectionString;
                conn.Open();

                using (var command = conn.CreateCommand())
                {
                    command.CommandText = pstrSPName;
                    command.CommandType = CommandType.StoredProcedure;

                    foreach (KeyValuePair<string, object> pair in plstParameters)
                    {
                        command.Parameters.Add(CreateParameter(command, pair.Key, pair.Value));
                    }
                    obj = command.ExecuteScalar();
                }
            }
            finally
            {
                conn.Dispose();
            }

            if (factory != null)
                factory = null;

            if(obj != null)
            {
                // Example: a bit column read as bool true gives "True", so the method returns
                // true; an int 1 gives "1" and DBNull gives an empty string, so both return false.
                if (obj.ToString() == "True")
                    return true;
                else
                    return false;
            }
            return false;
        }

        public string ExecStoredProcedureString(string pstrSPName, Dictionary<string, object> plstParameters)
        {
            object obj = null;

            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
            DbConnection conn = factory.CreateConnection();
            try
            {
                conn.ConnectionString = _connectionString;
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    
                    command.CommandText = pstrSPName;
                    command.CommandType = CommandType.StoredProcedure;

                    foreach (KeyValuePair<string, object> pair in plstParameters)
                    {
                        command.Parameters.Add(CreateParameter(command, pair.Key, pair.Value));
                    }
                    obj = command.ExecuteScalar();
                }
            }
            finally
            {
                conn.Dispose();
            }
            

            if (factory != null)
                factory = null;

            // A NULL cell comes back as DBNull, whose text is empty, so callers get an empty
            // string both for no rows and for NULL.
            if(obj != null)
                return obj.ToString();
            return string.Empty;
            
        }

        public string ExecStoredProcedureString(string pstrSPName)
        {
            Dictionary<string, object> plstParameters = new Dictionary<string, object>();
            return ExecStoredProcedureString(pstrSPName, plstParameters);
        }

        public int GetRecordCount(string pstrTableName)
        {
            int iCount = 0;

            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
            DbConnection conn = factory.CreateConnection();
            try
            {
                conn.ConnectionString = _connectionString;
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    
                    command.CommandText = "Select Count(*) From " + pstrTableName;
                    command.CommandType = CommandType.Text;
                    // The result is unboxed straight to int, so this works only when the provider
                    // returns Count(*) as a 32-bit integer; any other numeric type throws
                    // InvalidCastException.
                    iCount = (int)command.ExecuteScalar();
                }
            }
            finally
            {
                conn.Dispose();
            }
            
            return iCount;
        }

        /// <summary>
        /// Every parameter made by the public methods goes through this overload, so
        /// SourceColumnNullMapping is always true.
        /// </summary>
        private DbParameter CreateParameter(DbCommand command, string Name, object Value)
        {
            return CreateParameter(command, Name, Value, true);
        }

        private DbParameter CreateParameter(DbCommand command, string Name, object Value, bool AllowNull)
        {
            DbParameter param = command.CreateParameter();
            param.ParameterName = Name;
            param.SourceColumnNullMapping = AllowNull;
            // A null value or the exact lowercase string "null" is sent as DBNull; "NULL" or
            // "Null" is sent as literal text.
            if (Value == null || (Value as string) == "null")
            {
                param.Value = DBNull.Value;
            }
            else
            {
                // Only strings longer than 8000 characters on a provider whose parameter type name
                // equals PsqlParameter take this path: its PsqlDbType property is set by
                // reflection to PsqlLongVarChar. A 9000-character string on another provider is
                // assigned unchanged.
                if (Value is string && ((string)Value).Length > 8000)
                {
                    Type typ = param.GetType();
                    if (typ.Name == PsqlParameter)
                    {
                        typ.GetProperty(PsqlDbType).SetValue(param, PsqlLongVarChar, null);
                    }
                }
                param.Value = Value;
            }
            return param;
        }

        private string GetExceptionDetails(DbCommand command)
        {
            string val = string.Empty;
            val = "SQL statement: " + command.CommandText;
            foreach (DbParameter p in command.Parameters)
            {
                val = val + " parameter: " + p.ParameterName + ":" + p.Value + ":" + p.DbType.ToString();
            }
            return val;
        }

        private string _provider;
        private string _connectionString = "";
        private const int _timeoutConstant = 360;

        /// <summary>
        /// These constants let CreateParameter recognise that provider's parameter type by its name
        /// and set its type property by reflection, so the type is never referenced directly.
        /// </summary>
        private const int PsqlLongVarChar = 16;
        private const string PsqlParameter = "PsqlParameter";
        private const string PsqlDbType = "PsqlDbType";

    }
}
