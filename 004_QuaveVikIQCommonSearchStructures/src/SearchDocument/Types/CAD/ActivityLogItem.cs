/*
 * Holds one activity-log entry as a flat record that Json.NET maps to JSON: a nullable timestamp,
 * text fields for unit, activity, location, terminal, user and personnel, and a nested
 * GeographicPoint object. No logic runs here, and each property is read or written under the key
 * named in its attribute.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class ActivityLogItem
    {
        /// <summary>
        /// This is nullable, so a missing or null "datetime" key leaves it null rather than set to
        /// a default date. The offset carried in the value is kept.
        /// </summary>
        [JsonProperty("datetime")]
        public DateTimeOffset? DateTime { get; set; }

        [JsonProperty("unit")]
        public string Unit { get; set; }

        [JsonProperty("activitytype")]
        public string ActivityType { get; set; }

        [JsonProperty("activitydescription")]
        public string ActivityDescription { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("terminal")]
        public string Terminal { get; set; }

        [JsonProperty("user")]
        public string User { get; set; }

        [JsonProperty("personnelname")]
        public string PersonnelName { get; set; }

        [JsonProperty("personnelcode")]
        public string PersonnelCode { get; set; }

        [JsonProperty("personnelinitial")]
        public string PersonnelInitial { get; set; }

        [JsonProperty("_ogeographicpoint")]
        public GeographicPoint GeographicPoint { get; set; }
    }
}
