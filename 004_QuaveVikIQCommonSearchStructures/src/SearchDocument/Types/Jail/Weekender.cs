/*
 * Holds one weekender entry: an agency code, nullable in and out dates, and who edited it. Either
 * date may be null on its own, and their order is not checked.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
    public class Weekender
    {
        [JsonProperty("agencycode")]
        public string AgencyCode { get; set; }

        [JsonProperty("dateweekenderin")]
        public DateTimeOffset? DateWeekenderIn { get; set; }

        [JsonProperty("dateweekenderout")]
        public DateTimeOffset? DateWeekenderOut { get; set; }

        [JsonProperty("editedby")]
        public string EditedBy { get; set; }
    }
}
