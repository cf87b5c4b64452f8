using Melvato.Client.Lib.Attributes;

using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Same shape as PriorityV1 plus Type. Description must be non-empty and non-whitespace;
    /// OwnerAgencyExternalId may be null.
    /// </summary>
    public class StatusV1 : BaseDocumentModel
    {
        [Required(AllowEmptyStrings = false)]
        public string Description { get; set; }

        /// <summary>
        /// The priority for ordering, most important should be lower than least.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// Color for display in the UI
        /// This may be specified as color hex, RGB, etc, but must be a string that can be used by Melvato UI to set display color
        /// </summary>
        [NotEmptyString]
        public string Color { get; set; }

        /// <summary>
        /// An omitted Type deserializes to the enum's zero value.
        /// </summary>
        public DocumentTypeV1 Type { get; set; }

        /// <summary>
        /// Optional, though if left null, Melvato will use the customer agency id used in the asset queues API.
        /// </summary>
        public string OwnerAgencyExternalId { get; set; }
    }
}
