using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    /// <summary>
    /// Mirrors AddressAssociationV1 for organizations: Type may be null, while Organization is
    /// Required and must be non-null.
    /// </summary>
    public class OrganizationAssociationV1
    {
        /// <summary>
        /// Describes the relationship, insured, owner, etc
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Document details of the organization
        /// </summary>
        [Required]
        public OrganizationSummaryV1 Organization { get; set; }
    }

    /// <summary>
    /// Represents a question / answer model result from a single organization lookup query
    /// </summary>
    public class OrganizationDetailQueryResponseV1
    {
        /// <summary>
        /// The organization detail result of the query
        /// </summary>
        [Required]
        public OrganizationDetailV1 Result { get; set; }
    }
}
