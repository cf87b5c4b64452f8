/*
 * Search row for one organization. ExternalId must be non-empty, and the nullable counts let a
 * source leave a count out instead of sending zero.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class OrganizationSummaryV1
    {
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }
        public string Name { get; set; }

        public AddressSummaryV1 Address { get; set; }

        public int? AlertsCount { get; set; }

        public int? AssociatedPersonCount { get; set; }

        public int? AssociatedPersonAlertsCount { get; set; }

        public int? AssociationsCount { get; set; }
    }
}
