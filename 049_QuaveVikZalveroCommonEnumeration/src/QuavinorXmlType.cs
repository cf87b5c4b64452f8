
namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    ///   Indicates the format of Quavinor XML to export.
    /// </summary>
    public enum QuavinorXmlType
    {
        /// <summary>
        ///   Export as a full arrest report.
        /// </summary>
        ARRESTREPORT,

        /// <summary>
        ///   Not a valid selection for export.
        /// </summary>
        NONE
    }
}
