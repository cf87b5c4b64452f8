/*
 * Extends Person with a "_discriminator" string and an involvement type, given both as a code and
 * as text, each under its own key.
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations
{
    public class InvolvedPerson : Person
    {
        [JsonProperty("_discriminator")]
        public string _Discriminator { get; set; }
        [JsonProperty("involvementtypecode")]
        public string InvolvementTypeCode { get; set; }
        [JsonProperty("involvementtypetext")]
        public string InvolvementTypeText { get; set; }
    }
}
