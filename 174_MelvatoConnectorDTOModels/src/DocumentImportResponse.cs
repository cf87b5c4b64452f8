using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Immutable;

namespace Melvato.Connector.DTO.Models
{
	/// <summary>
	/// Class reporting success/failure after an import. 
	/// </summary>
	public class DocumentImportFailureV1
	{
		/// <summary>
		/// ID of the document that failed import.
		/// </summary>
		public string DocumentExternalId { get; }

		/// <summary>
		/// The reason import failed.
		/// </summary>
		public DocumentFailureReasonV1 Reason { get; }

		/// <summary>
		/// Both values are set once here and are get-only afterwards. The ID is not checked for
		/// null.
		/// </summary>
		public DocumentImportFailureV1(string documentExternalId, DocumentFailureReasonV1 reason)
		{
			DocumentExternalId = documentExternalId;
			Reason = reason;
		}
	}

	/// <summary>
	/// A response either lists import results or, through PendingTaskId, asks for more processing
	/// time.
	/// </summary>
	public class DocumentImportResponseV1
	{
		/// <summary>
		/// The set of successfuly imported documents.
		/// </summary>
		public ISet<string> ImportedDocuments { get; set; }

		/// <summary>
		/// The set of documents, which failed import.
		/// </summary>
		public IEnumerable<DocumentImportFailureV1> FailedImportedDocuments { get; set; }

		/// <summary>
		/// PendingTaskId stays null, so a response built here reports RequestedMoreTime as false.
		/// Null collections are stored as given.
		/// </summary>
		public DocumentImportResponseV1(ISet<string> importedDocuments, IEnumerable<DocumentImportFailureV1> failedImportedDocuments)
		{
			ImportedDocuments = importedDocuments;
			FailedImportedDocuments = failedImportedDocuments;
		}

		/// <summary>
		/// Check whether response indicates remaining time is requested.
		/// </summary>
		public bool RequestedMoreTime => PendingTaskId.HasValue;

		/// <summary>
		/// If "RequestedMoreTime" property is true, this field contains a pending task ID. 
		/// To confirm that the pending task is still being processed, send <see cref="DocumentPatchUpdateRequestV1{TDocument}"/> request;
		/// to cancel processing, send <see cref="Task"/> delete request.
		/// </summary>
		public Guid? PendingTaskId { get; set; }

		/// <summary>
		/// Creates a response, indicating the DAS still performs the import.
		/// </summary>
		/// <param name="pendingTaskId">Task ID to use for updating the state of the import processing.</param>
		public static DocumentImportResponseV1 RequestMoreTime(Guid pendingTaskId)
			=> new DocumentImportResponseV1(ImmutableHashSet<string>.Empty, Enumerable.Empty<DocumentImportFailureV1>()) { PendingTaskId = pendingTaskId };

		/// <summary>
		/// One shared instance with public setters, so any assignment made through it is seen by
		/// every other user of Empty.
		/// </summary>
		internal static readonly DocumentImportResponseV1 Empty = new DocumentImportResponseV1(
			importedDocuments: ImmutableHashSet<string>.Empty,
			failedImportedDocuments: Enumerable.Empty<DocumentImportFailureV1>()
		);
	}
}
