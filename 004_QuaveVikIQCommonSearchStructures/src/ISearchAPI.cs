/*
 * Entry points for a search, a single-document lookup and a document's contribution history. Each
 * takes a ref error-message string that an implementation can set.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface ISearchAPI 
    {
        IIQSearchResponse SearchForData(IIQSearchRequest searchRequest, ref string errorMsg);
        IIQDocumentSearchResponse SearchForDocument(IIQDocumentSearchRequest documentRequest, ref string errorMsg);
        ICollection<IIQDocumentContributionHistory> GetSearchHistoryForDocument(string oCommonDocumentId, ref string errorMsg);
    }
}
