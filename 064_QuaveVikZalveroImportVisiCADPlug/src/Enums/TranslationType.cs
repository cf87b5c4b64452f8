/*
 * Lists the kinds of value translation this VisiCAD import plugin knows, each tagged with a short
 * code and a display name through PerformEnumerationAttribute.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Import.VisiCAD.Plugin.Enums
{
    internal enum TranslationType
    {
        /// <summary>
        /// None is the only member whose code is the word itself and not a VC number.
        /// </summary>
        [PerformEnumerationAttribute("None", "None", "", "")]
        None,

        /// <summary>
        /// Codes run VC01 to VC08 in declaration order.
        /// </summary>
        [PerformEnumerationAttribute("VC01", "Call Reason", "", "")]
        CallReason,

        [PerformEnumerationAttribute("VC02", "Call Priority", "", "")]
        CallPriority,

        [PerformEnumerationAttribute("VC03", "Call Source", "", "")]
        CallSource,

        [PerformEnumerationAttribute("VC04", "User ID", "", "")]
        UserID,

        [PerformEnumerationAttribute("VC05", "Site", "", "")]
        Site,

        [PerformEnumerationAttribute("VC06", "Disposition", "", "")]
        Disposition,

        [PerformEnumerationAttribute("VC07", "Unit", "", "")]
        Unit,

        [PerformEnumerationAttribute("VC08", "Call Number", "", "")]
        CallNumber
    }
}
