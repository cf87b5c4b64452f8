/*
 * Maps city, county, state, zip, province and country, and builds a get-only partial address from
 * city, state and zip only. County, province and country never enter the combined string.
 */
using System.Text;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class Region
    {
        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("province")]
        public string Province { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("exactmatchpartialaddress")]
        public string ExactMatchPartialAddress 
        { 
            get
            {
                var parsedPartialAddress = new StringBuilder();
                if (!string.IsNullOrEmpty(this.City))
                {
                    parsedPartialAddress.Append(this.City + " ");
                }
                if (!string.IsNullOrEmpty(this.State))
                {
                    parsedPartialAddress.Append(this.State + " ");
                }
                if (!string.IsNullOrEmpty(this.Zip))
                {
                    parsedPartialAddress.Append(this.Zip + " ");
                }

                // Each part carries a trailing space that Trim removes. "Springfield", "IL" and
                // "62701" give "Springfield IL 62701"; only State "IL" gives "IL"; nothing set
                // gives an empty string.
                return parsedPartialAddress.ToString().Trim();
            }
        }
    }
}
