/*
 * Wraps an organization search result. Results defaults to empty, so Required passes even when
 * nothing matched.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class OrganizationSummaryQueryResponseV1
    {
        [Required]
        public IEnumerable<OrganizationSummaryV1> Results { get; set; } = Enumerable.Empty<OrganizationSummaryV1>();
    }
}
