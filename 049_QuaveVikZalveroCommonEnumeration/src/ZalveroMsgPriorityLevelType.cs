namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Enumeration of Message Priority Levels
    /// </summary>
    public enum ZalveroMsgPriorityLevelType
    {
        /// <summary>
        /// Smaller numbers name more urgent levels, from System 20 to Low 99. No member is 0, so a
        /// default value matches none of them.
        /// </summary>
        [PerformEnumeration("", "enplSystem", "", "")]
        System = 20,
        [PerformEnumeration("", "enplHigh", "", "")]
        High = 40,
        [PerformEnumeration("", "enplMedium", "", "")]
        Medium = 70,
        [PerformEnumeration("", "enplLow", "", "")]
        Low = 99,
        // The names the hub-to-hub broker (013) sends replies and status messages with.
        ReplyPriority = High,
        StatusPriority = High
    }
}
