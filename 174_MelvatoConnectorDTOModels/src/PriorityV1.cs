using Melvato.Client.Lib.Attributes;

using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Only Description carries Required; Color, SortOrder and OwnerAgencyExternalId may be
    /// omitted.
    /// </summary>
    public class PriorityV1 : BaseDocumentModel
    {
        /// <summary>
        /// Rejects null, empty and whitespace-only descriptions.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Description { get; set; }

        /// <summary>
        /// Color for display in the UI
        /// This may be specified as color hex, RGB, etc, but must be a string that can be used by Melvato UI to set display color
        /// </summary>
        [NotEmptyString]
        public string Color { get; set; }

        /// <summary>
        /// The priority for ordering, most important should be lower than least.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// Optional, though if left null, Melvato will use the customer agency id used in the asset queues API.
        /// </summary>
        public string OwnerAgencyExternalId { get; set; }
    }
}
