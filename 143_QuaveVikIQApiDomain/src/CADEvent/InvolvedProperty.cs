/*
 * Describes one property item in an incident by its serial number, article, brand and supplement
 * type, all as text.
 */
namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class InvolvedProperty
    {
        public string SerialNumber { get; set; }
        public string Article { get; set; }
        public string Brand { get; set; }
        public string IncidentSupplementPropertyType { get; set; }
    }
}
