/*
 * An alert attached to a master record, serialized with Json.NET. It keeps each coded attribute
 * (type, color, severity) as a code and text pair, plus a free-text description and two optional
 * timestamps.
 */
using Newtonsoft.Json;
using System;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
    public class MNAlert
    {
        [JsonProperty("alerttypecode")]
        public string AlertTypeCode { get; set; }
        [JsonProperty("alerttypetext")]
        public string AlertTypeText { get; set; }
        [JsonProperty("alertcolorcode")]
        public string AlertColorCode { get; set; }
        [JsonProperty("alertcolortext")]
        public string AlertColorText { get; set; }
        [JsonProperty("alertseveritycode")]
        public string AlertSeverityCode { get; set; }
        [JsonProperty("alertseveritytext")]
        public string AlertSeverityText { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        /// <summary>
        /// Both dates are nullable, so an alert can lack an entry date or an expiry. Nothing here
        /// compares them or checks that expiry follows entry.
        /// </summary>
        [JsonProperty("dateentered")]
        public DateTimeOffset? DateEntered { get; set; }
        [JsonProperty("expiredate")]
        public DateTimeOffset? ExpireDate { get; set; }
    }
}
