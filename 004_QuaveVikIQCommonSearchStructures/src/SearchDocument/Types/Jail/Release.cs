/*
 * Records why a person was released as three code/text pairs kept as separate strings, so a code
 * and its text are never checked against each other.
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
    public class Release
    {
        [JsonProperty("jlsreleasereasoncode")]
        public string JLSReleaseReasonCode { get; set; }

        [JsonProperty("jlsreleasereasontext")]
        public string JLSReleaseReasonText { get; set; }

        [JsonProperty("reasonreleasecode")]
        public string ReasonReleaseCode { get; set; }

        [JsonProperty("reasonreleasetext")]
        public string ReasonReleaseText { get; set; }

        [JsonProperty("whyoutcode")]
        public string WhyOutCode { get; set; }

        [JsonProperty("whyouttext")]
        public string WhyOutText { get; set; }
    }
}
