using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// UserExternalId, CommandExternalId and TransitionExternalId use plain Required, whose
    /// AllowEmptyStrings defaults to false, so empty strings are rejected too.
    /// </summary>
    public class ExecuteCommandRequestV1
    {
        /// <summary>
        /// Agency User being commanded to.
        /// </summary>
        [Required]
        public string UserExternalId { get; set; }

        /// <summary>
        /// The device which is sending the command.
        /// </summary>
        [RequiredAndNotDefault]
        public Guid DeviceId { get; set; }

        /// <summary>
        /// EmergencyResourceExternalId and IncidentExternalId carry no attribute and may be null.
        /// </summary>
        public string EmergencyResourceExternalId { get; set; }

        public string IncidentExternalId { get; set; }

        [Required]
        public string CommandExternalId { get; set; }

        [Required]
        public string TransitionExternalId { get; set; }

        /// <summary>
        /// The collection of fields provided by the user.
        /// </summary>
        [Required]
        public IEnumerable<TransitionFieldResponseV1> FieldResponses { get; set; }

        /// <summary>
        /// Timestamp for the event that occurred
        /// </summary>
        [RequiredAndNotDefault]
        public DateTimeOffset OccurredAt { get; set; }
    }
}
