/*
 * Pairs a reporting-area code with its name, as plain strings without JSON key attributes.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex
{
    public class TagReportingArea
    {
        public string ReportingAreaCode { get; set; }
        public string ReportingAreaName { get; set; }
    }
}
