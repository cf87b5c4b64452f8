namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Specifies the 'type' of a <see cref="NotificationMessage"/>.
    /// </summary>
    public enum NotificationEventType
    {
        /// <summary>
        /// The warning showing up at the top of the scrolling bar.
        /// </summary>
        [PerformEnumeration("", "Informational Message", "", "")] Information,

        /// <summary>
        /// The warning showing up at the top of the scrolling bar.
        /// </summary>
        [PerformEnumeration("", "Error Message", "", "")] Error,

        /// <summary>
        /// The 'inprogress' warning showing up at the top of the scrolling bar.
        /// </summary>
        [PerformEnumeration("", "Record Locked Informational Message", "", "")] RecordLockedInformation,

        /// <summary>
        /// The 'inprogress' warning showing up at the top of the scrolling bar.
        /// </summary>
        [PerformEnumeration("", "Record Locked Error Message", "", "")] RecordLockedError,
        [PerformEnumeration("", "Warning Message", "", "")] Warning,
        [PerformEnumeration("", "Failure Message", "", "")] Failure,
        [PerformEnumeration("", "Heartbeat Message", "", "")] AutoDispatcherHeartbeat,
        Success = Information, Denial = Error,
        ErrorMessage = Error, ImportSuccess = Information, Retry = RecordLockedInformation
    }
}
