using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Dapper;
using Microsoft.Data.Sqlite;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.Google;
using Newtonsoft.Json;
using Serilog;

namespace Melvato.Connector.SqlLite
{
    // ReSharper disable once InconsistentNaming
    internal class DataAccess : IDisposable
    {
        private readonly ILogger _logger;

        /// <summary>
        /// One connection shared by all methods. It is opened lazily, and only the semaphore keeps
        /// its commands from overlapping.
        /// </summary>
        private readonly SqliteConnection _sqliteConnection;

        public DataAccess(ILogger logger, string dataSource, SqliteOpenMode openMode = SqliteOpenMode.ReadWriteCreate)
            : this(logger, new SqliteConnectionStringBuilder
            {
                Mode = openMode,
                DataSource = dataSource
            })
        {

        }
        
        /// <summary>
        /// An initial and maximum count of 1 make this a mutex that can be awaited. Every method
        /// releases it in a finally block.
        /// </summary>
        private readonly SemaphoreSlim _sqlLiteLock = new SemaphoreSlim(1, 1);

        public DataAccess(ILogger logger, SqliteConnectionStringBuilder sqliteConnectionStringBuilder)
        {
            _logger = logger;
            _logger.Verbose("Initializing Sql Lite db");
            // Schema migration runs inside the constructor, so a failure is logged and rethrown
            // and no instance is produced.
            _sqliteConnection = new SqliteConnection(sqliteConnectionStringBuilder.ToString());
            try
            {
                CheckDatabaseDependencies();
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to verify SQLite dependencies");
                throw;
            }
        }

        public void Dispose()
        {
            _sqliteConnection.Close();
            _sqliteConnection.Dispose();
        }

