using System;
using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A message between dispatch centers that belongs to no incident (a broadcast or a note).
	/// </summary>
	public class NonIncidentMessage : CADfusionMessage
	{
		[JsonProperty( "messageSubject", NullValueHandling = NullValueHandling.Ignore )]
		public string MessageSubject { get; set; }

		[JsonProperty( "messageContent", NullValueHandling = NullValueHandling.Ignore )]
		public string MessageContent { get; set; }

		[JsonProperty( "agency", NullValueHandling = NullValueHandling.Ignore )]
		public string Agency { get; set; }

		[JsonProperty( "dispatchCenter", NullValueHandling = NullValueHandling.Ignore )]
		public string DispatchCenter { get; set; }

		[JsonProperty( "address", NullValueHandling = NullValueHandling.Ignore )]
		public string Address { get; set; }

		public override string Path
		{
			get { return "cadfusion/nonincident/message"; }
		}
	}

	public class NonIncidentMessageResponseMessage : CADfusionResponseMessage
	{
		[JsonProperty( "nonIncidentMessage", NullValueHandling = NullValueHandling.Ignore )]
		public NonIncidentMessage NonIncidentMessage { get; set; }

		public override string Path
		{
			get { return "cadfusion/nonincident/message"; }
		}
	}

	public class NonIncidentNotificationMessage : CADfusionMessage
	{
		[JsonProperty( "messageSubject", NullValueHandling = NullValueHandling.Ignore )]
		public string MessageSubject { get; set; }

		[JsonProperty( "messageContent", NullValueHandling = NullValueHandling.Ignore )]
		public string MessageContent { get; set; }

		[JsonProperty( "agency", NullValueHandling = NullValueHandling.Ignore )]
		public string Agency { get; set; }

		[JsonProperty( "dispatchCenter", NullValueHandling = NullValueHandling.Ignore )]
		public string DispatchCenter { get; set; }

		[JsonProperty( "address", NullValueHandling = NullValueHandling.Ignore )]
		public string Address { get; set; }

		[JsonProperty( "originatingDispatchCenter", NullValueHandling = NullValueHandling.Ignore )]
		public string OriginatingDispatchCenter { get; set; }

		public override string Path
		{
			get { return "cadfusion/nonincident/notification"; }
		}
	}

	public class NonIncidentNotificationResponseMessage : CADfusionResponseMessage
	{
		[JsonProperty( "nonIncidentNotificationMessage", NullValueHandling = NullValueHandling.Ignore )]
		public NonIncidentNotificationMessage NonIncidentNotificationMessage { get; set; }

		public override string Path
		{
			get { return "cadfusion/nonincident/notification"; }
		}
	}
}
