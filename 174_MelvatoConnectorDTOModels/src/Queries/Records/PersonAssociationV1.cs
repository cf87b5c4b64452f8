/*
 * Pairs a free-text Type, which may be null, with a required person summary.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class PersonAssociationV1
    {
        public string Type { get; set; }

        [Required]
        public PersonSummaryV1 Person { get; set; }
    }
}
