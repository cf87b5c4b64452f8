/*
 * Carries three string codes; DocumentReference inherits them to identify the event.
 */
namespace QuaveVik.IQ.Common.Mapping.Structures
{
    public class EventKey
    {
        public string SourceKey { get; set; }
        public string AgencyCode { get; set; }
        public string ContributorCode { get; set; }
    }
}
