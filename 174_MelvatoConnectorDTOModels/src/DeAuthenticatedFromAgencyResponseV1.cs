/*
 * A serializable reply carrying the external ID of the de-authenticated user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Connector.DTO.Models.Communication;

namespace Melvato.Connector.DTO.Models
{
	[Serializable]
	public class DeAuthenticatedFromAgencyResponseV1 : SourcedPayload
	{
		[Required(AllowEmptyStrings = false)]
		public string UserExternalId { get; set; }
	}
}
