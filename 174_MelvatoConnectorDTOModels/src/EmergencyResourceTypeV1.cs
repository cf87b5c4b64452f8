/*
 * A resource type document with a required description, a sort position and an optional owning
 * agency external ID.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
	public class EmergencyResourceTypeV1 : BaseDocumentModel
	{
		[Required(AllowEmptyStrings = false)]
		public string Description { get; set; }
		public int SortOrder { get; set; }
		public string OwnerAgencyExternalId { get; set; }
	}
}
