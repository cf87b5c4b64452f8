/*
 * Bridges a CAD database to a remote REST endpoint. Run starts a worker thread in ThreadFunc, runs
 * the REST client on the calling thread, and once that returns it signals m_quittingFlag and waits
 * up to 20 seconds for the worker to set m_threadShutdownFlag. Each worker pass sends a periodic
 * heartbeat, polls calls and units on their own intervals, and pushes each change through
 * CADfusion.UpdateCall or UpdateUnit. A failed update or snapshot records m_sendFailureTime, which
 * suspends polling until CheckSendRefresh retakes snapshots after a wait. HTTP status codes from
 * heartbeats and updates feed HttpResponseReceived, which raises OnCADfusionConnectionStatusChange
 * only when the state changes.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// Satisfies ICreateDatabaseConnection through the CreateDatabaseConnection factory property
    /// and ICanLogMessage by forwarding log calls to the CADfusion client.
    /// </summary>
    public class DatabasePollerClient : ICreateDatabaseConnection, ICanLogMessage
    {
        /// <summary>
        /// Taken from client.Client in the constructor; it sends heartbeats, raises the hooked
        /// events, and its Run occupies the main thread.
        /// </summary>
        private BELVANIX.REST.IClient m_belvanixClient;

        private ICADfusionClient m_cadfusion;

        private IPoller<BELVANIX.CADfusion.API.Models.CADCall> m_callPoller;

        private IPoller<BELVANIX.CADfusion.API.Models.CADUnit> m_unitPoller;

        /// <summary>
        /// Null until the first CheckSendHeartbeat call seeds it with the current time, so the
        /// first heartbeat goes out one interval after start, not at once.
        /// </summary>
        private DateTime? m_lastHeartbeatSent;

        /// <summary>
        /// Set when a snapshot or an update fails and cleared only by a successful refresh in
        /// CheckSendRefresh; while it has a value the worker skips call and unit polling. Update
        /// continuations set it only when empty, so the refresh wait counts from the first failure.
        /// </summary>
        private DateTime? m_sendFailureTime;

        /// <summary>
        /// Text that the next SendSnapshots logs and then resets to null; startup and update
        /// failures fill it.
        /// </summary>
        private string m_refreshReason;

        /// <summary>
        /// Time of the last call poll; null makes the next pass poll at once.
        /// </summary>
        private DateTime? m_lastPollCalls;

        /// <summary>
        /// Time of the last unit poll; null makes the next pass poll at once.
        /// </summary>
        private DateTime? m_lastPollUnits;
        
        /// <summary>
        /// Cached connection handed out by GetDatabaseConnection, which replaces it when it is
        /// broken or closed.
        /// </summary>
        private DbConnection m_db;

        public BELVANIX.REST.IClient BELVANIXClient
        {
            get
            {
                return this.m_belvanixClient;
            }
        }

        public ICADfusionClient CADfusion
        {
            get
            {
                return this.m_cadfusion;
            }
        }

        /// <summary>
        /// Starts as disconnected, so a later Disconnected status raises no event, while the first
        /// Connected status does.
        /// </summary>
        private PollerConnectionStatus m_cadfusionStatus = PollerConnectionStatus.CADfusionDisconnected;
        /// <summary>
        /// Signalled by Run after the REST client returns; the worker reads it through Quitting.
        /// </summary>
        private ManualResetEvent m_quittingFlag = new ManualResetEvent(false);
        /// <summary>
        /// Signalled by the worker as its last step so Run can stop waiting before the 20 second
        /// limit.
        /// </summary>
        private ManualResetEvent m_threadShutdownFlag = new ManualResetEvent(false);

        /// <summary>
        /// Messages are dropped silently while the CADfusion client is null.
        /// </summary>
        public void Log(LogMessageSeverity severity, string message, Exception ex)
        {
            if (m_cadfusion == null) return;
            m_cadfusion.Log(severity, message, ex);
        }

        public void Log(
            LogMessageSeverity severity, 
            string message, 
            Exception ex,
            BELVANIX.REST.Models.MessageExchangeReference reference)
        {
            if (m_cadfusion == null) return;
            m_cadfusion.Log(severity, message, ex, reference);
        }

        /// <summary>
        /// Raised from the heartbeat continuation only after a send that FeedbackTask judged
        /// successful.
        /// </summary>
        public event Information HeartbeatSent;

        /// <summary>
        /// Factory used by NewDatabaseConnection; if it is unset when Run is called, Run logs a
        /// critical error and returns without starting anything.
        /// </summary>
        public Func<DbConnection> CreateDatabaseConnection { get; set; }

        public event EventHandler<PollerConnectionStatusEventArgs> OnCADfusionConnectionStatusChange;

        /// <summary>
        /// Only a 500 status counts as disconnected; a null status or any other code, such as 404
        /// or 503, counts as connected.
        /// </summary>
        private void HttpResponseReceived(int? statusCode)
        {
            if (statusCode.HasValue)
            {
                int n = statusCode.GetValueOrDefault();
                if (n == 500)
                {
                    SetConnectionStatus(PollerConnectionStatus.CADfusionDisconnected);
                    return;
                }
            }

            SetConnectionStatus(PollerConnectionStatus.CADfusionConnected);
        }

        /// <summary>
        /// Raises the event only on a real change, so a run of 200 responses produces one Connected
        /// event. Handlers run on whatever thread calls this, which may be the worker or a task
        /// continuation.
        /// </summary>
        private void SetConnectionStatus(PollerConnectionStatus status)
        {
            if (m_cadfusionStatus == status) return;

            m_cadfusionStatus = status;
            if (OnCADfusionConnectionStatusChange != null)
                OnCADfusionConnectionStatusChange(
                    this,
                    new PollerConnectionStatusEventArgs
                    {
                        Status = status
                    });
        }

        public delegate void Information();

        /// <summary>
        /// client must be non-null because its Client property is read at once. Defaults: 500 ms
        /// loop throttle, calls every 5 s, units every 15 s; FailureRefreshWaitSeconds stays 0,
        /// which CheckSendRefresh treats as 30 s.
        /// </summary>
        public DatabasePollerClient(
            IPoller<BELVANIX.CADfusion.API.Models.CADCall> callPoller,
            IPoller<BELVANIX.CADfusion.API.Models.CADUnit> unitPoller,
            ICADfusionClient client,
            string productName,
            string productVersion)
        {
            m_callPoller = callPoller;
            m_unitPoller = unitPoller;

            LoopThrottleMilliseconds = 500;
            CallPollingIntervalSeconds = 5.0;
            UnitPollingIntervalSeconds = 15.0;

            this.m_cadfusion = client;
            this.m_belvanixClient = client.Client;

            // A missing or non-numeric verbosity setting leaves verboseLevel at 0, since TryParse
            // writes 0 on failure.
            int verboseLevel = 0;
            int.TryParse(System.Configuration.ConfigurationManager.AppSettings["verbosity"], out verboseLevel);
            this.m_belvanixClient.VerbosityLevel = verboseLevel;
            this.m_belvanixClient.OnHttpServerThreadFatalException += m_belvanixClient_OnHttpServerThreadFatalException;
            this.m_belvanixClient.OnWarningMessage += m_belvanixClient_OnWarningMessage;
            this.m_belvanixClient.OnRawHttpRequestReceived += m_belvanixClient_OnRawHttpRequestReceived;
            this.m_belvanixClient.OnHeartbeatReceived += m_belvanixClient_OnHeartbeatReceived;
            this.m_belvanixClient.OnUnhandledException += m_belvanixClient_OnUnhandledException;
            this.m_belvanixClient.OnUnhandledExceptionFilter += m_belvanixClient_OnUnhandledExceptionFilter;
        }

        protected IPoller<BELVANIX.CADfusion.API.Models.CADCall> CallPoller
        {
            get
            {
                return this.m_callPoller;
            }
        }

        protected IPoller<BELVANIX.CADfusion.API.Models.CADUnit> UnitPoller
        {
            get
            {
                return this.m_unitPoller;
            }
        }


        /// <summary>
        /// Call once. It stays inside the REST client's Run for as long as that runs, then stops
        /// the worker.
        /// </summary>
        public void Run()
        {
            try
            {
                // Reading this property opens the connection on first use; a null result from a
                // missing or null-returning factory stops Run before the thread starts.
                if (GetDatabaseConnection == null)
                    throw new Exception("Database could not be opened");

                // get the background thread going
                Thread back = new Thread(ThreadFunc);
                // ThreadFunc is static, so this instance is passed as its parameter.
                back.Start(this);

                // Run the client on the main thread.
                m_belvanixClient.Run(ConfigurationManager.AppSettings["belvanix-callback-prefix"]);

                // Tell the work thread to wind down.
                m_quittingFlag.Set();

                // give the work thread some time to wind down.
                m_threadShutdownFlag.WaitOne(20000);
            }
            catch (Exception ex)
            {
                // Also catches an exception from Open inside GetDatabaseConnection; nothing is
                // rethrown, so callers see a normal return.
                Log(LogMessageSeverity.Critical, "Fatal error in CAD Interface main processing thread: {0}", ex);
                return;
            }
        }

        private void m_belvanixClient_OnUnhandledExceptionFilter(object sender, System.Windows.Threading.DispatcherUnhandledExceptionFilterEventArgs e)
        {
            Log(LogMessageSeverity.Fatal, "UNHANDLED EXCEPTION FILTER", e.Exception);
        }

        private void m_belvanixClient_OnUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            Log(LogMessageSeverity.Fatal, "UNHANDLED EXCEPTION", e.Exception);
            // Marking it handled keeps the dispatcher running after the exception.
            e.Handled = true;
        }

        void m_belvanixClient_OnHeartbeatReceived(object sender, HeartbeatEventArgs e)
        {
            // An empty ResponseToken means the remote side started this heartbeat; a filled one
            // means it answers a heartbeat we sent.
            if (string.IsNullOrWhiteSpace(e.Heartbeat.ResponseToken))
            {
                Log(LogMessageSeverity.Info, string.Format("HEARTBEAT RECEIVED: Status={0}", e.Heartbeat.Status), null);

                // Remote endpoint solicited a heartbeat from us. Respond to it!
                if (!string.IsNullOrWhiteSpace(e.Heartbeat.RequestToken))
                {
                    Log(LogMessageSeverity.Info, string.Format("HEARTBEAT CALLBACK SOLICITED from remote endpoint. RequestToken={0}", e.Heartbeat.RequestToken), null);
                    // Echoes the remote RequestToken back as ResponseToken, marking this message
                    // as a reply.
                    BELVANIXClient.SendHeartbeat(new HeartbeatMessage
                    {
                        Status = "Online",
                        ResponseToken = e.Heartbeat.RequestToken
                    });
                }
            }
            else
            {
                // This is a response to our heartbeat request. (Don't respond back and get into a thrashing situation.)
                Log(LogMessageSeverity.Info, string.Format("HEARTBEAT CALLBACK RECEIVED: Status={0}", e.Heartbeat.Status), null);
                // A reply that also asks for a reply is logged but not answered, which keeps two
                // endpoints from bouncing heartbeats back and forth.
                if (!string.IsNullOrWhiteSpace(e.Heartbeat.RequestToken))
                {
                    Log(LogMessageSeverity.Warning, string.Format("HEARTBEAT Response Solicited in what is already a response to this interface. Ignoring to prevent thrashing!. RequestToken={0}, ResponseToken={1}", e.Heartbeat.RequestToken, e.Heartbeat.ResponseToken), null);
                }
            }
        }

        void m_belvanixClient_OnRawHttpRequestReceived(object sender, HttpListenerContextEventArgs e)
        {
            Log(LogMessageSeverity.Info, string.Format("RECEIVED Raw Http Request: {0}", e.Context.Request.Url.AbsolutePath), null);
        }

        void m_belvanixClient_OnWarningMessage(object sender, GeneralMessageEventArgs e)
        {
            Log(LogMessageSeverity.Warning, e.Message, e.Exception);
        }

        /// <summary>
        /// Logs the failure and stops the client that raised the event; sender must be a Client or
        /// the cast throws.
        /// </summary>
        void m_belvanixClient_OnHttpServerThreadFatalException(object sender, ExceptionEventArgs e)
        {
            Log(LogMessageSeverity.Fatal, "Http Server has stopped", e.Exception);

            // If this is a port collision, you will get an HttpListenerException with an ErrorCode = 183.
            var httpEx = e.Exception as System.Net.HttpListenerException;
            if (httpEx != null)
            {
                Log(LogMessageSeverity.Error, string.Format("HttpListenerException Error Code: {0}", httpEx.ErrorCode), null);
            }

            ((Client)sender).Stop();
        }

        /// <summary>
        /// Non-blocking: WaitOne(0) returns the flag's current state at once.
        /// </summary>
        internal bool Quitting
        {
            get
            {
                return m_quittingFlag.WaitOne(0);
            }
        }

        internal void SetThreadShutdown()
        {
            m_threadShutdownFlag.Set();
        }

        public int LoopThrottleMilliseconds { get; set; }

        /// <summary>
        /// Order: initial snapshot, status set from its outcome, the polling loop until Quitting,
        /// then Shutdown status and finally the shutdown signal that Run waits for.
        /// </summary>
        static void ThreadFunc(object param)
        {
            DatabasePollerClient obj = param as DatabasePollerClient;

            // Send initial snapshot.
            obj.m_refreshReason = "Starting up.";
            try
            {
                obj.SendSnapshots();
            }
            catch (Exception ex)
            {
                obj.Log(LogMessageSeverity.Error, "ERROR sending snapshot", ex);
                // A failed startup snapshot suspends polling until CheckSendRefresh retries it
                // after the wait interval.
                obj.m_sendFailureTime = DateTime.Now;
            }

            // Connected is reported only if the startup snapshot succeeded.
            var cStatus = obj.m_sendFailureTime.HasValue ?
                PollerConnectionStatus.CADfusionDisconnected :
                PollerConnectionStatus.CADfusionConnected;
            obj.SetConnectionStatus(cStatus);

            // Entering this loop means we SHOULD have valid DB connection.
            while (!obj.Quitting)
            {
                // Used to limit CPU usage.
                var start = DateTime.Now;

                // Heartbeats continue during a recorded send failure, since only the two polls are
                // gated.
                obj.CheckSendHeartbeat();

                if (!obj.m_sendFailureTime.HasValue)
                    obj.CheckPollCalls();

                // Checked again because continuations from the call updates can set the failure
                // time during CheckPollCalls.
                if (!obj.m_sendFailureTime.HasValue)
                    obj.CheckPollUnits();

                // Runs every pass but acts only when a failure is recorded and its wait has
                // passed.
                obj.CheckSendRefresh();

                // determine how long we spent in this loop, and sleep a little
                var since = (DateTime.Now - start).TotalMilliseconds;
                // Example: a 120 ms pass with a 500 ms throttle sleeps 380 ms; a 600 ms pass gives
                // -100 and no sleep.
                var throttle = (long)(obj.LoopThrottleMilliseconds - since);

                // True only when elapsed time is negative, as when the system clock moves back; it
                // caps the sleep at one throttle period.
                if (throttle > obj.LoopThrottleMilliseconds)
                    throttle = obj.LoopThrottleMilliseconds;

                // Sleep at least a little so we release our thread time slot so data can be collected, and other proceses to have a chance to run
                if (throttle > 0)
                {
                    Thread.Sleep((int)throttle);
                }
            }

            obj.Log(LogMessageSeverity.Info, "CAD Adapter has been told to quit", null);
            // Handlers for Shutdown run before the flag below is set, so Run is still waiting
            // while they execute.
            obj.SetConnectionStatus(PollerConnectionStatus.CADfusionShutdown);
            obj.SetThreadShutdown();
        }

        /// <summary>
        /// Check to see if it is time to send heartbeat, and send it.
        /// </summary>
        private void CheckSendHeartbeat()
        {
            if (!m_lastHeartbeatSent.HasValue)
            {
                m_lastHeartbeatSent = DateTime.Now;
            }

            int heartbeatInterval;
            // A missing or non-numeric setting falls back to 30 seconds; the setting is read again
            // on every pass.
            if (!int.TryParse(ConfigurationManager.AppSettings["heartbeatInterval"], out heartbeatInterval))
            {
                heartbeatInterval = 30;
            }

            int sinceLastHeartbeat = (int)(DateTime.Now - m_lastHeartbeatSent.Value).TotalSeconds;
            // The negative bound catches a clock set back. With interval 30: 29 s returns early,
            // 31 s sends, and -45 s also sends.
            if (sinceLastHeartbeat < heartbeatInterval && sinceLastHeartbeat > -heartbeatInterval)
            {
                return;
            }

            // Stamped before sending, so a slow or failed send is not repeated on the next pass.
            m_lastHeartbeatSent = DateTime.Now;
            var hbTask = BELVANIXClient.SendHeartbeat(new HeartbeatMessage
            {
                Status = "Online"
            });

            // Runs after the send completes, so FeedbackTask returns without waiting out its
            // timeout.
            hbTask.ContinueWith(hbResponse =>
            {
                string errorMessage;
                if (!this.FeedbackTask(hbTask, out errorMessage))
                {
                    Console.WriteLine("ERROR: Sending Heartbeat Failed. {0}", errorMessage);
                }
                else
                {
                    if(this.HeartbeatSent != null)
                        this.HeartbeatSent();
                }
                // Every heartbeat response updates the connection status, whether or not
                // FeedbackTask judged it a success.
                HttpResponseReceived(hbTask.Result.HttpStatusCode);
            });
        }

        public double CallPollingIntervalSeconds { get; set; }

        public double UnitPollingIntervalSeconds { get; set; }

        public double FailureRefreshWaitSeconds { get; set; }

        /// <summary>
        /// Takes full snapshots from both pollers, enumerating them with ToList, and logs the
        /// counts with the pending reason; e.g. 1 call and 3 units logs "Sent 1 call and 3 units."
        /// Poller exceptions propagate to the caller, which records the failure time.
        /// </summary>
        private void SendSnapshots()
        {
            var calls = this.m_callPoller.PollSnapshot().ToList();
            var units = this.m_unitPoller.PollSnapshot().ToList();

            int cCount = calls.Count;
            int uCount = units.Count;

            // Local function helper
            Func<int, string> plural = (i) => (i == 1) ? "" : "s";

            Log(LogMessageSeverity.Info, string.Format(
                "Refreshing: {4}. Sent {0} call{1} and {2} unit{3}.",
                cCount, plural(cCount),
                uCount, plural(uCount),
                m_refreshReason == null ? "no reason given" : m_refreshReason
                ), null);

            // Reset so a later refresh with no new reason logs "no reason given".
            m_refreshReason = null;
        }

        /// <summary>
        /// Polls on the first pass, then whenever more than CallPollingIntervalSeconds have passed
        /// or the clock has moved back by more than that.
        /// </summary>
        private void CheckPollCalls()
        {
            bool checkPoll = false;
            if (m_lastPollCalls.HasValue)
            {
                var interval = CallPollingIntervalSeconds;
                var sinceLastPoll = (DateTime.Now - m_lastPollCalls.Value).TotalSeconds;
                checkPoll = sinceLastPoll > interval || sinceLastPoll < -interval;
            }
            else
            {
                checkPoll = true;
            }

            if (checkPoll)
            {
                // Stamped before polling, so a slow or throwing poll still waits a full interval
                // before the next try.
                m_lastPollCalls = DateTime.Now;

                try
                {
                    var pollStart = DateTime.Now;

                    bool containsDeltas = false;
                    var callsToHandle = PollCalls(out containsDeltas);

                    Log(LogMessageSeverity.Info, string.Format("Poll Calls {0}ms", (int)(DateTime.Now - pollStart).TotalMilliseconds), null);

                    // Snapshot results come back with containsDeltas false and are not sent here;
                    // only coalesced updates go out.
                    if (callsToHandle != null && containsDeltas)
                    {
                        var callUpdateList = callsToHandle.ToList();

                        // Mask in the Unit MsgNo so we can differentiate between messages in-flight.
                        var dt = (DateTime.UtcNow - DateTime.Parse("1970-01-01 00:00:00"));
                        // Whole seconds between now and the parsed 1970 date, truncated by the
                        // cast.
                        long unix = (long)dt.TotalSeconds;

                        // For differentiating between UPDATECALLS for the same call (but with different UnitLists)
                        // we mask in a function of first 32-bits of unix time + 16 bits of (i)
                        List<System.Threading.Tasks.Task<BELVANIX.REST.Response<BELVANIX.CADfusion.API.Models.UpdateCallResponseMessage>>> tasks
                            = new List<Task<REST.Response<UpdateCallResponseMessage>>>();

                        for (int i = 0; i < callUpdateList.Count; i++)
                        {
                            // A per-iteration copy, so each continuation reads its own list item
                            // rather than the final loop value.
                            int index = i;
                            string errorMessage;
                            DateTime updateStart = DateTime.Now;

                            // Unix time shifted left 16 bits, plus (i)
                            long requestID = unix << 16;
                            // Example: unix = 1000 gives 1000 << 16 = 65,536,000, and item i = 3
                            // gets 65,536,003. IDs within one pass stay distinct while i is below
                            // 65,536.
                            requestID += i;

                            var updateCallTask = CADfusion.UpdateCall(callUpdateList[i], null, requestID);
                            updateCallTask.ContinueWith(r =>
                            {
                                var success = this.FeedbackTask(r, out errorMessage);
                                Log(LogMessageSeverity.Info, string.Format("UPDATE CALL {0}: {1} {2}ms {3} \r\n   {4}",
                                    callUpdateList[index].CallNumber,
                                    success ? "SUCCESS" : "FAILURE",
                                    (int)(DateTime.Now - updateStart).TotalMilliseconds,
                                    Serialization.ToJson(callUpdateList[index]),
                                    errorMessage), null);

                                // Only the first failure records a time and reason; later failures
                                // keep the earlier ones.
                                if (!success && !m_sendFailureTime.HasValue)
                                {
                                    m_refreshReason = "Failed to submit update to call";
                                    m_sendFailureTime = DateTime.Now;
                                }
                                // Each update response updates the connection status, even when
                                // the update failed.
                                HttpResponseReceived(r.Result.HttpStatusCode);
                            });

                            tasks.Add(updateCallTask);
                        }

                        // Blocks the worker until every update request finishes. The continuations
                        // above are separate tasks and are not part of this wait.
                        Task.WaitAll(tasks.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    // Poll errors are logged but do not set m_sendFailureTime, so polling resumes
                    // after the next interval.
                    Log(LogMessageSeverity.Fatal, "ERROR polling calls", ex);
                }
            }
        }

        /// <summary>
        /// Waits up to timeout ms (default 10,000) and reports success only for a completed task
        /// whose result exists, has no Error and has a success status code. errorMessage is filled
        /// whenever the wait finishes, even on success; with code 200 it reads "HTTP Response 200-"
        /// followed by the status text.
        /// </summary>
        private bool FeedbackTask<T>(Task<REST.Response<T>> task, out string errorMessage, int timeout = 10000)
        {
            DateTime start = DateTime.Now;
            bool success = false;
            errorMessage = null;
            
            try
            {
                // A null task yields false with a message rather than an exception.
                if (task == null)
                {
                    errorMessage = "Null task submitted to FeedbackTask.";
                    return false;
                }

                // A false return means the timeout passed; a faulted task makes Wait throw, and
                // the catch below handles that.
                if (task.Wait(timeout))
                {
                    success =
                        task.IsCompleted &&
                        task.Result != null &&
                        task.Result.Error == null &&
                        task.Result.IsSuccessStatusCode &&
                        task.Exception == null;

                    string morefeedback = "";

                    if (task.Result != null)
                    {
                        if (task.Result.Error != null)
                        {
                            morefeedback = string.Format("({0}) {1}", task.Result.Error.Code, task.Result.Error.Error);
                        }
                    }

                    if (task.Exception != null)
                    {
                        morefeedback += string.Format(" Exception {0}-{1}", task.Exception.GetType().Name, task.Exception.Message);
                    }

                    if (task.Result != null)
                    {
                        errorMessage = string.Format("HTTP Response {0}-{1} {2}", task.Result.HttpStatusCode, task.Result.HttpStatusText, morefeedback);
                    }
                    else
                    {
                        errorMessage = "task.Result = null";
                    }
                }
                else
                {
                    errorMessage = "TIMEOUT WAITING FOR RESPONSE";
                }
            }
            catch (Exception ex)
            {
                // Exceptions from waiting or from reading the result become the message, and
                // success stays false.
                errorMessage = string.Format("EXCEPTION WAITING FOR RESPONSE: {0}-{1}", ex.GetType().Name, ex.Message);
            }

            return success;
        }

        /// <summary>
        /// No poller gives null, not flagged. A poller that can report updates has them coalesced
        /// by CallCoalescing and flagged as deltas. Otherwise a full snapshot is returned, not
        /// flagged.
        /// </summary>
        private IEnumerable<BELVANIX.CADfusion.API.Models.CADCall> PollCalls(out bool containsDeltas)
        {
            // no call poller means no calls to report.
            if (m_callPoller == null)
            {
                containsDeltas = false;
                return null;
            }

            if (m_callPoller.CanPollUpdates)
            {
                containsDeltas = true;
                return CallCoalescing.Coalesce(m_callPoller.PollUpdates());
            }
            else
            {
                var list = m_callPoller.PollSnapshot();
                containsDeltas = false;
                return list;
            }
        }

        /// <summary>
        /// Same three cases as PollCalls, except the missing-poller case and the snapshot case are
        /// logged, and the updates are materialized with ToList before UnitCoalescing runs.
        /// </summary>
        private IEnumerable<BELVANIX.CADfusion.API.Models.CADUnit> PollUnits(out bool containsDeltas)
        {
            if (m_unitPoller == null)
            {
                Log(LogMessageSeverity.Info, "No unit poller", null);
                containsDeltas = false;
                return null;
            }

            if (m_unitPoller.CanPollUpdates)
            {
                var polledUnits = m_unitPoller.PollUpdates().ToList();
                containsDeltas = true;
                var map = UnitCoalescing.Coalesce(polledUnits);
                return map;
            }
            else
            {
                var list = m_unitPoller.PollSnapshot().ToList();
                Log(LogMessageSeverity.Info, "Snapshotting units...", null);
                containsDeltas = false;
                return list;
            }
        }

        /// <summary>
        /// Uses the same timing rule as CheckPollCalls, with UnitPollingIntervalSeconds as the
        /// interval.
        /// </summary>
        private void CheckPollUnits()
        {
            bool checkPoll = false;
            if (m_lastPollUnits.HasValue)
            {
                var interval = UnitPollingIntervalSeconds;
                var sinceLastPoll = (DateTime.Now - m_lastPollUnits.Value).TotalSeconds;
                checkPoll = sinceLastPoll > interval || sinceLastPoll < -interval;
            }
            else
            {
                checkPoll = true;
            }

            if (checkPoll)
            {
                // Stamped before polling, so a failing poll still waits a full interval.
                m_lastPollUnits = DateTime.Now;
                try
                {
                    var pollStart = DateTime.Now;

                    // units is a List with coalesced units.
                    bool containsDeltas;
                    var units = PollUnits(out containsDeltas);

                    // The poll time is logged only for delta results; snapshots from a poller
                    // without update support are polled but neither logged nor sent.
                    if (containsDeltas)
                    {
                        Log(LogMessageSeverity.Info, string.Format("Poll Units {0}ms", (int)(DateTime.Now - pollStart).TotalMilliseconds), null);
                        if (units != null)
                        {
                            var unitUpdateList = units.ToList();

                            // Mask in the Unit MsgNo so we can differentiate between messages in-flight.
                            var dt = (DateTime.UtcNow - DateTime.Parse("1970 01-01 00:00:00"));
                            // Same seconds count as in the call path, used as the high bits of
                            // each request ID.
                            long unix = (long)dt.TotalSeconds;

                            // For differentiating between UPDATEUNITS for the same unit
                            // we mask in a function of first 32-bits of unix time + 16 bits of (i)
                            List<Task<REST.Response<UpdateUnitResponseMessage>>> tasks
                                = new List<Task<REST.Response<UpdateUnitResponseMessage>>>();

                            for (int i = 0; i < unitUpdateList.Count; i++)
                            {
                                int index = i;
                                string errorMessage;
                                DateTime updateStart = DateTime.Now;

                                // Unix time shifted left 16 bits, plus (i)
                                long requestID = unix << 16;
                                // Same layout as call request IDs: seconds shifted into the high
                                // bits, list position in the low 16.
                                requestID += i;

                                var updateUnitTask = CADfusion.UpdateUnit(unitUpdateList[i], null, requestID);
                                updateUnitTask.ContinueWith(r =>
                                {
                                    var success = FeedbackTask(r, out errorMessage);
                                    // In this path the failure is recorded before the result is
                                    // logged.
                                    if (!success && !m_sendFailureTime.HasValue)
                                    {
                                        m_refreshReason = "Failed to submit update to unit.";
                                        m_sendFailureTime = DateTime.Now; 
                                    }
                                    Log(LogMessageSeverity.Info, string.Format("UPDATE UNIT [{0}]{3}: {1} {2}ms \r\n{5}   {4}",
                                        unitUpdateList[index].Agency.Value,
                                        success ? "SUCCESS" : "FAILURE",
                                        (int)(DateTime.Now - updateStart).TotalMilliseconds,
                                        unitUpdateList[index].UnitNumber,
                                        errorMessage,
                                        unitUpdateList[index].ToJson), null);
                                    // Every unit response updates the connection status, whatever
                                    // its outcome.
                                    HttpResponseReceived(r.Result.HttpStatusCode);
                                    
                                });

                                tasks.Add(updateUnitTask);
                            }

                            // Waits for the update requests only, as in the call path.
                            Task.WaitAll(tasks.ToArray());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged only; m_sendFailureTime is left unchanged, so polling continues on
                    // schedule.
                    Log(LogMessageSeverity.Fatal, "ERROR polling units", ex);
                }
            }
        }

        /// <summary>
        /// Acts only while a failure is recorded. The wait is FailureRefreshWaitSeconds, or 30 s
        /// when that is 0 or negative; with the default, a failure 31 s ago refreshes and one 29 s
        /// ago does not.
        /// </summary>
        private void CheckSendRefresh()
        {
            bool sendRefresh = false;
            if (m_sendFailureTime.HasValue)
            {
                double waitInterval = FailureRefreshWaitSeconds;
                if (waitInterval <= 0)
                {
                    waitInterval = 30.0;
                }
                double sinceLastFailure = (DateTime.Now - m_sendFailureTime.Value).TotalSeconds;
                sendRefresh = sinceLastFailure > waitInterval || sinceLastFailure < -waitInterval;
            }

            if (sendRefresh)
            {
                try
                {
                    SendSnapshots();
                    // Clearing the failure time re-enables call and unit polling on the next pass.
                    m_sendFailureTime = null;
                }
                catch (Exception ex)
                {
                    Log(LogMessageSeverity.Error, "ERROR sending snapshot", ex);
                    // A failed refresh restarts the wait from now, so retries come one interval
                    // apart.
                    m_sendFailureTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Creates the connection lazily. A Broken connection is closed and replaced, and a Closed
        /// one is replaced without closing. States such as Open or Connecting are returned as they
        /// are. If the factory yields null, m_db stays null and the next read tries again.
        /// </summary>
        public DbConnection GetDatabaseConnection
        {
            get
            {
                if (m_db == null)
                {
                    m_db = this.NewDatabaseConnection;
                    return m_db;
                }

                switch (m_db.State)
                {
                    case System.Data.ConnectionState.Broken:
                        Log(LogMessageSeverity.Warning, "WARNING: Database state is (Broken)", null);
                        m_db.Close();
                        m_db = NewDatabaseConnection;
                        break;
                    case System.Data.ConnectionState.Closed:
                        Log(LogMessageSeverity.Warning, "WARNING: Database state is (Closed)", null);
                        m_db = NewDatabaseConnection;
                        break;
                    default:
                        break;
                }

                return m_db;
            }
        }

        /// <summary>
        /// Calls the CreateDatabaseConnection factory and opens the result. Returns null when the
        /// factory is unset or returns null, and lets any exception from Open reach the caller.
        /// </summary>
        private DbConnection NewDatabaseConnection
        {
            get
            {
                if (CreateDatabaseConnection == null)
                {
                    Log(LogMessageSeverity.Info, "DatabasePollerClient does not implement CreateDatabaseConnection", null);
                    return null;
                }

                DbConnection newConnection = CreateDatabaseConnection();
                if (newConnection == null)
                {
                    Log(LogMessageSeverity.Info, "DatabasePollerClient returned NULL database connection", null);
                    return null;
                }
                newConnection.Open();

                Log(LogMessageSeverity.Info, "Database Opened Successfully", null);

                return newConnection;
            }
        }
    }
}
