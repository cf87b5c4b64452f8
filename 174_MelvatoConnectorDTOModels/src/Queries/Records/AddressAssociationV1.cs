using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    /// <summary>
    /// Type may be null; Address must be non-null.
    /// </summary>
    public class AddressAssociationV1
    {
        /// <summary>
        /// Indicates the relationship between the association address and the primary address
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The address document
        /// </summary>
        [Required]
        public AddressSummaryV1 Address { get; set; }
    }
}
