using Newtonsoft.Json;
using BELVANIX.Xml;
using BELVANIX.REST.Models;
using System.ComponentModel;
using System;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A <see cref="UnitRequest"/> is a request to speicific unit.
	/// </summary>
	[Description("A request for a particular unit")]
	public class UnitRequest : ResourceRequest
	{

		/// <summary>
		/// These narrower constructors are internal. The XML reader uses (null, time) to build a
		/// request before the document supplies a unique id.
		/// </summary>
		internal UnitRequest() { }

		internal UnitRequest(string uniqueId, DateTime? timeRequestedUTC) 
			: base(uniqueId, timeRequestedUTC) { }

		internal UnitRequest(string uniqueId, string callUniqueId, DateTime? timeRequestedUTC)
			: base(uniqueId, callUniqueId, timeRequestedUTC) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="UnitRequest" /> class.
		/// </summary>
		/// <param name="uniqueId">The unique id.</param>
		/// <param name="callUniqueId">The call's primary key.</param>
		/// <param name="unitUniqueId">The unit unique id.</param>
		/// <param name="timeRequestedUTC">The time requested UTC.</param>
		public UnitRequest(string uniqueId, string callUniqueId, string unitUniqueId, DateTime? timeRequestedUTC)
			: base(uniqueId, callUniqueId, timeRequestedUTC) 
		{
			// UnitNumber is left unset here. The XML writer uses UnitNumber as the unit key only
			// when UnitUniqueId is empty.
			UnitUniqueId = unitUniqueId;
		}

		/// <summary>
		/// The unit number being requested.
		/// </summary>
		[Description("The unit number being requested.")]
		[XPath("ext:Resource/em:ResourceIdentification/nc:IdentificationID")]
		[JsonProperty("unitNumber", NullValueHandling = NullValueHandling.Include)]
		public string UnitNumber { get; set; }

		/// <summary>
		/// The unique id of the unit being requested.
		/// </summary>
		[Description("The unit being requested.")]
		[XPath("ext:Resource/em:ResourceIdentification/nc:IdentificationID")]
		[JsonProperty("unitUniqueId", NullValueHandling = NullValueHandling.Include)]
		public string UnitUniqueId { get; set; }
	}
}
