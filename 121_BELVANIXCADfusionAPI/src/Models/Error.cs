using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// One error or warning reported while processing a message.
	/// </summary>
	public class Error
	{
		[JsonProperty( "code", NullValueHandling = NullValueHandling.Ignore )]
		public string Code { get; set; }

		[JsonProperty( "description", NullValueHandling = NullValueHandling.Ignore )]
		public string Description { get; set; }
	}
}
