/*
 * Collects the document types a search request should cover.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IDocumentTypesToQuery 
    {
        ICollection<IDocumentTypeToQuery> DocumentsToQuery { get; set; }
    }

}
