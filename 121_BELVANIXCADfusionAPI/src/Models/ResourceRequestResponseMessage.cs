/*
 * Carries the answer to a resource request: the request with its granted, denied or cancelled
 * state. It is sent on the requestUnitsResponse route and bound to XML through the same
 * ResourceRequest attribute as the request message.
 */
using System;
using Newtonsoft.Json;
using BELVANIX.Xml;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A message indicating whether a request for <see cref="ResourceRequest">ResourceRequests</see> have been accepted.
	/// </summary>
	public class ResourceRequestResponseMessage : CADfusionResponseMessage, IEquatable<ResourceRequestResponseMessage>
	{
		public bool Equals(ResourceRequestResponseMessage other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			// Unlike the request message, equality here includes the base response fields as well
			// as the request.
			return base.Equals(other) && Equals(ResourceRequest, other.ResourceRequest);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ResourceRequestResponseMessage)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Combines the base hash with the request's hash, using 0 for a null request, by
				// multiplying by 397 and XOR-ing.
				return (base.GetHashCode() * 397) ^ (ResourceRequest != null ? ResourceRequest.GetHashCode() : 0);
			}
		}

		public override string Path
		{
			get { return "cadfusion/unit/requestUnitsResponse"; }
		}

		/// <summary>
		/// The request(s) which this message is responding to.
		/// </summary>
		[JsonProperty("resourceRequest", NullValueHandling = NullValueHandling.Include),
		 JsonConverter(typeof (ResourceRequestConverter)),
		 ResourceRequest("ext:UnitStatusUpdate/ext:Resource")]
		public ResourceRequest ResourceRequest { get; set; }
	}
}
