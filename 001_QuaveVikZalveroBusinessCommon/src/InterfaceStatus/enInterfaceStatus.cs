namespace QuaveVik.Zalvero.Business.Common.InterfaceStatus
{
    #region Using Directives

    using QuaveVik.Zalvero.Common.Enumerations;

    #endregion

    /// <summary>
    /// Contains the possible InterfaceStatus values
    /// </summary>
    public enum enInterfaceStatus
    {
        /// <summary>
        /// Active status.
        /// </summary>
        [PerformEnumeration("", "Active", "", "")]
        enISActive = 0,

        /// <summary>
        /// InActive status.
        /// </summary>
        [PerformEnumeration("", "Inactive", "", "")]
        enISInActive = 1,

        /// <summary>
        /// Starting status.
        /// </summary>
        [PerformEnumeration("", "Starting", "", "")]
        enISStarting = 2,

        /// <summary>
        /// Stopping status.
        /// </summary>
        [PerformEnumeration("", "Stopping", "", "")]
        enISStopping = 3,

        /// <summary>
        /// Idle status.
        /// </summary>
        [PerformEnumeration("", "Idle", "", "")]
        enISIdle = 4,

        /// <summary>
        /// Shutdown status.
        /// </summary>
        [PerformEnumeration("", "Shutdown", "", "")]
        enISShutdown = 5,

        /// <summary>
        /// Error status.
        /// </summary>
        [PerformEnumeration("", "Error", "", "")]
        enISError = 6,

        /// <summary>
        /// Down, slow and application-down statuses, shown by the Interface Monitor as stopped.
        /// </summary>
        [PerformEnumeration("", "Down", "", "")]
        enDown = 7,
        [PerformEnumeration("", "Slow", "", "")]
        enSlow = 8,
        [PerformEnumeration("", "Application Down", "", "")]
        enAppDown = 9,
        [PerformEnumeration("", "No License Data", "", "")]
        NoLicenseData = 10,
        Running = enISActive, IFACE_NOT_OPERATIONAL = enISInActive, IFACE_EXIT = enISShutdown,
        RUNNING = enISActive, PendingExternal = enISStarting, Paused = enISIdle, Closed = enISShutdown, Disconnected = enDown, NotLoggedIn = enISInActive,
        AVAILABLE = enISIdle, UNAVAILABLE = enISInActive, ACTIVE = enISActive, STOPPED = enISShutdown,
        Initializing = enISStarting, Finalizing = enISStopping, Crashed = enISError,
        Shutdown = enISShutdown, Stopped = enISShutdown, Error = enISError,
        eStarted = enISActive, eStopped = enISShutdown, eError = enISError, eDisabled = enISInActive,
        Online = enISActive, Offline = enISInActive, EnableScanError = enISStarting, Unknown = enISShutdown, Idle = enISIdle,
        Starting = enISStarting, Connected = enISActive
    }
}
