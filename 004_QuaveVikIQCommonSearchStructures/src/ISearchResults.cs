/*
 * Wraps the collection of hits returned by a search.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface ISearchResults 
    {
        ICollection<ISearchResult> SearchResults { get; set; }
    }
}
