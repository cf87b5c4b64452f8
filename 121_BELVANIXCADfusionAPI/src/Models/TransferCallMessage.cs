using System;
using Newtonsoft.Json;
using BELVANIX.Xml;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A message requesting to a dispatch center to transfer a call locally.
	/// </summary>
	public class TransferCallMessage : CADfusionMessage, IEquatable<TransferCallMessage>
	{
		public bool Equals(TransferCallMessage other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			// Every field hashed in GetHashCode must appear here, or equal messages could hash
			// differently. Add new members to both methods together.
			return string.Equals(uniqueId, other.uniqueId) && string.Equals(CallUniqueId, other.CallUniqueId) && Equals(DestinationAgency, other.DestinationAgency) && Equals(DestinationDispatchCenter, other.DestinationDispatchCenter) && HumanAcknowledgementTimeoutSeconds == other.HumanAcknowledgementTimeoutSeconds && Equals(PerformedBy, other.PerformedBy);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// An exact runtime type match is required, so derived messages never compare equal to
			// this type.
			if (obj.GetType() != GetType()) return false;
			return Equals((TransferCallMessage)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Null members contribute 0. With every reference member null and a timeout of 0,
				// each step gives 0*397^0, so the hash is 0.
				var hashCode = (uniqueId != null ? uniqueId.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (CallUniqueId != null ? CallUniqueId.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (DestinationAgency != null ? DestinationAgency.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (DestinationDispatchCenter != null ? DestinationDispatchCenter.GetHashCode() : 0);
				// The timeout is XORed in as is. A value of 0 adds nothing here and is also left
				// out of the JSON by DefaultValueHandling.Ignore.
				hashCode = (hashCode * 397) ^ HumanAcknowledgementTimeoutSeconds;
				hashCode = (hashCode * 397) ^ (PerformedBy != null ? PerformedBy.GetHashCode() : 0);
				return hashCode;
			}
		}

		public override string Path
		{
			// Fixed route under which this message type is sent.
			get { return "cadfusion/call/transfer"; }
		}

		/// <summary>
		/// The call's unique id.
		/// </summary>
		[JsonProperty("uniqueId", NullValueHandling = NullValueHandling.Include)]
		public string uniqueId { get; set; }

		/// <summary>
		/// The call's primary key within CADfusion.
		/// </summary>
		[JsonProperty("callUniqueId", NullValueHandling = NullValueHandling.Include)]
		public string CallUniqueId { get; set; }

		/// <summary>
		/// The agency to which the call will be transferred.
		/// </summary>
		[JsonProperty("destinationAgency", NullValueHandling = NullValueHandling.Include)]
		public DeltaField<string> DestinationAgency { get; set; }

		/// <summary>
		/// The dispatch center to which the call will be transferred.
		/// </summary>
		[JsonProperty("destinationDispatchCenter", NullValueHandling = NullValueHandling.Include)]
		public DeltaField<string> DestinationDispatchCenter { get; set; }

		/// <summary>
		/// Value (in seconds) to which destination units are given to acknowldege receipt of the call.
		/// </summary>
		[JsonProperty("humanAcknowledgementTimeoutSeconds", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int HumanAcknowledgementTimeoutSeconds { get; set; }

		/// <summary>
		/// The user who performed the transfer.
		/// </summary>
		[JsonProperty("performedBy", NullValueHandling = NullValueHandling.Include)]
		public User PerformedBy { get; set; }
	}
}
