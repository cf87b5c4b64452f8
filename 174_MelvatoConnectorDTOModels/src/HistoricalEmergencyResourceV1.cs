/*
 * A stored copy of an emergency resource: its external ID, unit identification, type, discipline
 * and personnel list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class HistoricalEmergencyResourceV1
	{
		[Required(AllowEmptyStrings = false)]
		public string EmergencyResourceExternalId { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string UnitIdentification { get; set; }
		[NotEmptyString]
		public string Type { get; set; }
		public DisciplineTypeV1 DisciplineType { get; set; }
		/// <summary>
		/// Required rejects a null list, but an empty list passes.
		/// </summary>
		[Required]
		public IList<HistoricalPersonnelV1> Personnel { get; set; }
	}
}
