/*
 * Holds the list of requested aggregates, one IAggregateDetail per aggregate.
 */
using System.Collections.Generic;
using System.Security.AccessControl;


namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateRequests 
    {
        List<IAggregateDetail> AggregateDetails { get; set; }
    }
}
