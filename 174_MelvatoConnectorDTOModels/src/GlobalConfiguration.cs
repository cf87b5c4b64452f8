/*
 * Per-agency feature settings. GlobalConfigurationV1 is a document holding allow flags, required
 * statusing and authentication settings, closed-status IDs and default query IDs.
 * AuthenticationConfigurationV1 supplies its LDAP options.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
	public class AuthenticationConfigurationV1
	{
		public bool AllowLdapAuthentication { get; set; }
		public bool RequireLdapAuthentication { get; set; }
		/// <summary>
		/// Keyed by agency external ID, with each entry listing domain names.
		/// </summary>
		public IDictionary<string, IEnumerable<string>> ExternalAgencyIdToLdapDomains { get; set; }
	}

	public class GlobalConfigurationV1 : BaseDocumentModel
	{
		public string OwnerAgencyExternalId { get; set; }
		public bool AllowUserAssignment { get; set; }
		public bool AllowAddNarrativeToCfs { get; set; }
		public bool AllowDispatch { get; set; }
		public bool AllowMediaUpload { get; set; }
		public bool AllowCaseSearch { get; set; }
		public bool AllowStatusing { get; set; }
		public bool AllowPostionAvl { get; set; }
		public bool AllowUserLogoff { get; set; }
		public bool AllowDeviceAvlTransmission { get; set; }
		public bool AllowUserNotificationMessages { get; set; }

		/// <summary>
		/// Marked obsolete in favour of AllowNcicQuery and AllowRecordQuery; nothing here links its
		/// value to theirs.
		/// </summary>
		[System.Obsolete("Use AllowNcicQuery or AllowRecordQuery instead.")]
		public bool AllowQuery { get; set; }
		public bool AllowNcicQuery { get; set; }
		public bool AllowRecordQuery { get; set; }
		public bool AllowViewingClosedCalls { get; set; }
		/// <summary>
		/// The explicit false is the same as the bool default.
		/// </summary>
		public bool AllowClientIncidentCreation { get; set; } = false;
		[Required]
		public StatusingConfigurationV1 Statusing { get; set; }
		[Required]
		public AuthenticationConfigurationV1 Authentication { get; set; }
		/// <summary>
		/// Required rejects only null, so an empty sequence passes.
		/// </summary>
		[Required]
		public IEnumerable<string> IncidentClosedStatusExternalIds { get; set; }

		/// <summary>
		/// External IDs of queries that should be automatically started when specific signal occurs.
		/// </summary>
		public IDictionary<QueryAutoFillTypeV1, string> DefaultQuerySpecificationExternalIds { get; set; }
	}
}
