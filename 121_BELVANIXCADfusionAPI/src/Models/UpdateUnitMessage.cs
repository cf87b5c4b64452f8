using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	public class UpdateUnitMessage : CADfusionMessage, IHaveRefreshId
	{
		[JsonProperty( "unit", NullValueHandling = NullValueHandling.Ignore )]
		public CADUnit Unit { get; set; }

		[JsonProperty( "refreshId", NullValueHandling = NullValueHandling.Ignore )]
		public string RefreshId { get; set; }

		public override string Path
		{
			get { return "cadfusion/unit/update"; }
		}
	}

	public class UpdateUnitResponseMessage : CADfusionResponseMessage
	{
		[JsonProperty( "unit", NullValueHandling = NullValueHandling.Ignore )]
		public CADUnit UpdatedUnit { get; set; }
	}
}
