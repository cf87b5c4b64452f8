/*
 * Runs stored procedures and SQL text against an ADO.NET provider chosen by name, and returns
 * DataTables, DataSets, streamed records, scalars or success values. The constructor resolves a
 * DbProviderFactory once. Every method that talks to the database then creates its own connection
 * from that factory, applies the stored connection string, opens it and runs one command, or
 * several in one transaction. The connection is disposed when the call ends, or for the record
 * streams when the enumeration ends. Dictionary-based parameters pass through CreateParameter,
 * which maps null to DBNull and turns PrepareHelperObject values into typed parameters, while
 * List<DbParameter> overloads add the caller's objects unchanged. The typed Execute wrappers call
 * ExecuteReturnObjectSP and convert its scalar or output parameter, and the fetch and execute
 * methods trace failures to one TraceSource and rethrow them as plain Exceptions carrying command
 * details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Data.DatabaseHelper
{
    /// <summary>
    /// Database IRepository Generics Implementation
    /// </summary>
    public class CDatabaseHelper : IRepository, IDisposable
    {
        #region Variable declaration.

        /// <summary>
        /// Shared by every catch block in the class. Each failure is written at Error level with
        /// event id 1 as the text "Error Message:" followed by the exception's full ToString.
        /// SourceLevels.All lets every event type through to whatever listeners are attached to
        /// this source.
        /// </summary>
        private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        private const int _timeoutConstant = 360;
        /// <summary>
        /// Copied onto each new connection before Open. No connection is kept between calls, so
        /// this string and _factory are all a call needs from the instance.
        /// </summary>
        private string _connectionString = "";
        /// <summary>
        /// The invariant provider name that the factory below is resolved from.
        /// </summary>
        private string _provider;
        private bool _disposed;
        /// <summary>
        /// Set once in the constructor and used to create every connection and data adapter, so
        /// adapters always match the connection's provider. Dispose sets it to null, after which no
        /// method here has a factory to create a connection with.
        /// </summary>
        private DbProviderFactory _factory = null;
        #endregion

        #region IRepository implementation

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="provider">Name of the provider.</param>
        /// <param name="connectionString">Database connection string.</param>
        public CDatabaseHelper(string provider, string connectionString)
        {
            _provider = provider;
            _connectionString = connectionString;
            // GetFactory throws when the name is not a registered provider, so a wrong provider
            // name fails here at construction rather than at the first query.
            _factory = DbProviderFactories.GetFactory(_provider);
        }

        #region DataTable

        /// <summary>
        /// Fetches a DataTable.
        /// </summary>
        /// <param name="procedure">Stored Procedure name.</param>
        /// <returns>A DataTable containing the result.</returns>
        public DataTable FetchDataTableSP(string procedure)
        {
            // An empty dictionary makes the parameter loop in the two-argument overload add
            // nothing, so the procedure runs with no arguments through the same code path.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return FetchDataTableSP(procedure, parameters);
        }

        /// <summary>
        /// Fetches stored procedure result as DataTable.
        /// </summary>
        /// <param name="procedure"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable FetchDataTableSP(string procedure, Dictionary<string, object> parameters)
        {
            // Created before the connection so it can still be returned after the using block has
            // disposed the connection. Fill creates its columns and adds its rows.
            DataTable dt = new DataTable();
            using (DbConnection dbconnection = _factory.CreateConnection())
            {
                // Errors are wrapped at three levels here. The innermost catch wraps the original
                // exception with command details, the middle catch wraps that wrapper again, and
                // this outer level flattens everything into one message.
                try
                {
                    // The factory hands back an unconfigured connection, so the connection string
                    // must be assigned before Open.
                    dbconnection.ConnectionString = _connectionString;
                    // Opened explicitly, so Fill finds the connection already open and leaves it
                    // open. The connection is closed when it is disposed at the end of the using
                    // block.
                    dbconnection.Open();

                    using (DbCommand command = dbconnection.CreateCommand())
                    {
                        try
                        {
                            // StoredProcedure makes the provider treat CommandText as a procedure
                            // name rather than as SQL text.
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = procedure;

                            // Each dictionary key is used verbatim as the parameter name, so keys
                            // must match the procedure's parameter names in the form the provider
                            // expects. Values go through CreateParameter, which maps null to
                            // DBNull and unwraps DbParameterHelper instances into typed
                            // parameters.
                            foreach (KeyValuePair<string, object> parameter in parameters)
                            {
                                command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                            }

                            try
                            {
                                // The adapter comes from the same factory as the connection.
                                // Setting the command as SelectCommand makes Fill execute it and
                                // copy the first result set into dt.
                                using (DbDataAdapter da = _factory.CreateDataAdapter())
                                {
                                    da.SelectCommand = command;
                                    da.Fill(dt);
                                }
                            }
                            catch (Exception ex)
                            {
                                // GetExceptionDetails reads the command while it still holds its
                                // text and parameters, so the wrapper names the database, the
                                // server, the procedure and each parameter value that was sent.
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                //Database communication failed. Please check database connectivity (installation.config)
                                throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                          new Exception("FetchDataTableSP(string procedure, Dictionary<string, object> parameters) failed. " + GetExceptionDetails(command), ex));
                            }
                        }
                        catch (Exception ex)
                        {
                            // This catch also receives the wrapper thrown just above. A failed
                            // Fill is therefore traced a second time here and wrapped once more
                            // with the same message and details.
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                            //Database communication failed. Please check database connectivity (installation.config)
                            throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                      new Exception("FetchDataTableSP(string procedure, Dictionary<string, object> parameters) failed. " + GetExceptionDetails(command), ex));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Outermost handler. The exception is traced again and replaced by a new
                    // Exception whose message is ex.ToString() and which has no InnerException.
                    // Callers must read the message text; they cannot walk the inner exception
                    // chain. A failing Fill, for example, produces three trace entries and one
                    // flat message.
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                    throw new Exception("FetchDataTableSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
                }
                finally
                {
                    dbconnection.Dispose();
                }

            }

            // Reached only when nothing was thrown. A procedure that returns no result set gives
            // an empty DataTable with no columns.
            return dt;
        }

        /// <summary>
        /// Fetches SQL result as DataTable.
        /// </summary>
        /// <param name="statement"></param>
        /// <returns></returns>
        public DataTable FetchDataTableSQL(string statement)
        {

            // Same structure as FetchDataTableSP, but the statement is sent as command text with
            // no parameters. Any values must already be written into the string.
            DataTable dt = new DataTable();
            using (DbConnection dbconnection = _factory.CreateConnection())
            {
                try
                {
                    dbconnection.ConnectionString = _connectionString;
                    dbconnection.Open();

                    using (DbCommand command = dbconnection.CreateCommand())
                    {
                        try
                        {
                            // CommandType.Text passes the statement to the provider unchanged. If
                            // the batch returns several result sets, only the first one fills dt.
                            command.CommandType = CommandType.Text;
                            command.CommandText = statement;

                            try
                            {
                                using (DbDataAdapter da = _factory.CreateDataAdapter())
                                {
                                    da.SelectCommand = command;
                                    da.Fill(dt);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Traced with the same event id as every other catch, so the
                                // method name in the wrapper text is what shows which helper
                                // failed.
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                //Database communication failed. Please check database connectivity (installation.config)
                                throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                          new Exception("FetchDataTableSQL(string statement) failed. " + GetExceptionDetails(command), ex));
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                            //Database communication failed. Please check database connectivity (installation.config)
                            throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                      new Exception("FetchDataTableSQL(string statement) failed. " + GetExceptionDetails(command), ex));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in the procedure variant, the final message embeds the full text of both
                    // earlier wrappers, so it repeats the command details twice.
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                    throw new Exception("FetchDataTableSQL(string statement) failed. " + ex.ToString());
                }
                finally
                {
                    dbconnection.Dispose();
                }
            }

            return dt;
        }


        #endregion

        #region DataSet
        /// <summary>
        /// Fetches a DataSet.
        /// </summary>
        /// <param name="procedure">Stored Procedure name.</param>
        /// <returns>A DataSet containing the result.</returns>
        public DataSet FetchDatasetSP(string procedure)
        {
            // Delegates with an empty dictionary, so the two-argument overload runs the procedure
            // with no parameters.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return FetchDatasetSP(procedure, parameters);
        }

        /// <summary>
        /// Fetches stored procedure result as DataSet.
        /// </summary>
        /// <param name="procedure"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet FetchDatasetSP(string procedure, Dictionary<string, object> parameters)
        {

            // A DataSet instead of a table: Fill adds one DataTable for each result set the
            // procedure returns, named Table, Table1, Table2 and so on.
            DataSet ds = new DataSet();
            using (DbConnection dbconnection = _factory.CreateConnection())
            {
                try
                {
                    dbconnection.ConnectionString = _connectionString;
                    dbconnection.Open();
                    using (DbCommand command = dbconnection.CreateCommand())
                    {
                        try
                        {
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = procedure;

                            // Dictionary keys are unique, so this path cannot add two parameters
                            // with the same name to the command.
                            foreach (KeyValuePair<string, object> parameter in parameters)
                            {                                    
                                command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                            }

                            try
                            {
                                using (DbDataAdapter da = _factory.CreateDataAdapter())
                                {
                                    da.SelectCommand = command;
                                    // For a procedure that ends with two SELECT statements,
                                    // ds.Tables.Count is 2 after this call.
                                    da.Fill(ds);
                                }
                            }
                            catch (Exception ex)
                            {
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                //Database communication failed. Please check database connectivity (installation.config)
                                throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                          new Exception("FetchDatasetSP(string procedure, Dictionary<string, object> parameters) failed. " + GetExceptionDetails(command), ex));
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                            //Database communication failed. Please check database connectivity (installation.config)
                            throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                      new Exception("FetchDatasetSP(string procedure, Dictionary<string, object> parameters) failed. " + GetExceptionDetails(command), ex));
                        }
                    }
                }
                catch (Exception ex)
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                    throw new Exception("FetchDatasetSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
                }
                finally
                {
                    dbconnection.Dispose();
                }
            }
            // Returned after the connection is disposed. A DataSet is disconnected, so its tables
            // stay readable without the database.
            return ds;
        }

        /// <summary>
        /// Overload for callers that build provider-specific DbParameter objects themselves, for
        /// example to set a size, type or direction that CreateParameter does not set.
        /// </summary>
        public DataSet FetchDatasetSP(string procedure, List<DbParameter> parameters)
        {
            DataSet ds = new DataSet();
            using (DbConnection dbconnection = _factory.CreateConnection())
            {
                try
                {
                    dbconnection.ConnectionString = _connectionString;
                    dbconnection.Open();
                    using (DbCommand command = dbconnection.CreateCommand())
                    {
                        try
                        {
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = procedure;

                            // The caller's objects are added as they are, without CreateParameter.
                            // No null-to-DBNull mapping or helper unwrapping happens here; the
                            // caller has already decided type, size and direction.
                            foreach (DbParameter parameter in parameters)
                            {
                                command.Parameters.Add(parameter);
                            }

                            try
                            {
                                using (DbDataAdapter da = _factory.CreateDataAdapter())
                                {
                                    da.SelectCommand = command;
                                    da.Fill(ds);
                                }
                            }
                            catch (Exception ex)
                            {
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                //Database communication failed. Please check database connectivity (installation.config)
                                throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                          new Exception("FetchDatasetSP(string procedure, List<DbParameter> parameters) failed. " + GetExceptionDetails(command), ex));
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                            //Database communication failed. Please check database connectivity (installation.config)
                            throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                      new Exception("FetchDatasetSP failed. " + GetExceptionDetails(command), ex));
                        }
                    }
                }
                catch (Exception ex)
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                    throw new Exception("FetchDatasetSP(string procedure, List<DbParameter> parameters) failed. " + ex.ToString());
                }
                finally
                {
                    dbconnection.Dispose();
                }
            }

            return ds;
        }
               
        /// <summary>
        /// Fetches SQL result as DataSet.
        /// </summary>
        /// <param name="statement"></param>
        /// <returns></returns>
        public DataSet FetchDatasetSQL(string statement)
        {
            // Like FetchDatasetSP, but the statement is plain SQL text. A batch of several SELECT
            // statements yields one table per statement in ds.
            DataSet ds = new DataSet();
            using (DbConnection dbconnection = _factory.CreateConnection())
            {
                try
                {
                    dbconnection.ConnectionString = _connectionString;
                    dbconnection.Open();
                    using (DbCommand command = dbconnection.CreateCommand())
                    {
                        try
                        {
                            // No parameters are attached, so the text must be complete as passed
                            // in.
                            command.CommandType = CommandType.Text;
                            command.CommandText = statement;

                            try
                            {
                                using (DbDataAdapter da = _factory.CreateDataAdapter())
                                {
                                    da.SelectCommand = command;
                                    da.Fill(ds);
                                }
                            }
                            catch (Exception ex)
                            {
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                //Database communication failed. Please check database connectivity (installation.config)
                                throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                          new Exception("FetchDatasetSQL(string statement) failed. " + GetExceptionDetails(command), ex));
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                            //Database communication failed. Please check database connectivity (installation.config)
                            throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                      new Exception("FetchDatasetSQL(string statement) failed. " + GetExceptionDetails(command), ex));
                        }
                    }
                }
                catch (Exception ex)
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                    throw new Exception("FetchDatasetSQL(string statement) failed. " + ex.ToString());
                }
                finally
                {
                    dbconnection.Dispose();
                }
            }

            return ds;
        }

        #endregion

        #region DbDataRecord
        /// <summary>
        /// Fetches stored procedure result as DbDataRecord stream.
        /// Memory efficient alternative to FetchDataTableSP.
        /// Useful when working with massive resultsets.
        /// </summary>
        /// <param name="procedure"></param>
        /// <returns></returns>
        public IEnumerable<DbDataRecord> FetchDataRecordsSP(string procedure)
        {
            // Empty dictionary. This calls the public two-argument overload, which in turn hands
            // off to the private iterator.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return FetchDataRecordsSP(procedure, parameters);
        }

        /// <summary>
        /// Iterator method: calling it runs none of this body. The connection is created, opened
        /// and queried on the first MoveNext of the returned sequence, and stays open while the
        /// caller iterates. Its bool parameter only gives this signature a different shape from the
        /// public overload with the same first two parameters.
        /// </summary>
        private IEnumerable<DbDataRecord> FetchDataRecordsSP(string procedure, Dictionary<string, object> parameters, bool proceed)
        {
            // set up the connection
            using (DbConnection conn = _factory.CreateConnection())
            {
                // Nothing inside the iterator catches or wraps errors, unlike the fetch and
                // execute methods. Provider exceptions reach the caller at the point where it
                // enumerates.
                conn.ConnectionString = _connectionString;

                // Set up the command
                using (DbCommand command = conn.CreateCommand())
                {
                    command.CommandText = procedure;
                    // Records come from ExecuteReader rather than an adapter, so rows are read one
                    // at a time and not collected into a table.
                    command.CommandType = CommandType.StoredProcedure;

                    foreach (KeyValuePair<string, object> parameter in parameters)
                    {
                        command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                    }

                    // Opened only after the parameters are added, right before the reader is
                    // needed.
                    conn.Open();                    

                    // Set up the DataReader
                    using (DbDataReader dataReader = command.ExecuteReader())
                        foreach (DbDataRecord record in dataReader)
                            yield return record;

                    // Reached only when the caller enumerates to the end. If the caller stops
                    // early, disposing the enumerator (as foreach does on break) runs the using
                    // blocks instead, and those dispose the reader, the command and the
                    // connection.
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Fetches stored procedure result as DbDataRecord stream.
        /// Memory efficient alternative to FetchDataTableSP.
        /// Useful when working with massive resultsets.
        /// </summary>
        /// <param name="procedure"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public IEnumerable<DbDataRecord> FetchDataRecordsSP(string procedure, Dictionary<string, object> parameters)
        {
            // The call on the next line only constructs the iterator. Connection and query errors
            // are raised later, while the caller enumerates the returned sequence.
            try
            {
                return FetchDataRecordsSP(procedure, parameters, true);
            }
            catch (Exception) { return null;  }
        }

        /// <summary>
        /// Iterator like the private dictionary overload, but it adds the caller's DbParameter
        /// objects directly and has no wrapper method, so nothing sits between the database and the
        /// enumerating caller.
        /// </summary>
        public IEnumerable<DbDataRecord> FetchDataRecordsSP(string procedure, List<DbParameter> parameters)
        {
            // set up the connection
            using (DbConnection conn = _factory.CreateConnection())
            {
                conn.ConnectionString = _connectionString;

                // Set up the command
                using (DbCommand command = conn.CreateCommand())
                {
                    command.CommandText = procedure;
                    command.CommandType = CommandType.StoredProcedure;

                    foreach (DbParameter parameter in parameters)
                    {
                        // Added without conversion. The caller supplies DBNull for nulls and sets
                        // types and directions itself.
                        command.Parameters.Add(parameter);
                    }

                    // Nothing has run until the caller's first MoveNext. At that point this Open
                    // and the ExecuteReader below run.
                    conn.Open();

                    // Set up the DataReader
                    using (DbDataReader dataReader = command.ExecuteReader())
                        foreach (DbDataRecord record in dataReader)
                            yield return record;

                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Fetches SQL result as IEnumerable DbDataRecord.
        /// </summary>
        /// <param name="statement"></param>
        /// <returns></returns>
        public IEnumerable<DbDataRecord> FetchDataRecordsSQL(string statement)
        {
            // set up the connection
            using (DbConnection conn = _factory.CreateConnection())
            {
                // Same lazy pattern as the procedure streams: the statement runs as plain text on
                // the first MoveNext, and the connection stays open until the enumeration ends or
                // the enumerator is disposed.
                conn.ConnectionString = _connectionString;

                // Set up the command
                using (DbCommand command = conn.CreateCommand())
                {
                    command.CommandText = statement;
                    command.CommandType = CommandType.Text;

                    // Enumerating the returned sequence twice opens a second connection and runs
                    // the statement again, because each enumeration starts the iterator body from
                    // the top.
                    conn.Open();
                    // Set up the DataReader
                    using (DbDataReader dataReader = command.ExecuteReader())
                        foreach (DbDataRecord record in dataReader)
                            yield return record;

                    // Skipped when the caller stops early. In that case disposal by the using
                    // blocks closes the connection.
                    conn.Close();
                }
            }
        }
        #endregion
        #endregion

        #region Execute

        /// <summary>
        /// Executes a SQL statement and uses the overloaded boolean return.
        /// </summary>
        /// <param name="statement">The statement.</param>
        /// <returns>A boolean value.</returns>
        public bool ExecuteSuccessSQL(string statement)
        {
            // Returns true or throws. There is no path that returns false, so a caller learns of a
            // failure only through the exception.
            using (DbConnection dbconnection = _factory.CreateConnection())
            {
                try
                {
                    dbconnection.ConnectionString = _connectionString;

                    dbconnection.Open();

                    // The extra try around the command adds a middle level. A failed statement is
                    // traced three times (inner, middle, outer) before the caller receives one
                    // flat Exception.
                    try
                    {
                        using (DbCommand command = dbconnection.CreateCommand())
                        {
                            try
                            {
                                command.CommandType = CommandType.Text;
                                command.CommandText = statement;
                                // The affected-row count is discarded. A statement that changes
                                // zero rows still counts as success.
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                //Database communication failed. Please check database connectivity (installation.config)
                                throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                          new Exception("ExecuteSuccessSQL(string statement) failed. " + GetExceptionDetails(command), ex));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteSuccessSQL(string statement) failed. " + ex.ToString());
                    }
                    
                }
                catch (Exception ex)
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                    throw new Exception("ExecuteSuccessSQL(string statement) failed. " + ex.ToString());
                }
                finally
                {
                    dbconnection.Dispose();
                }
            }

            // Returns true if it gets this far. An error response should be caught via exceptions.
            return true;
        }

        /// <summary>
        /// Runs the statements in list order inside one transaction on one connection. The first
        /// failing statement rolls back everything, and later statements never run. An empty list
        /// commits an empty transaction and returns true.
        /// </summary>
        public bool ExecuteSuccessSQL(List<string> statements)
        {            
            using (DbConnection dbconnection = _factory.CreateConnection())
            {
                try
                {
                    dbconnection.ConnectionString = _connectionString;

                    dbconnection.Open();

                    
                    using (DbCommand command = dbconnection.CreateCommand())
                    {
                        try
                        {
                            // BeginTransaction needs the connection already open. The command is
                            // then enlisted so every statement in the loop runs under this one
                            // transaction.
                            using (DbTransaction trans = dbconnection.BeginTransaction())
                            {
                                command.Transaction = trans;

                                // Set once, outside the loop, because the same command object is
                                // reused. Only CommandText changes from one statement to the next.
                                command.CommandType = CommandType.Text;

                                try
                                {
                                    foreach (string statement in statements)
                                    {
                                        // No parameters are ever added on this path, so nothing
                                        // has to be cleared between statements on the reused
                                        // command.
                                        command.CommandText = statement;
                                        command.ExecuteNonQuery();
                                    } 
                                    // Reached only after every statement succeeded. With
                                    // statements A, B and C and a failure in B, C never runs and
                                    // the rollback below undoes A.
                                    trans.Commit();   
                                }
                                catch (Exception ex)
                                {
                                    // Rolled back first, while the connection is still open. The
                                    // wrapper's details then show the failing statement, because
                                    // CommandText still holds it.
                                    trans.Rollback(); 
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteSuccessSQL(List<string> statements) failed. " + GetExceptionDetails(command), ex));
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                            //Database communication failed. Please check database connectivity (installation.config)
                            throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                      new Exception("ExecuteSuccessSQL(List<string> statements) failed. " + GetExceptionDetails(command), ex));
                        }
                    }

                }

                catch (Exception ex)
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                    throw new Exception("ExecuteSuccessSQL(List<string> statements) failed. " + ex.ToString());
                }
                finally
                {
                    dbconnection.Dispose();
                }
            }
            // Returns true if it gets this far. An error response should be caught via exceptions.
            return true;
        }

        /// <summary>
        /// Executes the SQL, returning message with explanation for failure.
        /// </summary>
        /// <param name="statements">The statements.</param>
        /// <returns>A successful message, failed otherwise.</returns>
        public string ExecuteMessageSQL(List<string> statements)
        {
            // The success text is fixed. Failures throw instead of replacing it, so the method
            // returns this string or throws. This text ends with a period; the stored-procedure
            // variant's text does not.
            string result = "Executed successfully.";


            // This outermost try adds a fourth level of tracing and rewrapping around the three
            // inside the using block. One failing statement therefore produces four Error trace
            // events.
            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        using (DbCommand command = dbconnection.CreateCommand())
                        {
                            try
                            {
                                using (DbTransaction trans = dbconnection.BeginTransaction())
                                {
                                    // Enlisting the reused command puts every statement in the
                                    // list under the same transaction.
                                    command.Transaction = trans;

                                    command.CommandType = CommandType.Text;

                                    try
                                    {
                                        foreach (string statement in statements)
                                        {
                                            command.CommandText = statement;
                                            // Statements run in list order. The first exception
                                            // ends the loop and goes to the rollback below.
                                            command.ExecuteNonQuery();
                                        }
                                        trans.Commit();
                                    }
                                    catch (Exception ex)
                                    {
                                        // Undoes every statement that already ran in this call
                                        // before the error is traced and wrapped.
                                        trans.Rollback();
                                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                        //Database communication failed. Please check database connectivity (installation.config)
                                        throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                                  new Exception("ExecuteMessageSQL(List<string> statements) failed. " + GetExceptionDetails(command), ex));
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                //Database communication failed. Please check database connectivity (installation.config)
                                throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                          new Exception("ExecuteMessageSQL(List<string> statements) failed. " + GetExceptionDetails(command), ex));
                            }
                        }

                    }

                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteMessageSQL(List<string> statements) failed. " + ex.ToString());
                    }

                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteMessageSQL(List<string> statements) failed. " + ex.ToString());
            }
            return result;

        }

        /// <summary>
        /// Executes a SQL statement returning an error message explaining why the execute failed.
        /// </summary>
        /// <param name="statement">The statement.</param>
        /// <returns>A string.</returns>
        public string ExecuteMessageSQL(string statement)
        {
            // Returns this text or throws. The statement's affected-row count is not reported.
            string result = "Executed successfully.";


            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {
                                    command.CommandType = CommandType.Text;
                                    command.CommandText = statement;
                                    // A failure here passes through four catch levels. Each level
                                    // traces the exception, and the last one flattens it into a
                                    // message string.
                                    command.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteMessageSQL(string statement) failed. " + GetExceptionDetails(command), ex));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteMessageSQL(string statement) failed. " + ex.ToString());
                        }

                    }
                    
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteMessageSQL(string statement) failed. " + ex.ToString());
                    }

                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteMessageSQL(string statement) failed. " + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns whether a stored procedure executed correctly or not.
        /// </summary>
        /// <param name="procedure">Name of the Stored Procedure.</param>
        /// <returns>A boolean value that describes the success or failure of the operation.</returns>
        public bool ExecuteSuccessSP(string procedure)
        {
            // Parameterless form; an empty dictionary adds no parameters in the two-argument
            // overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return ExecuteSuccessSP(procedure, parameters);
        }

        /// <summary>
        /// Fetches the error message instead of a bool. Useful for knowing how an execute responded.
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <returns>A string.</returns>
        public string ExecuteMessageSP(string procedure)
        {
            // Parameterless form of ExecuteMessageSP, built on the dictionary overload with no
            // entries.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return ExecuteMessageSP(procedure, parameters);
        }

        /// <summary>
        /// Returns whether a stored procedure executed correctly or not.
        /// </summary>
        /// <param name="procedure">The name of the stored procedure.</param>
        /// <param name="parameters">A dictionary containing values where the key is the parameter name and the value is the currently assigned value.</param>
        /// <returns>A boolean value that describes the success or failure of the operation.</returns>
        public bool ExecuteSuccessSP(string procedure, Dictionary<string, object> parameters)
        {
            // Set to true only after ExecuteNonQuery returns, and every failure throws before the
            // return. The return line is therefore reached only with true.
            bool result = false;            

            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {
                                    command.CommandText = procedure;
                                    command.CommandType = CommandType.StoredProcedure;

                                    foreach (KeyValuePair<string, object> parameter in parameters)
                                    {
                                        command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                                    }

                                    // The procedure's row count is ignored; only the absence of an
                                    // exception matters.
                                    command.ExecuteNonQuery();
                                    result = true;
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteSuccessSP(string procedure, Dictionary<string, object> parameters) failed. " + GetExceptionDetails(command), ex));
                                }
                                
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteSuccessSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteSuccessSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
                    }
                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteSuccessSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Executes the stored procedure message.
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>A string.</returns>
        public string ExecuteMessageSP(string procedure, Dictionary<string, object> parameters)
        {
            // No trailing period here, unlike the ExecuteMessageSQL texts, so a caller comparing
            // strings must match the variant it called.
            string result = "Executed successfully";
            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {
                                    command.CommandText = procedure;

                                    command.CommandType = CommandType.StoredProcedure;

                                    foreach (KeyValuePair<string, object> parameter in parameters)
                                    {
                                        command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                                    }

                                    // The outcome is reported only through exceptions. The
                                    // returned text is the same whatever the procedure did.
                                    command.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteMessageSP(string procedure, Dictionary<string, object> parameters) failed. " + GetExceptionDetails(command), ex));
                                }
                                
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteMessageSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteMessageSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
                    }
                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteMessageSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
            }
            return result;
            
        }

        /// <summary>
        /// Executes the SP, returning a successful value.
        /// </summary>
        /// <param name="procedures">The procedures.</param>
        /// <returns>A boolean value.</returns>
        public bool ExecuteSPSuccess(List<StoredProcedureDefinition> procedures)
        {
            // Runs a list of StoredProcedureDefinition entries in order inside one transaction,
            // each with its own parameter dictionary, and returns true or throws. An empty list
            // commits nothing and returns true.
            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {                                    
                                    using (DbTransaction trans = dbconnection.BeginTransaction())
                                    {
                                        command.Transaction = trans;
                                        // Set once for all procedures; CommandText and Parameters
                                        // change per definition on the reused command.
                                        command.CommandType = CommandType.StoredProcedure;
                                        try
                                        {
                                            foreach (StoredProcedureDefinition spd in procedures)
                                            {
                                                command.CommandText = spd.ProcedureName;

                                                // Parameters are built by CreateParameter, so
                                                // DbParameterHelper values in a definition's
                                                // dictionary produce typed parameters here too.
                                                foreach (KeyValuePair<string, object> parameter in spd.Parameters)
                                                {
                                                    command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                                                }
                                                
                                                command.ExecuteNonQuery();
                                                // Clearing after each call is what makes reusing the
                                                // command work. Without it, the next procedure would
                                                // also receive the previous procedure's parameters.
                                                command.Parameters.Clear();
                                            }
                                            // Commits only after every definition ran. A failure
                                            // in any of them rolls back all earlier ones in the
                                            // list.
                                            trans.Commit();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Rollback precedes tracing. The wrapper details list
                                            // the failing procedure and its parameters, which the
                                            // command still holds at this point.
                                            trans.Rollback();
                                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                            //Database communication failed. Please check database connectivity (installation.config)
                                            throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                                      new Exception("ExecuteSPSuccess(List<StoredProcedureDefinition> procedures) failed. " + GetExceptionDetails(command), ex));
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteSPSuccess(List<StoredProcedureDefinition> procedures) failed. " + GetExceptionDetails(command), ex));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteSPSuccess(List<StoredProcedureDefinition> procedures) failed. " + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteSPSuccess(List<StoredProcedureDefinition> procedures) failed. " + ex.ToString());
                    }
                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteSPSuccess(List<StoredProcedureDefinition> procedures) failed. " + ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// Executes the return integer.
        /// </summary>
        /// <param name="statement">The statement.</param>
        /// <returns>An integer.</returns>
        public int ExecuteReturnIntSQL(string statement)
        {
            // Only an initial value: the method either returns the scalar or throws, so 0 is never
            // returned for a failure.
            int result = 0;
            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {
                                    command.CommandText = statement;

                                    command.CommandType = CommandType.Text;

                                    // ExecuteScalar gives the first column of the first row as an
                                    // object. The unboxing cast needs exactly a boxed Int32: a
                                    // 64-bit or decimal value, a NULL value or an empty result
                                    // throws here. That exception is then wrapped like any other
                                    // failure.
                                    result = (int)command.ExecuteScalar();
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteReturnIntSQL(string statement) failed. " + GetExceptionDetails(command), ex));
                                }
                                
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteReturnIntSQL(string statement) failed. " + ex.ToString());
                        }
                    }

                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteReturnIntSQL(string statement) failed. " + ex.ToString());
                    }
                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteReturnIntSQL(string statement) failed. " + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Executes the SP and fetches the return as an object.
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <returns>An object.</returns>
        public object ExecuteReturnObjectSP(string procedure)
        {
            // Parameterless form: an empty dictionary, then the same scalar path.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return ExecuteReturnObjectSP(procedure, parameters);
        }

        /// <summary>
        /// Executes the SP and fetches the return as an object.
        /// Used for complex type conversion.
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>An object.</returns>
        public object ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters)
        {
            // Holds the raw ExecuteScalar result: the first column of the first row, null when the
            // procedure returns no rows, and DBNull when that value is NULL. The typed wrappers
            // below convert it.
            object result;
            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {
                                    command.CommandText = procedure;

                                    command.CommandType = CommandType.StoredProcedure;

                                    foreach (KeyValuePair<string, object> parameter in parameters)
                                    {
                                        command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                                    }

                                    // Rows after the first and columns after the first are ignored
                                    // by ExecuteScalar.
                                    result = command.ExecuteScalar();
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteReturnObjectSP(string procedure) failed. " + GetExceptionDetails(command), ex));
                                }
                                
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
                    }
                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters) failed. " + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Executes the SP returning an object
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="outputName">Name of the output.</param>
        /// <returns></returns>
        public object ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters, string outputName)
        {
            // Returns the DbParameter object registered under outputName, not its value.
            // ExecuteReturnIntSP with an outputName casts it back and reads Value.
            object result;
            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {
                                    command.CommandText = procedure;

                                    command.CommandType = CommandType.StoredProcedure;

                                    foreach (KeyValuePair<string, object> parameter in parameters)
                                    {
                                        // Only the key equal to outputName becomes an output
                                        // parameter, and its dictionary value is ignored. The
                                        // caller must therefore include outputName as a key, with
                                        // any value, for the output parameter to exist.
                                        if (parameter.Key == outputName)
                                            command.Parameters.Add(CreateOutputParameter(command, parameter.Key));
                                        else
                                            command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                                    }

                                    // Used only to run the procedure; its return is discarded. The
                                    // wanted value comes back through the output parameter after
                                    // execution.
                                    command.ExecuteScalar();


                                    // Looked up by name in the command's own collection. This is
                                    // the parameter object itself, so callers read its Value.
                                    result = command.Parameters[outputName];
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters, string outputName) failed. " + GetExceptionDetails(command), ex));
                                }
                                
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters, string outputName) failed. " + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters, string outputName) failed. " + ex.ToString());
                    }
                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters, string outputName) failed. " + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Executes the SP returning an object where the SP takes a list of Dbparameters
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>A result object</returns>
        public object ExecuteReturnObjectSP(string procedure, List<DbParameter> parameters)
        {
            // Scalar result as in the dictionary overload, but with caller-built parameters.
            object result;
            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {
                                    command.CommandText = procedure;

                                    command.CommandType = CommandType.StoredProcedure;

                                    foreach (DbParameter parameter in parameters)
                                    {
                                        // Added unchanged, so any output parameters in the
                                        // caller's list are the same objects the provider fills
                                        // when the procedure runs.
                                        command.Parameters.Add(parameter);
                                    }

                                    result = command.ExecuteScalar();
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteReturnObjectSP(string procedure, List<DbParameter> parameters) failed. " + GetExceptionDetails(command), ex));
                                }
                                
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteReturnObjectSP(string procedure, List<DbParameter> parameters) failed. " + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteReturnObjectSP(string procedure, List<DbParameter> parameters) failed. " + ex.ToString());
                    }
                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteReturnObjectSP(string procedure, List<DbParameter> parameters) failed. " + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Executes the SP and fetches the return as a boolean to determine success
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <returns></returns>
        public bool ExecuteReturnBoolSP(string procedure)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return ExecuteReturnBoolSP(procedure, parameters);
        }

        /// <summary>
        /// Executes the SP and fetches the return as a boolean to determine success
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public bool ExecuteReturnBoolSP(string procedure, Dictionary<string, object> parameters)
        {
            // The scalar's text is compared with "True" exactly. A boxed bool true gives "True"
            // and returns true, while 1, "true", "TRUE", false, DBNull and no row all return
            // false.
            object result = ExecuteReturnObjectSP(procedure, parameters);

            if (result != null)
            {
                if (result.ToString() == "True")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Executes the SP and fetches the return as a string
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <returns></returns>
        public string ExecuteReturnStringSP(string procedure)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return ExecuteReturnStringSP(procedure, parameters);
        }

        /// <summary>
        /// Executes the SP and fetches the return as a string
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public string ExecuteReturnStringSP(string procedure, Dictionary<string, object> parameters)
        {
            // No row maps to an empty string. A DBNull scalar also turns into an empty string
            // through ToString, so callers cannot tell the two cases apart.
            object result = ExecuteReturnObjectSP(procedure, parameters);
            if (result != null)
            {
                return result.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Executes the SP and fetches the return as an integer
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <returns></returns>
        public int ExecuteReturnIntSP(string procedure)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return ExecuteReturnIntSP(procedure, parameters);
        }

        /// <summary>
        /// Executes the SP and fetches the return as an integer
        /// </summary>
        /// <param name="procedure">The procedure</param>
        /// <param name="parameters">The parameters</param>
        /// <returns></returns>
        public int ExecuteReturnIntSP(string procedure, List<DbParameter> parameters)
        {
            // The scalar's text is parsed rather than cast. An int or long 42 and the string "42"
            // all give 42, while "4.5", 5000000000, DBNull (empty text) and no row give 0. A
            // result of 0 can therefore also mean the value was not an integer.
            object result = ExecuteReturnObjectSP(procedure, parameters);
            if (result != null)
            {
                int outputVariable;
                if (int.TryParse(result.ToString(), out outputVariable))
                {
                    return outputVariable;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        public int ExecuteReturnIntSP(string procedure, Dictionary<string, object> parameters)
        {
            // Same parsing as the List overload, with parameters going through CreateParameter.
            object result = ExecuteReturnObjectSP(procedure, parameters);

            if (result != null)
            {
                int outputVariable;
                if (int.TryParse(result.ToString(), out outputVariable))
                {
                    return outputVariable;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Executes the SP and fetches the return as an integer
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="outputName">Name of the output.</param>
        /// <returns></returns>
        public int ExecuteReturnIntSP(string procedure, Dictionary<string, object> parameters, string outputName)
        {
            // result is the output DbParameter returned by the three-argument
            // ExecuteReturnObjectSP, which is why the cast below succeeds.
            object result = ExecuteReturnObjectSP(procedure, parameters, outputName);

            if (result != null)
            {
                DbParameter aa = (DbParameter)result;

                // A NULL output returns 0 before ToString is reached. A value that does not parse
                // also falls through to the final return 0.
                if (aa.Value is DBNull)
                {
                    return 0;
                }

                int returnValue;
                if (int.TryParse(aa.Value.ToString(), out returnValue))
                {
                    return returnValue;
                }
            }
            return 0;
        }

        /// <summary>
        /// Executes the SP and fetches the return as a nullable guid
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <returns></returns>
        public Guid? ExecuteReturnGuidSP(string procedure)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            return ExecuteReturnGuidSP(procedure, parameters);
        }

        /// <summary>
        /// Executes the SP and fetches the return as a nullable guid
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public Guid? ExecuteReturnGuidSP(string procedure, Dictionary<string, object> parameters)
        {
            // A non-null scalar is parsed from its text, so a Guid value or a GUID string works.
            // DBNull (empty text) or any other text makes the Guid constructor throw, and nothing
            // here catches that. Only a missing row gives null.
            object result = ExecuteReturnObjectSP(procedure, parameters);
            if (result != null)
            {
                return new Guid(result.ToString());
            }
            else
            {
                return new Guid?();
            }
        }

        /// <summary>
        /// Executes the return integer SP.
        /// </summary>
        /// <param name="procedures">The procedures.</param>
        /// <returns>An Integer.</returns>
        public int ExecuteReturnIntSP(List<StoredProcedureDefinition> procedures)
        {
            // Runs a chain of procedures in one transaction, where the first one's integer output
            // can feed the rest. That output becomes result, and in later procedures any parameter
            // whose value is the text "@@ID" receives that number instead.
            int result = 0;
            object oResult = null;
            try
            {
                using (DbConnection dbconnection = _factory.CreateConnection())
                {
                    try
                    {
                        dbconnection.ConnectionString = _connectionString;

                        dbconnection.Open();

                        try
                        {
                            using (DbCommand command = dbconnection.CreateCommand())
                            {
                                try
                                {
                                    using (DbTransaction trans = dbconnection.BeginTransaction())
                                    {
                                        command.Transaction = trans;
                                        command.CommandType = CommandType.StoredProcedure;

                                        // With an empty list nothing executes: the transaction is
                                        // disposed without a commit and 0 is returned.
                                        if (procedures.Count > 0)
                                        {
                                            try
                                            {
                                                command.CommandText = procedures[0].ProcedureName;

                                                foreach (KeyValuePair<string, object> parameter in procedures[0].Parameters)
                                                {
                                                    // Same output rule as ExecuteReturnObjectSP with
                                                    // outputName: the key matching OutputParameterName
                                                    // becomes an output parameter, and its dictionary
                                                    // value is ignored.
                                                    if (parameter.Key == procedures[0].OutputParameterName)
                                                        command.Parameters.Add(CreateOutputParameter(command, parameter.Key));
                                                    else
                                                        command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                                                }

                                                // The ExecuteScalar return is discarded; the integer
                                                // comes from the output parameter.
                                                command.ExecuteScalar();

                                                // An empty OutputParameterName skips the lookup and
                                                // leaves result at 0. That also turns off the "@@ID"
                                                // substitution below, because it requires result >
                                                // 0.
                                                if (procedures[0].OutputParameterName != string.Empty)
                                                {
                                                    oResult = command.Parameters[procedures[0].OutputParameterName];

                                                    if (oResult != null)
                                                    {
                                                        DbParameter aa = (DbParameter)oResult;
                                                        int outputVariable;
                                                        // DBNull or non-integer text leaves result at 0. For
                                                        // example, an output of 57 sets result to 57.
                                                        if (!(aa.Value is DBNull) && int.TryParse(aa.Value.ToString(), out outputVariable))
                                                        {
                                                            result = outputVariable;
                                                        }
                                                    }
                                                }

                                                // Removes the first definition from the caller's own
                                                // list. The caller's list no longer holds it after
                                                // the call, even when a later procedure fails and
                                                // the transaction is rolled back. The loop below
                                                // then runs the remaining definitions.
                                                procedures.Remove(procedures[0]);
                                                // Cleared so the first procedure's parameters,
                                                // including the output one, are not sent to the next
                                                // procedure on the reused command.
                                                command.Parameters.Clear();

                                                foreach (StoredProcedureDefinition spd in procedures)
                                                {
                                                    command.CommandText = spd.ProcedureName;

                                                    foreach (KeyValuePair<string, object> parameter in spd.Parameters)
                                                    {
                                                        {
                                                            // Substitution rule: a parameter whose value's text
                                                            // is "@@ID" is given result only when result is
                                                            // positive. If the first procedure output 57, such a
                                                            // parameter is sent as 57. If the output was 0 or
                                                            // NULL, the literal text "@@ID" is sent unchanged.
                                                            if (result > 0 && parameter.Value != null && parameter.Value.ToString() == "@@ID")
                                                                command.Parameters.Add(CreateParameter(command, parameter.Key, result));
                                                            else
                                                                command.Parameters.Add(CreateParameter(command, parameter.Key, parameter.Value));
                                                        }
                                                    }
                                                    
                                                    // Later procedures run with ExecuteNonQuery; only
                                                    // the first procedure's output is read.
                                                    command.ExecuteNonQuery();
                                                    command.Parameters.Clear();
                                                }
                                                // All procedures in the chain commit together, or
                                                // none do.
                                                trans.Commit();
                                            }
                                            catch (Exception ex)
                                            {
                                                // Undoes the first procedure as well as any later
                                                // ones, although the caller's list has already lost
                                                // its first entry.
                                                trans.Rollback();

                                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                                //Database communication failed. Please check database connectivity (installation.config)
                                                throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                                          new Exception("ExecuteReturnIntSP(List<StoredProcedureDefinition> procedures) failed. " + GetExceptionDetails(command), ex));
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });

                                    //Database communication failed. Please check database connectivity (installation.config)
                                    throw new Exception("Database communication failed. Please check database connectivity (installation.config)",
                                                              new Exception("ExecuteReturnIntSP(List<StoredProcedureDefinition> procedures) failed. " + GetExceptionDetails(command), ex));
                                }                                
                            }
                        }
                        catch (Exception ex)
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                            throw new Exception("ExecuteReturnIntSP(List<StoredProcedureDefinition> procedures) failed. " + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                        throw new Exception("ExecuteReturnIntSP(List<StoredProcedureDefinition> procedures) failed. " + ex.ToString());
                    }
                    finally
                    {
                        dbconnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", new object[] { "Error Message", ex.ToString() });
                throw new Exception("ExecuteReturnIntSP(List<StoredProcedureDefinition> procedures) failed. " + ex.ToString());
            }
            // Reached only after the commit. The value is the first procedure's output, or 0 when
            // there was none.
            return result;
        }

        /// <summary>
        /// Prepares a parameter helper object.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dbt"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public DbParameterHelper PrepareHelperObject(object value, DbType dbt, ParameterDirection direction)
        {
            // Wraps a value with an explicit DbType and direction. Stored as a value in a
            // parameter dictionary, it makes CreateParameter build a typed parameter instead of
            // letting the type be inferred. For example, parameters["@count"] =
            // PrepareHelperObject(5, DbType.Int32) gives an Int32 input parameter with value 5.
            return new DbParameterHelper(value, dbt, direction);         
        }

        public DbParameterHelper PrepareHelperObject(object value, DbType dbt)
        {
            // Shorthand for an input parameter with an explicit type.
            return new DbParameterHelper(value, dbt, ParameterDirection.Input);
        }

        #endregion

        #region Common
        /// <summary>
        /// Create new parameter object.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="Name">Name of the parameter</param>
        /// <param name="Value">Value object.</param>
        /// <returns></returns>
        private DbParameter CreateParameter(DbCommand command, string Name, object Value)
        {
            // Dispatch point for every dictionary-based parameter in the class. A
            // DbParameterHelper value goes to CreateTypedParameter with its type, direction and
            // value; anything else goes to the untyped overload with AllowNull set to true.
            if (Value is DbParameterHelper)
            {
                DbParameterHelper helper = (DbParameterHelper)Value;
                return CreateTypedParameter(command, Name, helper.dbType, helper.Direction, helper.Value);
            }
            else
                return CreateParameter(command, Name, Value, true);
        }

        /// <summary>
        /// Untyped input parameter: no DbType or direction is set, so those come from the
        /// provider's defaults and the assigned value.
        /// </summary>
        private DbParameter CreateParameter(DbCommand command, string Name, object Value, bool AllowNull)
        {
            DbParameter newParam = command.CreateParameter();
            newParam.ParameterName = Name;
            
            // This flag is read by DataAdapter update commands that map parameters to source
            // columns. The parameters built here set no SourceColumn.
            newParam.SourceColumnNullMapping = AllowNull;

            // Both a real null and any value whose text is "null" in any letter case become
            // DBNull. The string "NULL" or "Null" passed as a value is therefore sent as a
            // database NULL, not as text.
            if ((Value == null) || (Value.ToString().ToLower() == "null"))
            {
                newParam.Value = DBNull.Value;
            }
            else
            {
                // Only strings longer than 8000 characters, for example one of 8001, take this
                // branch. Shorter strings and non-string values go straight to Value.
                if ((Value is string) && (Value.ToString().Length > 8000))
                {
                    const int PsqlLongVarChar = 16;
                    const string PsqlParameter = "PsqlParameter";
                    const string PsqlDbType = "PsqlDbType";

                    // For PsqlParameter instances, set the long varchar type via reflection
                    Type paraType = newParam.GetType();
                    // The parameter type is matched by class name and the property is set by
                    // reflection, so no compile-time reference to that provider is needed. For any
                    // other parameter type this block does nothing, and the long string is
                    // assigned as it is.
                    if (paraType.Name == PsqlParameter)
                        paraType.GetProperty(PsqlDbType).SetValue(newParam, PsqlLongVarChar, null);

                }

                newParam.Value = Value;
            }            

            return newParam;
        }

        /// <summary>
        /// Builds a parameter with an explicit direction and DbType from a DbParameterHelper's
        /// fields. SourceColumnNullMapping is true, as in the untyped path.
        /// </summary>
        private DbParameter CreateTypedParameter(DbCommand command, string parameterName, DbType dbType, ParameterDirection direction, object value)
        {
            DbParameter param = command.CreateParameter();
            param.ParameterName = parameterName;
            param.Direction = direction;
            param.DbType = dbType;
            param.SourceColumnNullMapping = true;

            // A null value becomes DBNull for every direction. The switch below only ever
            // overwrites it with a non-null value.
            if (value == null)
            {
                param.Value = DBNull.Value;
            }

            switch (direction)
            {
                case ParameterDirection.InputOutput:
                // Input and InputOutput take a non-null value as given; with null they keep the
                // DBNull set above.
                case ParameterDirection.Input:
                    if (value != null)
                    {
                        param.Value = value;
                    }
                    break;
                // An Output parameter given a value throws ApplicationException. Because this runs
                // inside the callers' try blocks, the caller sees it wrapped like a database
                // failure.
                case ParameterDirection.Output:
                    if (value != null)
                    {
                        throw new ApplicationException("Cannot set a value on Output parameter.");
                    }
                    break;
                case ParameterDirection.ReturnValue:
                    if (value != null)
                    {
                        param.Value = value;
                    }
                    break;
            }
            return param;
        }

        private static DateTime StripDateTimeBelowMinute(object obj)
        {
            DateTime o = Convert.ToDateTime(obj);
            if (o == DateTime.MinValue)
            {
                return o;
            }
            return new DateTime(o.Year, o.Month, o.Day, o.Hour, o.Minute, 0);
        }

        /// <summary>
        /// Create new output parameter.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="Name">Name of the parameter.</param>
        /// <returns>DbParameter</returns>
        private DbParameter CreateOutputParameter(DbCommand command, string Name)
        {
            // Output parameter with the default Output direction. It is used for the outputName
            // and OutputParameterName cases.
            return CreateOutputParameter(command, Name, ParameterDirection.Output);
        }
        /// <summary>
        /// Create new output parameter.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="Name"></param>
        /// <param name="dir"></param>
        /// <returns></returns>
        private DbParameter CreateOutputParameter(DbCommand command, string Name, ParameterDirection dir)
        {
            // Size is fixed at 4 and Value starts as DBNull. No DbType is set here.
            DbParameter newParam = command.CreateParameter();

            newParam.ParameterName = Name;
            newParam.Size = 4;
            newParam.Direction = dir;

            newParam.Value = DBNull.Value;

            return newParam;
        }

        #endregion

        #region Exceptions

        /// <summary>
        /// Gets the exception details.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        private string GetExceptionDetails(DbCommand command)
        {
            // Builds one line of diagnostics for the wrapper exceptions: database, server, command
            // text and, for each parameter, its name, value and DbType. For example: "Database: D
            // Server: S SQL statement: P parameters: @id : 5 - Int32". An error while reading
            // these values, such as a null Connection, is swallowed, and the text built up to that
            // point is returned.
            string detail = string.Empty;

            try
            {
                detail = "Database: " + command.Connection.Database;
                detail = detail + " Server: " + command.Connection.DataSource;
                detail = detail + " SQL statement: " + command.CommandText;

                foreach (DbParameter parameter in command.Parameters)                
                {
                    // A DBNull or null value prints as empty text, so a NULL parameter shows as
                    // "@id :  - Int32".
                    detail = detail + " parameters: " + parameter.ParameterName + " : " + parameter.Value + " - " + parameter.DbType.ToString();
                }
            }
            catch { }

            return detail;
        }

        /// <summary>
        /// Gets the exception message.
        /// </summary>
        /// <param name="e">The exception.</param>
        /// <returns></returns>
        private string GetExceptionMessage(Exception e)
        {
            string result = string.Empty;

            if ((e != null) && (!string.IsNullOrEmpty(e.Message)))
            {
                result = e.Message;
            }

            return result;
        }

        private Exception GetInnerException(Exception e)
        {
            return e.GetBaseException();
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Each method already disposes its own connection, so clearing the factory reference
            // is all this releases.
            if (_factory != null) { _factory = null; }
        }

        void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_factory != null) { _factory = null; }
                }
                _disposed = true;
            }
        }
        #endregion
    }
}
