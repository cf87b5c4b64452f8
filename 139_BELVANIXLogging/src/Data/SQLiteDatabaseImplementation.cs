/*
 * Implements the log-database interface over one SQLiteAsyncConnection opened on the given file.
 * Table creation and inserts are forwarded directly. Pruning is split into an Id query and a
 * transactional delete. Numeric updates run a formatted UPDATE statement.
 */
using BELVANIX.Logging.Data;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BELVANIX.Logging.Data
{
	/// <summary>
	/// A functional <see cref="SQLiteAsyncConnection"/>-based implementation of <see cref="IDatabaseImplementation"/>
	/// </summary>
	public class SQLiteDatabaseImplementation : IDatabaseImplementation
	{
		private SQLiteAsyncConnection AsyncConnection { get; set; }

		public SQLiteDatabaseImplementation(string sqliteFile)
		{
			// With storeDateTimeAsTicks set to false, sqlite-net stores DateTime values as text
			// instead of as tick counts.
			this.AsyncConnection = new SQLiteAsyncConnection(sqliteFile, storeDateTimeAsTicks: false);
		}

		Task IDatabaseImplementation.CreateTableAsync<T>()
		{
			return this.AsyncConnection.CreateTableAsync<T>();
		}

		async Task<List<int>> IDatabaseImplementation.GetFirst100LogIdsOlderThan(DateTime terminusAdQuem)
		{
			// Loads up to 100 whole Log rows, with no ORDER BY, and then projects their Ids in
			// memory. Rows with a null TimeOfLog fail the SQL comparison and are never returned.
			return (await AsyncConnection.Table<Log>().Where(l => l.TimeOfLog < terminusAdQuem).Take(100).ToListAsync()).Select(l => l.Id).ToList();
		}

		// Deletion of logs

		async Task<int> IDatabaseImplementation.DropLog(int id)
		{
			int result = -1;
			// Delete matches the stub Log by primary key and returns the deleted row count, 1 or
			// 0. That count replaces the -1.
			await this.AsyncConnection.RunInTransactionAsync((conn) =>
			{
				result = conn.Delete(new Log()
				{
					Id = id
				});

			});

			return result;
		}

		Task IDatabaseImplementation.InsertAsync<T>(T record)
		{
			return this.AsyncConnection.InsertAsync(record);
		}

		Task BELVANIX.Logging.Data.IDatabaseImplementation.UpdateIntAsync<T>(string queryFieldName, string queryValue, string updateFieldName, int value)
		{
			return UpdateNumerical<T>(queryFieldName, queryValue, updateFieldName, value.ToString());
		}

		Task BELVANIX.Logging.Data.IDatabaseImplementation.UpdateLongAsync<T>(string queryFieldName, string queryValue, string updateFieldName, long value)
		{
			return UpdateNumerical<T>(queryFieldName, queryValue, updateFieldName, value.ToString());
		}

		private Task UpdateNumerical<T>(string queryFieldName, string queryValue, string updateFieldName, string value)
		{
			// The table name comes from T's type name, and the field names are written into the
			// SQL text. The value and queryValue are bound as parameters, so passing 42 binds the
			// string "42".
			string update = string.Format(@"
UPDATE {0}
SET {1} = ?
WHERE {2} = ?;
", typeof(T).Name, updateFieldName, queryFieldName);
			return this.AsyncConnection.ExecuteAsync(update, value, queryValue);
		}
	}
}
