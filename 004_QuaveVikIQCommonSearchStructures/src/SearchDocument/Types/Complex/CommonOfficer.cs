using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex
{
    /// <summary>
    /// An officer tied to an event. OfficerCode and OfficerName identify the officer, while the
    /// Involved pair describes the officer type; the two pairs are set independently.
    /// </summary>
    public class CommonOfficer
    {
        /// <summary>
        /// The code of the involved officer for this event
        /// </summary>
        [JsonProperty("officercode")]
        public string OfficerCode { get; set; }

        /// <summary>
        /// The name of the officer for this event
        /// </summary>
        [JsonProperty("officername")]
        public string OfficerName { get; set; }

        /// <summary>
        /// The code of the type of officer being referenced
        /// </summary>
        [JsonProperty("involvedofficercode")]
        public string InvolvedOfficerCode { get; set; }

        /// <summary>
        /// The description of the type of officer being referenced
        /// </summary>
        [JsonProperty("involvedofficertext")]
        public string InvolvedOfficerText { get; set; }
    }
}
