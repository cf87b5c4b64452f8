/*
 * A serializable authentication result with an outcome type, an optional message and the
 * authenticated user's external ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Connector.DTO.Models.Communication;

namespace Melvato.Connector.DTO.Models
{
	[Serializable]
	public class AuthenticationResponseV1 : SourcedPayload
	{
		public string Message { get; set; }
		public AuthenticationResultTypeV1 AuthenticationResult { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string UserExternalId { get; set; }

		/// <summary>
		/// Builds a failure reply with only the message and result type set, so UserExternalId is
		/// left null.
		/// </summary>
		public static AuthenticationResponseV1 Error(string message, AuthenticationResultTypeV1 authenticationResultType)
		{
			return new AuthenticationResponseV1
			{
				Message = message,
				AuthenticationResult = authenticationResultType
			};
		}
	}
}
