/*
 * Mirrors HTERecordType member for member, in the same order and with the same values, with
 * Unknown as 0.
 */
#region Imports



#endregion

namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Enums
{
    public enum HTEPersonType {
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
