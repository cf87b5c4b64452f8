/*
 * A serializable de-authentication reply with an optional message and the user's external ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Connector.DTO.Models.Communication;

namespace Melvato.Connector.DTO.Models
{
	[Serializable]
	public class DeAuthenticationResponseV1 : SourcedPayload
	{
		public string Message { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string UserExternalId { get; set; }

		/// <summary>
		/// Builds a reply with only the message set, so UserExternalId stays null.
		/// </summary>
		public static DeAuthenticationResponseV1 Error(string message)
		{
			return new DeAuthenticationResponseV1
			{
				Message = message
			};
		}
	}
}
