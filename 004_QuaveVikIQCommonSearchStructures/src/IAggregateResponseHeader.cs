/*
 * Carries the count of aggregates returned, kept apart from the body.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateResponseHeader 
    {
        int NumberOfAggregatesReturned { get; set; }

    }
}
