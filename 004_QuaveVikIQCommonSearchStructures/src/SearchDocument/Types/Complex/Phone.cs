using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex
{
    /// <summary>
    /// Phone entry for a person. Number is a string, so leading zeros, plus signs and separators
    /// are kept as entered.
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// The number of the person's phone
        /// </summary>
        [JsonProperty("number")]
        public string Number { get; set; }

        /// <summary>
        /// A tag denoting the type of phone
        /// </summary>
        [JsonProperty("phonetypecode")]
        public string PhoneTypeCode { get; set; }

        /// <summary>
        /// A description of the type of phone
        /// </summary>
        [JsonProperty("phonetypetext")]
        public string PhoneTypeText { get; set; }
    }
}
