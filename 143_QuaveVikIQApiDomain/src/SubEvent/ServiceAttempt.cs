/*
 * Records one attempt at serving process as settable strings and two nullable dates, with no
 * behaviour of its own.
 */
namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    using System;

    /// <summary>
    /// SubEvent object for Event
    /// </summary>
    /// <remarks>
    /// Service Attempt
    /// Law Records Management System
    /// V. 7.3
    /// </remarks>
    public class ServiceAttempt
    {
        public string Action { get; set; }
        public string AttemptComment { get; set; }
        /// <summary>
        /// Status and process each come as a code and text pair set separately. Nothing here keeps
        /// the pair in step.
        /// </summary>
        public string AttemptStatusCode { get; set; }
        public string AttemptStatusText { get; set; }
        public DateTimeOffset? DateAction { get; set; }
        public DateTimeOffset? DateAttempt { get; set; }
        public string LocationOfAttempt { get; set; }
        public string OfficerIdentification { get; set; }
        public string OfficerName { get; set; }
        public string ProcessCode { get; set; }
        public string ProcessText { get; set; }
    }
}
