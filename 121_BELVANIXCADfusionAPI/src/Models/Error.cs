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

		/// <summary>
		/// The name FusionAdapterTools reads and sets <see cref="Code"/> under.
		/// </summary>
		[JsonIgnore]
		public string ErrorCode { get { return Code; } set { Code = value; } }
	}
}
