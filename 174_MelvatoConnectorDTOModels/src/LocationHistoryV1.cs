using Melvato.Client.Lib.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// ExternalId, Type and SourceDescription must hold non-whitespace text, and Permissions must
    /// be non-null. OccurredAt is a value type, so unset means default(DateTimeOffset). IncidentV1
    /// limits its LocationHistory list to 25 entries.
    /// </summary>
    public class LocationHistoryV1
    {
        /// <summary>
        /// The external Id of the agency the incident originated from
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }

        /// <summary>
        /// The datetime of the loaction history record.
        /// </summary>
        [RequiredAndNotDefault]
        public DateTimeOffset OccurredAt { get; set; }

        /// <summary>
        /// Location, or Team. Possibly a status type code.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Type { get; set; }

        /// <summary>
        /// Location, or Team name.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string SourceDescription { get; set; }

        /// <summary>
        /// Some Clients require we send additional data to the dest CAD, and in turn already have the boxes to receive the data.
        /// </summary>
        public List<AdditionalDataV1> AdditionalData { get; set; }

        /// <summary>
        /// Permissions for the document being created or updated.
        /// </summary>
        [Required]
        public IDictionary<PermissionScenariosV1, PermissionRuleV1> Permissions { get; set; }
    }
}
