/*
 * Runs a connector's main loop and holds the state that all its passes share. The constructor
 * copies the configuration, sets up optional geocoding and builds per-document-type caches. Run
 * then loops InitializeAsync, UpdateAsync and TeardownAsync until the shared cancellation source
 * is cancelled. Callbacks such as OnTerminationRequested and OnRestartRunLoopRequested only store
 * a pending exception or cancel that source, and CheckIfDisconnectedOrCancelled raises them inside
 * the loop, where the exception type decides whether to restart, stop, or count down recovery
 * attempts. Internal test hooks let tests call single push steps and run-context operations
 * directly.
 */
using DotNet.Collections;
using Melvato.Client.Lib;
using Melvato.Connector.DTO.InterfaceConfiguration;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.Exceptions;
using Melvato.Connector.Extensions;
using Melvato.Connector.Google;
using Melvato.Connector.Logging;
using Melvato.Crypto;
using Melvato.Lib;
using Melvato.Lib.Patching;
using Newtonsoft.Json;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Melvato.Connector
{
    public partial class DefaultInterface<TRunContext> : IInterface<TRunContext>, IInterfaceInternalDelegate, IDisposable where TRunContext : class, IRunContext, new()
    {
        /// <summary>
        /// Test entry points that skip the run loop; each one only forwards to the private method
        /// for the same step, and agency updates go through the generic PushSimpleDocuments path.
        /// </summary>
        internal Task TestHook_PushAgencyUpdatesAsync()
        {
            return PushSimpleDocuments<AgencyV1>();
        }
        internal Task TestHook_PushPositionsUpdatesAsync()
        {
            return PushPositionsUpdatesAsync();
        }
        internal Task TestHook_PushEmergencyResourcesUpdatesAsync()
        {
            return PushEmergencyResourcesUpdatesAsync();
        }
        internal Task TestHook_PushIncidentUpdatesAsync()
        {
            return PushIncidentUpdatesAsync();
        }
        internal Task TestHook_PushGlobalConfigurationsUpdatesAsync()
        {
            return PushGlobalConfigurationsAsync();
        }
        internal Task TestHook_PushMessageCenterDocumentsAsync()
        {
            return PushMessageCenterDocumentsAsync();
        }
        internal Task TestHook_PushSimpleDocuments<T>()
            where T : BaseDocumentModel
        {
            return PushSimpleDocuments<T>();
        }

        /// <summary>
        /// Reads the stored progress context for one document type, the same context that Run and
        /// PurgeDocuments clear.
        /// </summary>
        internal Task<TRunContext> TestHook_GetLastRunContext(DocumentTypeV1 type)
        {
            return GetLastRunContext(type);
        }

        internal Task TestHook_SetLastRunContext(DocumentTypeV1 type, TRunContext runContext)
        {
            return SetLastRunContext(type, runContext);
        }

        internal Task TestHook_ClearLastRunContext(DocumentTypeV1 type)
        {
            return ClearLastRunContext(type);
        }

        /// <summary>
        /// Lets a test put in its own connection. InitializeAsync overwrites _connection at the
        /// start of every pass of the run loop, so a connection set here only lasts until the loop
        /// next initializes.
        /// </summary>
        internal IInterfaceConnection TestHook_Connection { 
            get { 
                return _connection; 
            } 
            set {
                _connection = value; 
            } 
        }
        /// <summary>
        /// True once at least PositionPushIntervalInSeconds have passed since the last push. For
        /// example, with an interval of 30, a gap of 29 seconds gives false and a gap of 30 gives
        /// true; if currentPositionPush is earlier than lastPositionPush the gap is negative, which
        /// gives false for any interval of zero or more.
        /// </summary>
        private bool ShouldPushPositions(DateTimeOffset lastPositionPush, DateTimeOffset currentPositionPush)
        {
            return((currentPositionPush - lastPositionPush).TotalSeconds >= Configuration.PositionPushIntervalInSeconds);
        }


        #region Constructor / Module state / Properties

        /// <summary>
        /// Callers of the interface get the implementor's logger exactly as passed in, not the
        /// wrapped Logger that SetupLogger built.
        /// </summary>
        Serilog.ILogger IInterface<TRunContext>.Logger { get { return _implementorLogger; } }

        /// <summary>
        /// Message template for duplicate external ids, filled with the document type and the
        /// duplicate key.
        /// </summary>
        private const string DuplicateDocumentLogMessageTemplate = "Duplicate document received for {DocumentType}:{ExternalId}";

        // Logging
        private readonly ILogger _implementorLogger;
        /// <summary>
        /// Internal logger returned by SetupLogger from the implementor's logger; all of this
        /// class's own log calls go through it.
        /// </summary>
        private ILogger Logger { get; }

        public InterfaceDelegate<TRunContext> InterfaceDelegate { get; }

        /// <summary>
        /// Live configuration. Runtime overrides arrive through OnInterfaceConfiguration, and some
        /// fields below copy values from it only at set points, such as the constructor or
        /// InitializeAsync.
        /// </summary>
        public InterfaceConfiguration Configuration { get; private set; }
        /// <summary>
        /// Separate object built by a JSON round trip in the constructor, so later changes to
        /// Configuration leave it as it was at construction; only serialized properties are carried
        /// over.
        /// </summary>
        private readonly InterfaceConfiguration _originalConfiguration;

        /// <summary>
        /// Throws until something sets it. The setter also hands the agency to the log enricher so
        /// that later log events carry it.
        /// </summary>
        public CustomerAgencyV1 CustomerAgency
        {
            get
            {
                if(_customerAgency == null)
                {
                    throw new Exception("Cannot access CustomerAgencyId until a connection has been established");
                }

                return _customerAgency;
            }
            set
            {
                _customerAgency = value;
                _logEventEnricher.CustomerAgency = value;
            }
        }
        /// <summary>
        /// Both shortcuts go through CustomerAgency, so they throw the same way before it is set.
        /// </summary>
        public string CustomerAgencyName => CustomerAgency.Name;
        public Guid CustomerAgencyId => CustomerAgency.CustomerAgencyId;
        /// <summary>
        /// Same rule as CustomerAgency: throws while the backing nullable is empty, and the setter
        /// also updates the log enricher.
        /// </summary>
        public Guid CustomerInterfaceId
        {
            get
            {
                if (!_customerInterfaceId.HasValue)
                    throw new Exception("Cannot access CustomerInterfaceId until a connection has been established");

                return _customerInterfaceId.Value;
            }
            set
            {
                _customerInterfaceId = value;
                _logEventEnricher.CustomerInterfaceId = value;
            }
        }


        // Connect/Recover
        private readonly IDocumentPatcher _documentPatcher;
        private bool _disableDocumentPatching;
        private CustomerAgencyV1 _customerAgency;
        private Guid? _customerInterfaceId;
        /// <summary>
        /// Created in Run and linked to the caller's token when one is given;
        /// OnTerminationRequested and the recovery-limit path in InternalRunLoop cancel it, which
        /// ends the while loop.
        /// </summary>
        private CancellationTokenSource _overallCancellationTokenSource;
        private IInterfaceConnection _connection;
        /// <summary>
        /// Copied from Configuration.PushIntervalInMilliseconds on every InitializeAsync.
        /// </summary>
        private int _updateIntervalInMilliseconds;
        /// <summary>
        /// Starts at InitialBackoffInSeconds.
        /// </summary>
        private int _connectionBackoffTimeInSeconds;
        /// <summary>
        /// Starts at MaxRecoverAttempts and goes down by one for each unexpected exception in
        /// InternalRunLoop; once it reaches zero or less the loop gives up.
        /// </summary>
        private int _recoverAttempts;
        /// <summary>
        /// Starts as StoppedMaintenance; InternalRunLoop sets StoppedMaintenance again on
        /// cancellation and StoppedFatalError on delegate failures or when recovery attempts run
        /// out.
        /// </summary>
        public InterfaceState InterfaceState { get; private set; } = InterfaceState.StoppedMaintenance;

        // Tracking for time based jobs (per document type)
        private TimeSpan _existenceCheckPeriodInSeconds;
        /// <summary>
        /// Set by the termination and restart callbacks and raised once by
        /// CheckIfDisconnectedOrCancelled, which clears it before rethrowing.
        /// </summary>
        private Exception _pendingException;
        /// <summary>
        /// Replaced with an empty dictionary on each Run.
        /// </summary>
        private Dictionary<DocumentTypeV1, DateTimeOffset> _lastExistenceCheck;

        // Pushing new information
        private IDictionary<string, PositionV1> _pendingPositionUpdates;
        private IDictionary<string, DateTimeOffset> _positionUpdateLastSentAt = new Dictionary<string, DateTimeOffset>();
        /// <summary>
        /// Keyed by message ExternalId, so a later message with the same id replaces the pending
        /// one before it is pushed.
        /// </summary>
        private IDictionary<string, MessageV1> _pendingMessageUpdates;

        // Pulling document information from the datasource
        private readonly IDictionary<DocumentTypeV1, LruCache<string, (BaseDocumentModel, int)>> _failingDocumentImports = new Dictionary<DocumentTypeV1, LruCache<string, (BaseDocumentModel, int)>>();
        /// <summary>
        /// Per-type LRU caches sized by ImportFailureCacheCapacity. The constructor creates one for
        /// every DocumentTypeV1 value, as it does for the failing-imports and import-queue
        /// dictionaries.
        /// </summary>
        private readonly IDictionary<DocumentTypeV1, LruCache<string, DocumentFailureReasonV1>> _failedDocumentImports = new Dictionary<DocumentTypeV1, LruCache<string, DocumentFailureReasonV1>>();
        /// <summary>
        /// The constructor adds no entries for any type.
        /// </summary>
        private readonly IDictionary<DocumentTypeV1, LruCache<string, BaseDocumentModel>> _sourceCache = new Dictionary<DocumentTypeV1, LruCache<string, BaseDocumentModel>>();
        /// <summary>
        /// For each type: a list of documents and a list of conflicts, each conflict holding the
        /// new document, the stored document and the external id.
        /// </summary>
        private readonly IDictionary<DocumentTypeV1, (List<BaseDocumentModel> documents, List<(BaseDocumentModel newDoc, BaseDocumentModel storedDoc, string externalID)> conflicts)> _queuedDocumentsForImport = new Dictionary<DocumentTypeV1, (List<BaseDocumentModel> documents, List<(BaseDocumentModel newDoc, BaseDocumentModel storedDoc, string externalID)> conflicts)>();

        // Geocoding support
        private readonly GoogleMaps _mapsApi;
        /// <summary>
        /// Stays false when the GoogleMaps section is missing; otherwise it copies EnableGeocoding.
        /// _mapsApi is only created when that flag is true.
        /// </summary>
        private readonly bool _enableGeocoding;

        // Document Deduping
        private readonly Dictionary<DocumentTypeV1, LruCache<string, uint>> _dedupeFingerprintCache = new Dictionary<DocumentTypeV1, LruCache<string, uint>>();
        /// <summary>
        /// Holds (external id, type) pairs. PurgeDocuments empties the whole set at once rather
        /// than type by type.
        /// </summary>
        private readonly ISet<(string, DocumentTypeV1)> _invalidDocumentCache = new HashSet<(string, DocumentTypeV1)>();
        private readonly JsonSerializerSettings _documentFingerprintSerializerSettings = Melvato.Client.Lib.Json.JsonUtils.DeterministicSettings;

        // Event enrichment and live logging configuration
        private readonly CustomerInformationLogEventEnricher _logEventEnricher = new CustomerInformationLogEventEnricher();
        /// <summary>
        /// A Serilog level switch lets the minimum log level change while running, without
        /// rebuilding the logger.
        /// </summary>
        private readonly LoggingLevelSwitch _loggingLevelSwitch = new LoggingLevelSwitch();
        private readonly ElasticsearchSinkWrapper _elasticsearchSink = new ElasticsearchSinkWrapper();

        #endregion

        /// <summary>
        /// Purges all documents received from the source system for all document types, ensuring they will be resent by the connector at
        /// the next point of processing.
        /// </summary>
        /// <returns></returns>
        public async Task PurgeDocuments()
        {
            // Goes over every DocumentTypeV1 value. The run context is cleared with an await
            // before the in-memory source, failure and fingerprint caches for that type are
            // cleared.
            foreach (DocumentTypeV1 type in Enum.GetValues(typeof(DocumentTypeV1)))
            {
                await ClearLastRunContext(type);
                ClearSource(type);
                ClearFailedDocuments(type);
                ClearDocumentFingerprints(type);
            }

            // Done once after the loop because the set covers all types together.
            _invalidDocumentCache.Clear();
        }

        /// <summary>
        /// Builds all per-instance state before any connection exists; CustomerAgency and
        /// CustomerInterfaceId stay unset until something assigns them later.
        /// </summary>
        public DefaultInterface(InterfaceDelegate<TRunContext> interfaceDelegate, ILogger logger,
            InterfaceConfiguration configuration, IDocumentPatcher documentPatcher)
        {
            _implementorLogger = logger;
            Logger = SetupLogger(logger);

            InterfaceDelegate = interfaceDelegate;

            Configuration = configuration;
            // Serializing and deserializing gives an independent copy of the configuration, so
            // runtime overrides applied to Configuration do not reach _originalConfiguration.
            _originalConfiguration = JsonConvert.DeserializeObject<InterfaceConfiguration>(JsonConvert.SerializeObject(configuration));

            // Backoff and recovery counters start from the configuration given here; a later
            // change to Configuration does not reset them by itself.
            _connectionBackoffTimeInSeconds = Configuration.InitialBackoffInSeconds;
            _recoverAttempts = Configuration.MaxRecoverAttempts;

            _existenceCheckPeriodInSeconds = TimeSpan.FromSeconds(Configuration.ExistenceCheckPeriodInSeconds);

            _documentPatcher = documentPatcher;

            // There are three outcomes: a keyed GoogleMaps client when an ApiKey is set, a keyless
            // client when it is empty, and no client when geocoding is off or the GoogleMaps
            // section is null.
            if (configuration.GoogleMaps != null)
            {
                if(configuration.GoogleMaps.EnableGeocoding)
                {
                    if(!string.IsNullOrEmpty(configuration.GoogleMaps.ApiKey))
                    {
                        _mapsApi = new GoogleMaps(apiKey: configuration.GoogleMaps.ApiKey);
                    }
                    else
                    {
                        Logger.Information("Using free/public Google maps geocoding access");
                        _mapsApi = new GoogleMaps();
                    }

                    Logger.Information("Mapping API is enabled.");
                }
                else
                {
                    Logger.Information("Mapping API is disabled because the InterfaceConfiguration.GoogleMaps.EnableGeocoding setting is not enabled.");
                }


                _enableGeocoding = configuration.GoogleMaps.EnableGeocoding;
            }
            else
            {
                Logger.Information("Mapping API is disabled because the InterfaceConfiguration.GoogleMaps object setting is not set.");
            }

            // One fingerprint cache per listed type, each with its own capacity from
            // DocumentDedupeCacheSettings; a DocumentTypeV1 value not listed here gets no
            // fingerprint cache.
            AddFingerprintCache(DocumentTypeV1.Incident, configuration.DocumentDedupeCacheSettings.IncidentCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.EmergencyResource, configuration.DocumentDedupeCacheSettings.EmergencyResourceCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Jurisdiction1, configuration.DocumentDedupeCacheSettings.Jurisdiction1CacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Jurisdiction2, configuration.DocumentDedupeCacheSettings.Jurisdiction2CacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Jurisdiction3, configuration.DocumentDedupeCacheSettings.Jurisdiction3CacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Position, configuration.DocumentDedupeCacheSettings.PositionCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Agency, configuration.DocumentDedupeCacheSettings.AgencyCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.User, configuration.DocumentDedupeCacheSettings.UserCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.FilterConfiguration, configuration.DocumentDedupeCacheSettings.FilterConfigurationCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Status, configuration.DocumentDedupeCacheSettings.StatusCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Priority, configuration.DocumentDedupeCacheSettings.PriorityCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.EmergencyResourceType, configuration.DocumentDedupeCacheSettings.EmergencyResourceTypeCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Case, configuration.DocumentDedupeCacheSettings.CaseCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Command, configuration.DocumentDedupeCacheSettings.CommandCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Transition, configuration.DocumentDedupeCacheSettings.TransitionCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.GlobalConfiguration, configuration.DocumentDedupeCacheSettings.GlobalConfigurationCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.Message, configuration.DocumentDedupeCacheSettings.MessageCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.QuerySpecification, configuration.DocumentDedupeCacheSettings.QuerySpecificationCacheCapacity);
            AddFingerprintCache(DocumentTypeV1.InterconnectedCadConfiguration, configuration.DocumentDedupeCacheSettings.InterconnectedCadConfigurationCacheCapacity);

            //Populate the set containing documents we will refuse to import
            foreach (DocumentTypeV1 type in Enum.GetValues(typeof(DocumentTypeV1)))
            {
                // Every type gets failure caches of the same capacity and an empty import queue.
                // Dictionary.Add would throw on a repeated key, but each enum value is visited
                // once.
                _failingDocumentImports.Add(type, new LruCache<string, (BaseDocumentModel, int)>(Configuration.ImportFailureCacheCapacity));
                _failedDocumentImports.Add(type, new LruCache<string, DocumentFailureReasonV1>(Configuration.ImportFailureCacheCapacity));
                _queuedDocumentsForImport.Add(type, (new List<BaseDocumentModel>(), new List<(BaseDocumentModel, BaseDocumentModel, string)>()));
            }
        }


        /// <summary>
        /// Passes the notification straight to the current connection and returns its success flag,
        /// after logging the outcome.
        /// </summary>
        public async Task<bool> SendUserDeAuthenticatedNotification(DeAuthenticatedFromAgencyResponseV1 notification)
        {
            using (Logger.Tracer())
            {
                Logger.Debug("De-authenticated user received from connector implementer for {UserExternalId}", notification.UserExternalId);

                bool result = await _connection.PushDeAuthenticatedUserAsync(notification);

                if (result)
                {
                    Logger.Debug("Successfully pushed de-authenticated user {UserExternalId}", notification.UserExternalId);
                }
                else
                {
                    Logger.Warning("Failed to push de-authenticated user {UserExternalId}", notification.UserExternalId);
                }

                return result;
            }
        }

        /// <summary>
        /// Collects valid messages for the next PushMessageCenterDocumentsAsync call instead of
        /// sending them now. It returns true whenever validation completes, even if some messages
        /// were invalid.
        /// </summary>
        public async Task<bool> SendUserNotificationMessage(IEnumerable<MessageV1> messages)
        {
            using (Logger.Tracer())
            {
                var documentType = DocumentTypeV1.Message;
                var documentTypeString = documentType.ToString();

                ValidationResults<MessageV1> results;
                try
                {
                    // ToList always returns a list, so the count is never null here.
                    Logger.Debug(
                        "{Count} {DocumentType} documents received from connector implementer",
                        messages.ToList()?.Count ?? 0,
                        documentTypeString
                    );

                    // Messages are keyed by ExternalId before validation. Each duplicate key is
                    // reported through the callback and logged with
                    // DuplicateDocumentLogMessageTemplate.
                    results = await ValidateDocuments(
                        messages.ToSafeDictionary(
                            p => p.ExternalId,
                            (key, value) =>
                            {
                                Logger.Warning(DuplicateDocumentLogMessageTemplate, documentTypeString, key);
                            }
                        )
                    );

                    Logger.Debug(
                        "Successfully validated {Count} {DocumentType} documents",
                        results.ValidatedList?.Count ?? 0,
                        documentTypeString
                    );

                    // Logged at warning level even when the invalid count is zero.
                    Logger.Warning(
                        "{Count} invalid {DocumentType} documents",
                        results.InvalidList?.Count ?? 0,
                        documentTypeString
                    );
                }
                catch (Exception ex)
                {
                    // Any failure while logging, deduplicating or validating is logged and
                    // rethrown wrapped in a DelegateException, with the original exception as its
                    // inner exception.
                    Logger.Error(ex, "Delegate threw an exception while requesting {DocumentType} documents", documentTypeString);
                    throw new DelegateException("Exception thrown while requesting messages", ex);
                }

                foreach (var message in results.ValidatedList)
                {
                    Logger.Debug("Message {messageid} added to batch, this will be sent during the next PushMessageCenterDocumentsAsync call.", message.ExternalId);
                    // Indexer assignment rather than Add, so a message id that is already pending
                    // is overwritten instead of throwing.
                    _pendingMessageUpdates[message.ExternalId] = message;
                }
            }

            return true;
        }

        #region Run Loop

        /// <summary>
        /// Prepares per-run state, initializes the delegate, then blocks in InternalRunLoop until
        /// it ends. The delegate is disposed only when the loop returns normally; on an exception
        /// the error is logged as fatal and rethrown without calling Dispose.
        /// </summary>
        public async Task Run(
            CancellationToken cancellationToken = default(CancellationToken),
            ICollection<DocumentTypeV1> documentTypes = null
        )
        {
            try
            {
                Logger.Information("InterfaceConfiguration {@Configuration}", this.Configuration);

                // The caller has requested that we reset the progress state of all document types
                if (documentTypes != null && documentTypes.Any())
                {
                    foreach (var documentType in documentTypes)
                    {
                        await ClearLastRunContext(documentType);
                    }
                }

                // Kept across the passes of the run loop: positions and messages wait here for the next push,
                // and each document type's last existence check spaces out the next.
                _lastExistenceCheck = new Dictionary<DocumentTypeV1, DateTimeOffset>();
                _pendingPositionUpdates = new System.Collections.Concurrent.ConcurrentDictionary<string, PositionV1>();
                _pendingMessageUpdates = new System.Collections.Concurrent.ConcurrentDictionary<string, MessageV1>();

                // The delegate is given this instance, the implementor's logger and the live
                // Configuration before the first connection is made.
                this.InterfaceDelegate.Initialize(this, this._implementorLogger, this.Configuration);

                // With no caller token (CancellationToken.None, which is also the default) the
                // source is independent; otherwise cancelling the caller's token also cancels it,
                // and the class can still cancel it on its own.
                _overallCancellationTokenSource = cancellationToken == CancellationToken.None
                    ? new CancellationTokenSource()
                    : CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

                await InternalRunLoop();

                this.InterfaceDelegate.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex, "Fatal error in running the interface Run method.");
                throw;
            }
        }

        /// <summary>
        /// Logs through the static Serilog Log rather than this instance's Logger, cancels the run,
        /// and stores a TerminationRequestedException with the current stack trace for
        /// CheckIfDisconnectedOrCancelled to raise.
        /// </summary>
        public Task OnTerminationRequested(string message)
        {
            Log.Error("OnTerminateRequest was called");
            Log.Fatal(message);

            _overallCancellationTokenSource.Cancel();
            _pendingException = new TerminationRequestedException(message, Environment.StackTrace);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Applies runtime overrides one key at a time, each with its own handler. Any exception is
        /// logged and swallowed, so keys after the failing one in this list are not applied; the
        /// returned task is always already completed.
        /// </summary>
        public Task OnInterfaceConfiguration(IReadOnlyDictionary<CustomerInterfaceConfigurationKeyV1, string> configurations)
        {
            try
            {
                Logger.Debug("Performing runtime interface configuration change");

                if (configurations == null)
                {
                    Logger.Error("Unable to update interface configuration with null");
                    return Task.CompletedTask;
                }

                ConfigurationExtensions.UpdateConfigurationIfSet<CustomerInterfaceLoggingConfigurationV1>(configurations, CustomerInterfaceConfigurationKeyV1.CustomerInterfaceLogging, UpdateLogConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.PushIntervalInMilliseconds, UpdatePushIntervalConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.CommunicationMelvatoResponseTimeoutInMilliSeconds, UpdateCommunicationMelvatoResponseTimeoutConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.CommunicationMaxMelvatoImportExecutionDelays, UpdateCommunicationMaxMelvatoImportExecutionDelaysConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<bool>(configurations, CustomerInterfaceConfigurationKeyV1.CommunicationAllowMelvatoToRequestMoreTime, UpdateCommunicationAllowMelvatoToRequestMoreTimeConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<bool>(configurations, CustomerInterfaceConfigurationKeyV1.MorseLSupportMaxBatchByteSize, UpdateMorseLSupportMaxBatchByteSizeConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.MorseLMaxRecordBatch, UpdateMorseLMaxRecordBatchConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.MorseLMaxRecordBatchByteSize, UpdateMorseLMaxRecordBatchByteSizeConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.MorseLTimeoutInMilliSeconds, UpdateMorseLTimeoutInMillisecondsConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.ExistenceCheckPeriodInSeconds, UpdateExistenceCheckPeriodConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.PositionPushIntervalInSeconds, UpdatePositionPushIntervalConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.InitialBackoffInSeconds, UpdateInitialBackoffConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.MaxBackoffInSeconds, UpdateMaxBackoffConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.MaxRecoverAttempts, UpdateMaxRecoverAttemptsConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.DefaultDocumentSourceCacheCapacity, UpdateDefaultDocumentSourceCacheCapacityConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.ImportFailureCacheCapacity, UpdateImportFailureCacheCapacityConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<int>(configurations, CustomerInterfaceConfigurationKeyV1.ImportFailureThreshold, UpdateImportFailureThresholdConfiguration, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<bool>(configurations, CustomerInterfaceConfigurationKeyV1.DangerouslyEnableDebugLoggingForPatching, UpdateDangerouslyEnableDebugLoggingForPatching, Logger);
                ConfigurationExtensions.OverrideConfigurationIfSet<bool>(configurations, CustomerInterfaceConfigurationKeyV1.DisableDocumentPatching, UpdateDisableDocumentPatching, Logger);

                Logger.Information("Runtime interface configuration change successful");
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Unable to update interface configuration");
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Only stores a RestartRunLoopException; the restart happens when
        /// CheckIfDisconnectedOrCancelled next raises it. With the default delay of 0 the loop
        /// waits zero milliseconds, and a null delay skips the wait.
        /// </summary>
        public Task OnRestartRunLoopRequested(string message, int? restartDelayInMilliseconds = 0)
        {
            Log.Information(message);
            _pendingException = new RestartRunLoopException(message, restartDelayInMilliseconds);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Each pass makes a new connection, runs the update step and tears down. InitializeAsync
        /// sits outside the try, so its exceptions leave Run directly, without teardown or use of a
        /// recovery attempt.
        /// </summary>
        private async Task InternalRunLoop()
        {
            while (!_overallCancellationTokenSource.IsCancellationRequested)
            {
                await InitializeAsync();

                try
                {
                    await UpdateAsync();
                }
                catch (RestartRunLoopException ex)
                {
                    // A restart does not use up a recovery attempt. For example, a requested delay
                    // of 5000 waits five seconds, then the teardown below runs and the next pass
                    // reconnects.
                    if (ex.RestartDelayInMilliseconds.HasValue)
                    {
                        Logger.Information("Delayed restart of run-loop was requested; waiting {RequestedDelayInMilliseconds}", ex.RestartDelayInMilliseconds.Value);
                        await Task.Delay(ex.RestartDelayInMilliseconds.Value);
                    }
                    else
                    {
                        Logger.Information("Restart of run-loop was requested");
                    }
                }
                catch (OperationCanceledException ex)
                {
                    InterfaceState = InterfaceState.StoppedMaintenance;
                    await TeardownAsync();
                    // ExceptionDispatchInfo rethrows the same exception object with its original
                    // stack trace instead of starting a new one.
                    ExceptionDispatchInfo.Capture(ex).Throw();
                }
                catch (DelegateException ex)
                {
                    InterfaceState = InterfaceState.StoppedFatalError;
                    await TeardownAsync();
                    // The inner exception is rethrown rather than the DelegateException wrapper,
                    // so callers of Run see the original failure.
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
                catch (Exception ex)
                {
                    //this doesn't allow for an hour of a lost connection or other maintenance, but I'm not sure how often a receiver would get restarted anyway at this time (operating under assumption)
                    //that this is like a defibrillating needs to be limited so we hit max retry limit immediately
                    _recoverAttempts--;

                    // Logs the attempts left after this decrement.
                    Logger.Error(ex, "Observed exception during Interface update loop - will attempt to recover {RecoverAttempts} more times.", _recoverAttempts);

                    // With MaxRecoverAttempts of 3, three failures leave 2, 1 and then 0, and the
                    // third failure stops the interface.
                    if (_recoverAttempts <= 0)
                    {
                        InterfaceState = InterfaceState.StoppedFatalError;
                        // Cancelling first ensures the while condition cannot start another pass,
                        // even though the throw below already leaves the loop.
                        _overallCancellationTokenSource.Cancel();
                        var fatalException = new Exception("Unrecoverable failures during update loop", ex);
                        Logger.Fatal(fatalException, "Hit Interface recovery attempt maximum - bailing!");
                        await TeardownAsync();
                        throw fatalException;
                    }
                }

                // Runs after a normal return from UpdateAsync, after a restart and after a
                // recoverable error; the three paths that throw have already torn down.
                await TeardownAsync();
            }
        }

        /// <summary>
        /// Runs at the start of every pass, so a new connection is made each time.
        /// </summary>
        private async Task InitializeAsync()
        {
            Logger.Debug("Initializing Interface");
            _connection = await SetupConnection();
            Logger.Information("Version: {Version}", Configuration.Version);

            // Read here, so a changed Configuration.PushIntervalInMilliseconds is picked up when
            // the loop next initializes.
            _updateIntervalInMilliseconds = Configuration.PushIntervalInMilliseconds;
        }

        /// <summary>
        /// Returns true if disconnected; otherwise raises a stored callback exception, then raises
        /// cancellation, and returns false only when none of these apply.
        /// </summary>
        private bool CheckIfDisconnectedOrCancelled()
        {
            // The connection is checked first, so while disconnected a pending exception or a
            // cancellation is not raised by this call.
            if (!_connection.IsConnected)
            {
                return true;
            }

            if (_pendingException != null)
            {
                var pendingException = _pendingException;
                // Cleared before throwing so the same exception is raised only once, not on every
                // later check.
                _pendingException = null;
                ExceptionDispatchInfo.Capture(pendingException).Throw();
            }

            if (_overallCancellationTokenSource.Token.IsCancellationRequested)
            {
                throw new OperationCanceledException("Terminating by request");
            }

            return false;
        }

        #endregion

        #region Validation / CRUD Operations

        public async Task<IEnumerable<CaseV1>> RequestCaseSearchAsync(CaseSearchFilterV1 filterV1)
        {
            // Await is applied before the null-coalescing operator, so a delegate result of null
            // becomes an empty sequence before it is passed to PrepareDocumentsAsync.
            IEnumerable<CaseV1> matchingCases = await InterfaceDelegate.CaseSearchAsync(filterV1) ?? Enumerable.Empty<CaseV1>();
            return await PrepareDocumentsAsync(matchingCases);
        }

    }
#endregion
}
