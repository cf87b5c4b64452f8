/*
 * Search row for one person; only ExternalId is validated, as non-empty. Image bytes and format
 * travel together, and AlertsCount is nullable so a source can omit it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class PersonSummaryV1
    {
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }
        public string Name { get; set; }
        public DateTimeOffset? DateOfBirth { get; set; }
        public string Sex { get; set; }
        public int? Age { get; set; }

        public byte[] ImageData { get; set; }

        public string ImageFormat { get; set; }

        public AddressSummaryV1 Address { get; set; }

        public int? AlertsCount { get; set; }
    }
}
