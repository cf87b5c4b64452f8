namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Specifies the 'case' type of the <see cref="NotificationMessage"/>.
    /// </summary>
    public enum NotificationCaseType
    {
        /// <summary>
        /// No case is associated with system notifications
        /// </summary>
        [PerformEnumeration("", "System Notification", "", "")] System,
        None = System, Plugin = System, NoAction = System, NotCaseRelated = System, CommandLine = System,

        /// <summary>
        /// Case type is one of the subtypes of a RMS arrest case.
        /// </summary>
        [PerformEnumeration("", "Arrest Notification", "", "")] Arrest,

        /// <summary>
        /// Case type is one of the subtypes of a RMS citation case.
        /// </summary>
        [PerformEnumeration("", "Citation Notification", "", "")] Citation,

        /// <summary>
        /// Case type is one of the subtypes of a RMS warrant case.
        /// </summary>
        [PerformEnumeration("", "Warrant Notification", "", "")] Warrant
    }
}
