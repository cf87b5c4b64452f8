/*
 * A call record holding when the call came in, the caller's number, and a required location marked
 * ForceValidate.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class CallV1
	{
		[RequiredAndNotDefault]
		public DateTimeOffset CallDateTime { get; set; }
		[NotEmptyString]
		public string OriginatingPhoneNumber { get; set; }
		[Required, ForceValidate]
		public LocationV1 Location { get; set; }
	}
}
