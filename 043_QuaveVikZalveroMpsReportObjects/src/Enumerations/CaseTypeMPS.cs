/*
 * Lists case kinds, each tagged with a PerformEnumeration attribute whose second argument repeats
 * the member name; values 5 to 98 are unused, and Unknown sits at 99.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Mps.ReportObjects.Enumerations
{
    public enum CaseTypeMPS
    {
        [PerformEnumeration("", "Undefined", "", "")]
        Undefined = 0,
        [PerformEnumeration("", "Call", "", "")]
        Call = 1,
        [PerformEnumeration("", "Unit", "", "")]
        Unit = 2,
        [PerformEnumeration("", "Assign", "", "")]
        Assign = 3,
        [PerformEnumeration("", "CaseNo", "", "")]
        CaseNo = 4,
        [PerformEnumeration("", "Unknown", "", "")]
        Unknown = 99
    }
}
