namespace QuaveVik.IQ.Api.Domain.Event
{
    using System;
    using System.Collections.Generic;

    using SubEvent;

    /// <summary>
    /// Master Event object for Event
    /// </summary>
    /// <remarks>
    /// Jail Approved Visitor
    /// Law Records Management System
    /// V. 7.3
    /// </remarks>
    public class JailApprovedVisitor : BasePerson
    {
        /// <summary>
        /// Inherits all person fields from BasePerson and adds approval details.
        /// </summary>
        public string ApproveIDNumber { get; set; }
        public string ApprovedBy { get; set; }
        /// <summary>
        /// Both approval dates are nullable and not checked as a range.
        /// </summary>
        public DateTimeOffset? DateApproved { get; set; }
        public DateTimeOffset? DateApprovedTo { get; set; }
        public string VisitorTypeID { get; set; }
        public string VisitorTypeDescription { get; set; }
        /// <summary>
        /// Visit log entries. Null until assigned.
        /// </summary>
        public ICollection<JailVisitLog> VisitLog { get; set; }
    }
}
