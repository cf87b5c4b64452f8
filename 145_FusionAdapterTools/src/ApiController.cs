/*
 * ApiController sits between a vendor adapter and the CADfusion REST services: Initialize stores
 * the credentials and listen prefixes, checks the settings, and builds the REST client,
 * connection, refresh service, message service and adapter. Configuration properties such as
 * RefreshOnQueueSize and MaxSendRetries are read during Initialize, so they and Logger must be set
 * before it is called. Initialize corrects invalid settings and logs problems rather than
 * throwing; only a null adapter throws. SubscribeToCADfusionClient and
 * UnsubscribeFromCADfusionClient attach and detach the controller's handlers on the client. Log
 * cleanup runs on a daily timer, and refresh requests are passed to the vendor adapter on a
 * background task.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API;
using BELVANIX.CADfusion.API.Connection;
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using Newtonsoft.Json;
using IClient = BELVANIX.REST.IClient;
using IPublisher = FusionAdapterTools.AdapterInterfaces.IPublisher;

#endregion

namespace FusionAdapterTools {
    /// <summary>
    /// ApiController Class
    /// </summary>
    internal partial class ApiController : IApiController, IHeartbeatService, IRefreshService, IPublishCallService,
        IPublishUnitService, IResourceRequestService, ICallTransferService, IPublishNonIncidentService,
        IIncidentReportService, IPublishErrorService, IListen {
        #region constants

        private const int m_heartbeatOverdueSeconds = 30;
        private const int m_heartbeatOverdueErrorSeconds = 40;
        /// <summary>
        /// Sixty seconds, expressed in milliseconds.
        /// </summary>
        private const int MillisecondsToWaitForVendorAdapterResponse = 60000;
        /// <summary>
        /// Default capacity for both chunk aggregators when RefreshOnQueueSize is null.
        /// </summary>
        private const int MaxPendingMessages = 10000;

        #endregion

        #region private members

        private long m_messageExchangeReferenceCounter = 0;
        internal ILogInformation m_vendorAdapter;
        private string m_token;
        private string m_secret;
        private string m_uri;
        private string[] m_prefixes;
        private Timer m_heartbeatOverdueNotificationTimer;
        private Timer m_heartbeatOverdueErrorTimer;

        internal ICADfusionClient m_cadfusionClient;

        /// <summary>
        /// Chunk size passed to both CleanChunkAggregator instances in Initialize.
        /// </summary>
        private int m_chunkSize = 20;
        private List<string> m_nonceList = new List<string>();
        private HashSet<string> m_nonceSet = new HashSet<string>();
        private BELVANIX.REST.Client m_restClient;
        private Timer m_logCleanupTimer;

        #endregion

        #region Constructor

        /// <summary>
        /// Sets defaults: no send retries and no size-based or age-based refresh. A caller can
        /// override these before Initialize reads them.
        /// </summary>
        internal ApiController() {
            m_vendorAdapter = null;
            MaxSendRetries = 0;
            RefreshOnStaleQueueSeconds = null;
            RefreshOnQueueSize = null;
        }

        #endregion

        #region Initialize

        internal BELVANIX.Logging.ILogService Logger { get; set; }

        /// <summary>
        /// Callers must assign Logger before this runs, because it is used from the first trace
        /// line onward. listenPrefixes must not be null, since ToArray is called on it directly.
        /// </summary>
        internal void Initialize(
            ILogInformation adapter,
            string token,
            string secret,
            string uri,
            IEnumerable<string> listenPrefixes,
            string productName,
            string productVersion) {
            if (adapter == null) {
                throw new ArgumentNullException("adapter");
            }

            m_vendorAdapter = adapter;

            Logger.LogTrace("New ApiController with {0} v{1}. Invoked from {2} v{3}",
                Assembly.GetExecutingAssembly().GetName().Name, Assembly.GetExecutingAssembly().GetName().Version,
                productName, productVersion);

            m_token = token;
            m_secret = secret;
            m_uri = uri;
            m_prefixes = listenPrefixes.ToArray();

            Logger.LogTrace(string.Format("Sending to: {0}", string.IsNullOrEmpty(m_uri) ? "- not set -" : m_uri));
            // string.Join never returns null. The Trim removes leading and trailing spaces and
            // commas that empty entries leave behind; for example, prefixes "" and "p1" join to ",
            // p1", which trims to "p1".
            var prefixes = string.Join(", ", m_prefixes)?.Trim(" ,".ToCharArray());
            Logger.LogTrace(string.Format("Listening on: {0}", string.IsNullOrEmpty(prefixes) ? "- not set -" : prefixes));

            // This must run before the services below are built, because it may reset
            // RefreshOnQueueSize, RefreshOnStaleQueueSeconds, RefreshOnStartup,
            // RefreshOnSendFailure and SnapshotPollingIntervalSeconds, which those constructors
            // read.
            VerifySnapshotSettings();

            m_restClient = new BELVANIX.REST.Client(m_token, m_secret, m_uri);
            if (DisableAuthentication) {
                // The flag is stored as the string form of true in the client's debug parameters.
                m_restClient.DebugParameters["DisableAuthentication"] = true.ToString();
            }

            var refreshScheduleConfig = new HeartbeatManager(m_restClient);
            // Both the heartbeat manager and this client share the same REST client, so they share
            // its token, secret and URI.
            m_cadfusionClient = new CADfusionClient(m_restClient, productName, productVersion, true);

            var bvConnection = new CADfusionConnection(m_cadfusionClient, refreshScheduleConfig);

            // Because VerifySnapshotSettings has already run, RefreshOnQueueSize is null or
            // positive here; for example, null gives a capacity of 10000 in chunks of 20.
            var messageAggregator = new CleanChunkAggregator(RefreshOnQueueSize ?? MaxPendingMessages, m_chunkSize);
            // This is a separate aggregator with the same limits, used by the message service, so
            // forced sends and refresh snapshots queue independently.
            var forcedSendAggregator = new CleanChunkAggregator(RefreshOnQueueSize ?? MaxPendingMessages, m_chunkSize);
            
            var messageConflictChecker = new CADfusionMessageUniqueIdConflictChecker();

            // The refresh service uses a null conflict checker and a zero time span, while the
            // message service below uses the unique-id conflict checker and the stale-queue age.
            var snapshot = new CADfusionRefreshService(bvConnection, TimeSpan.Zero, messageAggregator, new NullCADfusionMessageConflictChecker(), new TryRefreshFactory(), MaxSendRetries, TenSeconds);

            // A zero TimeSpan is used when no stale-queue threshold is set. The cast below is safe
            // because the value was checked for null.
            TimeSpan autoRefreshAge = new TimeSpan();
            if (RefreshOnStaleQueueSeconds != null) {
                autoRefreshAge = TimeSpan.FromSeconds((int) RefreshOnStaleQueueSeconds);
            }
            var messageSending = new CADfusionMessageService(bvConnection, forcedSendAggregator, messageConflictChecker,
                MaxSendRetries, TenSeconds, autoRefreshAge );

            // The stale-queue threshold is passed again here, with null becoming zero seconds; for
            // example, 120 becomes TimeSpan.FromSeconds(120).
            m_cadfusionAdapter = new CADfusionAdapter(bvConnection, snapshot, messageSending, null, false, RefreshOnQueueSize, TimeSpan.FromSeconds(RefreshOnStaleQueueSeconds ?? 0),RefreshOnSendFailure);
            // These subscriber checks only log warnings; initialization continues even when a
            // warning fires.
            if (IsSubscriber) {
                if (!(m_vendorAdapter is IReceiveHeartbeats)) {
                    Logger.LogWarning("Your adapter appears to subscribe to events from fusionPLATFORM™ but does not implement IReceiveHeartbeats.");
                }
                if (m_prefixes == null || !m_prefixes.Any()) {
                    Logger.LogWarning("Your adapter appears to subscribe to events from fusionPLATFORM™ but is not configured to listen for HTTP requests.");
                }
                if (m_prefixes != null && m_prefixes.Length > 1) {
                    // Only the first prefix is used; for example, with two prefixes the second is
                    // ignored.
                    Logger.LogWarning("Your adapter has multiple listen prefixes. This is not currently supported. Only the first listen prefix will be used: " + m_prefixes.First());
                }
            }
            VerifyPublishAdapterSettings();
            VerifySubscriberAdapterSettings();
            if (DisableAuthentication) {
                Logger.LogWarningWithCode(Warnings.AuthenticationDisabled.ErrorCode(), "Authentication of HTTP requests from BELVANIX has been disabled! Your system is not secure!");
            }

            // Messages logged by the REST client are forwarded into the controller's Logger.
            m_restClient.OnLog += RestClientOnLog;

            // A due time of zero runs cleanup immediately, then once a day. The field keeps the
            // timer referenced so it is not garbage-collected.
            m_logCleanupTimer = new Timer(LogCleanupHandler, null, TimeSpan.Zero, TimeSpan.FromDays(1));
        }

        /// <summary>
        /// This runs on a timer thread and catches everything, so a failure is logged rather than
        /// stopping the timer callback.
        /// </summary>
        private void LogCleanupHandler(object state) {
            try {
                Logger.Log(LogMessageSeverity.Trace, "Cleaning up logs older than 30 days.", null);
                // If Logger is not a LogDatabaseWrapper, the property is null and cleanup is
                // skipped. Wait blocks until the drop finishes and wraps any failure in an
                // AggregateException, which the first catch handles.
                LogDatabaseWrapper?.DropLogsOlderThan(TimeSpan.FromDays(30)).Wait();
                Logger.Log(LogMessageSeverity.Trace, "Finished cleaning up logs older than 30 days.", null);
            } catch (AggregateException aggregateEx) {
                LogExceptionAndInnerExceptions(aggregateEx);
            } catch (Exception ex) {
                Logger.Log(LogMessageSeverity.Error, "Error trying to clean up logs older than 30 days. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// This follows the InnerException chain recursively, logging each exception with the same
        /// prefix until it reaches one with no inner exception.
        /// </summary>
        private void LogExceptionAndInnerExceptions(Exception ex) {
            Logger.Log(LogMessageSeverity.Error, "Error trying to clean up logs older than 30 days. " + ex.Message, ex);
            if (ex.InnerException != null) {
                LogExceptionAndInnerExceptions(ex.InnerException);
            }
        }

        private void RestClientOnLog(object sender, LogMessageEventArgs logMessageEventArgs) {
            Logger.Log(logMessageEventArgs.LogMessageSeverity, logMessageEventArgs.Message, logMessageEventArgs.Exception, logMessageEventArgs.MessageExchangeReference);
        }

        internal int MaxSendRetries { get; set; }
        /// <summary>
        /// Call refresh when sending a call or unit update fails.
        /// </summary>
        internal bool RefreshOnSendFailure { get; set; }
        /// <summary>
        /// Refresh during initialization.
        /// </summary>
        internal bool RefreshOnStartup { get; set; }

        /// <summary>
        /// Refresh when the oldest unsent call or unit update is older than this many seconds.
        /// Values of 0 or less are reset to null.
        /// </summary>
        internal int? RefreshOnStaleQueueSeconds { get; set; }
        /// <summary>
        /// Refresh when the queue size exceeds this value.
        /// </summary>
        internal int? RefreshOnQueueSize { get; set; }

        internal int? SnapshotPollingIntervalSeconds { get; set; }
        internal int? SnapshotPollingMinimumIdleSeconds { get; set; }
        internal bool SnapshotAlwaysRefresh { get; set; }

        internal bool DisableAuthentication { get; set; }
        internal bool LogMessageExchangeEnabled { get; set; }

        internal bool IsHeartbeatTest { get; set; }

        internal bool IsPublisher { get; set; }
        internal bool IsSubscriber { get; set; }
        /// <summary>
        /// This is null whenever Logger is any other implementation.
        /// </summary>
        private BELVANIX.Logging.LogDatabaseWrapper LogDatabaseWrapper => Logger as LogDatabaseWrapper;


        /// <summary>
        /// PublisherInterface Property - the vendor adapter as a publisher interface
        /// </summary>
        /// <value>The PublisherInterface property gets IPublisher</value>
        private IPublisher PublisherInterface => m_vendorAdapter as IPublisher;

        /// <summary>
        /// This runs only when the vendor adapter implements IPublisher. Each missing value is
        /// reported with its own error code, but nothing throws and the values are not changed.
        /// </summary>
        private void VerifyPublishAdapterSettings() {
            IPublisher publisher = m_vendorAdapter as IPublisher;
            if (publisher == null) {
                return;
            }

            if (string.IsNullOrWhiteSpace(m_token)) {
                Logger.LogErrorWithCode(ApiControllerConfigurationErrors.TokenMissing.ErrorCode(), "BELVANIX Token Required for Publish adapters");
            }
            if (string.IsNullOrWhiteSpace(m_secret)) {
                Logger.LogErrorWithCode(ApiControllerConfigurationErrors.SecretMissing.ErrorCode(), "BELVANIX Secret Required for Publish adapters");
            }
            if (string.IsNullOrWhiteSpace(m_uri)) {
                Logger.LogErrorWithCode(ApiControllerConfigurationErrors.UriMissing.ErrorCode(), "BELVANIX URI Required for Publish adapters");
            }
        }

        private void VerifySubscriberAdapterSettings() {
            // Publisher checks depend on the adapter type, but subscriber checks depend on the
            // IsSubscriber flag.
            if (!IsSubscriber) return;

            if (string.IsNullOrWhiteSpace(m_token)) {
                Logger.LogErrorWithCode(ApiControllerConfigurationErrors.TokenMissing.ErrorCode(), "BELVANIX Token Required for Subscriber adapters");
            }
            if (string.IsNullOrWhiteSpace(m_secret)) {
                Logger.LogErrorWithCode(ApiControllerConfigurationErrors.SecretMissing.ErrorCode(), "BELVANIX Secret Required for Subscriber adapters");
            }
            // m_prefixes comes from ToArray in Initialize, so it is non-null here, and this test
            // means there are zero prefixes.
            if (m_prefixes.Length <= 0) {
                Logger.LogErrorWithCode(ApiControllerConfigurationErrors.UriMissing.ErrorCode(), "HTTP Listen Prefix Required for Subscriber adapters");
            }
            try {
                // The try block only catches exceptions thrown while PollSystemStatus is being
                // called. The continuation sends the heartbeat only when the task ran to
                // completion, so a faulted or cancelled poll sends nothing and is not logged here.
                if (m_vendorAdapter is IPollSystemStatus) {
                    ((IPollSystemStatus)m_vendorAdapter).PollSystemStatus(Logger.NewMessageExchangeReference("Polling system status", LogContextType.Startup)).
                    ContinueWith(systemStatus => SendHeartbeat(systemStatus.Result,null,null,Logger.NewMessageExchangeReference("Verifying subscriber adapter settings", LogContextType.Startup)), TaskContinuationOptions.OnlyOnRanToCompletion);
                }
            } catch (NotImplementedException) {
                Logger.LogErrorWithCode(ApiControllerConfigurationErrors.PollHeartbeatNotImplemented.ErrorCode(), "PollHeartbeat must be implemented");
            } catch (Exception e) {
                Logger.LogErrorWithCode(ApiControllerRuntimeErrors.UnhandledException.ErrorCode(), "Unexpected exception invoking PollHeartbeat - {0}", e.GetType().Name);
            }
        }


        /// <summary>
        /// Non-positive values are cleared before the "too low" checks, so 0 becomes null with no
        /// low warning, while 500 for RefreshOnQueueSize or 30 for RefreshOnStaleQueueSeconds is
        /// kept with a warning. Without IRefresh, every refresh option is switched off, and without
        /// IPollSnapshot, polling is switched off.
        /// </summary>
        private void VerifySnapshotSettings() {
            if (RefreshOnQueueSize != null && RefreshOnQueueSize <= 0) {
                Logger.LogWarning("RefreshOnQueueSize set from {0} to null", RefreshOnQueueSize);
                RefreshOnQueueSize = null;
            }
            if (RefreshOnQueueSize != null && RefreshOnQueueSize < 1000) {
                Logger.LogWarning("RefreshOnQueueSize may be set too low: {0}", RefreshOnQueueSize);
            }
            if (RefreshOnStaleQueueSeconds != null && RefreshOnStaleQueueSeconds <= 0) {
                Logger.LogWarning("RefreshOnStaleQueueSeconds set from {0} to null", RefreshOnStaleQueueSeconds);
                RefreshOnStaleQueueSeconds = null;
            }
            if (RefreshOnStaleQueueSeconds != null && RefreshOnStaleQueueSeconds < 60) {
                Logger.LogWarning("RefreshOnStaleQueueSeconds may be set too low: {0}", RefreshOnStaleQueueSeconds);
            }
            if (!(m_vendorAdapter is IRefresh)) {
                if (RefreshOnStartup) {
                    Logger.LogErrorWithCode(ApiControllerConfigurationErrors.PollSnapshotNotImplemented.ErrorCode(), "IRefresh required for RefreshOnStartup");
                    RefreshOnStartup = false;
                }
                if (RefreshOnSendFailure) {
                    Logger.LogErrorWithCode(ApiControllerConfigurationErrors.PollSnapshotNotImplemented.ErrorCode(), "IRefresh required for RefreshOnSendFailure");
                    RefreshOnSendFailure = false;
                }
                if (RefreshOnStaleQueueSeconds != null) {
                    Logger.LogErrorWithCode(ApiControllerConfigurationErrors.PollSnapshotNotImplemented.ErrorCode(), "IRefresh required for RefreshOnStaleQueue");
                    RefreshOnStaleQueueSeconds = null;
                }
                if (RefreshOnQueueSize != null) {
                    Logger.LogErrorWithCode(ApiControllerConfigurationErrors.PollSnapshotNotImplemented.ErrorCode(), "IRefresh required for RefreshOnQueueSize");
                    RefreshOnQueueSize = null;
                }

            }
            if (!(m_vendorAdapter is IPollSnapshot)) {
                if (SnapshotPollingIntervalSeconds != null) {
                    Logger.LogErrorWithCode(ApiControllerConfigurationErrors.PollSnapshotNotImplemented.ErrorCode(), "IPollSnapshot required for SnapshotPolling");
                    SnapshotPollingIntervalSeconds = null;
                }
            }
            // A missing or non-positive minimum idle time only produces a warning; polling stays
            // configured.
            if (SnapshotPollingIntervalSeconds != null) {
                if (SnapshotPollingMinimumIdleSeconds == null || SnapshotPollingMinimumIdleSeconds <= 0) {
                    Logger.LogWarning("SnapshotPollingMinimumIdleSeconds have not been set");
                }
            }
        }
        #endregion

        #region cadfusion client

        /// <summary>
        /// This is a property despite its field-style name. It is set once in Initialize.
        /// </summary>
        internal ICADfusionAdapter m_cadfusionAdapter { get; set; }

        /// <summary>
        /// Each callback is assigned directly rather than added, so calling this replaces any
        /// handler already set on the client. Calling it before Initialize fails because
        /// m_cadfusionClient is still null.
        /// </summary>
        internal void SubscribeToCADfusionClient() {
            m_cadfusionClient.OnCreateCallAsync = NewCallFromVendor;
            m_cadfusionClient.OnUpdateCallAsync = CreateAndSendCallStatusUpdate;
            m_cadfusionClient.OnUpdateUnitAsync = CreateAndSendUnitStatusUpdate;
            m_cadfusionClient.OnResourceRequestAsync = ProcessIncomingResourceRequest;
            m_cadfusionClient.OnResourceRequestResponseAsync = FireInit;
            m_cadfusionClient.OnNonIncidentNotificationMessageAsync = CreateAndSendNonIncidentMessage;
        }

        /// <summary>
        /// Setting every callback to null detaches the controller, undoing
        /// SubscribeToCADfusionClient.
        /// </summary>
        internal void UnsubscribeFromCADfusionClient() {
            m_cadfusionClient.OnCreateCallAsync = null;
            m_cadfusionClient.OnUpdateCallAsync = null;
            m_cadfusionClient.OnUpdateUnitAsync = null;
            m_cadfusionClient.OnResourceRequestAsync = null;
            m_cadfusionClient.OnResourceRequestResponseAsync = null;
            m_cadfusionClient.OnNonIncidentNotificationMessageAsync = null;
        }

        #endregion

        #region public events
        #region refresh heartbeat handling

        /// <summary>
        /// RefreshRequested runs on the thread pool so the caller raising the event does not wait
        /// for the vendor adapter. Any exception is logged on that task. If the adapter does not
        /// implement IRefresh, nothing happens.
        /// </summary>
        private void CadfusionAdapterOnRefreshRequested(object sender, EventArgs eventArgs) {
            IRefresh refreshAdapter = m_vendorAdapter as IRefresh;
            if (refreshAdapter != null) {
                Task.Run(() => {
                    try {
                        refreshAdapter.RefreshRequested();
                    } catch (AggregateException ae) {
                        // AggregateException is caught before the general Exception catch so it is
                        // logged through its own branch.
                        Logger.LogError("RefreshRequested method threw exceptions {0}.", ae);
                    } catch (Exception ex) {
                        Logger.LogError("RefreshRequested method threw exceptions {0}.", ex);
                    }
                });
            }
        }

        #endregion
        #endregion

        #region public methods

        #endregion
    }
}
