/*
 * Exposes the aggregate result items through a getter only.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateResponseBody
    {
        List<IAggregateResponseItem> AggregateResponseItems { get; }
    }
}
