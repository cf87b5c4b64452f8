/*
 * A resource's location, given as free text plus a coordinate checked by ValidOrNullGeoCoordinate.
 */
using System.ComponentModel.DataAnnotations;
using Melvato.Connector.DTO.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public class EmergencyResourceLocationV1
	{
		public string Description { get; set; }
		[ValidOrNullGeoCoordinate]
		public GeoCoordinateV1 Coordinate { get; set; }
	}
}
