/*
 * A single charge as embedded in arrests and incidents, serialized with Json.NET. It holds
 * severity, statute and UCR information as code and text pairs.
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
    public class MNCharge
    {
        /// <summary>
        /// This is the only numeric field. It is nullable, so a charge with no severity value is
        /// distinct from one with severity 0.
        /// </summary>
        [JsonProperty("chargeseverityvalue")]
        public int? ChargeSeverityValue { get; set; }
        [JsonProperty("chargeseveritycode")]
        public string ChargeSeverityCode { get; set; }
        [JsonProperty("chargeseveritytext")]
        public string ChargeSeverityText { get; set; }
        [JsonProperty("statutecode")]
        public string StatuteCode { get; set; }
        [JsonProperty("statutetext")]
        public string StatuteText { get; set; }
        [JsonProperty("ucrcode")]
        public string UcrCode { get; set; }
        [JsonProperty("ucrtext")]
        public string UcrText { get; set; }
    }
}
