/*
 * Holds the call-handling milestones of one incident as nullable DateTimeOffset values, so each
 * step that never happened stays null.
 */
using System;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class TimeStamp
    {
        public DateTimeOffset? PhonePickedUp { get; set; }
        public DateTimeOffset? FirstCallTakingKeystroke { get; set; }
        public DateTimeOffset? CallEnteredQueue { get; set; }
        public DateTimeOffset? IncidentClosed { get; set; }
        public DateTimeOffset? FirstUnitAssigned { get; set; }
        public DateTimeOffset? TimeClockStart { get; set; }
        public DateTimeOffset? TimeCallViewed { get; set; }
        public DateTimeOffset? TimeSentToOtherCAD { get; set; }
        public DateTimeOffset? TimeCallTakingComplete { get; set; }
        public DateTimeOffset? TimeFirstStacked { get; set; }
        public DateTimeOffset? TimeIncidentUnderControl { get; set; }
        /// <summary>
        /// Each Fixed* value sits beside a matching plain time, for example FixedTimePhonePickUp
        /// beside PhonePickedUp. The class stores both and never copies one into the other.
        /// </summary>
        public DateTimeOffset? FixedTimeCallClosed { get; set; }
        public DateTimeOffset? FixedTimeCallEnteredQueue { get; set; }
        public DateTimeOffset? FixedTimeCallTakingComplete { get; set; }
        public DateTimeOffset? FixedTimeSentToOtherCAD { get; set; }
        public DateTimeOffset? FixedTimePhonePickUp { get; set; }
        /// <summary>
        /// Only the first hold start and the final release are stored, so separate hold periods in
        /// between cannot be rebuilt from this class.
        /// </summary>
        public DateTimeOffset? TimeCallFinalOffHold { get; set; }
        public DateTimeOffset? TimeCallFirstOnHold { get; set; }
    }
}
