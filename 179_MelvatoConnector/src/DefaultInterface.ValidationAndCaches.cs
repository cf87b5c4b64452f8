/*
 * Prepares, validates and deduplicates outgoing documents, and keeps the per-type caches those
 * steps rely on. Documents are stamped with customer IDs, and incidents may also be geocoded. They
 * are then checked with data annotations plus extra rules for global configurations and
 * transitions, and filtered by a CRC32 fingerprint compared against a per-type LRU cache of
 * fingerprints recorded as sent. A second per-type LRU cache holds source copies by external ID
 * for patching and is removed whenever patching is disabled. Identity pushes are throttled per
 * type, and an unknown-document report clears the last run context plus both caches so the next
 * push is complete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using DotNet.Collections;
using Force.Crc32;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Melvato.Client.Lib.Json;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.Exceptions;
using Melvato.Connector.Extensions;
using Melvato.Connector.Google;
using Melvato.Connector.SqlLite;
using Melvato.Lib.Extensions;
using Serilog;
using ValidationResult = System.ComponentModel.DataAnnotations.ValidationResult;

namespace Melvato.Connector
{
  public partial class DefaultInterface<TRunContext> : IInterface<TRunContext>, IInterfaceInternalDelegate
    where TRunContext : class, IRunContext, new()
  {
    #region Methods

    /// <summary>
    /// Splits a batch into changed and unchanged documents by comparing each document's fingerprint
    /// with the one cached under its ExternalId. The out dictionary holds the fingerprint of each
    /// kept document; nothing is written to the cache here, so CacheSentDocumentFingerprints must
    /// record them once they are sent. Example: the cache holds "A" with fingerprint 100; a new "A"
    /// hashing to 100 is skipped as a duplicate, while one hashing to 101 is kept and returned as
    /// "A" with 101.
    /// </summary>
    private IEnumerable<TDocument> ExcludePreviousDocumentsByFingerprint<TDocument>(IEnumerable<TDocument> documents,
      out IDictionary<string, uint> fingerprints, DocumentTypeV1? documentType = null) where TDocument : BaseDocumentModel
    {
      // An explicit documentType overrides the type derived from TDocument, and selects which
      // fingerprint cache is consulted.
      var type = documentType ?? typeof(TDocument).ToDocumentType();
      var validatedModels = new HashSet<TDocument>();
      fingerprints = new Dictionary<string, uint>();
      var dupes = new List<string>();
      var deduping = Configuration.DocumentDedupeCacheSettings.EnableDocumentDeduping;

      foreach (var document in documents)
      {
        // A document is only considered when AddFingerprintCache has registered a cache for its
        // type; otherwise it is left out of the result, whatever the deduping setting.
        if (!_dedupeFingerprintCache.TryGetValue(type, out var cache))
          continue;

        // The fingerprint is computed even when deduping is off, so every kept document still gets
        // an entry in the out dictionary.
        var crc32 = GenerateDocumentFingerprint(document);

        // If we aren't deduping or we don't have the document in the cache or the crc values differ, keep the document
        if (!deduping || !cache.TryGetValue(document.ExternalId, out var currentCrc32) || crc32 != currentCrc32)
        {
          validatedModels.Add(document);
          // Dictionary.Add throws ArgumentException if the same ExternalId appears twice among the
          // kept documents of one batch.
          fingerprints.Add(document.ExternalId, crc32);
        }
        else
          dupes.Add(document.ExternalId);
      }

      if (!deduping && validatedModels.Any())
        Logger.Warning("Document deduping is disabled. All {Count} {DocumentType} documents are being included.",
          validatedModels.Count, type);

      if (dupes.Count > 0)
      {
        Logger.Verbose("Skipped {Count} duplicate {DocumentType} document updates with {@ExternalIds}", dupes.Count,
          type, dupes);
        Logger.Warning("Skipped {Count} duplicate {DocumentType} document updates", dupes.Count, type);
      }

      return validatedModels;
    }

    /// <summary>
    /// Runs attribute and type-specific validation plus a deterministic serialization test on each
    /// document, splitting them into InvalidList and ValidatedList. A null or empty dictionary
    /// yields empty results, and OnDocumentValidationCompleted is still called. When not all
    /// documents validated, OnDocumentValidationError runs first; if it throws, the exception is
    /// logged and wrapped in DelegateException, and the completion callback is skipped.
    /// </summary>
    private async Task<ValidationResults<T>> ValidateDocuments<T>(Dictionary<string, T> objs) where T : BaseDocumentModel
    {
      var documentType = typeof(T).ToDocumentType();
      var validationResults = new ValidationResults<T>();

      if (objs != null && objs.Any())
      {
        foreach (var obj in objs)
        {
          var validationErrors = await ValidateAsync(obj.Value);

          // Test deterministic serialization of documents
          try
          {
            // A document that passes validation but cannot be serialized deterministically still
            // moves to InvalidList, with the exception message as its error.
            _ = obj.Value.DeterministicSerialize();
          }
          catch (Exception e)
          {
            Logger.Warning(e, "Error serializing document of {DocumentType}:{ExternalId} during validation", documentType, obj.Key);
            validationErrors.Add(new ValidationResult($"Serialization error: {e.Message}"));
          }

          if (validationErrors.Any())
          {
            // The dictionary key, not the document's ExternalId, identifies the failure in
            // InvalidList and in the error log below.
            validationResults.InvalidList.Add(obj.Key, validationErrors);
          }
          else
          {
            validationResults.ValidatedList.Add(obj.Value);
          }
        }
      }

      if (!validationResults.AllValidated)
      {
        if (validationResults.InvalidList.Any())
        {
          // Log the document type and the external ID
          foreach (var errors in validationResults.InvalidList)
          {
            Logger.Error(
              "Failed to validate document {DocumentType} with {ExternalId}. Null or empty required properties: {Errors}.",
              documentType, errors.Key, errors.Value.CreateMessage());
          }
        }

        try
        {
          await InterfaceDelegate.OnDocumentValidationError(validationResults);
        }
        catch (Exception e)
        {
          Logger.Error(e, "Encountered an exception while calling {DelegateMethod}", nameof(InterfaceDelegate.OnDocumentValidationError));
          throw new DelegateException("Encountered an exception while calling {DelegateMethod}", e);
        }
      }

      try
      {
        await InterfaceDelegate.OnDocumentValidationCompleted(validationResults);
      }
      catch (Exception e)
      {
        Logger.Error(e, "Encountered an exception while calling {DelegateMethod}", nameof(InterfaceDelegate.OnDocumentValidationCompleted));
        throw new DelegateException("Encountered an exception while calling {DelegateMethod}", e);
      }

      return validationResults;
    }

    /// <summary>
    /// Stores each document under its ExternalId in the type's LRU source cache. The cache is
    /// created on first use with the capacity configured for that type, or the default capacity.
    /// </summary>
    private void UpdateSourceCache<TDocument>(IEnumerable<TDocument> documents)
      where TDocument : BaseDocumentModel
    {
      var documentType = typeof(TDocument).ToDocumentType();

      if (_disableDocumentPatching)
      {
        // If we are disabling patching, there is no point in maintaining a side cache.  Clear the old one so we don't accidentally start using old data when/if we re-enable patching
        if (_sourceCache.TryGetValue(documentType, out _))
          _sourceCache.Remove(documentType);

        return;
      }

      if(!_sourceCache.TryGetValue(documentType, out var cache))
      {
        // Capacity is fixed when the cache is created; later configuration changes do not resize
        // an existing cache.
        cache = new LruCache<string, BaseDocumentModel>(Configuration.DocumentSourceCacheCapacity.TryGetValue(documentType, out var userDefinedCapacity) ? userDefinedCapacity : Configuration.DefaultDocumentSourceCacheCapacity);
        _sourceCache[documentType] = cache;
      }

      foreach(var document in documents)
        cache.Add(document.ExternalId, document);
    }

    /// <summary>
    /// Empties the type's source cache but keeps it registered, so later UpdateSourceCache calls
    /// reuse it at the same capacity.
    /// </summary>
    private void ClearSource(DocumentTypeV1 documentType)
    {
      if (_sourceCache.TryGetValue(documentType, out var cacheG))
        cacheG.Clear();
    }

    /// <summary>
    /// Succeeds only when the type has a source cache, the ID is in it and the stored model really
    /// is a TDocument; any miss returns false with source left null.
    /// </summary>
    private bool TryGetSource<TDocument>(string externalId, out TDocument source)
      where TDocument : BaseDocumentModel
    {
      source = null;
      return _sourceCache.TryGetValue(typeof(TDocument).ToDocumentType(), out var cache)
             && cache.TryGetValue(externalId, out var document)
             && (source = document as TDocument) != null;
    }

    /// <summary>
    /// Applies a push response: the source cache, failure reports and the resolution queues.
    /// </summary>
    private Task ProcessDocumentPatchResponse<TDocument>(IDictionary<string, TDocument> allDocuments, DocumentPatchResponseV1<TDocument> response, IEnumerable<DocumentPatchV1<TDocument>> patches)
      where TDocument : BaseDocumentModel
    {
      // Everything is handed to UpdateSourceCacheWithPushResults; allDocuments, patches and
      // response pass through unchanged, with patches moved ahead of response.
      return UpdateSourceCacheWithPushResults(allDocuments, patches, response);
    }

    /// <summary>
    /// Drops the given IDs from the type's source cache; a type without a cache is ignored, and an
    /// empty ID list removes nothing.
    /// </summary>
    private void RemoveFromSource(DocumentTypeV1 documentType, params string[] externalIds)
    {
      if (!_sourceCache.TryGetValue(documentType, out var cache))
        return;

      foreach (var externalId in externalIds)
       cache.Remove(externalId);
    }

    /// <summary>
    /// Records fingerprints of sent documents so the next ExcludePreviousDocumentsByFingerprint
    /// call treats unchanged copies as duplicates; a type without a registered fingerprint cache is
    /// ignored.
    /// </summary>
    private void CacheSentDocumentFingerprints(DocumentTypeV1 documentType, IDictionary<string, uint> fingerprints)
    {
      if (_dedupeFingerprintCache.TryGetValue(documentType, out var cache))
        foreach(var fingerprint in fingerprints)
          cache.Add(fingerprint.Key, fingerprint.Value);
    }

    /// <summary>
    /// After this, every document of the type counts as changed on the next dedupe pass, because no
    /// cached fingerprint can match.
    /// </summary>
    private void ClearDocumentFingerprints(DocumentTypeV1 documentType)
    {
     if (_dedupeFingerprintCache.TryGetValue(documentType, out var cache))
       cache.Clear();
    }

    /// <summary>
    /// The fingerprint is the CRC32 of the ASCII bytes of the document's JSON under the fingerprint
    /// serializer settings, so documents with identical JSON always share a fingerprint.
    /// </summary>
    private uint GenerateDocumentFingerprint<T>(T document)
    {
      return Crc32Algorithm.Compute(Encoding.ASCII.GetBytes(JsonConvert.SerializeObject(document, _documentFingerprintSerializerSettings)));
    }

    /// <summary>
    /// Null input yields an empty list. Otherwise every property is checked against its data
    /// annotation attributes (the final true argument), and global configurations and transitions
    /// then get their extra checks appended to the same list.
    /// </summary>
    private async Task<List<ValidationResult>> ValidateAsync(object obj)
    {
      var errors = new List<ValidationResult>();

      if (obj == null)
        return errors;

      Validator.TryValidateObject(obj, new ValidationContext(obj), errors, true);

      switch (obj)
      {
        case GlobalConfigurationV1 globalConfiguration:
          await ValidateGlobalConfiguration(globalConfiguration, errors);
          break;
        case TransitionV1 transition:
          await ValidateTransition(transition, errors);
          break;
      }

      return errors;
    }

    /// <summary>
    /// Sends the delegate's list of document IDs for a type to the connection. Nothing happens
    /// unless the MelvatoIsTheSourceOfTruthForMapping feature is on, or while the previous check
    /// for the type is within the check period. The check time is updated after any push attempt,
    /// failed or not, and after a null list.
    /// </summary>
    private async Task RequestAndPushDocumentIdentities(DocumentTypeV1 type, TRunContext lastRunContext, Func<TRunContext, Task<IEnumerable<string>>> requestDelegate)
    {
      if (!InterfaceDelegate.Configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.MelvatoIsTheSourceOfTruthForMapping))
      return;

      // Only request incident existence information so often
      if (_lastExistenceCheck.TryGetValue(type, out var lastCheckTime) && DateTimeOffset.UtcNow < lastCheckTime + _existenceCheckPeriodInSeconds)
        return;

      IEnumerable<string> requestedDocuments;
      try
      {
        Logger.Debug("Requesting {DocumentType} identities from interface delegate", type);
        // A delegate exception propagates as DelegateException before the check time is set, so
        // the next call for the type is not throttled.
        requestedDocuments = await requestDelegate(lastRunContext);
      }
      catch (Exception e)
      {
        Logger.Error(e,"Delegate threw an exception while requesting {DocumentType} identities", type);
        throw new DelegateException($"Exception thrown while requesting {type} identities", e);
      }

      try
      {
        if (requestedDocuments != null)
        {
          // Filter out known invalid documents from this list
          var filteredDocuments = requestedDocuments.Where(x => !_invalidDocumentCache.Contains((x, type)));

          // The invalid-ID filter above is lazy, so it is evaluated again for this count and for
          // the push.
          Logger.Debug("PBV result for {DocumentType} - Total: {TotalDocumentCount}, Valid: {ValidDocumentCount}", type, requestedDocuments.Count(), filteredDocuments.Count());

          await _connection.PushDocumentIdentities(type, filteredDocuments);
        }
      }
      catch (UnknownDocumentsObservedDuringPbv e)
      {
        Logger.Verbose("Melvato reported unknown {DocumentType} documents with {@Ids}", type, e.UnknownDocumentExternalIds);
        Logger.Warning("Melvato reported unknown {DocumentType} documents - next push will be a complete/first-time publish", type);

        // Assume that melvato pruned.  Force a complete push on the next attempt
        await ClearLastRunContext(type);

        // Also clear "cache" of good documents
        if (_dedupeFingerprintCache.TryGetValue(type, out var cache))
        {
          // The fingerprint and source caches are cleared together only when a fingerprint cache
          // exists for the type; otherwise only the run context is reset.
          cache.Clear();
          ClearSource(type);
        }
      }
      catch (Exception e)
      {
        // Any other push failure also resets the run context but leaves both caches intact.
        Logger.Error(e, "Unknown exception occurred while publishing {DocumentType} PBV - next push will be a complete/first-time publish (optimistic fix?)", type);

        // Force a complete push on the next attempt
        await ClearLastRunContext(type);
      }

      // Set the last time we checked for the existence of documents in Melvato
      _lastExistenceCheck[type] = DateTimeOffset.UtcNow;
    }

    /// <summary>
    /// Registers a per-type fingerprint cache. Until this is called for a type,
    /// ExcludePreviousDocumentsByFingerprint drops that type's documents and
    /// CacheSentDocumentFingerprints ignores it.
    /// </summary>
    private void AddFingerprintCache(DocumentTypeV1 type, int capacity)
    {
      _dedupeFingerprintCache.Add(type, new LruCache<string, uint>(capacity));
    }

    /// <summary>
    /// Prepares a collection of documents by setting their CustomerAgencyId and CustomerId, and filling incident-specific 
    /// information if the document is an IncidentV1. Asynchronousy processes each document in the input collection.
    /// </summary>
    /// <typeparam name="TDocument">Type of document to be prepared, must be derived from BaseDocumentModel.</typeparam>
    /// <param name="documents">Collection of documents to be prepared.</param>
    /// <returns>An asynchronously prepared list of documents.</returns>
    private async Task<IEnumerable<TDocument>> PrepareDocumentsAsync<TDocument>(IEnumerable<TDocument> documents) where TDocument : BaseDocumentModel
    {
      // Closed statuses are fetched once per batch, and only when TDocument is exactly IncidentV1;
      // for any other TDocument, incidents in the batch get null passed to FillIncidentAsync.
      IEnumerable<string> incidentClosedStatuses = null;
      
      if (typeof(TDocument) == typeof(IncidentV1))
      {
        // Pre-fetch incident closed statuses.
        incidentClosedStatuses = await InterfaceDelegate.RequestIncidentClosedStatuses();
      }

      // Prepare each document in turn.
      var preparedDocuments = new List<TDocument>();

      // Documents are changed in place and handled one at a time; the returned list holds the same
      // instances in input order.
      foreach (var document in documents)
      {
        // Set customer and customer agency IDs.
        document.CustomerAgencyId = _connection.CustomerAgencyId;
        document.CustomerId = _connection.CustomerId;

        // If the document is an incident, fill incident-specific information.
        if (document is IncidentV1 incident)
        {
          await FillIncidentAsync(incident, incidentClosedStatuses);
        }

        preparedDocuments.Add(document);
      }
       
      // Return the prepared documents.
      return preparedDocuments;
    }
    
    /// <summary>
    /// Checks the client-created incident flow named in Statusing. Exactly one command flow must
    /// carry that external ID, it must list exactly one transition, and that transition's stored
    /// type must be ClientCreatedIncident; each failure adds one error. Example: with flows "F1"
    /// and "F2" and the ID set to "F2", where F2 lists only "T9", the check passes when "T9" was
    /// stored as ClientCreatedIncident.
    /// </summary>
    private async Task ValidateGlobalConfiguration(GlobalConfigurationV1 globalConfiguration, IList<ValidationResult> errors)
    {
      // isValid covers only the checks in this method; errors already added by attribute
      // validation do not stop the mapping update below.
      var isValid = true;

      // Validate the statusing command flow for client created incidents.
      if (!string.IsNullOrWhiteSpace(globalConfiguration?.Statusing?.ClientCreatedIncidentCommandFlowExternalId))
      {
        var commandFlows = globalConfiguration.Statusing.CommandFlows.Where(x => x.ExternalId == globalConfiguration.Statusing.ClientCreatedIncidentCommandFlowExternalId).ToList();

        if (commandFlows.Count == 0)
        {
          Logger.Warning("The GlobalConfigurationV1 {ExternalId} referred to non-existent command flow {ClientCreatedIncidentCommandFlowExternalId} for client created incidents.", globalConfiguration.ExternalId, globalConfiguration.Statusing.ClientCreatedIncidentCommandFlowExternalId);
          errors.Add(new ValidationResult("The GlobalConfigurationV1 referred to non-existent command flow for client created incidents."));
          isValid = false;
        }
        else if (commandFlows.Count > 1)
        {
          Logger.Warning("The GlobalConfigurationV1 {ExternalId} defined multiple command flows for client created incidents.", globalConfiguration.ExternalId);
          errors.Add(new ValidationResult("The GlobalConfigurationV1 defined multiple command flows for client created incidents."));
          isValid = false;
        }
        else
        {
          var commandFlow = commandFlows[0];

          // Validate the command flow has valid transitions.
          var count = commandFlow.TransitionExternalIds.Count();
          if (count == 0)
          {
            Logger.Warning("The CommandFlowV1 for client created incidents must have 1 and only 1 TransitionExternalId defined instead of {Count} for GlobalConfigurationV1 {ExternalId}.", count, globalConfiguration.ExternalId);
            errors.Add(new ValidationResult("The CommandFlowV1 for client created incidents must have 1 and only 1 TransitionExternalId defined."));
            isValid = false;
          }
          else if (count > 1)
          {
            Logger.Warning("The CommandFlowV1 for client created incidents must have 1 and only 1 TransitionExternalId defined instead of {Count} for GlobalConfigurationV1 {ExternalId}.  Dropping all but the first.", count, globalConfiguration.ExternalId);
            errors.Add(new ValidationResult("The CommandFlowV1 for client created incidents must have 1 and only 1 TransitionExternalId defined."));
            isValid = false;
          }
          else
          {
            var transitionExternalId = commandFlow.TransitionExternalIds.First();

            // Validate the transition type for client created incidents.
            var transitionType = await GetTransitionType(transitionExternalId);
            if (transitionType != TransitionTypeV1.ClientCreatedIncident)
            {
              Logger.Warning("The CommandFlowV1 for client created incidents defines a TransitionV1 {TransitionExternalId} that does not have a TransitionTypeV1 of ClientCreatedIncident for GlobalConfigurationV1 {ExternalId}.", transitionExternalId, globalConfiguration.ExternalId);
              errors.Add(new ValidationResult("The CommandFlowV1 for client created incidents defines a TransitionV1 that does not have a TransitionTypeV1 of ClientCreatedIncident."));
              isValid = false;
            }
          }
        }
      }

      // When valid, including when no client-created flow ID is set, the map for this
      // configuration is cleared and rebuilt with every transition of every command flow, not only
      // the client-created one.
      if (isValid)
      {
        // Clears existing mapping for this global configuration external id.
        await ClearTransitionGlobalConfigurationMap(globalConfiguration.ExternalId);

        foreach (var transitionExternalId in globalConfiguration.Statusing?.CommandFlows?.SelectMany(x => x?.TransitionExternalIds) ?? Enumerable.Empty<string>())
        {
          // Updates the mapping between the global configuration external id and the transition external id.
          await UpdateTransitionGlobalConfigurationMap(globalConfiguration.ExternalId, transitionExternalId);
        }
      }
    }

    /// <summary>
    /// Applies three independent checks, so one transition can collect several errors. Its type
    /// must not be None, a ClientCreatedIncident transition must define no Fields, and a transition
    /// that CanTransitionCreateIncidents reports for its ExternalId must be of type
    /// ClientCreatedIncident.
    /// </summary>
    private async Task ValidateTransition(TransitionV1 transition, IList<ValidationResult> errors)
    {
      var isValid = true;

      // Validates the transition type.
      if (transition.TransitionType == TransitionTypeV1.None)
      {
        Logger.Warning("The TransitionV1 {ExternalId} has a TransitionType of None", transition.ExternalId);
        errors.Add(new ValidationResult($"{nameof(TransitionV1)} documents must have a {nameof(TransitionV1.TransitionType)} that is not {nameof(TransitionTypeV1)}.{nameof(TransitionTypeV1.None)}"));
        isValid = false;
      }

      // Validate the transition type for client created incidents.
      if (transition.TransitionType == TransitionTypeV1.ClientCreatedIncident && transition.Fields.Any())
      {
        Logger.Warning("The TransitionV1 {ExternalId} has a TransitionType of ClientCreatedIncident and has also defined Fields.", transition.ExternalId);
        errors.Add(new ValidationResult($"The TransitionV1 has a TransitionType of {nameof(TransitionTypeV1.ClientCreatedIncident)} and has also defined Fields."));
        isValid = false;
      }

      // Check to see if the transition is referenced as a client created incident transition.
      if (await CanTransitionCreateIncidents(transition.ExternalId))
      {
        // Validate the transition type is a client created incident.
        if (transition.TransitionType != TransitionTypeV1.ClientCreatedIncident)
        {
          Logger.Warning("The TransitionV1 {ExternalId} is referenced as a ClientCreatedIncident transition by a GlobalConfigurationV1 so it must have a TransitionType of ClientCreatedIncident", transition.ExternalId);
          errors.Add(new ValidationResult($"The TransitionV1 is referenced as a {nameof(TransitionTypeV1.ClientCreatedIncident)} transition by a GlobalConfigurationV1 so it must have a TransitionType of {nameof(TransitionTypeV1.ClientCreatedIncident)}"));
          isValid = false;
        }
      }

      // If the transition is valid, store the transition type.
      if (isValid)
      {
        // Only a transition that passes all three checks has its type stored;
        // ValidateGlobalConfiguration reads transition types back through GetTransitionType.
        await StoreTransitionType(transition.ExternalId, transition.TransitionType);
      }
    }

    /// <summary>
    /// Sets each link's CustomerAgencyId. When geocoding is enabled and the incident has no
    /// coordinate, it resolves one through GeocodeExtension.Geocode, passing the SQLite store's
    /// retrieve and store methods, the maps API and the closed statuses. The result only selects a
    /// debug message.
    /// </summary>
    private async Task FillIncidentAsync(IncidentV1 incident, IEnumerable<string> statusExternalIdList)
    {
      // Assign the appropriate customer agency ID and customer ID to the link
      if (incident.Links != null && incident.Links.Any())
      {
        foreach (var link in incident.Links)
        {
          link.CustomerAgencyId = _connection.CustomerAgencyId;
        }
      }
      
      if (_enableGeocoding)
      {
        if (incident.Location?.Coordinate is null)
        {
          // A new DataAccess is opened for each incident that needs geocoding, creating the SQLite
          // file if absent, and is disposed when the enclosing block ends.
          using var dataAccess = new DataAccess(Logger, Configuration.SqlLitePath, SqliteOpenMode.ReadWriteCreate);
          switch (await GeocodeExtension.Geocode(dataAccess.RetrieveIncidentGeocoordinateAsync, dataAccess.StoreIncidentGeocoordinateAsync, _mapsApi.Geocode, incident, statusExternalIdList))
          {
            case GeocodeResult.Success:
              Logger.Debug("Geocoding provided by Google Maps for Incident:{ExternalId}.", incident.ExternalId);
              break;
            case GeocodeResult.CacheResultFound:
              Logger.Debug("Geocoding provided by cache for Incident:{ExternalId}.", incident.ExternalId);
              break;
            case GeocodeResult.GeoCodeFailed:
              Logger.Debug("Geocoding failed because the address was not found in cache or provided by Google Maps for Incident:{ExternalId}.", incident.ExternalId);
              break;
            case GeocodeResult.AddressValidationFailed:
              Logger.Debug("Geocoding skipped because of un-parsable data for Incident:{ExternalId}.", incident.ExternalId);
              break;
            case GeocodeResult.AddressInfoMissing:
              Logger.Debug("Geocoding skipped because of missing/required information on location. Required fields(LocationAddressExternalId, City, FreeFormAddressText) for Incident:{ExternalId}.", incident.ExternalId);
              break;
            case GeocodeResult.ClosedOrInactive:
              Logger.Debug("Geocoding skipped because of closed or inactive incident for Incident:{ExternalId}.", incident.ExternalId);
              break;
            default:
              // Any GeocodeResult value not handled above throws.
              throw new ArgumentOutOfRangeException();
          }
        }
      }
    }

    #endregion Methods

    #region Destructors

    /// <summary>
    /// Disposes the cancellation token source and the connection; either may be null.
    /// </summary>
    public void Dispose()
    {
      _overallCancellationTokenSource?.Dispose();
      _connection?.Dispose();
    }

    #endregion Destructors

    /// <summary>
    /// Contract resolver that keeps five BaseDocumentModel properties out of the JSON it produces,
    /// including CustomerAgencyId and CustomerId, which PrepareDocumentsAsync stamps on each
    /// document.
    /// </summary>
    private class DocumentFingerprintContractResolver : DefaultContractResolver
    {
      /// <summary>
      /// Entries match on declaring type and JSON property name, so only members declared on
      /// BaseDocumentModel itself and serialized under their C# names are excluded.
      /// </summary>
      private static HashSet<(Type type, string property)> IgnoredProperties = new HashSet<(Type type, string property)>
      {
        (typeof(BaseDocumentModel), nameof(BaseDocumentModel.CustomerAgencyId)),
        (typeof(BaseDocumentModel), nameof(BaseDocumentModel.CustomerId)),
        (typeof(BaseDocumentModel), nameof(BaseDocumentModel.InterfaceId)),
        (typeof(BaseDocumentModel), nameof(BaseDocumentModel.CreatedOn)),
        (typeof(BaseDocumentModel), nameof(BaseDocumentModel.UpdatedAt))
      };

      protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
      {
        // Adds nothing to the base behaviour; the filtering happens per property in
        // CreateProperty.
        return base.CreateProperties(type, memberSerialization);
      }

      protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
      {
        var property = base.CreateProperty(member, memberSerialization);

        if (IgnoredProperties.Contains((property.DeclaringType, property.PropertyName)))
        {
          // The property stays in the contract, but a ShouldSerialize that returns false keeps it
          // out of the JSON for every instance.
          property.ShouldSerialize = _ => false;
        }

        return property;
      }
    }
  }
}
