/*
 * Typed shapes for the JSON returned by the Google geocoding service, filled by Newtonsoft.Json.
 * ApiResult<T> wraps the result array and status, each GeocodedAddress holds its components and a
 * Geometry, and a Geometry holds a point Location and a Viewport made of two corner Locations.
 * JsonProperty attributes map the snake_case field names, and the other properties rely on
 * Newtonsoft's case-insensitive name matching.
 */
using Newtonsoft.Json;
using System;

namespace Melvato.Connector.Google
{
    public class ApiResult<T>
    {
        public T[] Results { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Compares Status to "OK" ignoring case, so "ok" also counts. Every other status,
        /// including the UNKNOWN_ERROR that GoogleMaps builds itself, reads as failure.
        /// </summary>
        public bool IsSuccessStatus => Status.Equals("OK", StringComparison.OrdinalIgnoreCase);

        public string ErrorMessage { get; set; }
    }

    public class GeocodedAddress
    {
        [JsonProperty(PropertyName = "address_components")]
        public AddressComponent[] AddressComponents { get; set; }
        [JsonProperty(PropertyName = "formatted_address")]
        public string FormattedAddress { get; set; }
        public Geometry Geometry { get; set; }
        [JsonProperty(PropertyName = "place_id")]
        public string PlaceId { get; set; }
        public string[] Types { get; set; }
    }

    public class AddressComponent
    {
        [JsonProperty(PropertyName = "long_name")]
        public string LongName { get; set; }
        [JsonProperty(PropertyName = "short_name")]
        public string ShortName { get; set; }
        public string[] Types { get; set; }
    }

    public class Geometry
    {
        public Location Location { get; set; }
        [JsonProperty(PropertyName = "location_type")]
        public string LocationType { get; set; }
        public Viewport Viewport { get; set; }
    }

    public class Location
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public class Viewport
    {
        public Location Northeast { get; set; }
        public Location Southwest { get; set; }
    }
}
