/*
 * An alert record with its external source, type and description, optional extra data groups, and
 * per-scenario permission rules that validation requires to be present.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class AlertV1
	{
		[Required(AllowEmptyStrings = false)]
		public string ExternalId { get; set; }
		public AlertSourceTypeV1 SourceType { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string SourceDescription { get; set; }
		[NotEmptyString]
		public string Description { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string AlertType { get; set; }
		/// <summary>
		/// This has no attribute, so a null list passes validation.
		/// </summary>
		public List<AdditionalDataV1> AdditionalData { get; set; }
		[Required]
		public IDictionary<PermissionScenariosV1, PermissionRuleV1> Permissions { get; set; }
	}
}
