/*
 * Groups label/value pairs under a header; validation requires a non-blank header and a non-null
 * pair list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
	public class AdditionalDataV1
	{
		[Required]
		public string Header { get; set; }
		[Required]
		public IList<DataPairV1> Data { get; set; }
	}
}
