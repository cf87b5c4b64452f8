using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// IsActive defaults to true and TransitionType to Statusing, so a payload that omits them
    /// yields an active statusing transition. NextStatusExternalId, Fields and Styling carry no
    /// Required attribute and may be null, unlike CommandV1.Styling.
    /// </summary>
    public class TransitionV1 : BaseDocumentModel
    {
        /// <summary>
        /// Indicates whether the transition is active.
        /// Set to false to exclude from Melvato.
        /// </summary>
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Indicates whether this is a transitioning or non transitioning transition. 
        /// Non transitioning transitions are used for commands that update data only and do not modify the status
        /// </summary>
        public TransitionTypeV1 TransitionType { get; set; } = TransitionTypeV1.Statusing;

        /// <summary>
        /// Identifies the the transition
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Description { get; set; }

        /// <summary>
        /// The priority for ordering, most important should be lower than least.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// A status that may be applied to entities if this transition is selected.
        /// </summary>
        public string NextStatusExternalId { get; set; }

        /// <summary>
        /// A collection of <see cref="TransitionFieldV1">TransitionFields</see> that may be displayed to the user for additional input related to the transition.
        /// </summary>
        public IEnumerable<TransitionFieldV1> Fields { get; set; }

        /// <summary>
        /// Contains a mapping of <see cref="StyleFieldV1"/> to the associated value.
        /// </summary>
        public IDictionary<StyleFieldV1, string> Styling { get; set; }
    }
}
