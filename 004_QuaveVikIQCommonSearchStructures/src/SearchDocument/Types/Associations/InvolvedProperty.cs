/*
 * Extends Property with one string stored under the JSON key "_discriminator".
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations
{
    public class InvolvedProperty : Property
    {
        [JsonProperty("_discriminator")]
        public string _Discriminator { get; set; }
    }
}
