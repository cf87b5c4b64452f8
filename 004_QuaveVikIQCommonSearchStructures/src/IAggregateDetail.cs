/*
 * Declares one requested aggregate: the field and document type to group, its size and
 * description, and date format, interval and nullable range settings.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateDetail
    {
        int AggregateSize { get; set; }
        string AggregateRequestType { get; set; }
        string DocumentType { get; set; }
        string Description { get; set; }
        string FieldName { get; set; }
        string DateFormat { get; set; }
        string DateInterval { get; set; }
        int? DateRangeIntervalStep { get; set; }
        int? DateRangeLowCapture { get; set; }
        int? DateRangeHighCapture { get; set; }
      
    }
}
