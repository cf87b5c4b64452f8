/*
 * Builds the interface's combined logger, applies configuration updates pushed at runtime, and
 * runs the push cycles for positions, incidents and emergency resources. Each updater takes a
 * nullable value, and null falls back to the matching value in _originalConfiguration, so clearing
 * an override restores the starting setting; some updaters also refresh a cached private field.
 * The three push cycles share one pipeline: read the last run context, request and validate
 * documents, prepare them, drop those whose fingerprints were already sent, generate patches, push
 * them, process the response, cache fingerprints and only then save the new run context. An
 * exception thrown before the last step leaves the previous run context in place, so the same
 * window is requested again on the next cycle. Positions also pass through a pending queue with a
 * per-position send throttle.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Newtonsoft.Json;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.DTO;
using Melvato.Connector.Logging;
using Melvato.Crypto;
using Melvato.Lib;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DotNet.Collections.Generic;
using Melvato.Connector.DTO.InterfaceConfiguration;
using Melvato.Lib.Extensions;
using System.ComponentModel.DataAnnotations;
using CommunicationConfiguration = Melvato.Connector.DTO.Models.CommunicationSettings;

namespace Melvato.Connector
{
    public partial class DefaultInterface<TRunContext> : IInterface<TRunContext>, IInterfaceInternalDelegate, IDisposable
        where TRunContext : class, IRunContext, new()
    {
        /// <summary>
        /// Two loggers are chained: the inner one writes only to _elasticsearchSink and is filtered
        /// by _loggingLevelSwitch, while the outer one passes every event at Verbose to both the
        /// implementor's logger and the inner one. Runtime level changes therefore affect only the
        /// Elasticsearch branch, and the implementor's logger keeps applying its own minimum level.
        /// </summary>
        private ILogger SetupLogger(ILogger implementorLogger)
        {
            // The enricher and the level switch are shared fields, so later changes to them from
            // UpdateLogConfiguration apply to this logger without rebuilding it.
            var controlledLogger = new LoggerConfiguration()
                .MinimumLevel.ControlledBy(_loggingLevelSwitch)
                .Enrich.With(_logEventEnricher)
                .WriteTo.Sink(_elasticsearchSink)
                .CreateLogger();

            return new LoggerConfiguration()
                .MinimumLevel.Verbose()
                .WriteTo.Logger(implementorLogger, restrictedToMinimumLevel: LogEventLevel.Verbose)
                .WriteTo.Logger(controlledLogger, restrictedToMinimumLevel: LogEventLevel.Verbose)
                .CreateLogger();
        }

        /// <summary>
        /// Updates the three shared logging objects in place: the enricher's stack name, the level
        /// switch and the sink configuration.
        /// </summary>
        private void UpdateLogConfiguration(DTO.InterfaceConfiguration.CustomerInterfaceLoggingConfigurationV1 logConfiguration)
        {
            _logEventEnricher.Stack = logConfiguration.StackName;
            var logLevelMap = new Dictionary<CustomerInterfaceLogLevelV1, LogEventLevel>
            {
                { CustomerInterfaceLogLevelV1.Verbose, Serilog.Events.LogEventLevel.Verbose },
                { CustomerInterfaceLogLevelV1.Debug, Serilog.Events.LogEventLevel.Debug },
                { CustomerInterfaceLogLevelV1.Information, Serilog.Events.LogEventLevel.Information },
                { CustomerInterfaceLogLevelV1.Warning, Serilog.Events.LogEventLevel.Warning },
                { CustomerInterfaceLogLevelV1.Error, Serilog.Events.LogEventLevel.Error },
                { CustomerInterfaceLogLevelV1.Fatal, Serilog.Events.LogEventLevel.Fatal }
            };
            // If the level has no entry in the map, TryGetValue leaves logLevel at
            // default(LogEventLevel), which is Verbose, so an unmapped value opens the
            // Elasticsearch branch to every event.
            logLevelMap.TryGetValue(logConfiguration.LogLevel, out var logLevel);
            _loggingLevelSwitch.MinimumLevel = logLevel;

            _elasticsearchSink.Configuration = logConfiguration;
        }

        /// <summary>
        /// Besides updating Configuration, the value is copied to _updateIntervalInMilliseconds.
        /// For example, a null update with an original interval of 5000 sets both back to 5000.
        /// </summary>
        private void UpdatePushIntervalConfiguration(int? pushIntervalInMilliseconds)
        {
            var newPushInterval = pushIntervalInMilliseconds ?? _originalConfiguration.PushIntervalInMilliseconds;

            Configuration.PushIntervalInMilliseconds = newPushInterval;
            _updateIntervalInMilliseconds = Configuration.PushIntervalInMilliseconds;
        }

        /// <summary>
        /// Like the other Communication and MorseL updaters below, this changes only the
        /// Configuration object and keeps no cached copy.
        /// </summary>
        private void UpdateCommunicationMelvatoResponseTimeoutConfiguration(int? melvatoResponseTimeoutInMilliseconds)
        {
            var newMelvatoResponseTimeoutInMilliSeconds = melvatoResponseTimeoutInMilliseconds ?? _originalConfiguration.Communication.MelvatoResponseTimeoutInMilliSeconds;

            Configuration.Communication.MelvatoResponseTimeoutInMilliSeconds = newMelvatoResponseTimeoutInMilliSeconds;
        }

        private void UpdateCommunicationMaxMelvatoImportExecutionDelaysConfiguration(int? maxMelvatoImportExecutionDelays)
        {
            var newMaxMelvatoImportExecutionDelays = maxMelvatoImportExecutionDelays ?? _originalConfiguration.Communication.MaxMelvatoImportExecutionDelays;

            Configuration.Communication.MaxMelvatoImportExecutionDelays = newMaxMelvatoImportExecutionDelays;
        }

        private void UpdateCommunicationAllowMelvatoToRequestMoreTimeConfiguration(bool? allowMelvatoToRequestMoreTime)
        {
            var newAllowMelvatoToRequestMoreTime = allowMelvatoToRequestMoreTime ?? _originalConfiguration.Communication.AllowMelvatoToRequestMoreTime;

            Configuration.Communication.AllowMelvatoToRequestMoreTime = newAllowMelvatoToRequestMoreTime;
        }

        private void UpdateMorseLSupportMaxBatchByteSizeConfiguration(bool? supportMaxBatchByteSize)
        {
            var newSupportMaxBatchByteSize = supportMaxBatchByteSize ?? _originalConfiguration.MorseL.SupportMaxBatchByteSize;

            Configuration.MorseL.SupportMaxBatchByteSize = newSupportMaxBatchByteSize;
        }

        private void UpdateMorseLMaxRecordBatchConfiguration(int? maxRecordBatch)
        {
            var newMaxRecordBatch = maxRecordBatch ?? _originalConfiguration.MorseL.MaxRecordBatch;

            Configuration.MorseL.MaxRecordBatch = newMaxRecordBatch;
        }

        private void UpdateMorseLMaxRecordBatchByteSizeConfiguration(int? maxRecordBatchByteSize)
        {
            var newMaxRecordBatchByteSize = maxRecordBatchByteSize ?? _originalConfiguration.MorseL.MaxRecordBatchByteSize;

            Configuration.MorseL.MaxRecordBatchByteSize = newMaxRecordBatchByteSize;
        }

        private void UpdateMorseLTimeoutInMillisecondsConfiguration(int? timeoutInMilliseconds)
        {
            var newTimeoutInMilliSeconds = timeoutInMilliseconds ?? _originalConfiguration.MorseL.TimeoutInMilliSeconds;

            Configuration.MorseL.TimeoutInMilliSeconds = newTimeoutInMilliSeconds;
        }

        private void UpdateExistenceCheckPeriodConfiguration(int? existenceCheckPeriodInSeconds)
        {
            var newExistenceCheckPeriod = existenceCheckPeriodInSeconds ?? _originalConfiguration.ExistenceCheckPeriodInSeconds;

            Configuration.ExistenceCheckPeriodInSeconds = newExistenceCheckPeriod;
            // The seconds value is also cached as a TimeSpan, so an update of 30 gives a 30-second
            // existence-check period.
            _existenceCheckPeriodInSeconds = TimeSpan.FromSeconds(Configuration.ExistenceCheckPeriodInSeconds);
        }

        private void UpdatePositionPushIntervalConfiguration(int? positionPushIntervalInSeconds)
        {
            var newPositionPushInterval = positionPushIntervalInSeconds ?? _originalConfiguration.PositionPushIntervalInSeconds;

            Configuration.PositionPushIntervalInSeconds = newPositionPushInterval;
        }

        private void UpdateInitialBackoffConfiguration(int? initialBackoffInSeconds)
        {
            var newInitialBackoff = initialBackoffInSeconds ?? _originalConfiguration.InitialBackoffInSeconds;

            Configuration.InitialBackoffInSeconds = newInitialBackoff;
            // Resets the current backoff to the new initial value, so any backoff already under
            // way restarts from the updated starting point.
            _connectionBackoffTimeInSeconds = Configuration.InitialBackoffInSeconds;
        }

        /// <summary>
        /// Only the ceiling changes here; the current backoff in _connectionBackoffTimeInSeconds is
        /// left as it is.
        /// </summary>
        private void UpdateMaxBackoffConfiguration(int? maxBackoffInSeconds)
        {
            var newMaxBackoff = maxBackoffInSeconds ?? _originalConfiguration.MaxBackoffInSeconds;

            Configuration.MaxBackoffInSeconds = newMaxBackoff;
        }

        private void UpdateMaxRecoverAttemptsConfiguration(int? maxRecoverAttempts)
        {
            var newMaxRecoverAttempts = maxRecoverAttempts ?? _originalConfiguration.MaxRecoverAttempts;

            Configuration.MaxRecoverAttempts = newMaxRecoverAttempts;
            // The remaining-attempt counter is refilled to the new maximum, so an update also
            // resets how many recover attempts remain.
            _recoverAttempts = Configuration.MaxRecoverAttempts;
        }

        private void UpdateDefaultDocumentSourceCacheCapacityConfiguration(int? defaultDocumentSourceCacheCapacity)
        {
            var newDefaultDocumentSourceCacheCapacity = defaultDocumentSourceCacheCapacity ?? _originalConfiguration.DefaultDocumentSourceCacheCapacity;

            Configuration.DefaultDocumentSourceCacheCapacity = newDefaultDocumentSourceCacheCapacity;
        }

        private void UpdateImportFailureCacheCapacityConfiguration(int? importFailureCacheCapacity)
        {
            var newImportFailureCacheCapacity = importFailureCacheCapacity ?? _originalConfiguration.ImportFailureCacheCapacity;

            Configuration.ImportFailureCacheCapacity = newImportFailureCacheCapacity;
        }

        private void UpdateImportFailureThresholdConfiguration(int? importFailureThreshold)
        {
            var newImportFailureThreshold = importFailureThreshold ?? _originalConfiguration.ImportFailureThreshold;

            Configuration.ImportFailureThreshold = newImportFailureThreshold;
        }

        private void UpdateDangerouslyEnableDebugLoggingForPatching(bool? dangerouslyEnableDebugLoggingForPatching)
        {
            var newValue = dangerouslyEnableDebugLoggingForPatching ?? _originalConfiguration.DangerouslyEnableDebugLoggingForPatching;
            Configuration.DangerouslyEnableDebugLoggingForPatching = newValue;
        }

        /// <summary>
        /// Unlike the other updaters, null sets _disableDocumentPatching to false instead of
        /// falling back to _originalConfiguration, and the value is stored only in the field, not
        /// in Configuration.
        /// </summary>
        private void UpdateDisableDocumentPatching(bool? disableDocumentPatching)
        {
            if (disableDocumentPatching.HasValue)
            {
                _disableDocumentPatching = disableDocumentPatching.Value;
            }
            else
            {
                _disableDocumentPatching = false;
            }
        }

        private async Task PushPositionsUpdatesAsync()
        {
            // When the feature is off, the method returns before reading or saving a run context,
            // so the position window does not advance while the feature is disabled.
            if (!Configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.SendPositions))
            {
                Logger.Debug($"Push positions is currently disabled or not supported.");
                return;
            }

            using (Logger.Tracer(LogEventLevel.Verbose, methodName: nameof(PushPositionsUpdatesAsync)))
            {
                const DocumentTypeV1 docType = DocumentTypeV1.Position;
                var documentTypeString = docType.ToString();
                var lastRunContext = await GetLastRunContext(docType);

                Logger.Debug("{DocumentType} Last Run DateTime: {DateTimeOffset}", documentTypeString, lastRunContext?.Offset?.ToUniversalTime());

                var (documents, runContext) = await RequestAndValidateDocumentsAsync<PositionV1>(lastRunContext);

                // Documents returned by this request are removed from the invalid-document cache
                // under their (ExternalId, Position) keys.
                _invalidDocumentCache.RemoveRange(documents.Select(x => (x.ExternalId, DocumentTypeV1.Position)));

                var preparedDocuments = await PrepareDocumentsAsync(documents);

                // The fingerprints collected here are cached only after the push and response
                // processing succeed.
                preparedDocuments = ExcludePreviousDocumentsByFingerprint(preparedDocuments, out var fingerprints);

                // The newly prepared positions are merged into the pending queue, and the method
                // returns whatever the throttle lets through, which can include positions left
                // over from earlier cycles.
                var processedDocuments = ProcessQueuedPositionUpdates(preparedDocuments);

                var (allDocuments, patches, relevantDocuments, patchResolutions) = await GenerateDocumentPatchesAndUpdates(processedDocuments);

                var patchResponse = await _connection.PushDocumentPatchesAsync(patches, relevantDocuments, patchResolutions);
                // A null response throws before the queue cleanup, fingerprint caching and
                // run-context save, so queued positions and the old run context stay for the next
                // cycle.
                if (patchResponse == null)
                {
                    Logger.Error("Unexpected null response from {MelvatoMethod}", nameof(IInterfaceConnection.PushDocumentPatchesAsync));
                    throw new Exception($"Unexpected null response from {nameof(IInterfaceConnection.PushDocumentPatchesAsync)}");
                }

                // Only ExternalIds reported as imported leave the queue; the rest stay pending and
                // are offered again on later cycles.
                CleanUpQueuedPositions(patchResponse.ImportedDocuments);

                await ProcessDocumentPatchResponse(allDocuments, patchResponse, patches);

                CacheSentDocumentFingerprints(docType, fingerprints);

                await SetLastRunContext(docType, runContext);
            }
        }

        private void CleanUpQueuedPositions(IEnumerable<string> importedPositionDocuments)
        {
            foreach (var externalId in importedPositionDocuments)
            {
                _pendingPositionUpdates.Remove(externalId);
            }
        }

        /// <summary>
        /// Each incoming document overwrites the queued entry with the same ExternalId, so only the
        /// newest version of a position is kept. Every queued position is then checked: one never
        /// sent before is always pushed, and one sent before is pushed only if ShouldPushPositions
        /// allows it for its last send time. For example, if position A was queued in cycle 1 but
        /// not imported, and no new A arrives in cycle 2, A is still pushed in cycle 2 once the
        /// throttle permits.
        /// </summary>
        private IEnumerable<PositionV1> ProcessQueuedPositionUpdates(IEnumerable<PositionV1> preparedDocuments)
        {
            foreach (var document in preparedDocuments)
            {
                _pendingPositionUpdates[document.ExternalId] = document;
            }

            var positionsToPush = new List<PositionV1>();
            var currentTime = DateTimeOffset.UtcNow;

            foreach (var position in _pendingPositionUpdates.Values)
            {
                if (_positionUpdateLastSentAt.TryGetValue(position.ExternalId, out var lastSentAt) && !ShouldPushPositions(lastSentAt, currentTime))
                    continue;

                positionsToPush.Add(position);
                // The send time is recorded when the position is selected, before the push result
                // is known, so a failed push still counts toward the throttle.
                _positionUpdateLastSentAt[position.ExternalId] = currentTime;
            }

            return positionsToPush;
        }

        /// <summary>
        /// Follows the same pipeline as positions without the pending queue, then requests and
        /// pushes incident identities as a final step.
        /// </summary>
        private async Task PushIncidentUpdatesAsync()
        {
            using (Logger.Tracer(LogEventLevel.Verbose, methodName: nameof(PushIncidentUpdatesAsync)))
            {
                const DocumentTypeV1 docType = DocumentTypeV1.Incident;
                var documentTypeString = docType.ToString();
                var lastRunContext = await GetLastRunContext(docType);

                Logger.Debug("{DocumentType} Last Run DateTime: {DateTimeOffset}", documentTypeString, lastRunContext?.Offset?.ToUniversalTime());

                var (documents, runContext) = await RequestAndValidateDocumentsAsync<IncidentV1>(lastRunContext);

                _invalidDocumentCache.RemoveRange(documents.Select(x => (x.ExternalId, DocumentTypeV1.Incident)));

                documents = await PrepareDocumentsAsync(documents);

                documents = ExcludePreviousDocumentsByFingerprint(documents, out var fingerprints);

                var (allDocuments, patches, relevantDocuments, patchResolutions) = await GenerateDocumentPatchesAndUpdates(documents);

                var patchResponse = await _connection.PushDocumentPatchesAsync(patches, relevantDocuments, patchResolutions);
                if (patchResponse == null)
                {
                    Logger.Error("Unexpected null response from {MelvatoMethod}", nameof(IInterfaceConnection.PushDocumentPatchesAsync));
                    throw new Exception($"Unexpected null response from {nameof(IInterfaceConnection.PushDocumentPatchesAsync)}");
                }

                await ProcessDocumentPatchResponse(allDocuments, patchResponse, patches);

                CacheSentDocumentFingerprints(docType, fingerprints);

                await SetLastRunContext(docType, runContext);

                // The previous run context captured at the start of the cycle is passed here, not
                // the newly saved runContext.
                await RequestAndPushDocumentIdentities(DocumentTypeV1.Incident, lastRunContext, InterfaceDelegate.RequestIncidentExistenceCheckAsync);
            }
        }

        /// <summary>
        /// Pushes emergency resources and returns the documents picked out as linked, keyed by
        /// ExternalId, each paired with its fingerprint.
        /// </summary>
        private async Task<IDictionary<string, (EmergencyResourceV1 Document, uint Fingerprint)>> PushEmergencyResourcesUpdatesAsync()
        {
            using (Logger.Tracer(LogEventLevel.Verbose, methodName: nameof(PushEmergencyResourcesUpdatesAsync)))
            {
                const DocumentTypeV1 docType = DocumentTypeV1.EmergencyResource;
                var documentTypeString = docType.ToString();
                var lastRunContext = await GetLastRunContext(docType);

                Logger.Debug("{DocumentType} Last Run DateTime: {DateTimeOffset}", documentTypeString, lastRunContext?.Offset?.ToUniversalTime());

                var (documents, runContext) = await RequestAndValidateDocumentsAsync<EmergencyResourceV1>(lastRunContext);

                _invalidDocumentCache.RemoveRange(documents.Select(x => (x.ExternalId, DocumentTypeV1.EmergencyResource)));

                documents = await PrepareDocumentsAsync(documents);

                documents = ExcludePreviousDocumentsByFingerprint(documents, out var fingerprints);

                // Linked documents are picked from the fingerprint-filtered set before patching,
                // and all documents, linked ones included, still go through patch generation.
                var linkedEmergencyResources = SelectLinkedToEmergencyResourceDocuments(lastRunContext, documents);

                var (allDocuments, patches, relevantDocuments, patchResolutions) = await GenerateDocumentPatchesAndUpdates(documents);

                var patchResponse = await _connection.PushDocumentPatchesAsync(patches, relevantDocuments, patchResolutions);
                if (patchResponse == null)
                {
                    Logger.Error("Unexpected null response from {MelvatoMethod}", nameof(IInterfaceConnection.PushDocumentPatchesAsync));
                    throw new Exception($"Unexpected null response from {nameof(IInterfaceConnection.PushDocumentPatchesAsync)}");
                }

                await ProcessDocumentPatchResponse(allDocuments, patchResponse, patches);

                // After the response has been processed, the linked documents are passed to
                // RemoveFromSource by ExternalId.
                RemoveFromSource(docType, linkedEmergencyResources.Select(x => x.ExternalId).ToArray());

                var linkedEmergencyResourceLookup = linkedEmergencyResources.ToLookup(x => x.ExternalId);
                // The fingerprints of linked documents are left out of the sent-fingerprint cache
                // and handed to the caller in the return value instead.
                CacheSentDocumentFingerprints(docType,
                    fingerprints.Where(x => !linkedEmergencyResourceLookup.Contains(x.Key))
                        .ToDictionary(x => x.Key, x => x.Value));

                await SetLastRunContext(docType, runContext);

                await RequestAndPushDocumentIdentities(DocumentTypeV1.EmergencyResource, lastRunContext, InterfaceDelegate.RequestEmergencyResourceExistenceCheckAsync);

                // ToDictionary needs distinct ExternalIds, and each linked document's fingerprint
                // is looked up by its ExternalId in the fingerprints collected above.
                return linkedEmergencyResources.ToDictionary(x => x.ExternalId, x => (x, fingerprints[x.ExternalId]));
            }
        }
    }
}
