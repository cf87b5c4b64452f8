/*
 * Async storage contract: create a table per record type, insert records, fetch and drop old log
 * ids, and update an int or long field on matching rows.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BELVANIX.Logging.Data
{
    public interface IDatabaseImplementation
    {
        Task CreateTableAsync<T>() where T : new();
        Task<List<int>> GetFirst100LogIdsOlderThan(DateTime terminusAdQuem);
        Task<int> DropLog(int id);
        Task InsertAsync<T>(T record) where T : new();
        Task UpdateIntAsync<T>(string queryFieldName, string queryValue, string updateFieldName, int value);
        Task UpdateLongAsync<T>(string queryFieldName, string queryValue, string updateFieldName, long value);
    }
}
