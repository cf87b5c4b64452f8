using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Each Required collection here must be non-null but may be empty, since Required on a
    /// non-string only tests for null. DefaultTransitionExternalId additionally rejects empty and
    /// whitespace-only strings. An omitted SortOrder is 0.
    /// </summary>
    public class CommandV1 : BaseDocumentModel
    {
        /// <summary>
        /// List the statuses that are valid users with statusing permissions may apply to an entity (Incident, Resource, etc).
        /// </summary>
        [Required]
        public IEnumerable<string> StatusExternalIds { get; set; }

        /// <summary>
        /// The name of the command displayed to the user
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        /// <summary>
        /// Description of the command
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Description { get; set; }

        /// <summary>
        /// The priority for ordering, most important should be lower than least.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// Categories indicate what destinations to use the command in (for ex, Incident, Resource, or both).
        /// </summary>
        [Required]
        public IEnumerable<CommandCategoryV1> Categories { get; set; }

        /// <summary>
        /// The transition applied by default when the command is executed.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string DefaultTransitionExternalId { get; set; }

        /// <summary>
        /// The transitions available for the command. The transition defines any additional user input.
        /// </summary>
        [Required]
        public IEnumerable<string> TransitionExternalIds { get; set; }

        /// <summary>
        /// Contains a mapping of <see cref="StyleFieldV1"/> to the associated value.
        /// </summary>
        [Required]
        public IDictionary<StyleFieldV1, string> Styling { get; set; }
    }
}