        private void CheckDatabaseDependencies()
        {
            // Blocks on the async migration because a constructor cannot await.
            CheckDatabaseDependenciesAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        private async Task CheckDatabaseDependenciesAsync()
        {
            _logger.Verbose("Checking Sql Lite db Dependencies.");
            await _sqliteConnection.OpenAsync();
            // A new database file reports user_version 0, so migration on it begins with script
            // version 1.
            long version = await GetSchemaVersion();
            long nextVersion = version + 1;

            // Applies consecutive scripts until the first missing number. For example,
            // user_version 2 with resources 1 through 4 runs 3 and then 4. A gap, such as a
            // missing 5, stops the loop even if 6 exists. Nothing here writes user_version, so it
            // advances only if a script sets it.
            while (SchemaVersionExists(nextVersion))
            {
                await ApplySchemaVersion(nextVersion);
                nextVersion++;
            }

            // The connection is closed after migration; the data methods reopen it on first use.
            _sqliteConnection.Close();
        }

        private bool SchemaVersionExists(long version)
        {
            Assembly assembly = IntrospectionExtensions.GetTypeInfo(GetType()).Assembly;
            // Resource names embed the version number directly, so script 3 must be embedded under
            // the name ending Schema.3.sql.
            string resourceName = $"Melvato.Connector.SqlLite.Schema.{version}.sql";
            return assembly.GetManifestResourceNames().Contains(resourceName);
        }

        private async Task<string> GetSchema(long version)
        {
            _logger.Debug("Get Sql Lite Schema for version {version}.", version);
            Assembly assembly = IntrospectionExtensions.GetTypeInfo(GetType()).Assembly;
            using (var stream = assembly.GetManifestResourceStream($"Melvato.Connector.SqlLite.Schema.{version}.sql"))
            {
                // A missing resource and a zero-length resource are treated alike: both raise
                // FileNotFoundException.
                if (stream == null || stream.Length < 1L)
                    throw new FileNotFoundException("Sql Lite Schema not found.");

                using var reader = new StreamReader(stream);
                return await reader.ReadToEndAsync();
            }
        }

        private async Task ApplySchemaVersion(long version)
        {
            _logger.Debug("Applying Sql Lite Schema for version {version}.", version);
            try
            {
                await _sqlLiteLock.WaitAsync();
                if (_sqliteConnection.State == System.Data.ConnectionState.Closed || _sqliteConnection.State == System.Data.ConnectionState.Broken)
                {
                    await this._sqliteConnection.OpenAsync();
                }
            }
            finally
            {
                _sqlLiteLock.Release();
            }

            try
            {
                await _sqlLiteLock.WaitAsync();
                string schema = await GetSchema(version);
                if (string.IsNullOrEmpty(schema))
                    throw new InvalidDataException("Sql Lite Schema not found.");
                
                // The whole script text runs as one command, so a file may hold several
                // statements. Any SQL error propagates out of the constructor.
                var comm0 = this._sqliteConnection.CreateCommand();
                comm0.CommandText = schema;
                await comm0.ExecuteNonQueryAsync();
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }
        #region Schema Table Functions
        private async Task<long> GetSchemaVersion()
        {
            try
            {
                await _sqlLiteLock.WaitAsync();
                if (this._sqliteConnection.State == System.Data.ConnectionState.Closed || this._sqliteConnection.State == System.Data.ConnectionState.Broken)
                {
                    await this._sqliteConnection.OpenAsync();
                }
            }
            finally 
            { 
                _sqlLiteLock.Release();
            }

            try
            {
                await _sqlLiteLock.WaitAsync();
                var comm0 = this._sqliteConnection.CreateCommand();
                comm0.CommandText = "PRAGMA user_version;";

                // SQLite returns integer results as Int64, so the boxed value unboxes directly to
                // long.
                return (long)await comm0.ExecuteScalarAsync();
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }
        #endregion

        /// <summary>
        /// Reopens the shared connection when it is Closed or Broken and leaves other states,
        /// including Open, as they are.
        /// </summary>
        private async Task EnsureConnectionAsync()
        {
            try
            {
                await _sqlLiteLock.WaitAsync();
                if (this._sqliteConnection.State == System.Data.ConnectionState.Closed || _sqliteConnection.State == System.Data.ConnectionState.Broken)
                {
                    await this._sqliteConnection.OpenAsync();
                }
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        public async Task<TRunContext> GetRunContext<TRunContext>(string type)
            where TRunContext : IRunContext
        {
            await EnsureConnectionAsync();
            try
            {
                await _sqlLiteLock.WaitAsync();
                using SqliteCommand selectCmd = _sqliteConnection.CreateCommand();
                selectCmd.CommandText =
                    "SELECT RunContextJson FROM runcontext_map WHERE TypeId = $Id LIMIT 1";
                selectCmd.Parameters.AddWithValue("$Id", type);

                // ExecuteScalar gives null when no row matches, and that becomes
                // default(TRunContext), which is null for reference types.
                var jsonobj = (string)await selectCmd.ExecuteScalarAsync();
                if (jsonobj == null)
                {
                    return default;
                }

                // The stored JSON is written by SetRunContext, so the type argument should match
                // the one used when saving.
                return JsonConvert.DeserializeObject<TRunContext>(jsonobj);
            }
            finally
            {
                _sqlLiteLock.Release();
            }
            
        }

        public async Task SetRunContext<TRunContext>(string type, TRunContext context)
        {
            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();
                var runContext = JsonConvert.SerializeObject(context);
                using SqliteCommand insertCmd = _sqliteConnection.CreateCommand();
                // INSERT OR REPLACE overwrites an existing row only where the new TypeId conflicts
                // with a unique constraint on the table; otherwise it adds a row.
                insertCmd.CommandText =
                    "INSERT OR REPLACE INTO runcontext_map (TypeId, RunContextJson) VALUES ($Id, $Json);";
                insertCmd.Parameters.AddWithValue("$Id", type);
                insertCmd.Parameters.AddWithValue("$Json", runContext);

                await insertCmd.ExecuteNonQueryAsync();
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        public async Task<string> RetrieveInterfaceId(string id)
        {
            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();
                // Get-or-create: an id with no stored row, or with an empty stored value, gets a
                // new GUID, which is inserted and returned. Later calls return that same GUID. The
                // lookup and the insert run while the lock is held once, so two calls on this
                // instance cannot both create an id for the same key.
                var interfaceId = "";
                using (SqliteCommand selectCommand = _sqliteConnection.CreateCommand())
                {
                    selectCommand.CommandText =
                        "SELECT InterfaceId FROM interface_map WHERE Id = $Id LIMIT 1";
                    selectCommand.Parameters.AddWithValue("$Id", id);

                    using SqliteDataReader query = await selectCommand.ExecuteReaderAsync();
                    // With LIMIT 1 the loop runs at most once; when nothing matches, interfaceId
                    // stays empty.
                    while (query.Read())
                    {
                        interfaceId = query.GetString(0);
                    }
                }

                if (string.IsNullOrEmpty(interfaceId))
                {
                    interfaceId = Guid.NewGuid().ToString();
                    using (SqliteCommand selectCommand = _sqliteConnection.CreateCommand())
                    {
                        selectCommand.CommandText =
                            "INSERT INTO interface_map ( Id, InterfaceId ) VALUES ( $Id, $InterfaceId )";
                        selectCommand.Parameters.AddWithValue("$Id", id);
                        selectCommand.Parameters.AddWithValue("$InterfaceId", interfaceId);
                        await selectCommand.ExecuteNonQueryAsync();
                    }
                }

                return interfaceId;
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        const string IncidentCoordinateReferenceTableName = "incident_coordinate_map";

        const string InterfaceIdTableName = "interface_map";

        #region Transition Types

        const string TransitionTypeTableName = "transition_type_map";

        public async Task StoreTransitionTypeAsync(string externalId, TransitionTypeV1 type)
        {
            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();

                // Dapper binds @externalId and @type to the anonymous object's properties by name.
                // The enum is stored as its integer value.
                await _sqliteConnection.ExecuteAsync(
                    @"INSERT OR REPLACE INTO transition_type_map
    (ExternalId, Type)
VALUES
    (@externalId, @type);",
                    new
                    {
                        externalId,
                        type = (int)type
                    });
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        public async Task<TransitionTypeV1> RetrieveTransitionType(string id)
        {
            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();
                // Starts at 0, so an unknown id returns the enum's zero value, which cannot be
                // told apart from a stored 0.
                int transitionType = 0;
                using (SqliteCommand selectCommand = _sqliteConnection.CreateCommand())
                {
                    selectCommand.CommandText =
                        "SELECT Type FROM transition_type_map WHERE ExternalId = $Id LIMIT 1";
                    selectCommand.Parameters.AddWithValue("$Id", id);

                    using SqliteDataReader query = await selectCommand.ExecuteReaderAsync();
                    while (query.Read())
                    {
                        transitionType = query.GetInt32(0);
                    }
                }

                return (TransitionTypeV1)transitionType;
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        #endregion

        #region Transition Global Configuration Map

        const string TransitionGlobalConfigurationTableName = "transition_global_configuration_map";

        public async Task ClearTransitionGlobalConfigurationMap(string globalConfigurationExternalId)
        {
            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();

                // Only the table name is interpolated, and it comes from a constant; the id stays
                // a bound parameter. All rows for that global configuration are removed.
                await _sqliteConnection.ExecuteAsync(
                    $@"DELETE FROM {TransitionGlobalConfigurationTableName} WHERE GlobalConfigurationExternalId = @id",
                    new
                    {
                        id = globalConfigurationExternalId,
                    });
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        public async Task UpdateTransitionGlobalConfigurationMap(string globalConfigurationExternalId, string externalId)
        {
            // A null, empty or whitespace id makes the call a no-op that never touches the
            // database.
            if (string.IsNullOrWhiteSpace(globalConfigurationExternalId) ||
                string.IsNullOrWhiteSpace(externalId))
            {
                return;
            }

            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();

                await _sqliteConnection.ExecuteAsync(
                    $@"INSERT OR REPLACE INTO {TransitionGlobalConfigurationTableName}
    (GlobalConfigurationExternalId, ExternalId)
VALUES
    (@globalConfigurationExternalId, @externalId);",
                    new
                    {
                        globalConfigurationExternalId,
                        externalId,
                    });
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        public async Task<IList<(string Source, string ExternalId)>> RetrieveTransitionFromTransitionGlobalConfigurationMap(string transitionExternalId)
        {
            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();

                // Rows come back as dynamic objects, so the column names must match the property
                // names read below.
                var queryResult = await _sqliteConnection.QueryAsync($@"SELECT GlobalConfigurationExternalId, ExternalId FROM {TransitionGlobalConfigurationTableName} WHERE ExternalId = @id",
                    new { id = transitionExternalId });
                var list = new List<(string Source, string ExternalId)>();
                foreach (var item in queryResult)
                {
                    // Source holds the global configuration id. A transition linked to several
                    // configurations yields one tuple for each, and a transition with no links
                    // yields an empty list.
                    list.Add((item.GlobalConfigurationExternalId, item.ExternalId));
                }

                return list;
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }
        
        public async Task<IList<string>> RetrieveGlobalConfigurationExternalIdsForTransitionExternalIds(IEnumerable<string> transitionExternalIds)
        {
            // An empty input returns an empty list without opening the connection.
            if (!transitionExternalIds.Any())
            {
                return new List<string>();
            }

            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();

                // Dapper expands IN @ids into one parameter per element, e.g. ["t1","t2"] becomes
                // IN (@ids1,@ids2). DISTINCT returns each configuration id once, even when several
                // transitions share it.
                return (await _sqliteConnection.QueryAsync<string>(
                        $@"SELECT DISTINCT GlobalConfigurationExternalId FROM {TransitionGlobalConfigurationTableName} WHERE ExternalId IN @ids",
                        new { ids = transitionExternalIds })).ToList();
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }
        #endregion

        #region Incident Coordinates

        public async Task StoreIncidentGeocoordinateAsync(string externalId, Location location)
        {
            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();

                // Keeps one coordinate pair per external id, replacing the earlier pair where
                // ExternalId conflicts with a unique constraint.
                await _sqliteConnection.ExecuteAsync(
                    @"INSERT OR REPLACE INTO incident_coordinate_map
    (ExternalId, Lat, Lng)
VALUES
    (@externalId, @latitude, @longitude);",
                    new
                    {
                        externalId,
                        latitude = location.Lat,
                        longitude = location.Lng,
                    });
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        public async Task<Location> RetrieveIncidentGeocoordinateAsync(string externalId)
        {
            await EnsureConnectionAsync();

            try
            {
                await _sqlLiteLock.WaitAsync();

                // Dapper maps the Lat and Lng columns onto Location by name; when no row matches,
                // the result is null.
                return await _sqliteConnection.QueryFirstOrDefaultAsync<Location>(
                    @"SELECT Lat, Lng FROM incident_coordinate_map WHERE ExternalId = @externalId",
                    new
                    {
                        externalId = externalId,
                    });
            }
            finally
            {
                _sqlLiteLock.Release();
            }
        }

        #endregion
    }
}
