/*
 * One filter over aggregate results: a field, a single value or low and high range bounds as
 * strings, a boolean flag and an aggregation kind.
 */
using System.Security.Cryptography;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateResultFilter
    {
        string FilterName { get; set; }
        string FieldName { get; set; }
        string FilterValue { get; set; }
        bool FilterValueIsBoolean { get; set; }
        string FilterValueRangeLow { get; set; }
        string FilterValueRangeHigh { get; set; }
        eAggregationTypes AggregationType { get; set; }
    }
}
