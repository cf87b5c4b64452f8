#region Imports

using System.ComponentModel;

#endregion

namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Enums
{
    /// <summary>
    /// Ordinals follow declaration order and equal the numeric value of each Description code
    /// (CallReason = 1, "0001"). Inserting or reordering members breaks that match.
    /// </summary>
    internal enum TranslationType {
        /// <summary>
        /// No translation
        /// </summary>
        [Description("None")]
        None,

        /// <summary>
        /// Call Reason
        /// </summary>
        [Description("0001")]
        CallReason,

        /// <summary>
        /// Call Source
        /// </summary>
        [Description("0002")]
        CallSource,

        /// <summary>
        /// User ID
        /// </summary>
        [Description("0003")]
        UserID,

        /// <summary>
        /// Reporting Area
        /// </summary>
        [Description("0004")]
        ReportingArea,

        /// <summary>
        /// Race
        /// </summary>
        [Description("0005")]
        Race,

        /// <summary>
        /// Disposition
        /// </summary>
        [Description("0006")]
        Disposition,

        /// <summary>
        /// Unit status
        /// </summary>
        [Description("0007")]
        UnitStatus
    }
}
