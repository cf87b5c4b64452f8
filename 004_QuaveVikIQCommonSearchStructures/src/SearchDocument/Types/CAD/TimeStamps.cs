/*
 * Holds call and incident timestamps as nullable DateTimeOffset values, each under a lower-case
 * JSON key. An unset time is therefore null rather than a default date, and a set one keeps its
 * offset. The keys come from the JsonProperty strings, not the property names, so renaming a
 * property leaves the JSON unchanged, while editing a key string changes what is read and written.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class TimeStamps
    {
        /// <summary>
        /// The key "phonepickedup" does not share its stem with the fixed counterpart
        /// "fixedtimephonepickup", so match keys by their exact text.
        /// </summary>
        [JsonProperty("phonepickedup")]
        public DateTimeOffset? PhonePickedUp { get; set; }

        [JsonProperty("firstcalltakingkeystroke")]
        public DateTimeOffset? FirstCallTakingKeystroke { get; set; }

        [JsonProperty("callenteredqueue")]
        public DateTimeOffset? CallEnteredQueue { get; set; }

        [JsonProperty("incidentclosed")]
        public DateTimeOffset? IncidentClosed { get; set; }

        [JsonProperty("firstunitassigned")]
        public DateTimeOffset? FirstUnitAssigned { get; set; }

        [JsonProperty("timeclockstart")]
        public DateTimeOffset? TimeClockStart { get; set; }

        [JsonProperty("timecallviewed")]
        public DateTimeOffset? TimeCallViewed { get; set; }

        [JsonProperty("timesenttoothercad")]
        public DateTimeOffset? TimeSentToOtherCAD { get; set; }

        [JsonProperty("timecalltakingcomplete")]
        public DateTimeOffset? TimeCallTakingComplete { get; set; }

        [JsonProperty("timefirststacked")]
        public DateTimeOffset? TimeFirstStacked { get; set; }

        [JsonProperty("timeincidentundercontrol")]
        public DateTimeOffset? TimeIncidentUnderControl { get; set; }

        /// <summary>
        /// Most Fixed* properties mirror a non-fixed one by name, such as FixedTimeCallEnteredQueue
        /// and CallEnteredQueue. Each is stored as its own separate value.
        /// </summary>
        [JsonProperty("fixedtimecallclosed")]
        public DateTimeOffset? FixedTimeCallClosed { get; set; }

        [JsonProperty("fixedtimecallenteredqueue")]
        public DateTimeOffset? FixedTimeCallEnteredQueue { get; set; }

        [JsonProperty("fixedtimecalltakingcomplete")]
        public DateTimeOffset? FixedTimeCallTakingComplete { get; set; }

        [JsonProperty("fixedtimesenttoothercad")]
        public DateTimeOffset? FixedTimeSentToOtherCAD { get; set; }

        [JsonProperty("fixedtimephonepickup")]
        public DateTimeOffset? FixedTimePhonePickUp { get; set; }

        [JsonProperty("timecallfinaloffhold")]
        public DateTimeOffset? TimeCallFinalOffHold { get; set; }

        [JsonProperty("timecallfirstonhold")]
        public DateTimeOffset? TimeCallFirstOnHold { get; set; }
    }
}
