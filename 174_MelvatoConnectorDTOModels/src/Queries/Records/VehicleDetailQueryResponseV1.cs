/*
 * Wraps one vehicle lookup result, which Required rejects when it is null.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class VehicleDetailQueryResponseV1
    {
        [Required]
        public VehicleDetailV1 Result { get; set; }
    }
}
