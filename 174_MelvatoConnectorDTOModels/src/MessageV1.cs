using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// StringLength(140) caps Title, SubTitle and ShortMessage at 140 characters. Null passes
    /// StringLength, so SubTitle and ShortMessage may be absent. RecipientExternalIds must be
    /// non-null, but empty dictionaries and sets pass.
    /// </summary>
    public class MessageV1 : BaseDocumentModel
    {
        /// <summary>
        /// Keys as agency code, and values as a set of external ids.
        /// </summary>
        [Required]
        public IDictionary<string, ISet<string>> RecipientExternalIds { get; set; }
        /// <summary>
        /// No attribute applies, so null is allowed.
        /// </summary>
        public DateTimeOffset? ExpireAt { get; set; }
        /// <summary>
        /// When omitted it stays at default(MessagePriorityV1).
        /// </summary>
        public MessagePriorityV1 Priority { get; set; }

        /// <summary>
        /// Main Title, Displayed on all channels.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [StringLength(140)]
        public string Title { get; set; }

        /// <summary>
        /// Sub Title under the main title, only dislayed on I/Web (micro-messages).
        /// </summary>
        [StringLength(140)]
        public string SubTitle { get; set; }

        /// <summary>
        /// Short message, sent over SMS text.
        /// </summary>
        [StringLength(140)]
        public string ShortMessage { get; set; }

        /// <summary>
        /// Main message body, sent over Email only.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string MessageBody { get; set; }

        /// <summary>
        /// External Ids of other melvato documents.
        /// </summary>
        public IReadOnlyCollection<MessageDocumentLinkV1> DocumentLinks { get; set; }
    }
}
