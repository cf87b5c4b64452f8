/*
 * A customer agency record with its IDs, name, unique identifier, type and license count; the name
 * and unique identifier must be non-blank.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class CustomerAgencyV1
	{
		public Guid CustomerAgencyId { get; set; }
		public Guid CustomerId { get; set; }
		/// <summary>
		/// This has no attribute, so it may be null here, unlike Ori on AgencyV1.
		/// </summary>
		public string Ori { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string Name { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string UniqueIdentifier { get; set; }
		[NotEmptyString]
		public string Type { get; set; }
		public int LicenseCount { get; set; }
	}
}
