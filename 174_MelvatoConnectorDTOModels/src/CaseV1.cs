/*
 * A case document that converts to and from LinkV1. The internal constructor copies a link's
 * fields and adds the customer agency, and ToLink copies them back, so the nine shared fields
 * round-trip. CustomerAgencyId, CustomerId, UpdatedAt and IsActive do not travel through a link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class CaseV1 : BaseDocumentModel
	{
		[Required(AllowEmptyStrings = false)]
		public string Description { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string CaseNumber { get; set; }
		[NotEmptyString]
		public string Location { get; set; }
		[NotEmptyString]
		public string Assignment { get; set; }
		/// <summary>
		/// Most related incident-number to this case.
		/// </summary>
		[NotEmptyString]
		public string IncidentNumber { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string OwnerAgencyExternalId { get; set; }
		/// <summary>
		/// Permission rules for different scenarios, keyed by scenario, e.g. "View".
		/// </summary>
		[Required]
		public IDictionary<PermissionScenariosV1, PermissionRuleV1> Permissions { get; set; }

		public CaseV1()
		{
		}

		/// <summary>
		/// CustomerId is forced to empty. UpdatedAt keeps its construction-time stamp, while
		/// CreatedOn takes the link's CreateDateTime.
		/// </summary>
		internal CaseV1(Guid customerAgencyId, LinkV1 link)
		{
			ExternalId = link.ExternalId;
			OwnerAgencyExternalId = link.OwnerAgencyExternalId;
			CustomerAgencyId = customerAgencyId;
			CustomerId = Guid.Empty;
			Assignment = link.Assignment;
			Location = link.Location;
			Description = link.Description;
			CreatedOn = link.CreateDateTime;
			IncidentNumber = link.IncidentNumber;
			// The link's NumberDescription becomes CaseNumber, and ToLink maps it back the other
			// way.
			CaseNumber = link.NumberDescription;
			// This assigns the same dictionary reference, so the case and the link share one
			// permissions instance.
			Permissions = link.Permissions;
		}

		internal LinkV1 ToLink()
		{
			return new LinkV1
			{
				ExternalId = ExternalId,
				OwnerAgencyExternalId = OwnerAgencyExternalId,
				Assignment = Assignment,
				Location = Location,
				Description = Description,
				CreateDateTime = CreatedOn,
				IncidentNumber = IncidentNumber,
				NumberDescription = CaseNumber,
				Permissions = Permissions,
			};
		}
	}
}
