/*
 * Read-only search settings: field names for document type and group type, a recency boost switch,
 * a default page size, the minimum search length, the highlight fragment size, and synonym,
 * operator and boosting defaults. Only Authorizations has a setter, so it is the one member that
 * can be replaced through this interface.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface ISecureRuntimeInformation 
    {
        string FieldNameForDocumentGroupType { get; }
        string FieldNameForDocumentType { get; }
        bool RecencyBoostFeatureIsActive { get; }

        int DefaultPageSize { get; }
        int EnforcedMinimumSearchLength { get; }
        int HighlightingFragmentReturnSize { get; }
        bool UtilizeSynonyms { get; }
        decimal SynonymsBoostingRatio { get; }
        bool UtilizeHitHighlighting { get; }
        string AndOrOperatorDefault { get; }
        decimal BoostTermsOrdinalityMultiplier { get; }
        bool BoostTermsByEntrySequence { get; }
        SearchRequestAuthorizations Authorizations {get; set;}

    }
}
