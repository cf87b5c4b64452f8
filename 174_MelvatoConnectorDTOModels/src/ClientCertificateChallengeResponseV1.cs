/*
 * Carries the confirmed challenge string, which must be non-blank.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
	public class ClientCertificateChallengeResponseV1
	{
		[Required(AllowEmptyStrings = false)]
		public string ConfirmedChallenge { get; set; }
	}
}
