/*
 * Holds a location's address parts as JSON-mapped properties and exposes one combined address
 * string. ExactMatchFullAddressText has only a getter, which rebuilds the text from the current
 * properties on every read. With Newtonsoft.Json it is therefore written when serializing but not
 * set when deserializing.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class ExactMatchEventLocation
    {
        [JsonProperty(PropertyName = "apartmentnumber")]
        public string ApartmentNumber { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "housenumber")]
        public string HouseNumber { get; set; }

        [JsonProperty(PropertyName = "pobox")]
        public string POBox { get; set; }

        [JsonProperty(PropertyName = "statecode")]
        public string StateCode { get; set; }

        [JsonProperty(PropertyName = "streetaddress")]
        public string StreetAddress { get; set; }

        [JsonProperty(PropertyName = "zip")]
        public string Zip { get; set; }

        [JsonProperty(PropertyName = "exactmatchfulladdress")]
        public string ExactMatchFullAddressText
        {
            get { return GetExactMatchFullAddress(); }
        }

        /// <summary>
        /// Appends each present part followed by a space, in this order: house number, street,
        /// city, state, zip, PO box, apartment. It then trims the final space. Example: HouseNumber
        /// "12", StreetAddress "Main St", City "Springfield", StateCode "IL" and ApartmentNumber
        /// "4" give "12 Main St Springfield IL Apt 4". If all parts are empty the result is "". The
        /// method is virtual, so a subclass override also changes the serialized
        /// exactmatchfulladdress value.
        /// </summary>
        protected virtual string GetExactMatchFullAddress()
        {
            StringBuilder TheResult = new StringBuilder();

            if (!string.IsNullOrEmpty(HouseNumber))
            {
                TheResult.Append(HouseNumber + " ");
            }

            if (!string.IsNullOrEmpty(StreetAddress))
            {
                TheResult.Append(StreetAddress + " ");
            }


            if (!string.IsNullOrEmpty(City))
            {
                TheResult.Append(City + " ");
            }

            if (!string.IsNullOrEmpty(StateCode))
            {
                TheResult.Append(StateCode + " ");
            }

            if (!string.IsNullOrEmpty(Zip))
            {
                TheResult.Append(Zip + " ");
            }

            if (!string.IsNullOrEmpty(POBox))
            {
                TheResult.Append("PO Box " + POBox + " ");
            }

            if (!string.IsNullOrEmpty(ApartmentNumber))
            {
                TheResult.Append("Apt " + ApartmentNumber + " ");
            }
            return TheResult.ToString().Trim();
        }
    }
}
