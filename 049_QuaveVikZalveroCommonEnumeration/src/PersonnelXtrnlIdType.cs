
/*
 * Holds one external personnel ID kind, PoliceAcademyStateId, which is number 0 with code "0".
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum PersonnelXtrnlIdType
    {
        [PerformEnumeration(Value = "0", Caption = "Police Academy State ID")]
        PoliceAcademyStateId,
    }
}
