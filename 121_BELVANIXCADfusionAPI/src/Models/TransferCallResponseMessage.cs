using System;
using Newtonsoft.Json;
using BELVANIX.Xml;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A response to a <see cref="TransferCallMessage"/> indicating new call number.
	/// </summary>
	public class TransferCallResponseMessage : CADfusionResponseMessage, IEquatable<TransferCallResponseMessage>
	{
		public bool Equals(TransferCallResponseMessage other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			// DispatchCenter is compared with object.Equals and CallNumber with ordinal string
			// equality. Null on both sides counts as equal for either.
			return base.Equals(other) && Equals(DispatchCenter, other.DispatchCenter) && string.Equals(CallNumber, other.CallNumber);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Exact runtime type match, so subclasses never equal a base instance.
			if (obj.GetType() != GetType()) return false;
			return Equals((TransferCallResponseMessage)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Seeded with the base hash because Equals also requires base.Equals. Null members
				// add 0, and unchecked lets the multiply wrap.
				var hashCode = base.GetHashCode();
				hashCode = (hashCode * 397) ^ (DispatchCenter != null ? DispatchCenter.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (CallNumber != null ? CallNumber.GetHashCode() : 0);
				return hashCode;
			}
		}

		/// <summary>
		/// Gets or sets the dispatch center for which the call number applies.
		/// </summary>
		/// <value>
		/// The dispatch center.
		/// </value>
		[JsonProperty("dispatchCenter", NullValueHandling = NullValueHandling.Include)]
		public DeltaField<string> DispatchCenter { get; set; }

		/// <summary>
		/// Gets or sets the call number.
		/// </summary>
		/// <value>
		/// The CADfusion call number.
		/// </value>
		[JsonProperty("callNumber", NullValueHandling = NullValueHandling.Include)]
		public string CallNumber { get; set; }
	}
}
