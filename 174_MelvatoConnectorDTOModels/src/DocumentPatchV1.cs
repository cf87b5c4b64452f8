using Microsoft.AspNetCore.JsonPatch;
using Newtonsoft.Json;
using Melvato.Lib.Patching;

namespace Melvato.Connector.DTO.Models
{
	/// <summary>
	/// Pairs the patch from the source version to the joint version with the source original that
	/// patch was applied to.
	/// </summary>
	public class DocumentPatchResolutionV1<TDocument> where TDocument :  BaseDocumentModel
	{
		/// <summary>
		/// Actual patch to be applied to CIDx version of the document to yield joint version with Melvato.
		/// </summary>
		public DocumentPatchV1<TDocument> SourceToJointPatch { get; }

		/// <summary>
		/// Source (CIDx) version of the document, at the time the patch to produce joint version was applied.
		/// </summary>
		public TDocument SourceOriginal { get; }

		public DocumentPatchResolutionV1(DocumentPatchV1<TDocument> sourceToJointPatch, TDocument sourceOriginal)
		{
			SourceToJointPatch = sourceToJointPatch;
			SourceOriginal = sourceOriginal;
		}
	}

	/// <summary>
	/// Adds the document type and the primary key to a DocumentPatch as readonly public fields.
	/// </summary>
	public class DocumentPatchV1<TDocument> : DocumentPatch where TDocument : BaseDocumentModel
	{
		public readonly DocumentTypeV1 DocumentType;
		public readonly string PrimaryKey;

		/// <summary>
		/// Copies the strategy, patch and both hashes from documentPatch. A null documentPatch
		/// throws NullReferenceException.
		/// </summary>
		public DocumentPatchV1(DocumentTypeV1 documentType, string primaryKey, DocumentPatch documentPatch) : base(
			strategy: documentPatch.Strategy,
			patch: documentPatch.Patch,
			sourceHash: documentPatch.SourceHash,
			resultHash: documentPatch.ResultHash
		)
		{
			DocumentType = documentType;
			PrimaryKey = primaryKey;
		}
		/// <summary>
		/// Keeps the given patch's strategy and patch body but replaces both hashes with the values
		/// passed in.
		/// </summary>
		internal DocumentPatchV1(DocumentTypeV1 documentType, string primaryKey, DocumentPatch documentPatch, string sourceHash, string resultHash) : base(
			strategy: documentPatch.Strategy,
			patch: documentPatch.Patch,
			sourceHash: sourceHash,
			resultHash: resultHash
		)
		{
			DocumentType = documentType;
			PrimaryKey = primaryKey;
		}
		/// <summary>
		/// Newtonsoft.Json rebuilds the patch through this constructor, so the parameter names must
		/// keep matching the serialized member names.
		/// </summary>
		[JsonConstructor]
		internal DocumentPatchV1(DocumentTypeV1 documentType, string primaryKey, DocumentPatchStrategy strategy, JsonPatchDocument patch, string sourceHash, string resultHash) : base(
			strategy: strategy,
			patch: patch,
			sourceHash: sourceHash,
			resultHash: resultHash
		)
		{
			DocumentType = documentType;
			PrimaryKey = primaryKey;
		}
	}
}
