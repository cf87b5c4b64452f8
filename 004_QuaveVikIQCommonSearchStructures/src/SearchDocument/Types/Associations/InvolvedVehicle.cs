/*
 * Extends Vehicle with one string stored under the JSON key "_discriminator".
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations
{
    public class InvolvedVehicle : Vehicle
    {
        [JsonProperty("_discriminator")]
        public string _Discriminator { get; set; }
    }
}
