namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    using System;

    using Enums;

    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  Alert
    /// Law Records Management System
    /// </remarks>
    public class MNAlert
    {
        /// <summary>
        /// Alert Type Code
        /// </summary>
        public EnumAlertType AlertTypeCode { get; set; }

        /// <summary>
        /// Alert Type Text
        /// </summary>
        public string AlertTypeText { get; set; }

        /// <summary>
        /// Alert Color Code
        /// </summary>
        public EnumAlertColor AlertColorCode { get; set; }

        /// <summary>
        /// Alert Color Text
        /// </summary>
        public string AlertColorText { get; set; }

        /// <summary>
        /// Alert Severity Code
        /// </summary>
        public EnumAlertSeverity AlertSeverityCode { get; set; }

        /// <summary>
        /// Alert Severity Text
        /// </summary>
        public string AlertSeverityText { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Date Entered
        /// </summary>
        public DateTimeOffset? DateEntered { get; set; }

        /// <summary>
        /// Expiration Date
        /// </summary>
        public DateTimeOffset? ExpireDate { get; set; }
    }
}
