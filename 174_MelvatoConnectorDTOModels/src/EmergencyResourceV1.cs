/*
 * An emergency resource document: a unit linked by external IDs to its type, status, owning
 * agency, current incident and up to three jurisdictions. It also carries discipline, location,
 * personnel, extra data and required per-scenario permissions.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class EmergencyResourceV1 : BaseDocumentModel
	{
		[Required(AllowEmptyStrings = false)]
		public string UnitIdentification { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string TypeExternalId { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string StatusExternalId { get; set; }
		/// <summary>
		/// Unlike the other reference IDs, this one has no attribute, so a unit with no incident
		/// still passes validation.
		/// </summary>
		public string IncidentExternalId { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string OwnerAgencyExternalId { get; set; }
		[NotEmptyString]
		public string Jurisdiction1ExternalId { get; set; }
		[NotEmptyString]
		public string Jurisdiction2ExternalId { get; set; }
		[NotEmptyString]
		public string Jurisdiction3ExternalId { get; set; }
		public DisciplineTypeV1 DisciplineType { get; set; }
		/// <summary>
		/// A list of incident external IDs with no validation, kept separate from
		/// IncidentExternalId.
		/// </summary>
		public IList<string> IncidentExternalIdStacks { get; set; }
		[ForceValidate]
		public EmergencyResourceLocationV1 Location { get; set; }
		public IList<PersonnelV1> Personnel { get; set; }
		public List<AdditionalDataV1> AdditionalData { get; set; }
		/// <summary>
		/// Permission rules for different scenarios, keyed by scenario, e.g. "View".
		/// </summary>
		[Required]
		public IDictionary<PermissionScenariosV1, PermissionRuleV1> Permissions { get; set; }
	}
}
