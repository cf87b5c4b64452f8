/*
 * Carries four address parts, building number, apartment, floor and room, all kept as strings so
 * values such as "12B" pass through unchanged.
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class Building
    {
        [JsonProperty("buildingnumber")]
        public string BuildingNumber { get; set; }

        [JsonProperty("apartment")]
        public string Apartment { get; set; }

        [JsonProperty("floor")]
        public string Floor { get; set; }

        [JsonProperty("room")]
        public string Room { get; set; }
    }
}
