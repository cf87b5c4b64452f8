/*
 * Describes where something is. GeographicLocation joins an Address, an optional
 * latitude/longitude point, an optional premise id and a map reference. ParsedStreetAddress and
 * Region hold street parts and area names as separate plain types.
 */
namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class GeographicLocation
    {
        public Address Address { get; set; }
        public GeographicPoint RealGeographicPoint { get; set; }
        public int? PremiseLocationId { get; set; }
        public string MapReference { get; set; }
    }

    public class GeographicPoint
    {
        /// <summary>
        /// Latitude and Longitude are each nullable on their own, so a point can hold just one
        /// coordinate; check both before plotting.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
    }

    public class ParsedStreetAddress
    {
        public int? StreetNumber { get; set; }
        public string PrefixDirectional { get; set; }
        public string StreetName { get; set; }
        public string SuffixDirectional { get; set; }
        public string StreetType { get; set; }
    }

    public class Region
    {
        public string City { get; set; }
        public string County { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
    }
}
