/*
 * An email address with an optional type label; the address itself must be non-blank.
 */
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class EmailAddressV1
	{
		[Required(AllowEmptyStrings = false)]
		public string Email { get; set; }
		[NotEmptyString]
		public string Type { get; set; }
	}
}
