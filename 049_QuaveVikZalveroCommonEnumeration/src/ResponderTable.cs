
namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    ///   The responding agency tables.
    /// </summary>
    public enum ResponderTable
    {
        /// <summary>
        ///   The responding agency (user) table.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "enrrtCurInfo")]
        CurInfo = 0x01,

        /// <summary>
        ///   The responding agency (fireunit) table.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "enrrtFireInfo")]
        FireInfo = 0x02
    }
}
