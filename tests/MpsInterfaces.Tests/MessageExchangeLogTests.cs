using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.Logging;
using BELVANIX.Logging.Data;
using BELVANIX.REST;
using SQLite;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 139 BELVANIX.Logging: the message-exchange log kept in SQLite, and old logs dropped.
    public class MessageExchangeLogTests
    {
        class ClockOptions : LogDatabaseOptions
        {
            public DateTime Now = DateTime.UtcNow;
            public override DateTime CurrentTimeUTC { get { return Now; } }
        }

        [Fact]
        public async Task ExchangeIsLoggedToSQLiteAndOldLogsAreDropped()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
            try
            {
                var options = new ClockOptions { Now = DateTime.UtcNow.AddDays(-10) };
                var db = LogDatabaseWrapper.TryCreate(file, options);
                var tasks = new List<Task>();
                db.LogStarted += t => tasks.Add(t);
                ILogService log = db;

                var reference = db.NewMessageExchangeReference("Update Call", LogContextType.UpdateFromCAD);
                // More old logs than one pass of DropLogsOlderThan takes (100).
                for (int i = 0; i < 101; i++)
                    log.Log(LogMessageSeverity.Error, "old failure " + i, null, reference, "E-1");
                options.Now = DateTime.UtcNow;
                log.LogDebug(reference, "sent call {0}", "19-000123");
                tasks.Add(db.EndMessageExchange(reference));
                await Task.WhenAll(tasks.ToArray());

                Assert.Equal(101, await db.DropLogsOlderThan(TimeSpan.FromDays(1)));

                var conn = new SQLiteConnection(file, storeDateTimeAsTicks: false);
                var logs = conn.Table<Log>().ToList();
                conn.Close();
                Assert.Equal(new[] { "sent call 19-000123" }, logs.Select(l => l.Message).ToArray());
                Assert.Equal(reference.ReferenceId.ToString(), logs[0].LoggingContext);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A database whose second insert fails once, while the first is still being written.
        class OneFailureDatabase : IDatabaseImplementation
        {
            public readonly List<string> Stored = new List<string>();
            int inserts;
            public async Task InsertAsync<T>(T record)
            {
                int n = Interlocked.Increment(ref inserts);
                if (n == 1) await Task.Delay(300);
                if (n == 2) throw new IOException("database is locked");
                lock (Stored) Stored.Add(((Log)(object)record).Message);
            }
            public Task CreateTableAsync<T>() where T : new() { return Task.FromResult(0); }
            public Task<List<int>> GetFirst100LogIdsOlderThan(DateTime terminusAdQuem) { return Task.FromResult(new List<int>()); }
            public Task<int> DropLog(int id) { return Task.FromResult(0); }
            public Task UpdateIntAsync<T>(string queryFieldName, string queryValue, string updateFieldName, int value) { return Task.FromResult(0); }
            public Task UpdateLongAsync<T>(string queryFieldName, string queryValue, string updateFieldName, long value) { return Task.FromResult(0); }
        }

        [Fact]
        public async Task AWriteQueuedBehindAnotherIsRetriedAfterAFailure()
        {
            var database = new OneFailureDatabase();
            var db = LogDatabaseWrapper.TryCreate(database, new LogDatabaseOptions { RetryFailedTransactionDelayMs = 10 });
            var tasks = new List<Task>();
            db.LogStarted += t => tasks.Add(t);
            ILogService log = db;

            log.Log(LogMessageSeverity.Error, "first", null, null, "E-1");
            log.Log(LogMessageSeverity.Error, "second", null, null, "E-1");
            await Task.WhenAny(Task.WhenAll(tasks.ToArray()), Task.Delay(10000));

            Assert.Equal(new[] { "first", "second" }, database.Stored.ToArray());
        }
    }
}
