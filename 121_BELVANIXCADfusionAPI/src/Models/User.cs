using BELVANIX.REST.Models;
using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A person named on a call, unit, comment or request (call taker, acknowledger, requester).
	/// </summary>
	public class User : DeltaFieldContainer
	{
		[JsonProperty( "name", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> Name { get; set; }

		[JsonProperty( "userId", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> UserId { get; set; }

		[JsonProperty( "workstationId", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> WorkstationId { get; set; }
	}
}
