/*
 * Stores log records, network transmission records, message-exchange contexts and their call and
 * unit associations through a database implementation, and also hands each log to subscribed
 * loggers. Every ILogService overload ends in the private Log(Log), which queues the insert and
 * then notifies subscribers. Each record type has a nested DatabaseTypeManager that runs its
 * writes one after another: each write waits for the one queued before it, and the first waits for
 * table creation. A write that fails is retried after a configured delay until it succeeds. Each
 * queued write task is raised through LogStarted, and with a null implementation writes complete
 * without storing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.Logging.Data;
using BELVANIX.Logging.Types;
using BELVANIX.REST;
using BELVANIX.REST.Models;

namespace BELVANIX.Logging
{
    public class LogDatabaseWrapper : ILogService
    {
        /// <summary>
        /// Loggers that receive every log synchronously, in the order they subscribed, as soon as
        /// it is queued for storage.
        /// </summary>
        private List<ILogger> Subscribers = new List<ILogger>();
        private MessageExchangeReferenceFactory Factory = new MessageExchangeReferenceFactory();

        private Dictionary<Type, Task> TableCreationAttempts = new Dictionary<Type, Task>();
        
        /// <summary>
        /// All four managers are built here, and each starts creating its table at once, so
        /// creation can already be running before the first log is written.
        /// </summary>
        private LogDatabaseWrapper(IDatabaseImplementation implementation, LogDatabaseOptions options)
        {
            Implementation = implementation;
            Options = options;
            LogManager = new DatabaseTypeManager<Log>(implementation, options.RetryFailedTransactionDelayMs);
            ContextManager = new DatabaseTypeManager<LogContext>(implementation, options.RetryFailedTransactionDelayMs);
            CallAssociationManager = new DatabaseTypeManager<CallAssociation>(implementation, options.RetryFailedTransactionDelayMs);
            UnitAssociationManager = new DatabaseTypeManager<UnitAssociation>(implementation, options.RetryFailedTransactionDelayMs);
        }

        private LogDatabaseWrapper()
        {
        }

        private DatabaseTypeManager<Log> LogManager;
        private DatabaseTypeManager<LogContext> ContextManager;
        private DatabaseTypeManager<CallAssociation> CallAssociationManager;
        private DatabaseTypeManager<UnitAssociation> UnitAssociationManager;

        public void Subscribe(ILogger logger)
        {
            Subscribers.Add(logger);
        }

        public event LogTaskStarted LogStarted;
        /// <summary>
        /// Explicit interface members cannot be called on this directly, so the overloads call each
        /// other through this interface-typed view.
        /// </summary>
        private ILogService THIS { get { return this; } }

        /// <summary>
        /// Fills the fields shared by every log: the calling thread, both clock readings from the
        /// options, and the context key from GetReferenceStringFrom.
        /// </summary>
        private Log MakeLog(MessageExchangeReference reference)
        {
            return new Log
            {
                ThreadId = Thread.CurrentThread.ManagedThreadId,
                TimeMs = Options.CurrentTimeMilliseconds,
                TimeOfLog = Options.CurrentTimeUTC,
                LoggingContext = GetReferenceStringFrom(reference)
            };
        }

        void ILogService.Log(LogMessageSeverity severity, string message, Exception e)
        {
            THIS.Log(severity, message, e, null);
        }

        /// <summary>
        /// Every message overload reaches this method. Passing an exception overrides the given
        /// severity with Exception, so a Warning logged with an exception is stored as Exception,
        /// and the exception is serialized to JSON.
        /// </summary>
        void ILogService.Log(LogMessageSeverity severity, string message, Exception e, MessageExchangeReference reference, string errorCode = null)
        {
            var log = MakeLog(reference);
            log.Severity = e == null ? severity : LogMessageSeverity.Exception;
            log.ErrorCode = errorCode;
            log.Message = message;
            log.IsTransmission = false;
            log.ExceptionJSON = e == null ? null : ExceptionData.FromException(e).ToJson;

            Log(log);
        }

        /// <summary>
        /// Adapter for event-style callers: it unpacks the event args into the main Log overload,
        /// with no error code.
        /// </summary>
        void ILogService.Log(object o, LogMessageEventArgs e)
        {
            THIS.Log(e.LogMessageSeverity, e.Message, e.Exception, e.MessageExchangeReference);
        }

        void ILogService.LogTrace(string message, params object[] args)
        {
            THIS.LogTrace(null, message, args);
        }

        /// <summary>
        /// The message is formatted with string.Format before logging, so a literal brace in
        /// message must be doubled when args are given.
        /// </summary>
        void ILogService.LogTrace(MessageExchangeReference reference, string message, params object[] args)
        {
            THIS.Log(LogMessageSeverity.Trace, string.Format(message, args), null, reference);
        }

        void ILogService.LogDebug(string message, params object[] args)
        {
            THIS.LogDebug(null, message, args);
        }

        void ILogService.LogDebug(MessageExchangeReference reference, string message, params object[] args)
        {
            THIS.Log(LogMessageSeverity.Debug, string.Format(message, args), null, reference);
        }

        void ILogService.LogError(string message, params object[] args)
        {
            THIS.LogError(null, message, args);
        }
        /// <summary>
        /// The context reference is null here, so the log gets a fresh, unrelated context key.
        /// </summary>
        void ILogService.LogErrorWithCode(string code, string message, params object[] args)
        {
            THIS.Log(LogMessageSeverity.Error, string.Format(message, args), null, null, code);
        }

        void ILogService.LogError(MessageExchangeReference reference, string message, params object[] args)
        {
            THIS.Log(LogMessageSeverity.Error, string.Format(message, args), null, reference);
        }

        void ILogService.LogException(Exception e, string message, params object[] args)
        {
            THIS.Log(LogMessageSeverity.Exception, string.Format(message, args), e);
        }

        void ILogService.LogException(MessageExchangeReference reference, Exception e, string message, params object[] args)
        {
            THIS.Log(LogMessageSeverity.Exception, string.Format(message, args), e, reference);
        }
        void ILogService.LogWarningWithCode(string code, string message, params object[] args)
        {
            THIS.Log(LogMessageSeverity.Warning, string.Format(message, args), null, null, code);
        }
        void ILogService.LogWarning(string message, params object[] args)
        {
            THIS.LogWarning(null, message, args);
        }

        void ILogService.LogWarning(MessageExchangeReference reference, string message, params object[] args)
        {
            THIS.Log(LogMessageSeverity.Warning, string.Format(message, args), null, reference);
        }

        /// <summary>
        /// Status codes outside 200 to 299 mark the record as an error, so 404 or 301 gives true
        /// and 204 gives false. The api value is stored as both descriptor and API.
        /// </summary>
        void ILogService.LogHttpTransmission(MessageExchangeReference reference, TransmissionDirection direction,
            string requestContent, string api, string verb, string responseContent, long timeMilliseconds, int statusCode, string statusText)
        {
            var log = PrivateLogTransmission(reference);
            log.TransmissionIsError = statusCode < 200 || statusCode > 299;
            log.TransmissionDescriptor = api;
            log.TransmissionAPI = api;
            log.TransmissionStatusCode = statusCode;
            log.TransmissionStatusText = statusText;
            log.TransmissionDirection = direction;
            log.TransmissionRequestContent = requestContent;
            log.TransmissionResponseContent = responseContent;
            log.TransmissionTimeMilliseconds = timeMilliseconds;
            Log(log);
        }

        /// <summary>
        /// Unlike the HTTP variant, the caller decides the error flag, and no API, status code or
        /// status text is set.
        /// </summary>
        void ILogService.LogTransmission(MessageExchangeReference reference, TransmissionDirection direction, string requestContent,
            string descriptor, string responseContent, long timeMilliseconds, bool isError)
        {
            var log = PrivateLogTransmission(reference);
            log.TransmissionIsError = isError;
            log.TransmissionDescriptor = descriptor;
            log.TransmissionDirection = direction;
            log.TransmissionRequestContent = requestContent;
            log.TransmissionResponseContent = responseContent;
            log.TransmissionTimeMilliseconds = timeMilliseconds;
            Log(log);
        }

        /// <summary>
        /// Transmission records always have Trace severity and have the message and exception
        /// fields cleared, so only the transmission fields carry data.
        /// </summary>
        private Log PrivateLogTransmission(MessageExchangeReference reference)
        {
            var log = MakeLog(reference);
            log.Severity = LogMessageSeverity.Trace;
            log.Message = null;
            log.IsTransmission = true;
            log.ExceptionJSON = null;
            log.ExceptionMessage = null;
            log.ExceptionType = null;
            return log;
        }

        Task ILogService.AddAssociatedCallIdAsync(string callId, MessageExchangeReference reference)
        {
            // The context key is taken straight from reference.ReferenceId, the same string that
            // GetReferenceStringFrom gives for a non-null reference, so the association matches
            // the context row.
            return InsertCallAssociationAsync(reference.ReferenceId.ToString(), new[] { callId });
        }

        Task ILogService.AddAssociatedUnitIdAsync(string unitId, MessageExchangeReference reference)
        {
            return InsertUnitAssociationAsync(GetReferenceStringFrom(reference), new[] { unitId });
        }

        /// <summary>
        /// A null reference yields a new GUID string each call, so logs without a reference never
        /// share a context key.
        /// </summary>
        string GetReferenceStringFrom(MessageExchangeReference reference)
        {
            return reference == null ? Guid.NewGuid().ToString() : reference.ReferenceId.ToString();
        }

        /// <summary>
        /// When the options turn transmission logging off, CensorTransmission runs on the record
        /// before it is stored. Subscribers are called right after the insert is queued, before it
        /// completes, so they may see the log before it reaches the database.
        /// </summary>
        void Log(Log log)
        {
            if (!Options.LogTransmissions)
                log.CensorTransmission();
            var task = LogManager.TryAdd(log);
            // The continuation reads log.Id only after the insert task has finished, so the
            // reported task carries the Id of the stored record.
            RecordTask(task.ContinueWith(tk => log.Id));
            foreach (var subscriber in Subscribers)
                subscriber.DisplayLog(log);
        }

        /// <summary>
        /// Nobody may be subscribed to LogStarted, so the event is raised only when it has
        /// handlers.
        /// </summary>
        private void RecordTask(Task t)
        {
            if (LogStarted != null)
                LogStarted(t);
        }

        /// <summary>
        /// One insert is queued per id. Task.WhenAll makes the returned task finish only after all
        /// of them finish, and with an empty list it completes at once.
        /// </summary>
        private Task InsertCallAssociationAsync(string contextKey, IEnumerable<string> callIds)
        {
            var tasks = callIds.Select(cn => CallAssociationManager.TryAdd(new CallAssociation { ContextKey = contextKey, CallId = cn }));
            var me = Task.WhenAll(tasks);
            RecordTask(me);
            return me;
        }

        private Task InsertUnitAssociationAsync(string contextKey, IEnumerable<string> unitIds)
        {
            var tasks = unitIds.Select(un => UnitAssociationManager.TryAdd(new UnitAssociation { ContextKey = contextKey, UnitId = un }));
            var me = Task.WhenAll(tasks);
            RecordTask(me);
            return me;
        }

        /// <summary>
        /// The context row is keyed by the string form of the new reference, the same key that
        /// EndMessageExchange and the associations use later, and its insert task reports the row
        /// Id once stored.
        /// </summary>
        public MessageExchangeReference NewMessageExchangeReference(string description, LogContextType type)
        {
            var reference = Factory.GetReferenceNumber();
            var ctx = new LogContext
            {
                Description = description, ContextType = type, TimeStart = Options.CurrentTimeUTC, TimeMs = Options.CurrentTimeMilliseconds,
                ContextKey = GetReferenceStringFrom(reference)
            };
            RecordTask(ContextManager.TryAdd(ctx).ContinueWith(tk => ctx.Id));
            return reference;
        }

        /// <summary>
        /// Marks the end of an exchange by writing the current millisecond time into TimeEndMs of
        /// the context rows whose ContextKey matches the reference.
        /// </summary>
        public Task EndMessageExchange(MessageExchangeReference reference)
        {
            return UpdateContextDisposedTimeAsync(reference.ReferenceId.ToString(), Options.CurrentTimeMilliseconds);
        }

        private string m_contextKeyPropName;
        private string m_disposalTimePropName;

        /// <summary>
        /// Reads the ContextKey and TimeEndMs property names once from expression trees and caches
        /// them, so the column names passed to the database follow the LogContext property names.
        /// </summary>
        private void EnsurePropNames()
        {
            PropertyInfo pInfo;
            if (string.IsNullOrEmpty(m_contextKeyPropName))
            {
                BELVANIX.Logging.Extensions.TryGetPropertyInfo<LogContext, string>(c => c.ContextKey, out pInfo);
                m_contextKeyPropName = pInfo.Name;
            }
            if (string.IsNullOrEmpty(m_disposalTimePropName))
            {
                BELVANIX.Logging.Extensions.TryGetPropertyInfo<LogContext, long>(c => c.TimeEndMs, out pInfo);
                m_disposalTimePropName = pInfo.Name;
            }
        }

        /// <summary>
        /// The update goes through the same per-type queue as inserts, so it runs only after the
        /// context insert queued earlier by NewMessageExchangeReference.
        /// </summary>
        private Task UpdateContextDisposedTimeAsync(string contextKey, long timeMs)
        {
            EnsurePropNames();
            var me = ContextManager.TryUpdateLong(m_contextKeyPropName, contextKey, m_disposalTimePropName, timeMs);
            RecordTask(me);
            return me;
        }

        /// <summary>
        /// Returns a task for deleting logs older than the specified timespan.  The returned
        /// task result is the number of deleted logs, or null if the datebase is not writable.
        /// </summary>
        /// <param name="timeInPast"></param>
        /// <returns></returns>
        public async Task<int?> DropLogsOlderThan(TimeSpan timeInPast)
        {
            return await DropLogsOlderThan(DateTime.UtcNow - timeInPast);
        }

        /// <summary>
        /// Returns null when there is no implementation. Otherwise it fetches up to 100 ids older
        /// than the cutoff at a time, adds the count each DropLog returns, and stops on the first
        /// empty batch. For example, batches of 100, 30 and 0 give 130.
        /// </summary>
        public async Task<int?> DropLogsOlderThan(DateTime terminusAdQuem)
        {
            if (Implementation == null)
                return null;
            var result = 0;

            do
            {
                var list = await Implementation.GetFirst100LogIdsOlderThan(terminusAdQuem);
                foreach (var id in list)
                {
                    result += await Implementation.DropLog(id);
                }
                if (!list.Any())
                    return result;
            } while (true);
        }

        /// <summary>
        /// Backs the wrapper with a SQLite implementation that uses the given file name.
        /// </summary>
        public static LogDatabaseWrapper TryCreate(string filename, LogDatabaseOptions options)
        {
            return new LogDatabaseWrapper(filename, options);
        }

        public static LogDatabaseWrapper TryCreate(IDatabaseImplementation db, LogDatabaseOptions options)
        {
            return new LogDatabaseWrapper(db, options);
        }

        /// <summary>
        /// With a null implementation, writes complete without storing anything, but subscribers
        /// still receive every log and DropLogsOlderThan returns null.
        /// </summary>
        public static LogDatabaseWrapper TryCreate(LogDatabaseOptions options)
        {
            return new LogDatabaseWrapper((IDatabaseImplementation)null, options);
        }

        private LogDatabaseWrapper(string filename, LogDatabaseOptions options) : this(new SQLiteDatabaseImplementation(filename), options)
        {
        }

        private IDatabaseImplementation Implementation { get; set; }

        private LogDatabaseOptions Options { get; set; }

        /// <summary>
        /// Runs all writes for one record type in order: each new write is chained onto the
        /// previous queued task, or onto table creation if none is pending.
        /// </summary>
        private class DatabaseTypeManager<T> where T : new()
        {
            public DatabaseTypeManager(IDatabaseImplementation implementation, int msDelay)
            {
                m_msDelay = msDelay;
                Implementation = implementation;
                TryCreateTable();
            }
            /// <summary>
            /// Created once under m_tableCreationLock, so table creation is started only once per
            /// manager.
            /// </summary>
            private Task TableCreationAttempt;
            private object m_tableCreationLock = new object();
            /// <summary>
            /// Queued write tasks, oldest first. The last one is what the next write waits for, and
            /// finished ones are removed from the front.
            /// </summary>
            private LinkedList<Task> Work = new LinkedList<Task>();
            /// <summary>
            /// A one-count semaphore used as a lock around Work. Unlike lock, it is not reentrant,
            /// so code holding it must not wait on it again.
            /// </summary>
            private Semaphore m_semaphore = new Semaphore(1, 1);
            private int m_msDelay;
            private IDatabaseImplementation Implementation { get; set; }

            private Task TryCreateTable()
            {
                lock (m_tableCreationLock)
                {
                    if (TableCreationAttempt == null)
                        TableCreationAttempt = CreateTableAsync();
                    return TableCreationAttempt;
                }
            }

            private async Task CreateTableAsync()
            {
                await DoUntilSuccessAsync(() => Implementation == null ? Task.FromResult(0) : Implementation.CreateTableAsync<T>());
            }

            /// <summary>
            /// Runs the operation and swallows its exception. While the latest attempt is faulted,
            /// it waits m_msDelay milliseconds and tries again, so it ends only on success. A
            /// canceled attempt is not faulted and ends the loop, and an exception thrown by the
            /// first call of a propagates.
            /// </summary>
            private async Task DoUntilSuccessAsync(Func<Task> a)
            {
                var attempt = a();
                try
                {
                    await attempt;
                }
                catch { }
                while (attempt.IsFaulted)
                {
                    try
                    {
                        await Task.Delay(m_msDelay);
                        attempt = a();
                        await attempt;
                    }
                    catch { }
                }
            }

            public Task TryAdd(T record)
            {
                // The record is captured by the closure, so each retry inserts the same object.
                return TryUpsert(() => Implementation == null ? Task.FromResult(0) : Implementation.InsertAsync(record));
            }

            public Task TryUpdateInt(string queryFieldName, string queryValue, string updateFieldName, int value)
            {
                return TryUpsert(() => Implementation == null ? Task.FromResult(0) : Implementation.UpdateIntAsync<T>(queryFieldName, queryValue, updateFieldName, value));
            }

            public Task TryUpdateLong(string queryFieldName, string queryValue, string updateFieldName, long value)
            {
                return TryUpsert(() => Implementation == null ? Task.FromResult(0) : Implementation.UpdateLongAsync<T>(queryFieldName, queryValue, updateFieldName, value));
            }

            /// <summary>
            /// Getting the previous task and appending the new one happen while the semaphore is
            /// held, so two callers cannot both chain onto the same previous write.
            /// </summary>
            private Task TryUpsert(Func<Task> operation)
            {
                Task work;
                m_semaphore.WaitOne();
                try
                {
                    // If the queue is empty, the write waits for the table creation task, which
                    // has already finished or is still being retried.
                    work = FireAndCleanup(operation, Work.Count > 0 ? Work.Last.Value : TryCreateTable());
                    Work.AddLast(work);
                }
                finally
                {
                    m_semaphore.Release();
                }
                return work;
            }

            private Task FireAndCleanup(Func<Task> operation, Task previous)
            {
                // The operation waits for the previous write (the first, for this type's
                // table-creation attempt) and is then retried until it succeeds.
                var result = previous.ContinueWith(x => DoUntilSuccessAsync(operation).Wait());
                // Once this write finishes, the oldest entries are removed until this task is no
                // longer in Work. Writes finish in queue order, so usually only this task is
                // removed. For example, Work holding A and B, with A finished, leaves B.
                result.ContinueWith(finished =>
                                        {
                                            m_semaphore.WaitOne();
                                            try
                                            {
                                                // Contains is checked before each removal, so a task
                                                // that was already removed leaves the list
                                                // unchanged.
                                                while (Work.Contains(finished))
                                            Work.RemoveFirst();
                                            }
                                            finally
                                            {
                                                m_semaphore.Release();
                                            }
                                        });
                return result;
            }

            private class DbCommand
            {
            }
        }
    }
}
