/*
 * One labelled value: the label must be non-blank, and the value may be null.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
	public class DataPairV1
	{
		[Required(AllowEmptyStrings = false)]
		public string Label { get; set; }
		public string Value { get; set; }
	}
}
