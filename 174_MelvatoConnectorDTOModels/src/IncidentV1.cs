using Melvato.Client.Lib.Attributes;
using Melvato.Connector.DTO.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// This class contains additional fields that we will diffuse into the melvato Incident at a later time.
    /// Desired Location should be ParentLocation, but not the top-most node.
    /// Priority, Nature, and incident status should be an 'Enum' with a label and id.
    /// </summary>
    public class IncidentV1 : BaseDocumentModel
    {
        /// <summary>
        /// Marked obsolete, so any use compiles with a warning. StatusExternalId below is the
        /// status field that validation requires.
        /// </summary>
        [Obsolete]
        public string Status { get; set; }

        /// <summary>
        /// With AllowEmptyStrings = false, Required rejects null, "" and whitespace-only text such
        /// as "  ".
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string StatusExternalId { get; set; }

        /// <summary>
        /// Marked obsolete like Status. PriorityExternalId below carries no Required, so an
        /// incident may have no priority id.
        /// </summary>
        [Obsolete]
        public string Priority { get; set; }
        [NotEmptyString]
        public string PriorityExternalId { get; set; }

        [NotEmptyString]
        public string IncidentCode { get; set; }
        [NotEmptyString]
        public string IncidentCodeDescription { get; set; }
        [NotEmptyString]
        public string Disposition { get; set; }

        [NotEmptyString]
        public string Jurisdiction1ExternalId { get; set; }

        [NotEmptyString]
        public string Jurisdiction2ExternalId { get; set; }

        [NotEmptyString]
        public string Jurisdiction3ExternalId { get; set; }

        /// <summary>
        /// Neither id list carries a validation attribute, so either may be null or empty.
        /// </summary>
        public IList<string> ResponderEmergencyResourceExternalIds { get; set; }

        public IList<string> ResponderAgenciesExternalIds { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string DispatchAgencyExternalId { get; set; }

        /// <summary>
        /// Incident number can be short number. Abbreviated Incident Number can be full number.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string AbbreviatedIncidentNumber { get; set; }

        /// <summary>
        /// Incident number can be full number. AI015031400001 should be 1503140001
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string IncidentNumber { get; set; }

        /// <summary>
        /// No attribute applies. When the value is omitted from JSON it stays at
        /// default(DisciplineTypeV1), which is 0.
        /// </summary>
        public DisciplineTypeV1 DisciplineType { get; set; }

        /// <summary>
        /// A plain [Required] cannot catch a missing value here, because a DateTimeOffset is never
        /// null. An unset value is default(DateTimeOffset).
        /// </summary>
        [RequiredAndNotDefault]
        public DateTimeOffset IncidentDateTime { get; set; }

        /// <summary>
        /// DataAnnotations validation does not descend into nested objects by itself. Call has no
        /// [Required], so it may be null.
        /// </summary>
        [ForceValidate]
        public CallV1 Call { get; set; }

        /// <summary>
        /// Block of location information
        /// </summary>
        [Required]
        [ForceValidate]
        public LocationV1 Location { get; set; }

        /// <summary>
        /// Block of notes about the incident.
        /// </summary>
        public IList<NarrativeV1> Narratives { get; set; }

        /// <summary>
        /// Names involved in the incident.
        /// </summary>
        public IList<NameRecordV1> Names { get; set; }

        /// <summary>
        /// List of vehicles.
        /// </summary>
        public IList<VehicleV1> Vehicles { get; set; }

        /// <summary>
        /// Alert flags like weapons, drugs, etc
        /// </summary>
        public IList<AlertV1> Alerts { get; set; }

        /// <summary>
        /// History of incident dispatches
        /// </summary>
        [MaxLength(25, ErrorMessage ="Length cannot exceed 25 items")]
        public IList<LocationHistoryV1> LocationHistory { get; set; }

        /// <summary>
        /// List of associated melvato document ids.
        /// </summary>
        public IList<LinkV1> Links { get; set; }

        /// <summary>
        /// Response times for the incident
        /// </summary>
        public IList<ResponseTimeV1> ResponseTimes { get; set; }

        /// <summary>
        /// Assignment history is used at times at various places.
        /// </summary>
        public IList<HistoricalAssignmentV1> AssignmentHistory { get; set; }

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
