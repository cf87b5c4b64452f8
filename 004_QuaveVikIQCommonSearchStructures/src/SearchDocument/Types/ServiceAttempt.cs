/*
 * One attempt to serve process, stored as a plain record with Json.NET key names and no logic.
 * Status and process each come as a code and text pair, and the action and attempt dates are
 * nullable, so a missing date stays null. Warrant holds a collection of these.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using Newtonsoft.Json;
    using System;

    public class ServiceAttempt
    {
        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("attemptcomment")]
        public string AttemptComment { get; set; }

        /// <summary>
        /// Code and text are independent strings; nothing here keeps them consistent with each
        /// other.
        /// </summary>
        [JsonProperty("attemptstatuscode")]
        public string AttemptStatusCode { get; set; }

        [JsonProperty("attemptstatustext")]
        public string AttemptStatusText { get; set; }

        [JsonProperty("dateaction")]
        public Nullable<DateTimeOffset> DateAction { get; set; }

        [JsonProperty("dateattempt")]
        public Nullable<DateTimeOffset> DateAttempt { get; set; }

        [JsonProperty("locationofattempt")]
        public string LocationOfAttempt { get; set; }

        [JsonProperty("officeridentification")]
        public string OfficerIdentification { get; set; }

        [JsonProperty("officername")]
        public string OfficerName { get; set; }

        [JsonProperty("processcode")]
        public string ProcessCode { get; set; }

        [JsonProperty("processtext")]
        public string ProcessText { get; set; }
    }
}
