using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	public class UpdateCallMessage : CADfusionMessage, IHaveRefreshId
	{
		[JsonProperty( "call", NullValueHandling = NullValueHandling.Ignore )]
		public CADCall Call { get; set; }

		[JsonProperty( "refreshId", NullValueHandling = NullValueHandling.Ignore )]
		public string RefreshId { get; set; }

		public override string Path
		{
			get { return "cadfusion/call/update"; }
		}
	}

	public class UpdateCallResponseMessage : CADfusionResponseMessage
	{
		[JsonProperty( "call", NullValueHandling = NullValueHandling.Ignore )]
		public CADCall UpdatedCall { get; set; }
	}
}
