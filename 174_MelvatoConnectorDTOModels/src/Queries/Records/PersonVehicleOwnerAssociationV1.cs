/*
 * Wraps the person listed as a registered vehicle owner; validation requires the summary.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class PersonVehicleOwnerAssociationV1
    {
        [Required]
        public PersonSummaryV1 Person { get; set; }
    }
}
