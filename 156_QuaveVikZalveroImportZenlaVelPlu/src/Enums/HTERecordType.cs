#region Imports



#endregion

namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Enums
{
    /// <summary>
    /// ZenlaVel Public Safety HTE types
    /// </summary>
    public enum HTERecordType {
        /// <summary>
        /// Unknown is 0, so a default-initialised value reads as Unknown.
        /// </summary>
        Unknown = 0,
        Basic,
        Person,
        UnitStatus,
        Dispostion,
        Comment,
        Vehicle,
        Unit
    }
}
