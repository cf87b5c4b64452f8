/*
 * Wraps the organization listed as a registered vehicle owner; validation requires the summary.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class OrganizationVehicleOwnerAssociationV1
    {
        [Required]
        public OrganizationSummaryV1 Organization { get; set; }
    }
}
