namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// This lists the reasons for a result set to fail to process in the RMS, therefore informing the connector
    /// about possibly malformed/unusable data, or reason for rejection. This data is used to track the failures for
    /// diagnostic use, but also to proactively detect and avoid situations where large quantities of the failure exist.
    /// <para>Failure reasons should be detected closest to the process that detects the non-functional scenario.</para>
    /// </summary>
    public enum DocumentFailureReasonV1
    {
        /// <summary>
        /// Detected while performing conflict resolution when a change exists to a record, which does not align with the given source.
        /// This could be indicative of client code attempting to resolve the conflict using an older version of a document than
        /// is on record. Do not re-submit conflicts until resolved with the latest document version, or will fail again.
        /// </summary>
        LineageResolutionRequired = -12,
        UnlinkedAsLineageNeedsResolution = -11,
        ConflictResolutionRequired = -10,
        ConflictResolutionInvalid = -9,
        ConflictResolution_SourceMismatch = -8,

        /// <summary>
        /// Detected while performing source validation when the hash value of the patched document does not match the given hash.
        /// Possible reasons are that the patch is actually a variant, and needs to be submitted instead, or the submitted
        /// hash is invalid.
        /// </summary>
        MismatchedPatchedSource = -7,

        /// <summary>
        /// Detected when a patch exists for a specific document version, however, that version is not in the document source cache
        /// on record in the RMS. This should only done when explicitly resolving a conflict, which has a source that is not
        /// the latest source.
        /// </summary>
        LineageError_MissingSource = -6,

        /// <summary>
        /// Detected when a patch is being performed against a document, but the property values of the created document with
        /// the new UniqueId will create a primary key value that does not match with the document on which it should be performed.
        /// Possible reasons are that the document needing patched is the wrong one, or some unexpected stale in-transit data exists.
        /// </summary>
        MismatchedDocumentPrimaryKeys = -5,

        /// <summary>
        /// Detected when a conflict result set document either is invalid, or does not represent a valid RMS document.
        /// </summary>
        ConflictError = -4,

        /// <summary>
        /// Detected when the given result set source is not in the source cache for the given agency
        /// </summary>
        LineageError_SourceMismatch = -3,

        /// <summary>
        /// This failure reason occurs when the result set is using an invalid documentType after upgrading the schema
        /// </summary>
        InvalidDocumentType = -2,

        /// <summary>
        /// For most of the invalid cases
        /// </summary>
        InvalidData = -1,

        /// <summary>
        /// A default value, this is unknown value and the core could not determine
        /// the particular case why the bulk import got failed completely.
        /// </summary>
        Unknown = 0
    }
}
