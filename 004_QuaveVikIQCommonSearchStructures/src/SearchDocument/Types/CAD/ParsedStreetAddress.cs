/*
 * Maps a street address split into number, prefix and suffix directionals, name and type. It also
 * exposes a get-only combined form under "exactmatchstreetaddress". The property delegates to a
 * protected virtual method, so a subclass can change the format without touching the JSON mapping.
 */
using System.Text;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class ParsedStreetAddress
    {
        [JsonProperty("streetnumber")]
        public int? StreetNumber { get; set; }

        [JsonProperty("prefixdirectional")]
        public string PrefixDirectional { get; set; }

        [JsonProperty("streetname")]
        public string StreetName { get; set; }

        [JsonProperty("suffixdirectional")]
        public string SuffixDirectional { get; set; }

        [JsonProperty("streettype")]
        public string StreetType { get; set; }

        [JsonProperty("exactmatchstreetaddress")]
        public string ExactMatchStreetAddressText 
        { 
            get
            {
                return GetExactMatchStreetAddress();
            }
        }

        /// <summary>
        /// Each present part gets a trailing space except StreetType, and the final Trim drops the
        /// space left over when StreetType is missing. For example, 12, "N", "Main", no suffix and
        /// "St" give "12 N Main St"; with only StreetName "Main" the result is "Main".
        /// </summary>
        protected virtual string GetExactMatchStreetAddress()
        {
            var streetAddress = new StringBuilder();
            // A null StreetNumber compares false here, as do zero and negative numbers, so none of
            // those are written.
            if (this.StreetNumber > 0)
            {
                streetAddress.Append(this.StreetNumber + " ");
            }

            if (!string.IsNullOrEmpty(this.PrefixDirectional))
            {
                streetAddress.Append(this.PrefixDirectional + " ");
            }

            if (!string.IsNullOrEmpty(this.StreetName))
            {
                streetAddress.Append(this.StreetName + " ");
            }

            if (!string.IsNullOrEmpty(this.SuffixDirectional))
            {
                streetAddress.Append(this.SuffixDirectional + " ");
            }

            if (!string.IsNullOrEmpty(this.StreetType))
            {
                streetAddress.Append(this.StreetType);
            }

            return streetAddress.ToString().Trim();
        }
    }
}
