using System;
using System.ComponentModel.DataAnnotations;

using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Description is free text, not a parsed duration. Timestamp is a value type and never null,
    /// so plain Required could not catch an unset one.
    /// </summary>
    public class ResponseTimeV1
    {
        /// <summary>
        /// A string that can be stored and retrieved by the Connector and used within Statusing to describe Dispatch to OnScene
        /// For example "00:06:32" 6 minute and 32 seconds
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Description { get; set; }

        /// <summary>
        /// Timestamp for when the response time was recorded
        /// </summary>
        [RequiredAndNotDefault]
        public DateTimeOffset Timestamp { get; set; }
    }
}
