/*
 * Pairs a free-text Type, which may be null, with a required vehicle summary.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class VehicleAssociationV1
    {
        public string Type { get; set; }

        [Required]
        public VehicleSummaryV1 Vehicle { get; set; }
    }
}
