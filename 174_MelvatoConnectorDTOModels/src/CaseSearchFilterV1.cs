/*
 * Criteria for a case search made by a user from a device, narrowed by an optional case number and
 * an incident date range.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class CaseSearchFilterV1
	{
		[Required(AllowEmptyStrings = false)]
		public string UserExternalId { get; set; }
		[RequiredAndNotDefault]
		public Guid DeviceId { get; set; }
		[NotEmptyString]
		public string CaseNumber { get; set; }
		[RequiredAndNotDefault]
		public DateTimeOffset IncidentStartDate { get; set; }
		[RequiredAndNotDefault]
		public DateTimeOffset IncidentEndDate { get; set; }
	}
}
