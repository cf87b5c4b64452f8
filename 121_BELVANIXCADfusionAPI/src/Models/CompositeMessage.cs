using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// Several messages sent in one request (a refresh chunk); each keeps its own messageType.
	/// </summary>
	public class CompositeMessage : CADfusionMessage
	{
		[JsonProperty( "messages", NullValueHandling = NullValueHandling.Ignore, ItemTypeNameHandling = TypeNameHandling.None )]
		public CADfusionMessage[] Messages { get; set; }

		public override string Path
		{
			get { return "cadfusion/composite"; }
		}
	}

	public class CompositeResponseMessage : CADfusionResponseMessage
	{
		[JsonProperty( "messages", NullValueHandling = NullValueHandling.Ignore )]
		public CADfusionMessage[] Messages { get; set; }
	}
}
