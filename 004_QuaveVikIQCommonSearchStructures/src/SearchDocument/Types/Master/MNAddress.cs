/*
 * A flat address record for search documents, serialized with Json.NET under lowercase JSON keys.
 * Most members are settable fields. FullAddressText has no setter and is rebuilt from the current
 * field values on every read, so changing a part changes the next serialized
 * "exactmatchfulladdress". GeoCoordinates and DocumentReference are carried as nested objects.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Mapping.Structures;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using DocumentReference = QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex.DocumentReference;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
    public class MNAddress
    {
        [JsonProperty("_oreferencemasteraddress")]
        public DocumentReference DocumentReference { get; set; }
        [JsonProperty("streetnumber")]
        public string StreetNumber { get; set; }
        [JsonProperty("streetname")]
        public string StreetName { get; set; }
        [JsonProperty("apartment")]
        public string Apartment { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        [JsonProperty("statecode")]
        public string StateCode { get; set; }
        [JsonProperty("statetext")]
        public string StateText { get; set; }
        [JsonProperty("zip")]
        public string Zip { get; set; }
        [JsonProperty("effectivedate")]
        public DateTimeOffset? EffectiveDate { get; set; }
        [JsonProperty("exactmatchfulladdress")]
        public string FullAddressText
        {
            get
            {
                // Non-empty parts are joined in a fixed order: number, street, city, state code,
                // zip, then apartment with an "Apt " prefix. StateText is never included. For
                // example, "12", "Main St", "Springfield", "IL", "62701" and apartment "4B" give
                // "12 Main St Springfield IL 62701 Apt 4B".
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(StreetNumber))
                {
                    sb.Append(StreetNumber + " ");
                }

                if (!string.IsNullOrEmpty(StreetName))
                {
                    sb.Append(StreetName + " ");
                }

                if (!string.IsNullOrEmpty(City))
                {
                    sb.Append(City + " ");
                }

                if (!string.IsNullOrEmpty(StateCode))
                {
                    sb.Append(StateCode + " ");
                }

                if (!string.IsNullOrEmpty(Zip))
                {
                    sb.Append(Zip + " ");
                }

                // Apartment comes last even though it belongs to the street line. Reordering these
                // blocks changes the exact-match string for every stored document.
                if (!string.IsNullOrEmpty(Apartment))
                {
                    sb.Append("Apt " + Apartment + " ");
                }
                // Each part leaves one trailing space, and Trim removes it. If every part is null
                // or empty, the result is "". A whitespace-only part is not filtered out by
                // IsNullOrEmpty, so it can leave a double space inside the string.
                return sb.ToString().Trim();
            }
        }
        [JsonProperty("coordinates")]
        public GeoCoordinates GeoCoordinates { get; set; }
    }
}
