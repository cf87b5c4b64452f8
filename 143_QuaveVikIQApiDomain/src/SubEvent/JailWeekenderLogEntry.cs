/*
 * Records one weekender stay: admission and release times, who admitted and released the inmate,
 * and entry and edit audit fields.
 */
using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    public class JailWeekenderLogEntry
    {
        public string EditedBy { get; set; }
        public string EditedLocation { get; set; }
        public string WeekenderAdmitBy { get; set; }

        public DateTimeOffset? DateWeekenderIn { get; set; }

        /// <summary>
        /// Not checked against DateWeekenderIn, so a stay of negative length can be stored.
        /// </summary>
        public DateTimeOffset? DateWeekenderOut { get; set; }

        public string WeekenderReleasedBy { get; set; }
        public string EnteredBy { get; set; }
        public string EnteredLocation { get; set; }
    }
}
