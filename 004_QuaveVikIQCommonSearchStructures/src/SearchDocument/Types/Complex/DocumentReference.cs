using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex
{
    /// <summary>
    /// Points a search document back to the event it came from. All fields are plain strings; under
    /// default Newtonsoft settings, unset ones are written as JSON null.
    /// </summary>
    public class DocumentReference
    {
        /// <summary>
        /// A classification for the type of event being referenced
        /// </summary>
        [JsonProperty("eventtype")]
        public string EventType { get; set; }

        /// <summary>
        /// The originating key to the SystemXLogs
        /// </summary>
        [JsonProperty("sourcekey")]
        public string SourceKey { get; set; }

        /// <summary>
        /// Originating agency code
        /// </summary>
        [JsonProperty("agencycode")]
        public string AgencyCode { get; set; }

        /// <summary>
        /// Originating contributor code
        /// </summary>
        [JsonProperty("contributorcode")]
        public string ContributorCode { get; set; }

        /// <summary>
        /// A description of the event being referenced
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

    }
}
