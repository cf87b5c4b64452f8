/*
 * Read-only pair of a search term and the synonyms used.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface ISynonymResponse 
    {
        string SearchTerm { get; }
        string SynonymsUtilized { get; }
    }
}
