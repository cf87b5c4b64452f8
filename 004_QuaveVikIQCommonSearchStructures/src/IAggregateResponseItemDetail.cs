/*
 * One bucket in an aggregate result: raw value, display text, 64-bit count, type and display
 * order.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateResponseItemDetail 
    {
        string AggregateItemDescription { get; set; }
        string AggregateItemRawValue { get; set; }
        long AggregateItemCount { get; set; }
        string AggregateType { get; set; }
        int DisplaySequence { get; set; }
    }
}
