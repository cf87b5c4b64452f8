
/*
 * Two record lock states: Locked is 0 with code L, and Downloaded is 1 with code D.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum RecordLockType
    {
        [PerformEnumeration(Value = "L", Caption = "Locked")]
        Locked,

        [PerformEnumeration(Value = "D", Caption = "Downloaded")]
        Downloaded
    }
}
