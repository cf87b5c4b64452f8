/*
 * Describes one visit with an agency code, a visitor, nullable from and to times and a nullable
 * status flag. Nothing here checks that the from date comes before the to date.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
    public class Visit
    {
        [JsonProperty("agencycode")]
        public string AgencyCode { get; set; }

        [JsonProperty("fromdate")]
        public DateTimeOffset? FromDate { get; set; }

        [JsonProperty("todate")]
        public DateTimeOffset? ToDate { get; set; }

        [JsonProperty("visitor")]
        public string Visitor { get; set; }

        [JsonProperty("visitationstatus")]
        public bool? visitationstatus { get; set; }
    }
}
