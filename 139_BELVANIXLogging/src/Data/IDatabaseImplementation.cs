using BELVANIX.Logging.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BELVANIX.Logging.Data
{
	/// <summary>
	///  Abstracts the database type and connection implementation of the log database.
	/// </summary>
	public interface IDatabaseImplementation
	{
		/// <summary>
		/// Abstracts the reading of the oldest 100 logs; order doesn't particularly matter here.
		/// </summary>
		Task<List<int>> GetFirst100LogIdsOlderThan(DateTime terminusAdQuem);

		/// <summary>
		/// Deletes the log with this Id. The SQLite implementation returns the number of rows
		/// deleted, which is 0 when no row matched.
		/// </summary>
		System.Threading.Tasks.Task<int> DropLog(int id);

		System.Threading.Tasks.Task InsertAsync<T>(T record);

		System.Threading.Tasks.Task CreateTableAsync<T>() where T : new();

		/// <summary>
		/// The field names are written into the SQL text; only the two values are passed as
		/// parameters.
		/// </summary>
		System.Threading.Tasks.Task UpdateIntAsync<T>(string queryFieldName, string queryValue, string updateFieldName, int value);

		System.Threading.Tasks.Task UpdateLongAsync<T>(string queryFieldName, string queryValue, string updateFieldName, long value);
	}
}
