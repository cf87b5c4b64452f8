/*
 * Groups the filters for aggregate results into one list.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateResultFilters 
    {
        List<IAggregateResultFilter> Filters { get; set; }
    }

}
