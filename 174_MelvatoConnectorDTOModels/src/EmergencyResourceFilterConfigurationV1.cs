/*
 * Display labels and on/off switches for the emergency resource filters: agency, resource type,
 * status and three jurisdiction levels.
 */
namespace Melvato.Connector.DTO.Models
{
    public class EmergencyResourceFilterConfigurationV1
    {
        /// <summary>
        /// Each filter is a label paired with an enabled flag. Nothing here ties one to the other,
        /// and no property carries a validation attribute.
        /// </summary>
        public string AgencyLabel { get; set; }
        public bool AgencyEnabled { get; set; }
        public string EmergencyResourceTypeLabel { get; set; }
        public bool EmergencyResourceTypeEnabled { get; set; }
        public string StatusLabel { get; set; }
        public bool StatusEnabled { get; set; }
        public string Jurisdiction1Label { get; set; }
        public bool Jurisdiction1Enabled { get; set; }
        public string Jurisdiction2Label { get; set; }
        public bool Jurisdiction2Enabled { get; set; }
        public string Jurisdiction3Label { get; set; }
        public bool Jurisdiction3Enabled { get; set; }
    }
}
