using System;
using System.Linq;
using Newtonsoft.Json;
using BELVANIX.Xml;
using BELVANIX.REST.Models;
using System.ComponentModel;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A <see cref="ResourceRequest"/> is a request for a resource, either a particular unit or a capability.
	/// </summary>
	[Description("A request for aid")]
	public class ResourceRequest : DeltaFieldContainer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceRequest"/> class.
		/// </summary>
		public ResourceRequest() 
		{
			// A new request is stamped with the current UTC time, so it counts as outstanding. The
			// XML writer emits REQUEST only when this time is neither null nor DateTime.MinValue.
			this.TimeRequestedUTC = DateTime.UtcNow;
			// Stays null until a grant or deny is recorded. GetValue sets it to the parse time for
			// GRANT and DENY only.
			this.TimeRespondedUTC = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceRequest"/> class.
		/// </summary>
		/// <param name="uniqueId">The unique id.</param>
		/// <param name="timeRequestedUTC">The UTC time at which the request was made.</param>
		public ResourceRequest(string uniqueId, DateTime? timeRequestedUTC) : this()
		{
			// This runs after the default constructor, so its values replace the defaults.
			this.UniqueId = uniqueId;
			// This overwrites the default timestamp, including with null. A request built with
			// null carries no REQUEST code when written to XML.
			this.TimeRequestedUTC = timeRequestedUTC;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceRequest"/> class.
		/// </summary>
		/// <param name="uniqueId">The unique id.</param>
		/// <param name="callUniqueId">The call's primary key.</param>
		/// <param name="requestedAgency">The requested agency.</param>
		/// <param name="timeRequestedUTC">The UTC time at which the request was made.</param>
		public ResourceRequest(string uniqueId, string callUniqueId, string requestedAgency, DateTime? timeRequestedUTC): this(uniqueId, callUniqueId, timeRequestedUTC)
		{
			// Chain order is default, then (uniqueId, time), then (uniqueId, callUniqueId, time),
			// then this body. The string is stored in a DeltaField<string> through its conversion
			// from string.
			this.RequestedAgency = requestedAgency;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceRequest"/> class.
		/// </summary>
		/// <param name="uniqueId">The unique id.</param>
		/// <param name="callUniqueId">The call's primary key.</param>
		/// <param name="timeRequestedUTC">The UTC time at which the request was made.</param>
		public ResourceRequest(string uniqueId, string callUniqueId, DateTime? timeRequestedUTC): this(uniqueId, timeRequestedUTC) 
		{
			// Set after the base chain, which never touches CallUniqueId, so the value is final
			// here.
			this.CallUniqueId = callUniqueId;
		}

		/// <summary>
		/// The primary key within the CADfusion database.
		/// </summary>
		[JsonProperty("uniqueId", NullValueHandling = NullValueHandling.Include)]
		public virtual string UniqueId { get; set; }

		/// <summary>
		/// The remote key.
		/// </summary>
		[JsonProperty("belvanixId", NullValueHandling = NullValueHandling.Include)]
		public virtual string BelvanixId { get; set; }

		/// <summary>
		/// The user who made the request.
		/// </summary>
		[JsonProperty("requestedBy", NullValueHandling = NullValueHandling.Include)]
		public virtual User RequestedBy { get; set; }

		/// <summary>
		/// The UTC datetime of the request.
		/// </summary>
		/// <value>
		/// The time requested utc.
		/// </value>
		[JsonProperty("timeRequestedUTC", NullValueHandling = NullValueHandling.Include)]
		public virtual DateTime? TimeRequestedUTC { get; set; }

		/// <summary>
		/// The jurisdictional dispatch center from which the resource came.
		/// </summary>
		[XPath("ext:Resource/em:ResourceInformation/em:ResourceJurisdictionText")]
		[JsonProperty("callDispatchCenter", NullValueHandling = NullValueHandling.Include)]
		public virtual DeltaField<string> CallDispatchCenter { get; set; }

		/// <summary>
		/// The common call key.
		/// </summary>
		[JsonProperty("commonCallKey", NullValueHandling = NullValueHandling.Include)]
		public virtual string CommonCallKey { get; set; }

		/// <summary>
		/// The local call's primary key.
		/// </summary>
		[JsonProperty("callUniqueId", NullValueHandling = NullValueHandling.Include)]
		public virtual string CallUniqueId { get; set; }

		/// <summary>
		/// The remote call identifier.
		/// </summary>
		[JsonProperty("belvanixCallId", NullValueHandling = NullValueHandling.Include)]
		public virtual string BelvanixCallId { get; set; }

		/// <summary>
		/// The dispatch center with which the units (being requested) are affiliated.
		/// </summary>
		[JsonProperty("requestedDispatchCenter", NullValueHandling = NullValueHandling.Include)]
		public virtual DeltaField<string> RequestedDispatchCenter { get; set; }

		/// <summary>
		/// The dispatch center of the message sender.
		/// </summary> 
		[JsonProperty("requestingDispatchCenter", NullValueHandling = NullValueHandling.Include)]
		public virtual DeltaField<string> RequestingDispatchCenter { get; set; }

		/// <summary>
		/// The agency with which the units are affiliated.
		/// </summary>
		[JsonProperty("requestedAgency", NullValueHandling = NullValueHandling.Include)]
		public virtual DeltaField<string> RequestedAgency { get; set; }

		/// <summary>
		/// The user who responded to the request.
		/// </summary>
		[JsonProperty("respondedBy", NullValueHandling = NullValueHandling.Include)]
		public virtual User RespondedBy { get; set; }

		/// <summary>
		/// The agency who actually granted the request.
		/// </summary>
		[JsonProperty("respondingAgency", NullValueHandling = NullValueHandling.Include)]
		public virtual DeltaField<string> RespondingAgency { get; set; }

		/// <summary>
		/// The new unique id of the responding unit.
		/// </summary>
		[JsonProperty("respondingUnitUniqueId", NullValueHandling = NullValueHandling.Include)]
		public virtual string RespondingUnitUniqueId { get; set; }

		/// <summary>
		/// The new unit number (agency name) of the responding unit.
		/// </summary>
		[JsonProperty("respondingUnitNumber", NullValueHandling = NullValueHandling.Include)]
		public virtual string RespondingUnitNumber { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="ResourceRequest"/> is approved.
		/// </summary>
		[JsonProperty("isGranted", NullValueHandling = NullValueHandling.Include)]
		public virtual bool IsGranted { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="ResourceRequest"/> is refused.
		/// </summary>
		[JsonProperty("isDenied", NullValueHandling = NullValueHandling.Include)]
		public virtual bool IsDenied { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="ResourceRequest"/> is cancelled.
		/// </summary>
		[JsonProperty("isCancelled", NullValueHandling = NullValueHandling.Include)]
		public virtual bool IsCancelled { get; set; }

		/// <summary>
		/// Whether this request was submitted by one of the local agencies.
		/// </summary>
		///<value> 
		/// <c>true</c> if this request was submitted by one of local agencies. <c>false</c> if this request was submitted by a remote dispatch center.
		/// <c>null</c> if unknown.
		///</value>
		[JsonProperty("isOwnRequest", NullValueHandling = NullValueHandling.Include)]
		public bool? IsOwnRequest { get; set; }

		/// <summary>
		/// Whether this request has been responded to.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is responded; otherwise, <c>false</c>.
		/// </value>
		[JsonIgnore]
		public bool IsResponded
		{
			// This is derived only from the three flags, never from TimeRespondedUTC. A request
			// can therefore count as responded while its response time is still null. It is
			// JsonIgnore'd, so receivers recompute it from the serialized flags.
			get { return IsGranted || IsDenied || IsCancelled; }
		}

		/// <summary>
		/// The UTC datetime of the response.
		/// </summary>
		/// <value>
		/// The time provided utc.
		/// </value>
		[JsonProperty("timeRespondedUTC", NullValueHandling = NullValueHandling.Include)]
		public virtual DateTime? TimeRespondedUTC { get; set; }
	}
}
