/*
 * A document bundling the incident and emergency resource filter settings, both required to be
 * non-null, with an optional owning agency external ID.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    public class FilterConfigurationV1 : BaseDocumentModel
    {
        [Required]
        public IncidentFilterConfigurationV1 IncidentFilterConfiguration { get; set; }
        [Required]
        public EmergencyResourceFilterConfigurationV1 EmergencyResourceFilterConfiguration { get; set; }
        public string OwnerAgencyExternalId { get; set; }
    }
}
