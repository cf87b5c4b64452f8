/*
 * Pushes each document type to the Melvato API through one pipeline: read the type's last run
 * context, ask the implementer's delegate for updates since then, validate and filter them, clear
 * their entries from the invalid-document cache, prepare them, drop any whose fingerprint matches
 * one already sent, build patches, push, process the response, cache the new fingerprints and
 * finally store the new run context. Because the run context and fingerprints are stored only
 * after a non-null response, a throw earlier in a push leaves both as they were. Message pushes
 * also resend pending message updates. Transition pushes evict related global configuration
 * fingerprints. Linked emergency resources get a second push with fingerprints supplied by the
 * caller.
 */
using DotNet.Collections;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.Extensions;
using Melvato.Crypto;
using Melvato.Lib;
using Melvato.Lib.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melvato.Connector
{
    /// <summary>
    /// The default <see cref="IInterface{TRunContext}"/> implementation. Implements necessary middleware to interact with
    /// the Melvato API and exposes delegate methods to connector developers to invoke at defined moments as they are expected
    /// to be encountered.
    /// </summary>
    /// <typeparam name="TRunContext">The <see cref="IRunContext"/> derived type used to track state across connector runs.</typeparam>
    public partial class DefaultInterface<TRunContext> : IInterface<TRunContext>, IInterfaceInternalDelegate, IDisposable where TRunContext : class, IRunContext, new()
    {
        /// <summary>
        /// An EmergencyResource Document's LinkedEmergencyResource is dependent on a basic value created by the
        /// api. It is only possible to seek out these Documents after the Melvato-basic agency has been created.
        /// Considering everything about the IDocumentProvider interface contract (respond with <i>all known</i>
        /// EmergencyResource,) that means it would be our responsibility to create an initial Document for every
        /// potential Agency worth creating an EmergencyResource.
        ///
        /// <para>
        /// To ensure consistent behavior across updates to the connectors, balance the potential for extra
        /// Documents (in cases where LinkedEmergencyResource is empty) with the potential for failure (missing links and the lack of
        /// property's ordinal value), we will ensure that an EmergencyResource Document is only provided during
        /// the first run AND it contains the incidentExternalId, lacks incidentExternalIdStacks, or contains Personnel.
        /// </para>
        /// </summary>
        private IEnumerable<EmergencyResourceV1> SelectLinkedToEmergencyResourceDocuments(TRunContext lastRunContext,
            IEnumerable<EmergencyResourceV1> preparedDocuments)
        {
            // A non-null context means an earlier run was recorded for this type, so nothing is
            // selected; only a first run can yield linked emergency resources.
            if (lastRunContext != null)
            {
                return Enumerable.Empty<EmergencyResourceV1>();
            }

            // A document is kept when any one clause holds. For example, an empty
            // IncidentExternalId with stacks ["  "] is kept, because no stack entry is non-blank,
            // while stacks ["A"] with no personnel and no incident id is dropped. ToList runs the
            // filter once, so later enumeration does not repeat it.
            return preparedDocuments.Where(p =>
                 !string.IsNullOrEmpty(p.IncidentExternalId) ||
                 !(p.IncidentExternalIdStacks?.Any(x => !string.IsNullOrWhiteSpace(x)) ?? false) ||
                 (p.Personnel?.Any(x => !string.IsNullOrWhiteSpace(x.ExternalUserId)) ?? false))
                .ToList();
        }

        private async Task PushGlobalConfigurationsAsync()
        {
            // The tracer is disposed when the method returns or throws, which closes the traced
            // scope.
            using var tracer = Logger.Tracer();

            DocumentTypeV1 documentType = DocumentTypeV1.GlobalConfiguration;
            var documentTypeString = documentType.ToString();

            // On a first run this is null, so the debug log below prints a null offset.
            var lastRunContext = await GetLastRunContext(DocumentTypeV1.GlobalConfiguration);
            Logger.Debug("{DocumentType} Last Run DateTime: {DateTimeOffset}", documentTypeString, lastRunContext?.Offset?.ToUniversalTime());
            var globalConfigs = await RequestAndValidateDocumentsAsync<GlobalConfigurationV1>(lastRunContext);
            var configs = globalConfigs.Item1;
            TRunContext runContext = globalConfigs.Item2;
            // Only documents that passed validation reach this line, so invalid-cache entries are
            // cleared just for documents that are now valid.
            _invalidDocumentCache.RemoveRange(configs.Select(x => (x.ExternalId, DocumentTypeV1.GlobalConfiguration)));

            var cleaned = await PrepareDocumentsAsync(configs);
            // Fingerprints are only collected here. They are cached after the push succeeds, so a
            // failed push does not mark these documents as sent.
            cleaned = ExcludePreviousDocumentsByFingerprint(cleaned, out var fingerprints);

            var (allDocuments, patches, toSend, resolutions) = await GenerateDocumentPatchesAndUpdates(cleaned);

            // The patches, the full documents to send and the resolutions from the patch step are
            // pushed together in one call.
            var response = await _connection.PushDocumentPatchesAsync(patches, toSend, resolutions);
            if (response == null)
            {
                Logger.Error("Unexpected null response from {MelvatoMethod}", nameof(IInterfaceConnection.PushDocumentPatchesAsync));
                // Throwing here skips fingerprint caching and the run context update for this
                // type.
                throw new Exception($"Unexpected null response from {nameof(IInterfaceConnection.PushDocumentPatchesAsync)}");
            }

            await ProcessDocumentPatchResponse(allDocuments, response, patches);

            CacheSentDocumentFingerprints(DocumentTypeV1.GlobalConfiguration, fingerprints);

            // Stored last, so the context only advances after the whole push has completed.
            await SetLastRunContext(DocumentTypeV1.GlobalConfiguration, runContext);
        }

        private async Task PushMessageCenterDocumentsAsync()
        {
            using var tracer = Logger.Tracer();

            DocumentTypeV1 documentType = DocumentTypeV1.Message;
            string documentTypeString = documentType.ToString();

            var lastRunContext = await GetLastRunContext(DocumentTypeV1.Message);
            Logger.Debug("{DocumentType} Last Run DateTime: {DateTimeOffset}",
                documentTypeString, lastRunContext?.Offset?.ToUniversalTime());
            var externalDocuments = await RequestAndValidateDocumentsAsync<MessageV1>(lastRunContext);
            var messages = externalDocuments.Item1;
            TRunContext runContext = externalDocuments.Item2;
            _invalidDocumentCache.RemoveRange(messages.Select(x => (x.ExternalId, DocumentTypeV1.Message)));

            var preparedDocuments = await PrepareDocumentsAsync(messages);
            // Pending message updates are appended after preparation and are not prepared again.
            // They still pass through the fingerprint check, so one already sent unchanged is
            // dropped.
            var combined = preparedDocuments
                .Concat(_pendingMessageUpdates.Select(p => p.Value)); //Add pending message updates

            // The concatenation is lazy and is only enumerated inside the fingerprint exclusion.
            preparedDocuments = ExcludePreviousDocumentsByFingerprint(combined, out var fingerprints);

            var (allDocuments, patches, toSend, resolutions) =
                            await GenerateDocumentPatchesAndUpdates(preparedDocuments);

            var response = await _connection.PushDocumentPatchesAsync(patches, toSend, resolutions);
            if (response == null)
            {
                Logger.Error("Unexpected null response from {MelvatoMethod}", nameof(IInterfaceConnection.PushDocumentPatchesAsync));
                throw new Exception($"Unexpected null response from {nameof(IInterfaceConnection.PushDocumentPatchesAsync)}");
            }

            await ProcessDocumentPatchResponse(allDocuments, response, patches);

            CacheSentDocumentFingerprints(documentType, fingerprints);
            await SetLastRunContext(DocumentTypeV1.Message, runContext);
        }

        /// <summary>
        /// PushLinkedEmergencyResourcesAsync
        /// The melvato-basic.json file can create LinkedEmergencyResources upon the first execution of an import.
        /// After the user authorizes the connector (create tenants/agencies), the previously
        /// created EmergencyResource links can finally be added. So, on connector's first run, these LinkedEmergencyResource
        /// documents need to be sent a second time, with the updated EmergencyResource and Agency identifiers.
        /// </summary>
        private async Task PushLinkedEmergencyResourcesAsync(
            IDictionary<string, (EmergencyResourceV1 Document, uint Fingerprint)> linkedEmergencyResources)
        {
            using var tracer = Logger.Tracer();

            // A null or empty dictionary means there is nothing to resend, so no API call is made.
            if (linkedEmergencyResources == null || !linkedEmergencyResources.Any())
            {
                return;
            }

            Logger.Debug("First run detected; pushing linked emergency resources");

            using (Logger.Tracer("PushLinkedEmergencyResourcesUpdatesAsync"))
            {
                // Each dictionary key is treated as the document's external id, as the
                // invalid-cache removal below shows.
                var preparedDocuments = linkedEmergencyResources.Select(x => x.Value.Document).ToList();
                // The caller's stored fingerprints are reused rather than recomputed. There is no
                // fingerprint exclusion in this path, so every entry is sent even if it is
                // unchanged.
                var fingerprints = linkedEmergencyResources.ToDictionary(x => x.Key, x => x.Value.Fingerprint);

                var (allDocuments, patches, toSend, resolutions) =
                            await GenerateDocumentPatchesAndUpdates(preparedDocuments);

                // Unlike the other pushes, invalid-cache entries are cleared after patch
                // generation and before the push call.
                _invalidDocumentCache.RemoveRange(linkedEmergencyResources.Select(x => (x.Key, DocumentTypeV1.EmergencyResource)));

                var response = await _connection.PushDocumentPatchesAsync(patches, toSend, resolutions);
                if (response == null)
                {
                    Logger.Error("Unexpected null response from {MelvatoMethod}", nameof(IInterfaceConnection.PushDocumentPatchesAsync));
                    throw new Exception($"Unexpected null response from {nameof(IInterfaceConnection.PushDocumentPatchesAsync)}");
                }

                await ProcessDocumentPatchResponse(allDocuments, response, patches);

                // No run context is stored here. Run context for EmergencyResource is left to
                // whichever push requested those documents.
                CacheSentDocumentFingerprints(DocumentTypeV1.EmergencyResource, fingerprints);
            }
        }

        private async Task PushSimpleDocuments<TDocument>() where TDocument : BaseDocumentModel
        {
            using var tracer = Logger.Tracer();

            // The generic type is mapped to its document type, which keys the run context, the
            // invalid cache and the fingerprint cache.
            DocumentTypeV1 documentType = typeof(TDocument).ToDocumentType();
            string documentTypeString = documentType.ToString();

            var lastRunContext = await GetLastRunContext(documentType);
            Logger.Debug("{DocumentType} Last Run DateTime: {DateTimeOffset}", documentTypeString,
                lastRunContext?.Offset?.ToUniversalTime());
            var externalDocuments = await RequestAndValidateDocumentsAsync<TDocument>(lastRunContext);
            var extDocuments = externalDocuments.Item1;
            TRunContext runContext = externalDocuments.Item2;
            _invalidDocumentCache.RemoveRange(extDocuments.Select(x => (x.ExternalId, documentType)));

            var preparedDocuments = await PrepareDocumentsAsync(extDocuments);

            preparedDocuments = ExcludePreviousDocumentsByFingerprint(preparedDocuments, out var fingerprints);

            var (allDocuments, patches, toSend, resolutions) = await GenerateDocumentPatchesAndUpdates(preparedDocuments);

            var response = await _connection.PushDocumentPatchesAsync(patches, toSend, resolutions);
            if (response == null)
            {
                Logger.Error("Unexpected null response from {MelvatoMethod}", nameof(IInterfaceConnection.PushDocumentPatchesAsync));
                throw new Exception($"Unexpected null response from {nameof(IInterfaceConnection.PushDocumentPatchesAsync)}");
            }

            await ProcessDocumentPatchResponse(allDocuments, response, patches);

            CacheSentDocumentFingerprints(documentType, fingerprints);

            // Transition imports can affect global configurations, which are handled as a separate
            // document type.
            if (documentType == DocumentTypeV1.Transition)
            {
                // This looks up the global configuration external ids linked to the transitions
                // the response reports as imported.
                var importedGlobalConfigExternalIds = await FindGlobalConfigurationExternalIdsForTransitionExternalIds(response.ImportedDocuments);

                // If no global configuration fingerprints have been cached yet, there is nothing
                // to evict.
                if (_dedupeFingerprintCache.TryGetValue(DocumentTypeV1.GlobalConfiguration, out var globalConfigFingerprintCache))
                {
                    foreach (var globalConfigExternalId in importedGlobalConfigExternalIds)
                    {
                        if (globalConfigFingerprintCache.TryGetValue(globalConfigExternalId, out var _))
                        {
                            // Removing the fingerprint means the next global configuration push
                            // will not treat that configuration as unchanged, so it is sent again.
                            globalConfigFingerprintCache.Remove(globalConfigExternalId);
                        }
                    }
                }
            }

            // As in the other pushes, the context is saved only after the push and cache updates
            // succeed.
            await SetLastRunContext(documentType, runContext);
        }

        /// <summary>
        /// Returns the documents that passed validation, together with the run context the delegate
        /// produced for this request.
        /// </summary>
        private async Task<(IEnumerable<TDocument>, TRunContext)> RequestAndValidateDocumentsAsync<TDocument>(TRunContext lastRunContext) where TDocument : BaseDocumentModel
        {
            // The type name is used only in log messages and in the error path.
            var documentTypeString = typeof(TDocument).ToDocumentType().ToString();

            try
            {
                Logger.Debug("Requesting {DocumentType} from interface delegate", documentTypeString);

                IEnumerable<TDocument> documents;
                TRunContext runContext;
                (runContext, documents) = await InterfaceDelegate.RequestDocumentUpdatesAsync<TRunContext, TDocument>(lastRunContext);

                Logger.Debug("{Count} {DocumentType} documents received from connector implementer",
                    documents.ToList()?.Count ?? 0, documentTypeString);

                // This pattern only matches when TDocument is GlobalConfigurationV1, so other
                // document types skip the check.
                if (documents is IEnumerable<GlobalConfigurationV1> globalConfigurations &&
                    globalConfigurations.Any(gc => string.IsNullOrEmpty(gc.OwnerAgencyExternalId)))
                {
                    // The check only logs a warning and does not remove any documents.
                    Logger.Warning("Global configurations updated without a \"default\" instance (OwnerAgencyExternalId = null).");
                }

                // Validation runs inside the try block, so a failure here is wrapped in the same
                // DelegateException as a failure in the delegate itself.
                var filteredDocuments = await ValidateAndFilterDocuments<TDocument>(documents);
                return (filteredDocuments, runContext);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Delegate threw an exception while requesting {DocumentType} documents", documentTypeString);
                // Any exception is logged and rethrown wrapped, with the original kept as the
                // inner exception. The caller's push stops before anything is sent or stored.
                throw new DelegateException("Exception thrown while requesting incidents", ex);
            }
        }

        private void ClearFailedDocuments(DocumentTypeV1 documentType)
        {
            // If no failing-import set exists for the type, nothing happens. Otherwise the set is
            // emptied but stays in the dictionary.
            if (_failingDocumentImports.TryGetValue(documentType, out var failingDocuments))
            {
                failingDocuments.Clear();
            }
        }
    }
}
