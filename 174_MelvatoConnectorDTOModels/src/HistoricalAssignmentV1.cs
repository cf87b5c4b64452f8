/*
 * Records which emergency resource snapshot was assigned and when; both are required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class HistoricalAssignmentV1
	{
		[Required]
		public HistoricalEmergencyResourceV1 EmergencyResource { get; set; }
		[RequiredAndNotDefault]
		public DateTimeOffset AssignedOn { get; set; }
	}
}
