/*
 * A de-authentication request for a user on a device, carrying a required user assignment request
 * alongside both IDs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class DeAuthenticationRequestV1
	{
		[Required(AllowEmptyStrings = false)]
		public string UserExternalId { get; set; }
		[RequiredAndNotDefault]
		public Guid DeviceId { get; set; }
		[Required]
		public UserAssignmentRequestV1 UserAssignmentRequest { get; set; }
	}
}
