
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
        FireInfo = 0x02,
        // The same members under the names that the CAD poller (023) and exchange host (020) use.
        Police = CurInfo, Fire = FireInfo, CurInfoRec = CurInfo, FireInfoRec = FireInfo, enrrtCurInfo = CurInfo, enrrtFireInfo = FireInfo
    }
}
