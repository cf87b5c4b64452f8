/*
 * Display labels and enabled switches for the incident filters: dispatch and responder agency,
 * status, three jurisdiction levels and priority.
 */
namespace Melvato.Connector.DTO.Models
{
    public class IncidentFilterConfigurationV1
    {
        /// <summary>
        /// Mirrors the emergency resource filter settings, but splits agency into dispatch and
        /// responder and adds priority; no property carries a validation attribute.
        /// </summary>
        public string DispatchAgencyLabel { get; set; }
        public bool DispatchAgencyEnabled { get; set; }
        public string ResponderAgencyLabel { get; set; }
        public bool ResponderAgencyEnabled { get; set; }
        public string StatusLabel { get; set; }
        public bool StatusEnabled { get; set; }
        public string Jurisdiction1Label { get; set; }
        public bool Jurisdiction1Enabled { get; set; }
        public string Jurisdiction2Label { get; set; }
        public bool Jurisdiction2Enabled { get; set; }
        public string Jurisdiction3Label { get; set; }
        public bool Jurisdiction3Enabled { get; set; }
        public string PriorityLabel { get; set; }
        public bool PriorityEnabled { get; set; }
    }
}
