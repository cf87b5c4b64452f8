using System;
using System.ComponentModel;
using BELVANIX.REST.Models;
using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// Unit (responder) record shared across CADfusion, the counterpart of <see cref="CADCall"/>.
	/// The identifier fields are plain strings; the rest are DeltaField wrappers carried in JSON.
	/// </summary>
	[Description( "The universal object representing a unit throughout CADfusion" )]
	public class CADUnit : DeltaFieldContainer
	{
		public CADUnit()
		{
			Custom = new CustomFields();
		}

		[JsonProperty( "uniqueId", NullValueHandling = NullValueHandling.Ignore )]
		public virtual string UniqueId { get; set; }

		[JsonProperty( "belvanixId", NullValueHandling = NullValueHandling.Ignore )]
		public virtual string BelvanixId { get; set; }

		[JsonProperty( "unitNumber", NullValueHandling = NullValueHandling.Ignore )]
		public virtual string UnitNumber { get; set; }

		[JsonProperty( "isVirtual", NullValueHandling = NullValueHandling.Ignore )]
		public virtual bool? IsVirtual { get; set; }

		[JsonProperty( "user", NullValueHandling = NullValueHandling.Ignore )]
		public virtual User User { get; set; }

		[JsonProperty( "status", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> Status { get; set; }

		[JsonProperty( "agency", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> Agency { get; set; }

		[JsonProperty( "assignedCallNumber", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> AssignedCallNumber { get; set; }

		[JsonProperty( "assignedCallDispatchCenter", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> AssignedCallDispatchCenter { get; set; }

		[JsonProperty( "assignedCallUniqueId", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> AssignedCallUniqueId { get; set; }

		[JsonProperty( "assignedCallBelvanixId", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> AssignedCallBelvanixId { get; set; }

		[JsonProperty( "typeUnit", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> TypeUnit { get; set; }

		[JsonProperty( "zone", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> Zone { get; set; }

		[JsonProperty( "transportDestination", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> TransportDestination { get; set; }

		[JsonProperty( "timeAtStatusUTC", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<DateTime?> TimeAtStatusUTC { get; set; }

		[JsonProperty( "location", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> Location { get; set; }

		[JsonProperty( "description", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> Description { get; set; }

		[JsonProperty( "station", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> Station { get; set; }

		[JsonProperty( "isSignedOn", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<bool?> IsSignedOn { get; set; }

		[JsonProperty( "latitude", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<double?> Latitude { get; set; }

		[JsonProperty( "longitude", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<double?> Longitude { get; set; }

		[JsonProperty( "speed", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<double?> Speed { get; set; }

		[JsonProperty( "heading", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<double?> Heading { get; set; }

		[JsonProperty( "timeAtCoordinateUTC", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<DateTime?> TimeAtCoordinateUTC { get; set; }

		[JsonProperty( "timeLastCheckedIn", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<DateTime?> TimeLastCheckedIn { get; set; }

		[JsonProperty( "custom", NullValueHandling = NullValueHandling.Ignore )]
		public virtual CustomFields Custom { get; set; }

		/// <summary>
		/// Deep copy made by serializing to JSON and reading it back, as <see cref="CADCall.GetCopy"/>.
		/// </summary>
		public virtual CADUnit GetCopy()
		{
			return Serialization.FromJson<CADUnit>( ToJson );
		}
	}
}
