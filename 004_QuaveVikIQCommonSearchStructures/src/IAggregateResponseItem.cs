/*
 * One aggregate's results: the field and document type it groups on, a description, per-bucket
 * details and a display order.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateResponseItem 
    {
        string AggregateDescription { get; set; }
        List<IAggregateResponseItemDetail> AggregateDetails { get; set; }
        string AggregateUponField { get; set; }
        string AggregateOfDocumentType { get; set; }
        int DisplaySequence { get; set; }
    }
}
