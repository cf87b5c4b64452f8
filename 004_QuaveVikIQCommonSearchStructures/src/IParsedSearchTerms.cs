/*
 * One parsed search term with its and/or connector, decimal boost, synonyms as one string and
 * separate synonym boost.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IParsedSearchTerms 
    {
        string AndOrForSearchTerm { get; set; }
        string SearchTerm { get; set; }
        decimal Boosting { get; set; }
        string SynonymsForTerm { get; set; }
        decimal SynonymBoosting { get; set; }
    }
}
