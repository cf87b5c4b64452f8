/*
 * Carries the credentials and device identity used to authenticate a user; the username and
 * password must be non-blank.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class AuthenticationRequestV1
	{
		[Required(AllowEmptyStrings = false)]
		public string Username { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string Password { get; set; }
		/// <summary>
		/// This has no attribute, so a null or empty domain is accepted.
		/// </summary>
		public string Domain { get; set; }
		[RequiredAndNotDefault]
		public Guid DeviceId { get; set; }
		[NotEmptyString]
		public string DeviceName { get; set; }
	}
}
