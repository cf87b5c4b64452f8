/*
 * One search hit: document, agency, entity, object, source and tenant fields, an optional update
 * time, a decimal relevance, the document as JSON, highlight text and an untyped document object.
 * AsTyped also returns object, so callers must cast its result themselves.
 */
using System;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface ISearchResult
    {
        string DocumentID { get; set; }
        string DocumentType { get; set; }
        string AgencyCode { get; set; }
        string AgencyName { get; set; }
        string EntityId { get; set; }
        string EntityName { get; set; }
        string ObjectId { get; set; }
        string SourceKey { get; set; }
        string TenantId { get; set; }
        DateTimeOffset? DateUpdated { get; set;  }
        decimal Relevance { get; set; }
        string DocumentAsJson { get; set; }
        string HitHighlight { get; set; }
        object SearchDocument { get; set; }

        object AsTyped();
    }
}
