using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// A client may have one or many statusing 'configurations' that may be applied on a per incident type basis
    /// </summary>
    public class CommandFlowV1
    {
        /// <summary>
        /// Indicates whether the flow is active.
        /// Set to false to exclude from Melvato.
        /// </summary>
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Case insensitive identifier for an <see cref="CommandFlowV1"/>
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }

        /// <summary>
        /// List valid commands (as identified by <see cref="CommandV1.ExternalId"/>) that control the applicable statuses / transitions.
        /// </summary>
        [Required]
        public IEnumerable<string> CommandExternalIds { get; set; }

        /// <summary>
        /// List valid transitions (associated with <see cref="TransitionV1"/>) that control the applicable statuses / transitions.
        /// </summary>
        [Required]
        public IEnumerable<string> TransitionExternalIds { get; set; }

        /// <summary>
        /// Complement to <see cref="CommandV1.DefaultTransitionExternalId"/> that defines a per-status mapping, which allows us to maintain a default command for a given status.
        /// Use null to remove a status direction within Melvato clients.
        /// </summary>
        public IDictionary<string, string> StatusExternalIdToDefaultCommandExternalId { get; set; }
    }
}
