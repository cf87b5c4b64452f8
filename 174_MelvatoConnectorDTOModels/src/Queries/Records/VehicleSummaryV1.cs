/*
 * Search row for one vehicle; only ExternalId is validated. RegisteredOwner is a single string
 * here, while the detail record lists owners as person and organization entries.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class VehicleSummaryV1
    {
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }
        public string LicensePlateNumber { get; set; }

        public string LicensePlateState { get; set; }

        public string RegisteredOwner { get; set; }

        public string Year { get; set; }

        public string Color { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public int? AlertsCount { get; set; }
    }
}
