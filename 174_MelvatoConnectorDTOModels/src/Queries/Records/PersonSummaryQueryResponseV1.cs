/*
 * Wraps a person search result. The empty default lets Required pass when nothing matched.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class PersonSummaryQueryResponseV1
    {
        [Required]
        public IEnumerable<PersonSummaryV1> Results { get; set; } = Enumerable.Empty<PersonSummaryV1>();
    }
}
