/*
 * A person on a historical resource, identified by external user ID plus short and full names, all
 * three non-blank.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
	public class HistoricalPersonnelV1
	{
		[Required(AllowEmptyStrings = false)]
		public string ExternalUserId { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string Name { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string FullName { get; set; }
	}
}
