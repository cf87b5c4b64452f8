/*
 * Forms the base that a connector implementation derives from. Subclasses supply the abstract
 * authentication, document-update, command and validation handlers, and may override the
 * merge-conflict resolvers and query hooks, while the base runs a background media-processing
 * queue. Initialize stores the interface, logger and configuration and starts a polling loop, and
 * Dispose cancels that loop and waits for it to exit. Media requests enter through
 * ProcessMediaUploadNotificationsAsync into a shared pending dictionary. The loop hands them to at
 * most four concurrent processors, never two for the same external document, and each processor
 * downloads the file, calls ProcessMediaFileAsync, then confirms, re-queues or reports failure.
 */
using DotNet.Collections;
using Melvato.Connector.DTO.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melvato.Connector
{
    /// <summary>
    /// Generic over the run-context type that the Request*Async methods receive and return, so each
    /// implementation carries its own progress state between update cycles.
    /// </summary>
    public abstract class InterfaceDelegate<TRunContext> : IDisposable where TRunContext : class, IRunContext, new()
	{
        /// <summary>
        /// Upper bound on media requests processed at the same time; the handler loop polls every
        /// 250 ms while this many are running.
        /// </summary>
        protected internal const int MaxRequestProcessors = 4;
        protected internal const int MaxMediaProcessRequestRetry = 5;

        /// <summary>
        /// Unwrapped task of the handler loop, so waiting on it waits for the loop itself to exit
        /// rather than only its first await.
        /// </summary>
        private Task _mediaRequestHandler;
        /// <summary>
        /// Count of processors currently running; the loop increments it before starting one and
        /// ProcessMediaRequestAsync decrements it when done, both through Interlocked.
        /// </summary>
        private int _mediaRequestProcessorCount;
        /// <summary>
        /// Cancelled by StopMediaRequestHandler; the loop checks it at the top of each pass, and
        /// its token is passed to the download callback so a stop also cancels downloads in
        /// progress.
        /// </summary>
        private CancellationTokenSource _mediaRequestCts;
        /// <summary>
        /// Pending media requests keyed by MediaId, each stored with the download and confirm
        /// callbacks that came with it, so a retried request keeps using the same callbacks.
        /// </summary>
        private ConcurrentOrderedDictionary<Guid, Tuple<MediaProcessRequestV1, DownloadMediaFileCallback, ConfirmMediaProcessedCallback>> _mediaRequests;
        /// <summary>
        /// Remaining retries per MediaId, kept only while a request is between failed attempts; an
        /// entry is created on the first Retry result and removed on success or when the count
        /// reaches zero.
        /// </summary>
        private ConcurrentDictionary<Guid, int> _mediaRetries;
	    /// <summary>
	    /// External document ids whose media is being processed right now; HashSet is not
	    /// thread-safe, so every read and write locks on the set itself.
	    /// </summary>
	    private readonly ISet<string> _documentExternalIdsForMediaInProcess = new HashSet<string>();
        /// <summary>
        /// Backing field for Interface, which the setter allows to be assigned only once.
        /// </summary>
        private IInterface<TRunContext> _interface;

        #region Interface Foundation Implementations
        
        /// <summary>
        /// Authentication, assignment, case search and command execution are supplied by each
        /// implementation; the base adds no behaviour around them.
        /// </summary>
        public abstract Task<AuthenticationResponseV1> AuthenticateUserAsync(AuthenticationRequestV1 authenticationRequest);
        public abstract Task<DeAuthenticationResponseV1> DeAuthenticateUserAsync(DeAuthenticationRequestV1 deAuthenticationRequest);
        public abstract Task<UserAssignmentResponseV1> UserAssignToEmergencyResourceAsync(UserAssignmentRequestV1 assignmentRequestV1);
        public abstract Task<IEnumerable<CaseV1>> CaseSearchAsync(CaseSearchFilterV1 caseSearchfilterV1);
        public abstract Task<ExecuteCommandResponseV1> ExecuteCommandAsync(ExecuteCommandRequestV1 commandRequest);
        /// <summary>
        /// Receives the failures of a document import keyed by string, one failure reason per key,
        /// for the given document type.
        /// </summary>
        public abstract Task OnDocumentImportsFailed(DocumentTypeV1 documentType, IDictionary<string, DocumentFailureReasonV1> failures);
        #endregion

        #region Interface Validation Implementations
        /// <summary>
        /// Each update request takes the run context from the previous cycle and returns the new
        /// context together with the documents found, so an implementation can report only what
        /// changed since that context.
        /// </summary>
        public abstract Task<(TRunContext runContext, IEnumerable<IncidentV1> incidents)> RequestIncidentUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<AgencyV1> agencies)> RequestAgencyUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<UserV1> users)> RequestUserUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<EmergencyResourceV1> emergencyResources)> RequestEmergencyResourcesUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<Jurisdiction1V1> jurisdiction1s)> RequestJurisdiction1sUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<Jurisdiction2V1> jurisdiction2s)> RequestJurisdiction2sUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<Jurisdiction3V1> jurisdiction3s)> RequestJurisdiction3sUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<PositionV1> positions)> RequestPositionsUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<FilterConfigurationV1> filterConfigurations)> RequestFilterConfigurationsAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<StatusV1> statuses)> RequestStatusUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<PriorityV1> priorities)> RequestPriorityUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<EmergencyResourceTypeV1> emergencyResourceTypes)> RequestEmergencyResourceTypeUpdatesAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<CommandV1> commands)> RequestCommandsAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<TransitionV1> transitions)> RequestTransitionsAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<GlobalConfigurationV1> globalConfigurations)> RequestGlobalConfigurationsAsync(TRunContext lastRunContext);
        #endregion

        #region Interface Processing Requests
        /// <summary>
        /// Processing hooks; the existence checks return string identifiers derived from the last
        /// run context.
        /// </summary>
        public abstract Task ProcessDeviceLocationAsync(ProcessDeviceLocationRequestV1 deviceLocation);
        public abstract Task<IEnumerable<string>> RequestIncidentExistenceCheckAsync(TRunContext lastRunContext);
        public abstract Task<IEnumerable<string>> RequestEmergencyResourceExistenceCheckAsync(TRunContext lastRunContext);
        public abstract Task<IEnumerable<string>> RequestIncidentClosedStatuses();
        public abstract Task<(TRunContext runContext, IEnumerable<MessageV1> messageCenterDocuments)> RequestMessageCenterDocumentsAsync(TRunContext lastRunContext);
        public abstract Task<(TRunContext runContext, IEnumerable<QuerySpecificationV1> querySpecifications)> RequestQuerySpecificationsAsync(TRunContext lastRunContext);
        #endregion

        #region Document Event Callbacks
        /// <summary>
        /// Called with the validation results for a batch of documents, once for errors and once on
        /// completion.
        /// </summary>
        public abstract Task OnDocumentValidationError<T>(ValidationResults<T> results) where T : BaseDocumentModel;
        public abstract Task OnDocumentValidationCompleted<T>(ValidationResults<T> results) where T : BaseDocumentModel;
        #endregion

        #region Media Processing
        /// <summary>
        /// Gets the path of the downloaded file, or null when the request has no file; the returned
        /// MediaProcessResultType decides whether the request is confirmed, retried or failed, and
        /// an exception thrown here is treated as Error with no retry.
        /// </summary>
        public abstract Task<MediaProcessRequestResponse> ProcessMediaFileAsync(MediaProcessRequestV1 mediaRequest, string mediaFile);
        /// <summary>
        /// Called once per media request with its final outcome: success, a non-retryable error, or
        /// retries exhausted; intermediate retries do not call it.
        /// </summary>
        internal delegate Task ConfirmMediaProcessedCallback(Guid mediaId, bool success = true, string error = null);
        /// <summary>
        /// Returns the local path of the downloaded file; InternalProcessMediaRequestAsync deletes
        /// that file after each attempt, so a retry downloads it again.
        /// </summary>
        internal delegate Task<string> DownloadMediaFileCallback(MediaProcessRequestV1 request, CancellationToken token);
        #endregion

        // Hook allows test cases to initialize the internal state
        internal void TestHook_Initialize(IInterface<TRunContext> iface, Serilog.ILogger logger, InterfaceConfiguration configuration)
        {
            // Sets state without starting the media handler, so the queue fields stay null until
            // StartMediaRequestHandler runs by another route.
            Interface = iface;
            Configuration = configuration;
            Logger = logger;
        }

        /// <summary>
        /// Must run before any media notification arrives, because it creates the pending
        /// dictionary and retry map; Interface can be set only once, so calling this twice, or
        /// after TestHook_Initialize, throws.
        /// </summary>
        public virtual void Initialize(IInterface<TRunContext> iface, Serilog.ILogger logger, InterfaceConfiguration configuration)
        {
            Interface = iface;
            Configuration = configuration;
            Logger = logger;

            // Starts the loop last, after Interface and Logger are set, because the loop reads
            // both on its first pass.
            StartMediaRequestHandler();
        }
        
        /// <summary>
        /// Stops the media loop and blocks until the loop task has finished; processors already
        /// started are not awaited.
        /// </summary>
        public virtual void Dispose()
        {
            StopMediaRequestHandler();
        }

        /// <summary>
        /// Passes straight through to the interface's purge.
        /// </summary>
        public async Task PurgeDocuments()
        {
            await Interface.PurgeDocuments();
        }

        [Obsolete("Implementers should use OnConnectedAsync instead")]
        public virtual void OnConnected() { }

        /// <summary>
        /// Default does nothing; override to react to a connection with the customer agency and
        /// interface identifiers.
        /// </summary>
        public virtual Task OnConnectedAsync(string customerAgency, Guid customerAgencyId, Guid customerInterfaceId)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Default does nothing; receives the exception that caused the disconnect.
        /// </summary>
        public virtual Task OnDisconnectedAsync(Exception exception)
        {
            return Task.CompletedTask;
        }
        
        [Obsolete("Implementers should use OnDisconnectedAsync instead")]
        public virtual void OnDisconnected(Exception exception) { }


        /// <summary>
        /// Throws unless overridden; progress is reported through the supplied NCIC progress
        /// object.
        /// </summary>
        public virtual Task ExecuteRawNcicQueryAsync(ExecuteQueryRequest queryRequest, DTO.Models.Queries.Ncic.NcicQueryProgress progress)
        {
            throw new NotImplementedException();
        }

        // Record Queries
        /// <summary>
        /// Override to implement a person summary query.
        /// </summary>
        /// <param name="queryRequest">The query request</param>
        /// <returns></returns>
        public virtual Task<DTO.Models.Queries.Records.PersonSummaryQueryResponseV1> ExecutePersonSummaryQueryAsync(ExecuteQueryRequest queryRequest)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Override to implement a person detail query.
        /// </summary>
        /// <param name="queryRequest">The query request</param>
        /// <returns></returns>
        public virtual Task<DTO.Models.Queries.Records.PersonDetailQueryResponseV1> ExecutePersonDetailQueryAsync(ExecuteQueryRequest queryRequest)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Override to implement a organization summary query.
        /// </summary>
        /// <param name="queryRequest">The query request</param>
        /// <returns></returns>
        public virtual Task<DTO.Models.Queries.Records.OrganizationSummaryQueryResponseV1> ExecuteOrganizationSummaryQueryAsync(ExecuteQueryRequest queryRequest)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Override to implement a organization detail query.
        /// </summary>
        /// <param name="queryRequest">The query request</param>
        /// <returns></returns>
        public virtual Task<DTO.Models.Queries.Records.OrganizationDetailQueryResponseV1> ExecuteOrganizationDetailQueryAsync(ExecuteQueryRequest queryRequest)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Override to implement a vehicle summary query.
        /// </summary>
        /// <param name="queryRequest">The query request</param>
        /// <returns></returns>
        public virtual Task<DTO.Models.Queries.Records.VehicleSummaryQueryResponseV1> ExecuteVehicleSummaryQueryAsync(ExecuteQueryRequest queryRequest)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Override to implement a vehicle detail query.
        /// </summary>
        /// <param name="queryRequest">The query request</param>
        /// <returns></returns>
        public virtual Task<DTO.Models.Queries.Records.VehicleDetailQueryResponseV1> ExecuteVehicleDetailQueryAsync(ExecuteQueryRequest queryRequest)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Override to implement a address summary query.
        /// </summary>
        /// <param name="queryRequest">The query request</param>
        /// <returns></returns>
        public virtual Task<DTO.Models.Queries.Records.AddressSummaryQueryResponseV1> ExecuteAddressSummaryQueryAsync(ExecuteQueryRequest queryRequest)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Override to implement a address detail query.
        /// </summary>
        /// <param name="queryRequest">The query request</param>
        /// <returns></returns>
        public virtual Task<DTO.Models.Queries.Records.AddressDetailQueryResponseV1> ExecuteAddressDetailQueryAsync(ExecuteQueryRequest queryRequest)
        {
            throw new NotImplementedException();
        }

        #region Conflict Resolution

        /// <summary>
        /// Returns the winning document first and the other second: with JointDocumentUpdate
        /// enabled the original wins, otherwise the joint document wins.
        /// </summary>
        private (T dispatchDocument, T otherDocument) ResolveDispatchAndOtherDocument<T>(T original, T jointDocument) where T : BaseDocumentModel
        {
            // The feature flag is read on every call, so changing the configuration changes which
            // side wins without any other state.
            if (Configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.JointDocumentUpdate))
            {
                return (original, jointDocument);
            }

            return (jointDocument, original);
        }

        /// <summary>
        /// Same choice as ResolveDispatchAndOtherDocument, keeping only the winner; the losing
        /// document is discarded whole.
        /// </summary>
        private T ResolveDispatchDocument<T>(T original, T jointDocument) where T : BaseDocumentModel
        {
            if (Configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.JointDocumentUpdate))
            {
                return original;
            }

            return jointDocument;
        }

        /// <summary>
        /// The default resolvers below return one side whole, chosen by the JointDocumentUpdate
        /// feature; override to merge fields instead.
        /// </summary>
        public virtual Task<IncidentV1> ResolveIncidentMergeConflictAsync(IncidentV1 original, IncidentV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<EmergencyResourceV1> ResolveEmergencyResourceMergeConflictAsync(EmergencyResourceV1 original, EmergencyResourceV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<Jurisdiction1V1> ResolveJurisdiction1MergeConflictAsync(Jurisdiction1V1 original, Jurisdiction1V1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<Jurisdiction2V1> ResolveJurisdiction2MergeConflictAsync(Jurisdiction2V1 original, Jurisdiction2V1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<Jurisdiction3V1> ResolveJurisdiction3MergeConflictAsync(Jurisdiction3V1 original, Jurisdiction3V1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<PositionV1> ResolvePositionMergeConflictAsync(PositionV1 original, PositionV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<AgencyV1> ResolveAgencyMergeConflictAsync(AgencyV1 original, AgencyV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        /// <summary>
        /// Returns the winning document with its permissions and capabilities replaced by the
        /// combination of both sides, winner's entries first; every other field comes from the
        /// winner alone.
        /// </summary>
        public virtual Task<UserV1> ResolveUserMergeConflictAsync(UserV1 original, UserV1 jointDocument)
        {
            (var dispatchDocument, var otherDocument) = ResolveDispatchAndOtherDocument(original, jointDocument);

            // Entries go into an ordered set, so a permission present on both sides appears once,
            // in the position where the winner had it.
            var jurisdictionXvalues = new DotNet.Collections.OrderedSet<string>();
            // A null list on either side counts as empty, so a user with no permissions on one
            // side still receives the other side's entries.
            foreach (var capability in (dispatchDocument.Permissions ?? Enumerable.Empty<string>()).Concat(otherDocument.Permissions ?? Enumerable.Empty<string>()))
            {
                jurisdictionXvalues.Add(capability);
            }

            // The winning document is changed in place, so the caller's original or joint instance
            // is the one modified and returned.
            dispatchDocument.Permissions = jurisdictionXvalues;

            var userCapabilities = new DotNet.Collections.OrderedSet<UserCapabilitiesV1>();
            // Capabilities are combined the same way, winner's first; how duplicates collapse
            // depends on the equality of UserCapabilitiesV1.
            foreach (var capability in (dispatchDocument.Capabilities ?? Enumerable.Empty<UserCapabilitiesV1>()).Concat(otherDocument.Capabilities ?? Enumerable.Empty<UserCapabilitiesV1>()))
            {
                userCapabilities.Add(capability);
            }

            dispatchDocument.Capabilities = userCapabilities;
            return Task.FromResult(dispatchDocument);
        }

        public virtual Task<FilterConfigurationV1> ResolveFilterConfigurationMergeConflictAsync(FilterConfigurationV1 original, FilterConfigurationV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<StatusV1> ResolveStatusMergeConflictAsync(StatusV1 original, StatusV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<PriorityV1> ResolvePriorityMergeConflictAsync(PriorityV1 original, PriorityV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<EmergencyResourceTypeV1> ResolveEmergencyResourceTypeMergeConflictAsync(EmergencyResourceTypeV1 original, EmergencyResourceTypeV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<CaseV1> ResolveCaseMergeConflictAsync(CaseV1 original, CaseV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<CommandV1> ResolveCommandMergeConflictAsync(CommandV1 original, CommandV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<TransitionV1> ResolveTransitionMergeConflictAsync(TransitionV1 original, TransitionV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        /// <summary>
        /// Merges the two configurations permissively: each Allow flag ends up true when either
        /// side allows it, and the result is the winning document changed in place.
        /// </summary>
        public virtual Task<GlobalConfigurationV1> ResolveGlobalConfigurationMergeConflictAsync(GlobalConfigurationV1 original, GlobalConfigurationV1 jointDocument)
        {
            var (dispatchDocument, otherDocument) = ResolveDispatchAndOtherDocument(original, jointDocument);
            // OR-combining means a feature enabled on only one side is enabled in the result; for
            // example AllowDispatch false on the winner and true on the other gives true.
            dispatchDocument.AllowUserAssignment |= otherDocument.AllowUserAssignment;
            dispatchDocument.AllowAddNarrativeToCfs |= otherDocument.AllowAddNarrativeToCfs;
            dispatchDocument.AllowDispatch |= otherDocument.AllowDispatch;
            dispatchDocument.AllowMediaUpload |= otherDocument.AllowMediaUpload;
            dispatchDocument.AllowCaseSearch |= otherDocument.AllowCaseSearch;
            dispatchDocument.AllowStatusing |= otherDocument.AllowStatusing;
            dispatchDocument.AllowPostionAvl |= otherDocument.AllowPostionAvl;
            dispatchDocument.AllowUserLogoff |= otherDocument.AllowUserLogoff;
            dispatchDocument.AllowDeviceAvlTransmission |= otherDocument.AllowDeviceAvlTransmission;
            dispatchDocument.AllowUserNotificationMessages |= otherDocument.AllowUserNotificationMessages;
            dispatchDocument.AllowQuery |= otherDocument.AllowQuery;
            dispatchDocument.AllowNcicQuery |= otherDocument.AllowNcicQuery;
            dispatchDocument.AllowRecordQuery |= otherDocument.AllowRecordQuery;
            dispatchDocument.AllowViewingClosedCalls |= otherDocument.AllowViewingClosedCalls;

            // When either side has no Authentication block, the winner's block is kept unchanged,
            // including when the winner's is null.
            if (dispatchDocument.Authentication != null && otherDocument.Authentication != null)
            {
                // LDAP is required only when both sides require it; this runs first, so the next
                // line sees the combined value.
                dispatchDocument.Authentication.RequireLdapAuthentication &= otherDocument.Authentication.RequireLdapAuthentication;
                // LDAP is allowed when either side allows it or the other side requires it. For
                // example, winner Require true and Allow false with other Require false and Allow
                // false gives Require false and Allow false, while other Allow true would give
                // Allow true.
                dispatchDocument.Authentication.AllowLdapAuthentication = dispatchDocument.Authentication.RequireLdapAuthentication || otherDocument.Authentication.RequireLdapAuthentication || dispatchDocument.Authentication.AllowLdapAuthentication || otherDocument.Authentication.AllowLdapAuthentication;
            }

            return Task.FromResult(dispatchDocument);
        }

        public virtual Task<MessageV1> ResolveMessageMergeConflictAsync(MessageV1 original, MessageV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<QuerySpecificationV1> ResolveQuerySpecificationMergeConflictAsync(QuerySpecificationV1 original, QuerySpecificationV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        public virtual Task<InterconnectedCadConfigurationV1> ResolveInterconnectedCadConfigurationMergeConflictAsync(InterconnectedCadConfigurationV1 original, InterconnectedCadConfigurationV1 jointDocument)
        {
            return Task.FromResult(ResolveDispatchDocument(original, jointDocument));
        }

        #endregion

        /// <summary>
        /// Default does nothing; override to run work on each update cycle.
        /// </summary>
        public virtual async Task UpdateAsync()
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Logger and Configuration are set only through Initialize or TestHook_Initialize.
        /// </summary>
        public Serilog.ILogger Logger { get; private set; }
	    public InterfaceConfiguration Configuration { get; private set; }

        /// <summary>
        /// Creates fresh queue state and starts the loop that moves pending media requests into
        /// processors.
        /// </summary>
        private void StartMediaRequestHandler()
        {
            _mediaRequestCts = new CancellationTokenSource();
            _mediaRequests = new ConcurrentOrderedDictionary<Guid, Tuple<MediaProcessRequestV1, DownloadMediaFileCallback, ConfirmMediaProcessedCallback>>();
            _mediaRetries = new ConcurrentDictionary<Guid, int>();
            // The async lambda is wrapped in a Task<Task>, so the outer task finishes at the first
            // await; Unwrap below yields a task that completes only when the loop exits.
            var mediaRequestHandler = new Task<Task>(async () =>
            {
                // Checked only once per pass, and the delays below do not take the token, so a
                // stop can take up to about one second to be seen.
                while (!_mediaRequestCts.IsCancellationRequested)
                {
                    // Queued requests wait, checked once a second, until the interface reaches
                    // Connected. Nothing is dropped meanwhile.
                    if (Interface.InterfaceState != InterfaceState.Connected)
                    {
                        await Task.Delay(1000);
                        continue;
                    }

                    // Logs the pending count, the running count and the cap on every connected
                    // pass, including the passes that then wait.
                    Logger.Verbose("{Count} pending processing; {ActiveRequests} / {MaxRequests}", _mediaRequests.Count, _mediaRequestProcessorCount, MaxRequestProcessors);
                    // At the cap, for example four running with four allowed, no new request is
                    // taken until a processor finishes and decrements the count.
                    if (_mediaRequestProcessorCount >= MaxRequestProcessors)
                    {
                        await Task.Delay(250);
                        continue;
                    }

                    // Picks the first pending request whose external document has no media in
                    // progress, so media for one document is handled one at a time while other
                    // documents proceed.
                    var requestCallbacks = _mediaRequests.Values.FirstOrDefault(v => { lock (_documentExternalIdsForMediaInProcess) return !_documentExternalIdsForMediaInProcess.Contains(v.Item1.ExternalDocumentId); });

                    // Waits when nothing is pending, when every pending request belongs to a busy
                    // document, or when the chosen entry is no longer in the dictionary by the
                    // time TryRemove runs.
                    if (_mediaRequests.Count == 0 || requestCallbacks == null || !_mediaRequests.TryRemove(requestCallbacks.Item1.MediaId, out var requestCallback))
                    {
                        await Task.Delay(250);
                        continue;
                    }
                    
                    // The increment comes before the processor starts, so the next pass sees the
                    // slot as taken even before the processor marks its document.
                    Interlocked.Increment(ref _mediaRequestProcessorCount);
                    // Not awaited: the loop continues at once, and the processor count and
                    // in-process document set are what limit concurrency.
                    ProcessMediaRequestAsync(requestCallback.Item1, requestCallback.Item2, requestCallback.Item3);
                }
            });

            mediaRequestHandler.Start();
            _mediaRequestHandler = mediaRequestHandler.Unwrap();
        }

        private void StopMediaRequestHandler()
        {
            // Requests cancellation without throwing on the first callback exception; the loop
            // sees it at its next pass.
            _mediaRequestCts.Cancel(false);
            // Blocks the caller until the unwrapped loop task ends; it does not wait for
            // processors already running.
            _mediaRequestHandler.Wait();
        }

        /// <summary>
        /// Only enqueues the requests with their callbacks and returns a completed task; processing
        /// happens later on the handler loop, once the interface is connected and a slot is free.
        /// </summary>
        internal Task ProcessMediaUploadNotificationsAsync(MediaProcessRequestV1[] mediaRequests, DownloadMediaFileCallback downloadMediaFileCallback, ConfirmMediaProcessedCallback confirmMediaProcessedCallback)
        {
            Logger.Debug("Received {Count} media process requests", mediaRequests.Length);
           
            foreach (var r in mediaRequests)
            {
                // Requests are keyed by MediaId, so later lookups, removals and retry counts all
                // use the same id.
                _mediaRequests.Add(r.MediaId, new Tuple<MediaProcessRequestV1, DownloadMediaFileCallback, ConfirmMediaProcessedCallback>(r, downloadMediaFileCallback, confirmMediaProcessedCallback));
            }
                
            Logger.Debug("Have {Count} pending media process requests", _mediaRequests.Count);
           
            return Task.CompletedTask;
        }

        /// <summary>
        /// Marks the request's external document busy, runs the request, then clears the mark and
        /// releases the processor slot.
        /// </summary>
        internal virtual async Task ProcessMediaRequestAsync(MediaProcessRequestV1 mediaRequest, DownloadMediaFileCallback downloadMediaFileCallback, ConfirmMediaProcessedCallback confirmMediaProcessedCallback)
        {
            // Marking the document before processing means a retry queued during this run cannot
            // be picked up until this run finishes and removes the mark.
            lock (_documentExternalIdsForMediaInProcess)
                _documentExternalIdsForMediaInProcess.Add(mediaRequest.ExternalDocumentId);

            try
            {
                // Exceptions are caught and logged, so the cleanup below runs after any failure
                // and the slot is returned.
                await InternalProcessMediaRequestAsync(mediaRequest, downloadMediaFileCallback, confirmMediaProcessedCallback);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Unhandled exception thrown by InternalProcessMediaRequestAsync");
            }
            
            lock (_documentExternalIdsForMediaInProcess)
                _documentExternalIdsForMediaInProcess.Remove(mediaRequest.ExternalDocumentId);
            // Frees the slot taken by the handler loop; without this, four stuck slots would stop
            // all media processing.
            Interlocked.Decrement(ref _mediaRequestProcessorCount);
        }

        /// <summary>
        /// Downloads and processes a media request, then confirms the result.
        /// </summary>
        /// <param name="mediaRequest"></param>
        /// <param name="downloadMediaFileCallback"></param>
        /// <param name="confirmMediaProcessedCallback"></param>
        /// <returns></returns>
        private async Task InternalProcessMediaRequestAsync(MediaProcessRequestV1 mediaRequest, DownloadMediaFileCallback downloadMediaFileCallback, ConfirmMediaProcessedCallback confirmMediaProcessedCallback)
        {
            Logger.Debug("Processing media request {MediaId} of {MediaType}", mediaRequest.MediaId, mediaRequest.MediaType);
            // Starts as Success, so a request with no file goes straight to ProcessMediaFileAsync
            // with a null path.
            MediaProcessRequestResponse response = new MediaProcessRequestResponse { MediaProcessResultType = MediaProcessResultType.Success };
            string mediaFile = null;

            try
            {
                // Only requests that carry a file are downloaded; the download receives the
                // handler's token, so stopping the handler can cancel it.
                if (mediaRequest.HasFile)
                {
                    try
                    {
                        mediaFile = await downloadMediaFileCallback(mediaRequest, _mediaRequestCts.Token);

                        response = new MediaProcessRequestResponse { MediaProcessResultType = MediaProcessResultType.Success };
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e, "Exception occurred during download media file {MediaId}\n{Error}\n{StackTrace}", mediaRequest.MediaId, e.Message, e.StackTrace);
                        // A failed download becomes Retry and skips ProcessMediaFileAsync; the
                        // failure is not confirmed unless retries run out.
                        response = new MediaProcessRequestResponse { Message = e.Message, MediaProcessResultType = MediaProcessResultType.Retry };
                    }
                }
                
                // ProcessMediaFileAsync runs only when no download failed, and its response
                // replaces the default Success.
                if (response.MediaProcessResultType == MediaProcessResultType.Success)
                    response = await ProcessMediaFileAsync(mediaRequest, mediaFile);
            }
            catch (Exception e)
            {
                Logger.Error(e, "Exception occurred during media process request {MediaId}\n{Error}\n{StackTrace}", mediaRequest.MediaId, e.Message, e.StackTrace);
                // An exception from ProcessMediaFileAsync becomes Error, which is not retried,
                // unlike a download failure.
                response = new MediaProcessRequestResponse { Message = e.Message, MediaProcessResultType = MediaProcessResultType.Error };
            }

            switch (response.MediaProcessResultType)
            {
                case MediaProcessResultType.Success:
                    {
                        // Confirms success with an empty message, then clears any retry count left
                        // from earlier failed attempts.
                        await InvokeConfirmMediaProcessedCallback(mediaRequest.MediaId, true, "", confirmMediaProcessedCallback);
                        _mediaRetries.TryRemove(mediaRequest.MediaId, out _);
                        Logger.Debug("Finishing processing media request {MediaId} of {MediaType}", mediaRequest.MediaId, mediaRequest.MediaType);
                        break;
                    }
                case MediaProcessResultType.Error:
                    {
                        Logger.Warning("Exhaustively failed to process media process request {MediaId}; won't retry", mediaRequest.MediaId);
                        // Error is final: the request is confirmed as failed and the failure hook
                        // is called without a retry.
                        await InvokeConfirmMediaProcessedCallback(mediaRequest.MediaId, false, response.Message, confirmMediaProcessedCallback);
                        await ProcessMediaFileFailureAsync(mediaRequest, mediaFile, response.Message);
                        
                        break;
                    }
                case MediaProcessResultType.Retry:
                    {
                        // Re-queues the request while retries remain and returns how many remain
                        // after this failure; zero means the retries are spent.
                        var numberOfRetries = await SubmitRequestForRetryAsync(mediaRequest, downloadMediaFileCallback, confirmMediaProcessedCallback);

                        if (numberOfRetries > 0)
                        {
                            Logger.Warning("Failed to process media process request {MediaId}; will retry {RetryCount} times", mediaRequest.MediaId, numberOfRetries);
                            break;
                        }
                      
                        // With no retries left, the last failure message is confirmed and passed
                        // to the failure hook, the same as a direct Error.
                        await InvokeConfirmMediaProcessedCallback(mediaRequest.MediaId, false, response.Message, confirmMediaProcessedCallback);
                        await ProcessMediaFileFailureAsync(mediaRequest, mediaFile, response.Message);
                       
                        break;
                    }
            }

            // The downloaded file is removed after every attempt, including one that was
            // re-queued, so each retry downloads again.
            if (!string.IsNullOrEmpty(mediaFile) && File.Exists(mediaFile))
                File.Delete(mediaFile);
        }

        /// <summary>
        /// Exceptions from the confirm callback are logged and swallowed, so a failing confirmation
        /// does not prevent the file cleanup that follows it.
        /// </summary>
        private async Task InvokeConfirmMediaProcessedCallback(Guid mediaId, bool success, string message, ConfirmMediaProcessedCallback confirmMediaProcessedCallback)
        {
            try
            {
                await confirmMediaProcessedCallback(mediaId, success, message);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Failed confirming media failure request for media process request {MediaId}\n{Error}\n{StackTrace}", mediaId, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Called when a media process request has failed.
        /// </summary>
        /// <param name="mediaRequest"></param>
        /// <param name="mediaFile"></param>
        /// <param name="exceptionMessage"></param>
        /// <returns></returns>
        protected internal virtual Task ProcessMediaFileFailureAsync(MediaProcessRequestV1 mediaRequest, string mediaFile, string exceptionMessage)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Counts down the retries for one MediaId and re-queues the request while any remain.
        /// Traced: the first failure stores 4 and returns 4, later failures return 3, 2, 1, then 0,
        /// so a request is attempted at most five times.
        /// </summary>
        private Task<int> SubmitRequestForRetryAsync(MediaProcessRequestV1 mediaRequest, DownloadMediaFileCallback downloadMediaFileCallback, ConfirmMediaProcessedCallback confirmMediaProcessedCallback)
        {
            var numberOfRetries = 4;
            // No entry means this is the first failure of this request, or its earlier count was
            // already cleared.
            if (!_mediaRetries.ContainsKey(mediaRequest.MediaId))
            {
                _mediaRetries[mediaRequest.MediaId] = numberOfRetries;
            }
            else
            {
                // Math.Max keeps the count from going below zero.
                numberOfRetries = Math.Max(_mediaRetries[mediaRequest.MediaId] - 1, 0);
                _mediaRetries[mediaRequest.MediaId] = numberOfRetries;
                // The entry is removed when the count reaches zero, so a later request with the
                // same MediaId starts again at four.
                if (numberOfRetries == 0)
                    _mediaRetries.TryRemove(mediaRequest.MediaId, out _);
            }

            // The re-queued entry keeps its original callbacks; it goes back into the pending
            // dictionary and waits for the loop like any new request.
            if (numberOfRetries > 0)
                _mediaRequests.Add(mediaRequest.MediaId, new Tuple<MediaProcessRequestV1, DownloadMediaFileCallback, ConfirmMediaProcessedCallback>(mediaRequest, downloadMediaFileCallback, confirmMediaProcessedCallback));

            return Task.FromResult(numberOfRetries);
        }

        /// <summary>
        /// Sets the interface on startup.  This cannot be set more than once.
        /// </summary>
        public IInterface<TRunContext> Interface
        {
            // Null until Initialize or TestHook_Initialize assigns it.
            get { return _interface; }
            set
            {
                // A second assignment throws, even one with the same value.
                if (_interface != null)
                    throw new Exception("Interface can only be set once.");

                // A null value throws and leaves the field unset, so a later call may still assign
                // a valid interface.
                _interface = value ?? throw new Exception("Interface cannot be set to null.");
            }
        }

        /// <summary>
        /// Reads the count of running media processors at the moment of the call.
        /// </summary>
        internal int MediaRequestProcessorCount()
        {
            return _mediaRequestProcessorCount;
        }
    }
}
