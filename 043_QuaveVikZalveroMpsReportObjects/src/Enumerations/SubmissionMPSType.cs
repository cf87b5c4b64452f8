/*
 * Lists submission sources, each tagged with a PerformEnumeration attribute whose second argument
 * repeats the member name, except Cad2Cad, which is tagged CAD2CAD.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Mps.ReportObjects.Enumerations
{
    public enum SubmissionMPSType
    {
        [PerformEnumeration("", "Undefined", "", "")]
        Undefined = 0,
        [PerformEnumeration("", "CAD2CAD", "", "")]
        Cad2Cad = 1,
        [PerformEnumeration("", "Cad2CadImport", "", "")]
        Cad2CadImport = 2,
        /// <summary>
        /// CallReport is an alias with the same value 3 as InformIQ, so the two compare equal, and
        /// Enum.ToString may return either name for that value.
        /// </summary>
        [PerformEnumeration("", "InformIQ", "", "")]
        InformIQ = 3, CallReport = InformIQ,
        [PerformEnumeration("", "FieldOps", "", "")]
        FieldOps = 4,
        [PerformEnumeration("", "Assign", "", "")]
        Assign = 5,
        [PerformEnumeration("", "Unknown", "", "")]
        Unknown = 99
    }
}
