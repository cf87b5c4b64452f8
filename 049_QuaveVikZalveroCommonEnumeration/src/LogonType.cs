using System;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Type of user; i.e. 'Normal' or 'Internal'.
    /// </summary>
    public enum LogonType
    {
        /// <summary>
        /// Numbering starts at 1, so a default value of 0 names no member.
        /// </summary>
        [PerformEnumeration("", "All", "", "")] All = 1,
        [PerformEnumeration("", "Normal", "", "")] Normal = 2,
        [PerformEnumeration("", "Internal", "", "")] Internal = 3,
        LogonDesktop = Normal, LogonIAPersonnel = Internal
    }
}
