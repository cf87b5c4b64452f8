/*
 * Three aggregation kinds with fixed values 0 to 2, each tagged with an enumLabel matching its
 * name.
 */
using QuaveVik.IQ.Common.Core;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public enum eAggregationTypes
    {
        [enumLabel("Terms")]
        Terms = 0,
        [enumLabel("DateHistogram")]
        DateHistogram = 1,
        [enumLabel("DateRange")]
        DateRange = 2,
    }
}
