/*
 * Describes a first-level jurisdiction with a display name, abbreviation, sort position and owning
 * agency id, validated through DataAnnotations.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// DTO for external communication with Melvato
    /// </summary>
    public class Jurisdiction1V1 : BaseDocumentModel
    {
        /// <summary>
        /// AllowEmptyStrings false rejects null, empty and whitespace-only values.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string Abbreviation { get; set; }

        /// <summary>
        /// Unvalidated; defaults to 0.
        /// </summary>
        public int SortOrder { get; set; }

        public string OwnerAgencyExternalId { get; set; }
    }
}
