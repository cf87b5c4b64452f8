/*
 * Holds a lookup's user, field name and value with its untyped result, elapsed milliseconds and
 * nullable timed-out flag.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IIQDocumentSearchResponse
    {
        string UserId { get; set; }
        string FieldValue { get; set; }
        string FieldName { get; set; }
        object DocumentResult { get; set; }
        long SearchTimeInMS { get; set; }
        bool? TimedOut { get; set; }
    }
}
