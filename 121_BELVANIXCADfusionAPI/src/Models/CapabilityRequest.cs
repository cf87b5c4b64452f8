using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A request for any unit with a capability (e.g. "ALS"), as opposed to a <see cref="UnitRequest"/> for one unit.
	/// </summary>
	public class CapabilityRequest : ResourceRequest
	{
		public CapabilityRequest() { }

		public CapabilityRequest(string uniqueId, string requestedCapability, string requestedAgency, string requestedDispatchCenter, DateTime? timeRequestedUTC)
			: base(uniqueId, timeRequestedUTC)
		{
			RequestedCapability = requestedCapability;
			RequestedAgency = requestedAgency;
			RequestedDispatchCenter = requestedDispatchCenter;
		}

		public CapabilityRequest(string uniqueId, string callUniqueId, string requestedCapability, string requestedAgency, string requestedDispatchCenter, DateTime? timeRequestedUTC)
			: this(uniqueId, requestedCapability, requestedAgency, requestedDispatchCenter, timeRequestedUTC)
		{
			CallUniqueId = callUniqueId;
		}

		[Description("The capability being requested.")]
		[JsonProperty("requestedCapability", NullValueHandling = NullValueHandling.Include)]
		public string RequestedCapability { get; set; }
	}
}
