/*
 * An agency document built on the shared document base, with identifying text fields, a sort
 * position and flags for the dispatch and responder roles.
 */
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class AgencyV1 : BaseDocumentModel
	{
		[Required(AllowEmptyStrings = false)]
		public string Ori { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string Name { get; set; }
		[Required(AllowEmptyStrings = false)]
		public string Abbreviation { get; set; }
		[NotEmptyString]
		public string Type { get; set; }
		/// <summary>
		/// The two role flags are independent, so an agency can hold both roles or neither.
		/// </summary>
		public bool IsDispatchAgency { get; set; }
		public bool IsResponderAgency { get; set; }
		public int SortOrder { get; set; }
	}
}
