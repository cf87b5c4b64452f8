/*
 * Prepares document batches for import and manages the connection and the local SQLite store that
 * back the interface. Incoming documents are keyed by ExternalId and validated, and the invalid
 * ones are set aside. The valid ones are then split into JSON patches against a stored source,
 * full documents when no source is known, and delegate-resolved merge conflicts taken from the
 * shared conflict queue. Repeated failures are counted in per-type LRU caches until a threshold
 * marks a document as fatally failed, and later patch generation skips such documents.
 * SetupConnection replaces any existing connection and retries with growing random backoff; each
 * data helper opens and disposes its own DataAccess.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DotNet.Collections;
using Melvato.Client.Lib.Json;
using Melvato.Connector.DTO;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.Extensions;
using Melvato.Connector.SqlLite;
using Melvato.Lib.Extensions;
using Melvato.Lib.Patching;
using Newtonsoft.Json;
using Serilog;
using Configuration = Melvato.Connector.DTO.Models.InterfaceConfiguration;
using JsonPatchDocument = Microsoft.AspNetCore.JsonPatch.JsonPatchDocument;
using JsonPatchError = Microsoft.AspNetCore.JsonPatch.JsonPatchError;

namespace Melvato.Connector
{
    public partial class DefaultInterface<TRunContext> : IInterface<TRunContext>, IInterfaceInternalDelegate, IDisposable
        where TRunContext : class, IRunContext, new()
    {
        /// <summary>
        /// Keys documents by ExternalId and runs validation on the lookup. Invalid keys are
        /// recorded with their type in _invalidDocumentCache, and the surviving documents are
        /// returned.
        /// </summary>
        internal async Task<IList<TDocument>> ValidateAndFilterDocuments<TDocument>(IEnumerable<TDocument> documents)
            where TDocument : BaseDocumentModel
        {
            DocumentTypeV1 actualDocumentType = typeof(TDocument).ToDocumentType();
            string documentTypeString = actualDocumentType.ToString();

            // A null input yields an empty lookup, so validation still runs and an empty list is
            // returned. Duplicate ExternalIds are reported through the warning callback rather
            // than throwing.
            Dictionary<string, TDocument> documentLookup = documents?.ToSafeDictionary(p => p.ExternalId,
                                                               (key, value) =>
                                                               {
                                                                   Logger.Warning(
                                                                       DuplicateDocumentLogMessageTemplate,
                                                                       documentTypeString, key);
                                                               }) ??
                                                           new Dictionary<string, TDocument>();

            ValidationResults<TDocument> validationResults = await this.ValidateDocuments(documentLookup);

            Logger.Debug("Successfully validated {Count} {DocumentType} documents", validationResults.ValidatedList.Count, documentTypeString);
            if (validationResults.InvalidList.Count > 0)
            {
                Logger.Warning("{Count} invalid {DocumentType} documents", validationResults.InvalidList.Count, documentTypeString);
                _invalidDocumentCache.AddRange(validationResults.InvalidList.Select(x => (x.Key, actualDocumentType)));
            }

            // Filters the deduplicated lookup by the invalid keys instead of returning
            // ValidatedList directly, so the result keeps the caller's document instances.
            return documentLookup.Where(x => !validationResults.InvalidList.ContainsKey(x.Key)).Select(x => x.Value)
                .ToList();
        }

        /// <summary>
        /// Throws if the document type has no entry in either per-type cache. A document already in
        /// failedDocuments returns true with count set to the threshold and wasFlawed true.
        /// Otherwise its failure count in recentFailures is incremented; once the count reaches
        /// ImportFailureThreshold, the id and reason go into failedDocuments. For example, with a
        /// threshold of 3, the first two calls return false with counts 1 and 2, the third returns
        /// true with count 3, and any later call takes the already-failed branch.
        /// </summary>
        private bool IsDocumentFatallyFlawed<TDocument>(TDocument document, DocumentFailureReasonV1 reason, out int count,
            out bool wasFlawed) where TDocument : BaseDocumentModel
        {
            if (!_failingDocumentImports.TryGetValue(typeof(TDocument).ToDocumentType(), out LruCache<string, (BaseDocumentModel, int)> recentFailures))
            {
                throw new Exception("Unknown document type...");
            }

            if (!_failedDocumentImports.TryGetValue(typeof(TDocument).ToDocumentType(), out LruCache<string, DocumentFailureReasonV1> failedDocuments))
            {
                throw new Exception("Unknown document type...");
            }

            wasFlawed = false;
            count = 0;

            if (failedDocuments.TryGetValue(document.ExternalId, out DocumentFailureReasonV1 _))
            {
                wasFlawed = true;
                count = Configuration.ImportFailureThreshold;
                return true;
            }

            if (!recentFailures.TryGetValue(document.ExternalId, out (BaseDocumentModel, int) doc))
            {
                doc = (document, 0);
            }

            // Replaces the cached tuple with the latest document instance and the incremented
            // count. When the id is promoted to failedDocuments, this entry stays in
            // recentFailures.
            doc = (document, doc.Item2 + 1);
            recentFailures.Add(document.ExternalId, doc);
            count = doc.Item2;
            if (doc.Item2 >= Configuration.ImportFailureThreshold)
            {
                failedDocuments.Add(document.ExternalId, reason);
                return true;

            }

            return false;
        }

        /// <summary>
        /// Runs only when the obsolete debug flag is on. It writes the stored source, the patch and
        /// the patched document to three new temp files, then logs their paths with both hashes.
        /// allDocuments must contain the failing ExternalId, or the indexer throws.
        /// </summary>
        private void LogDangerousPatchInformationIfEnabled<TDocument>(IDictionary<string, TDocument> allDocuments, Dictionary<string, DocumentPatchV1<TDocument>> patchLookup, DocumentPatchFailureV1<TDocument> failure) where TDocument : BaseDocumentModel
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            if (Configuration.DangerouslyEnableDebugLoggingForPatching)
            {
                if (patchLookup.TryGetValue(failure.DocumentExternalId, out DocumentPatchV1<TDocument> patch))
                {
                    if (this.TryGetSource(failure.DocumentExternalId, out TDocument source))
                    {
                        string sourceFile = Path.GetTempFileName();
                        string patchFile = Path.GetTempFileName();
                        string updatedFile = Path.GetTempFileName();

                        File.WriteAllText(sourceFile, source.DeterministicSerialize());
                        File.WriteAllText(patchFile, JsonConvert.SerializeObject(patch.Patch));
                        File.WriteAllText(updatedFile, allDocuments[failure.DocumentExternalId].DeterministicSerialize());

                        Logger.Debug(
                            "{PatchError} for {ExternalId} : {SourceHash} : {PatchedHash} : {SourceTempFileName} : {PatchTempFileName} : {UpdatedTempFileName}"
                            , failure.Reason, failure.DocumentExternalId, patch.SourceHash
                            , patch.ResultHash, sourceFile, patchFile, updatedFile);
                    }
                    else
                    {
                        Logger.Debug("{PatchError} for for {ExternalId} was unable to find the original source document..", failure.Reason, failure.DocumentExternalId);
                    }
                }
                else
                {
                    Logger.Debug("{PatchError} for for {ExternalId} was unable to find the patch.", failure.Reason, failure.DocumentExternalId);
                }
            }
            #pragma warning restore CS0618 // Type or member is obsolete
        }

        /// <summary>
        /// Returns every known document by ExternalId, patches that contain operations, full
        /// documents that have no stored source, and conflict resolutions. Documents whose patch
        /// creation failed are left out of the patches and full documents and are reported to the
        /// delegate at the end.
        /// </summary>
        private async Task<
            (IDictionary<string, TDocument> allDocuments,
            IEnumerable<DocumentPatchV1<TDocument>> patches,
            IEnumerable<TDocument> fullDocuments,
            IEnumerable<DocumentPatchResolutionV1<TDocument>> resolutions)>
            GenerateDocumentPatchesAndUpdates<TDocument>(IEnumerable<TDocument> documents)
            where TDocument : BaseDocumentModel
        {
            DocumentTypeV1 documentType = typeof(TDocument).ToDocumentType();
            List<DocumentPatchV1<TDocument>> patches = new();
            List<TDocument> fullDocuments = new();
            var failedPatchCreations = new HashSet<string>();
            // allDocuments is a mutable copy that later gains queued sources and resolution
            // originals. documentExternalIdMap keeps only the caller's batch and drops duplicates
            // silently.
            var allDocuments = new Dictionary<string, TDocument>(documents.ToSafeDictionary(x => x.ExternalId,
                (key, value) =>
                {
                    Logger.Warning(DuplicateDocumentLogMessageTemplate,
                        documentType, key);
                }));

            Dictionary<string, TDocument> documentExternalIdMap = documents.ToSafeDictionary(x => x.ExternalId,
                (_, _) =>
                {

                });

            IEnumerable<TDocument> documentsToImport = documents;

            Dictionary<string, DocumentPatchResolutionV1<TDocument>> resolutionsToImport = new();

            // Collections may contain documents that were in conflict
            if (_queuedDocumentsForImport.TryGetValue(documentType, out (List<BaseDocumentModel> sources, List<(BaseDocumentModel source, BaseDocumentModel joint, string hash)> merges) queued))
            {
                // The queue for this type is emptied before processing, so queued sources and
                // merges are consumed once even if their resolution fails below.
                _queuedDocumentsForImport[documentType] = (new List<BaseDocumentModel>(), new());
                // we eliminate any documents which are queued up - that were also sent to us in the original collection...
                var inbound = queued.sources.Cast<TDocument>().Where(
                    x => !documentExternalIdMap.ContainsKey(x.ExternalId));
                // Queued sources whose ExternalId also arrived in this batch are dropped, so the
                // caller's copy is the one imported. The filter is lazy and is evaluated again by
                // the loop below.
                documentsToImport = documentsToImport.Concat(inbound);
                foreach (TDocument doc in inbound)
                {
                    allDocuments[doc.ExternalId] = doc;
                }

                // The casts assume the queue for this type holds only TDocument instances; any
                // other type throws InvalidCastException here.
                IEnumerable<(TDocument source, TDocument queuedJoint, string jointHash)> queuedMerges = queued.merges.Select(x => ((TDocument)x.source, (TDocument)x.joint, x.hash));

                var conflictResolutions = new Dictionary<string, DocumentPatchResolutionV1<TDocument>>();
                foreach ((TDocument id, TDocument queuedJoint, string jointHash) in queuedMerges)
                {
                    Logger.Debug("Attempting conflict resolution for {DocumentType}:{ExternalId}", documentType, id.ExternalId);
                    // Try to determine what the source is:
                    // check if we happen to be now getting patched in the next collection request
                    TDocument original = documentExternalIdMap.ContainsKey(id.ExternalId) ? documentExternalIdMap[id.ExternalId] : id;

                    try
                    {
                        // since callers in the sdk could modify the objects, we will then clear change tracking with a clone
                        TDocument resolution =
                            await InterfaceDelegate.ResolveMergeConflictAsync(
                                original.Clone(),
                                // because our delegate will be making modifications to conflict jointDocument, we want to use a fresh object here.
                                queuedJoint.Clone()
                            );

                        // The diff runs from the queued joint document to the resolution, so it
                        // describes the changes to apply on top of the joint state.
                        DocumentPatch patch = await this._documentPatcher.GeneratePatchAsync(queuedJoint, resolution);

                        // Rebuilds the patch with jointHash as its source hash while keeping the
                        // strategy, operations and result hash, which ties the patch to the joint
                        // version it was computed from.
                        var p = new DocumentPatch(patch.Strategy, patch.Patch, jointHash, patch.ResultHash);

                        // Dictionary.Add throws on a second merge for the same ExternalId. That
                        // exception is caught by the general handler below and logged as a
                        // delegate failure.
                        conflictResolutions.Add(original.ExternalId, new DocumentPatchResolutionV1<TDocument>(
                            new DocumentPatchV1<TDocument>(
                                documentType,
                                original.ExternalId, p),
                            original));

                        // Records the base document of the resolution so allDocuments holds it
                        // under its ExternalId.
                        allDocuments[original.ExternalId] = original;
                    }
                    catch (PatchCreationException pce)
                    {
                        Logger.Error(pce, "Error generating patch for resolution of {DocumentType}:{ExternalId}:{Path}", documentType, original.ExternalId, pce.Path);
                        Logger.Warning("Skipping failed resolution {DocumentType}:{ExternalId}", documentType, original.ExternalId);
                        failedPatchCreations.Add(original.ExternalId);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Builds the delegate method name from the type name with "V1" removed, so
                        // a type named FooV1 would log ResolveFooMergeConflictAsync.
                        Logger.Error(e, "Failure while calling interface delegate's {DelegateMethod} method.", $"Resolve{documentType.ToString().Replace("V1","")}MergeConflictAsync");
                        failedPatchCreations.Add(original.ExternalId);
                    }

                }
                resolutionsToImport = conflictResolutions;
            }

            // The lookup result is not checked, so the type must be registered in
            // _failedDocumentImports; otherwise fataledDocuments is null and the loop throws.
            _failedDocumentImports.TryGetValue(documentType, out LruCache<string, DocumentFailureReasonV1> fataledDocuments);

            var documentsToPatchOrDocumentAsHinted = new List<TDocument>();

            foreach (TDocument doc in documentsToImport)
            {
                if (fataledDocuments.TryGetValue(doc.ExternalId, out DocumentFailureReasonV1 _))
                {
                    Logger.Warning("Skipping fataly failed {DocumentType}:{ExternalId} document", documentType, doc.ExternalId);
                    continue;
                }

                // Resolved documents already have their patch in resolutionsToImport, so they are
                // not diffed again here.
                if (resolutionsToImport.ContainsKey(doc.ExternalId))
                {
                    // as we will have already done this above, since we may have no changes
                    continue;
                }

                documentsToPatchOrDocumentAsHinted.Add(doc);
            }


            foreach (TDocument doc in documentsToPatchOrDocumentAsHinted)
            {
                // A stored source means the document is sent as a patch; without one, it goes out
                // as a full document.
                if (this.TryGetSource(doc.ExternalId, out TDocument source))
                {
                    Logger.Verbose("Generating patch for {DocumentType}:{ExternalId} document", documentType, doc.ExternalId);
                    try
                    {
                        // Could exception out..
                        DocumentPatch patch = await _documentPatcher.GeneratePatchAsync(source, doc);
                        // A diff with no operations is dropped, so an unchanged document appears
                        // in neither patches nor fullDocuments.
                        if (patch.Patch.Operations.Any())
                        {
                            patches.Add(new DocumentPatchV1<TDocument>(documentType, doc.ExternalId, patch));
                        }
                    }
                    catch (PatchCreationException pce)
                    {
                        Logger.Error(pce, "Error generating patch for {DocumentType}:{ExternalId}:{Path}", documentType, source.ExternalId, pce.Path);
                        Logger.Warning("Skipping failed document {DocumentType}:{ExternalId}", documentType, source.ExternalId);
                        // Only PatchCreationException is caught here; any other exception from the
                        // patcher ends the whole call.
                        failedPatchCreations.Add(source.ExternalId);
                    }

                }
                else
                {
                    fullDocuments.Add(doc);
                }
            }

            // Reports each failed id with the reason value -1. An exception from the delegate is
            // logged and rethrown as DelegateException, so the method returns nothing for the
            // batch.
            if (failedPatchCreations.Any())
            {
                try
                {
                    await this.InterfaceDelegate.OnDocumentImportsFailed(documentType,
                        failedPatchCreations.ToDictionary(x => x, _ => (DocumentFailureReasonV1)(-1)));
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Encountered an exception while calling {DelegateMethod}", nameof(InterfaceDelegate.OnDocumentImportsFailed));
                    throw new DelegateException("Encountered an exception while calling {DelegateMethod}", e);
                }
            }

            return (allDocuments, patches, fullDocuments, resolutionsToImport.Values);
        }


        /// <summary>
        /// Does nothing when there is no connection, disconnects only when connected, and then
        /// disposes and clears the field so a later call is a no-op.
        /// </summary>
        private async Task TeardownAsync()
        {
            Logger.Debug("Tearing down Interface");
            if (_connection == null)
            {
                return;
            }

            if (_connection.IsConnected)
            {
                await _connection.Disconnect();
            }

            _connection.Dispose();
            _connection = null;
        }

        /// <summary>
        /// Sets the state to Connecting, tears down any previous connection and builds a new one.
        /// It then retries Connect until it succeeds or the overall token is cancelled. If
        /// cancellation ends the loop first, the unconnected instance is still returned.
        /// </summary>
        private async Task<InterfaceConnection<TRunContext>> SetupConnection()
        {
            InterfaceState = InterfaceState.Connecting;
            await TeardownAsync();
            InterfaceConnection<TRunContext> connection = new(InterfaceDelegate, this, Logger, Configuration);
            // Every disconnect sets the state to Disconnected and calls both delegate callbacks.
            // The task from OnDisconnectedAsync is not awaited, so the handler returns without
            // waiting for it.
            connection.Disconnected += exception =>
            {
                if (exception != null)
                {
                    Logger.Error(exception, "Disconnected from Melvato due to an exception");
                }
                else
                {
                    Logger.Warning("Disconnected from Melvato (no exception - potentially normal)");
                }

                InterfaceState = InterfaceState.Disconnected;
                InterfaceDelegate.OnDisconnected(exception);
                InterfaceDelegate.OnDisconnectedAsync(exception);
            };
            Logger.Information("Starting Melvato Interface");
            var random = new Random();

            while (!_overallCancellationTokenSource.IsCancellationRequested)
            {
                try
                {
                    // An exception from Connect or from either connected callback counts as a
                    // failed attempt, even after the state has been set to Connected, and the loop
                    // retries.
                    await connection.Connect();
                    Logger.Information("Successfully connected to Melvato.");
                    InterfaceState = InterfaceState.Connected;
                    InterfaceDelegate.OnConnected();
                    await InterfaceDelegate.OnConnectedAsync(CustomerAgencyName, CustomerAgencyId, CustomerInterfaceId);
                    // A successful attempt resets the backoff, so the next reconnect starts from
                    // the initial delay.
                    _connectionBackoffTimeInSeconds = Configuration.InitialBackoffInSeconds;
                    break;
                }
                catch (Exception e)
                {
                    Logger.Error(e.GetBaseException(), "Failed to connect to Melvato");
                }

                // random.Next(2, 8) adds 2 to 7 seconds while the backoff is below the maximum, so
                // it can pass the maximum by up to 7. For example, with a maximum of 60, a backoff
                // of 58 can grow to 65 and then stays there.
                if (_connectionBackoffTimeInSeconds < Configuration.MaxBackoffInSeconds)
                {
                    _connectionBackoffTimeInSeconds += random.Next(2, 8);
                }
                Logger.Information("Waiting {Backoff}s to attempt Melvato reconnection", _connectionBackoffTimeInSeconds);
                // The delay is not tied to the cancellation token, so cancellation is only noticed
                // after the wait ends.
                await Task.Delay(TimeSpan.FromSeconds(_connectionBackoffTimeInSeconds));
            }

            return connection;
        }

        /// <summary>
        /// Each helper opens its own DataAccess on SqlLitePath and disposes it when the call ends,
        /// so no connection is shared between calls.
        /// </summary>
        private async Task StoreTransitionType(string externalId, TransitionTypeV1 type)
        {
            using var d = new DataAccess(Logger, Configuration.SqlLitePath);
            await d.StoreTransitionTypeAsync(externalId, type);
        }

        private async Task<TransitionTypeV1> GetTransitionType(string externalId)
        {
            using var d = new DataAccess(Logger, Configuration.SqlLitePath);
            return await d.RetrieveTransitionType(externalId);
        }

        private async Task UpdateTransitionGlobalConfigurationMap(string globalConfigurationExternalId, string externalId)
        {
            using var d = new DataAccess(Logger, Configuration.SqlLitePath);
            await d.UpdateTransitionGlobalConfigurationMap(globalConfigurationExternalId, externalId);
        }

        private async Task ClearTransitionGlobalConfigurationMap(string globalConfigurationExternalId)
        {
            using var d = new DataAccess(Logger, Configuration.SqlLitePath);
            await d.ClearTransitionGlobalConfigurationMap(globalConfigurationExternalId);
        }

        /// <summary>
        /// A transition can create incidents only if at least one global configuration maps to it
        /// and its stored type is ClientCreatedIncident.
        /// </summary>
        private async Task<bool> CanTransitionCreateIncidents(string transitionExternalId)
        {
            using var dataAccess = new DataAccess(Logger, Configuration.SqlLitePath);

            var globalUuids = await dataAccess.RetrieveTransitionFromTransitionGlobalConfigurationMap(transitionExternalId);
            // Returns early when no global configuration maps to the transition, so the stored
            // type is not read.
            if (globalUuids.Count == 0)
            {
                return false;
            }

            TransitionTypeV1 transitionType = await dataAccess.RetrieveTransitionType(transitionExternalId);

            return transitionType == TransitionTypeV1.ClientCreatedIncident;
        }

        private async Task<IList<string>> FindGlobalConfigurationExternalIdsForTransitionExternalIds(IEnumerable<string> transitionExternalIds)
        {
            using var dataAccess = new DataAccess(Logger, Configuration.SqlLitePath);

            return await dataAccess.RetrieveGlobalConfigurationExternalIdsForTransitionExternalIds(transitionExternalIds);
        }

        private async Task<TRunContext> GetLastRunContext(DocumentTypeV1 type)
        {
            using var dataAccess = new DataAccess(Logger, Configuration.SqlLitePath);
            // Run contexts are stored per document type, keyed by the type's string name.
            TRunContext context = await dataAccess.GetRunContext<TRunContext>(type.ToString());
            return context;
        }

        private async Task ClearLastRunContext(DocumentTypeV1 type)
        {
            using var dataAccess = new DataAccess(Logger, Configuration.SqlLitePath);
            // Clearing stores the default value, which is null because TRunContext is a class.
            await dataAccess.SetRunContext<TRunContext>(type.ToString(), default);
        }

        private async Task SetLastRunContext(DocumentTypeV1 type, TRunContext runContext)
        {
            // A null context is replaced by a new instance. Offset is always overwritten with the
            // current UTC time, which also changes the caller's object.
            runContext ??= new TRunContext();
            runContext.Offset = DateTimeOffset.UtcNow;
            using var dataAccess = new DataAccess(Logger, Configuration.SqlLitePath);

            await dataAccess.SetRunContext(type.ToString(), runContext);
        }
    }
}
