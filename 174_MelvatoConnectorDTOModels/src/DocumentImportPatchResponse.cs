using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Melvato.Lib.Patching;

namespace Melvato.Connector.DTO.Models
{
	/// <summary>
	/// Adds the joint document version and its hash to an import failure. Both are get-only and may
	/// be null.
	/// </summary>
	public class DocumentPatchFailureV1<T> : DocumentImportFailureV1 where T : BaseDocumentModel
	{
		/// <summary>
		/// Joint document version at the time of a failed patch application.
		/// E.g. the state of document at the time of action dispatch.
		/// </summary>
		public T JointDocument { get; }

		/// <summary>
		/// Hash of the joint document version.
		/// </summary>
		public string JointHash { get; }

		public DocumentPatchFailureV1(string documentExternalId, DocumentFailureReasonV1 reason, T jointDocument, string jointHash) : base(documentExternalId, reason)
		{
			JointDocument = jointDocument;
			JointHash = jointHash;
		}
	}

	/// <summary>
	/// Patch failures are kept apart from the inherited FailedImportedDocuments, so a consumer has
	/// to read both lists.
	/// </summary>
	public class DocumentPatchResponseV1<TDocument> : DocumentImportResponseV1 where TDocument : BaseDocumentModel
	{
		/// <summary>
		/// The set of documents, which failed import.
		/// </summary>
		public IEnumerable<DocumentPatchFailureV1<TDocument>> FailedPatchDocuments { get; set; }

		/// <summary>
		/// PendingTaskId stays null, so RequestedMoreTime is false. Only RequestMoreTime sets it.
		/// </summary>
		public DocumentPatchResponseV1(ISet<string> importedDocuments, IEnumerable<DocumentImportFailureV1> failedImportedDocuments, IEnumerable<DocumentPatchFailureV1<TDocument>> failedPatchDocuments) : base(importedDocuments, failedImportedDocuments)
		{
			FailedPatchDocuments = failedPatchDocuments;
		}

		/// <summary>
		/// Creates a response, indicating the DAS still performs the import. Identical to "RequestMoreTime" on the base class.
		/// </summary>
		/// <param name="pendingTaskId">Task ID to use for updating the state of the import processing.</param>
		new public static DocumentPatchResponseV1<TDocument> RequestMoreTime(Guid pendingTaskId)
			=> new DocumentPatchResponseV1<TDocument>(ImmutableHashSet<string>.Empty, Enumerable.Empty<DocumentImportFailureV1>(), Enumerable.Empty<DocumentPatchFailureV1<TDocument>>()) { PendingTaskId = pendingTaskId };

		/// <summary>
		/// Hides the base Empty. Read through a DocumentImportResponseV1 reference, Empty still
		/// resolves to the base instance. Each TDocument type gets its own shared instance.
		/// </summary>
		new public static readonly DocumentPatchResponseV1<TDocument> Empty = new DocumentPatchResponseV1<TDocument>(ImmutableHashSet<string>.Empty, Enumerable.Empty<DocumentImportFailureV1>(), Enumerable.Empty<DocumentPatchFailureV1<TDocument>>());
	}

	/// <summary>
	/// Carries patches, full replacements and conflict resolutions for one document type in a
	/// single request.
	/// </summary>
	public class DocumentPatchRequestV1<TDocument> where TDocument : BaseDocumentModel
	{
		/// <summary>
		/// Patch strategy to be used on CIDx side.
		/// </summary>
		public DocumentPatchStrategy Strategy { get; }

		/// <summary>
		/// Document patches to be applied.
		/// </summary>
		public IEnumerable<DocumentPatchV1<TDocument>> PatchDocuments { get; }

		/// <summary>
		/// Document versions, to be used when full replacement is required (update doesn't exist yet).
		/// </summary>
		public IEnumerable<TDocument> FullDocuments { get; }

		/// <summary>
		/// Document versions, to be used in case of resolving conflicts.
		/// </summary>
		public IEnumerable<DocumentPatchResolutionV1<TDocument>> ConflictResolutionDocuments { get; }

		/// <summary>
		/// Timestamp of the request.
		/// </summary>
		public DateTimeOffset RequestedAt { get; }

		/// <summary>
		/// Specify whether this request supports delaying the response. When specified, it must
		/// indicate how long the original request must be kept open before the renewal request is sent.
		/// </summary>
		public int? RequestTimeoutInMilliseconds { get; }

		/// <summary>
		/// Check if request to CIDx supports response delaying.
		/// </summary>
		public bool SupportsResponseDelaying
			=> RequestTimeoutInMilliseconds.HasValue;

		/// <summary>
		/// Null collections become empty sequences, so consumers can enumerate them without null
		/// checks. A timeout of, for example, 30000 makes SupportsResponseDelaying true, while null
		/// makes it false.
		/// </summary>
		public DocumentPatchRequestV1(
			DocumentPatchStrategy strategy,
			IEnumerable<DocumentPatchV1<TDocument>> patchDocuments,
			IEnumerable<TDocument> fullDocuments,
			IEnumerable<DocumentPatchResolutionV1<TDocument>> conflictResolutionDocuments,
			DateTimeOffset? requestedAt = null,
			int? requestTimeoutInMilliseconds = null
		)
		{
			Strategy = strategy;
			PatchDocuments = patchDocuments ?? Enumerable.Empty<DocumentPatchV1<TDocument>>();
			FullDocuments = fullDocuments ?? Enumerable.Empty<TDocument>();
			ConflictResolutionDocuments = conflictResolutionDocuments ?? Enumerable.Empty<DocumentPatchResolutionV1<TDocument>>();
			// When no time is passed, this is the moment of construction, not the moment of
			// sending.
			RequestedAt = requestedAt ?? DateTimeOffset.UtcNow;
			RequestTimeoutInMilliseconds = requestTimeoutInMilliseconds;
		}
	}

	/// <summary>
	/// Renews a pending task. Here the timeout is a non-nullable int, so every renewal carries a
	/// value, and no range check is made on it.
	/// </summary>
	public class DocumentPatchUpdateRequestV1<TDocument> where TDocument : BaseDocumentModel
	{
		/// <summary>
		/// ID of the pending task.
		/// </summary>
		public Guid PendingTaskId { get; }

		/// <summary>
		/// Timestamp of the request.
		/// </summary>
		public DateTimeOffset RequestedAt { get; } = DateTimeOffset.UtcNow;

		/// <summary>
		/// Specified whether this request supports delaying the response. When specified, it must
		/// indicate how long the original request must be kept open before the renewal request is sent.
		/// </summary>
		public int RequestTimeoutInMilliseconds { get; }

		/// <summary>
		/// RequestedAt cannot be passed in; its initializer sets it at construction.
		/// </summary>
		public DocumentPatchUpdateRequestV1(
			Guid pendingTaskId,
			int requestTimeoutInMilliseconds
		)
		{
			PendingTaskId = pendingTaskId;
			RequestTimeoutInMilliseconds = requestTimeoutInMilliseconds;
		}
	}
}
