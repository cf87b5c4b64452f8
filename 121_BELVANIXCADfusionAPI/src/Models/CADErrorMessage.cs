using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// Tells the hub that a message it sent could not be processed.
	/// </summary>
	public class CADErrorMessage : CADfusionMessage
	{
		[JsonProperty( "code", NullValueHandling = NullValueHandling.Ignore )]
		public string Code { get; set; }

		[JsonProperty( "description", NullValueHandling = NullValueHandling.Ignore )]
		public string Description { get; set; }

		[JsonProperty( "errorTimeUTC", NullValueHandling = NullValueHandling.Ignore )]
		public System.DateTime? ErrorTimeUTC { get; set; }

		[JsonProperty( "message", NullValueHandling = NullValueHandling.Ignore )]
		public CompositeMessage Message { get; set; }

		public override string Path
		{
			get { return "cadfusion/cadError"; }
		}
	}

	public class CADErrorResponseMessage : CADfusionResponseMessage
	{
	}
}
