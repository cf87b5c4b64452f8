/*
 * Groups the text fields that describe a location and adds three nested objects,
 * ParsedStreetAddress, Building and Region. Json.NET maps each of them to its own key.
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class Address
    {
        [JsonProperty("locationdescription")]
        public string LocationDescription { get; set; }

        [JsonProperty("locationname")]
        public string LocationName { get; set; }

        [JsonProperty("locationnametype")]
        public string LocationNameType { get; set; }

        [JsonProperty("crossstreet")]
        public string CrossStreet { get; set; }

        /// <summary>
        /// This is a nested object rather than a string, and it stays null when the key is absent.
        /// </summary>
        [JsonProperty("_oparsedstreetaddress")]
        public ParsedStreetAddress ParsedStreetAddress { get; set; }

        [JsonProperty("_obuilding")]
        public Building Building { get; set; }

        [JsonProperty("_oregion")]
        public Region Region { get; set; }
    }
}
