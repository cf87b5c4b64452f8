/*
 * A latitude/longitude pair with a validation type.
 */
using System.ComponentModel.DataAnnotations;
namespace Melvato.Connector.DTO.Models
{
	public class GeoCoordinateV1
	{
		/// <summary>
		/// Required can never fail on a non-nullable double, so 0 passes.
		/// </summary>
		[Required]
		public double Latitude { get; set; }
		[Required]
		public double Longitude { get; set; }
		public GeoCoordinateValidationTypeV1 ValidationType { get; set; }
	}
}
