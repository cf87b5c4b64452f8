/*
 * Processes the server's reply to a document push. It caches successfully imported documents, then
 * sorts each failed import or patch into fatal failures, ordinary failures, lineage resolutions or
 * conflict resolutions. Fatal failures are logged and passed to the interface delegate, and any
 * exception from the delegate is rethrown as DelegateException. Lineage and conflict resolutions
 * are appended to the per-type import queue and also returned. Full-document import failures never
 * become resolutions; only failed patches can.
 */
using Melvato.Client.Lib.Json;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melvato.Connector
{
	public partial class DefaultInterface<TRunContext>
	{
		/// <summary>
		/// Returns the documents that need lineage resolution, and the document pairs with their
		/// joint hash that need conflict resolution. allDocuments must be keyed by external id so
		/// that each failure can be matched to its document.
		/// </summary>
		private async Task<(IEnumerable<TDocument> _lineageResolutions, IEnumerable<(TDocument firstId, TDocument secondId, string jointHash)> conflictResolutions)> UpdateSourceCacheWithPushResults<TDocument>(IDictionary<string, TDocument> allDocuments, IEnumerable<DocumentPatchV1<TDocument>> patches, DocumentPatchResponseV1<TDocument> response)
			where TDocument : BaseDocumentModel
		{
			if (response == null)
			{
				throw new Exception("Unexpected response for document push");
			}

			//	now we need to handle the result of any imports/patches/failures/etc
			List<TDocument> lineageResolutions = new List<TDocument>();
			var conflictResolutions = new List<(TDocument firstId, TDocument secondId, string jointHash)>();

			// With no documents and no reported imports or failures, there is nothing to cache,
			// log or queue, so both empty lists are returned.
			if (!allDocuments.Any() &&
				!response.FailedImportedDocuments.Any() &&
				!response.FailedPatchDocuments.Any() &&
				!response.ImportedDocuments.Any())
			{
				return (lineageResolutions, conflictResolutions);
			}

			// Only documents whose key appears in ImportedDocuments are cached, each passed
			// through Clone() first.
			UpdateSourceCache(allDocuments.Where(x => response.ImportedDocuments.Contains(x.Key)).Select(x => x.Value.Clone()));

			var documentType = typeof(TDocument).ToDocumentType();
			var documentTypeString = documentType.ToString();

			//	and now we must handle any of the failures
			var fatallyFailed = new List<DocumentImportFailureV1>();
			var failed = new List<(DocumentImportFailureV1 doc, int attempt)>();

			if (response.FailedImportedDocuments.Any())
			{
				Logger.Debug("Observed {FullDocumentFailureCount} full document import failures", response.FailedImportedDocuments.Count());
				foreach (var failedImport in response.FailedImportedDocuments)
				{
					//	we do not ask the caller to resolve these
					var doc = allDocuments[failedImport.DocumentExternalId];
					// A document goes to the fatal list only when it is flagged as flawed and its
					// attempt limit is not reached; otherwise it is kept as an ordinary failure
					// with its attempt count.
					if (IsDocumentFatallyFlawed(doc, failedImport.Reason, out var failedAttemptCount, out var failedAttemptLimitReached) && !failedAttemptLimitReached)
					{
						fatallyFailed.Add(failedImport);
					}
					else
					{
						failed.Add((failedImport, failedAttemptCount));
					}
				}
			}

			if (response.FailedPatchDocuments.Any())
			{
				Logger.Debug("Observed {PatchDocumentFailureCount} patch document import failures", response.FailedPatchDocuments.Count());
				// Patch primary keys must be unique or ToDictionary throws; the map is handed to
				// the patch logging below.
				var patchesByExternalId = patches.ToDictionary(x => x.PrimaryKey, x => x);
				foreach (var failedPatch in response.FailedPatchDocuments)
				{
					// Unlike the import loop, an unknown external id here raises a generic
					// exception rather than an indexer lookup failure.
					if (!allDocuments.TryGetValue(failedPatch.DocumentExternalId, out var doc))
					{
						throw new Exception("Unknown...");
					}

					if (IsDocumentFatallyFlawed(doc, failedPatch.Reason, out var failedAttemptCount, out var failedAttemptLimitReached) && !failedAttemptLimitReached)
					{
						fatallyFailed.Add(failedPatch);
					}
					else
					{
						LogDangerousPatchInformationIfEnabled(allDocuments, patchesByExternalId, failedPatch);
						//	we only ask the caller to resolve these two
						if (failedPatch.Reason == DocumentFailureReasonV1.LineageResolutionRequired || failedPatch.Reason == DocumentFailureReasonV1.UnlinkedAsLineageNeedsResolution)
						{
							Logger.Debug("Observed {DocumentFailureReason} for {DocumentType}:{ExternalId}", failedPatch.Reason, documentTypeString, failedPatch.DocumentExternalId);
							// For example, a patch rejected with LineageResolutionRequired on a
							// document that is not fatally flawed is removed from the source entry
							// for its type and returned for lineage resolution.
							RemoveFromSource(documentType, failedPatch.DocumentExternalId);
							lineageResolutions.Add(doc);
						}
						else if (failedPatch.Reason == DocumentFailureReasonV1.ConflictResolutionRequired || failedPatch.Reason == DocumentFailureReasonV1.ConflictResolutionInvalid)
						{
							//	note that "ConflictResolutionInvalid" usually occurs when the second document is unable to be updated after the conflict resolution occurred.
							//	since we've potentially updated the primary document, this can occur. we'll mimic behvaiors of lineage and rerequest resolution of both documents,
							//	declaring any subsequent failures as unlikely to succeed.
							Logger.Debug("Observed {DocumentFailureReason} for {DocumentType}:{ExternalId}", failedPatch.Reason, documentTypeString, failedPatch.DocumentExternalId);
							// The entry pairs the failed document with the response's joint
							// document and joint hash.
							conflictResolutions.Add((doc, failedPatch.JointDocument, failedPatch.JointHash));
						}
						else
						{
							failed.Add((failedPatch, failedAttemptCount));
						}
					}
				}
			}

			//	fire our delegate method
			foreach (var fatal in fatallyFailed)
			{
				Logger.Error("Fatally failed to import {DocumentType}:{ExternalId} for {Reason}", documentTypeString, fatal.DocumentExternalId, fatal.Reason);
			}
			foreach (var (fail, attempt) in failed)
			{
				Logger.Warning("Failed to import {DocumentType}:{ExternalId} ({Attempt} times) for {Reason}", documentTypeString, fail.DocumentExternalId, attempt, fail.Reason);
			}

			if (fatallyFailed.Any())
			{
				try
				{
					// The delegate receives a map from external id to failure reason; duplicate
					// external ids among the fatal failures would make ToDictionary throw inside
					// this try.
					await InterfaceDelegate.OnDocumentImportsFailed(documentType, fatallyFailed.ToDictionary(x => x.DocumentExternalId, x => x.Reason));
				}
				catch (Exception e)
				{
					Logger.Error(e, "Encountered an exception while calling {DelegateMethod}", nameof(InterfaceDelegate.OnDocumentImportsFailed));
					throw new DelegateException("Encountered an exception while calling {DelegateMethod}", e);
				}
			}

			// Both kinds of resolution are appended to the queue entry for this document type,
			// with conflict pairs cast to BaseDocumentModel to fit that shared queue.
			_queuedDocumentsForImport.TryGetValue(documentType, out var queuedForImport);
			queuedForImport.documents.AddRange(lineageResolutions);
			queuedForImport.conflicts.AddRange(conflictResolutions.Select(x => ((BaseDocumentModel)x.firstId, (BaseDocumentModel)x.secondId, x.jointHash)));

			if (response.ImportedDocuments.Any())
			{
				Logger.Debug("Successfully pushed {Count} {DocumentType} documents", response.ImportedDocuments?.Count ?? 0, documentTypeString);
			}
			if (lineageResolutions.Any() || conflictResolutions.Any())
			{
				Logger.Debug("Push enqueued {LineageResolutionCount} lineage and {ConflictResolutionCount} conflict resolutions for {DocumentType} documents", lineageResolutions.Count, conflictResolutions.Count, documentTypeString);
			}

			return (lineageResolutions, conflictResolutions);
		}
	}
}
