
namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Values are single bits, so they combine: Police | Fire is 3. No member has 0, and the next
    /// free bit is 0x10.
    /// </summary>
    public enum ServiceTypes
    {
        /// <summary>
        ///   The police service.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "enstPolice")]
        Police = 0x01,

        /// <summary>
        ///   The fire service.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "enstFire")]
        Fire = 0x02,

        /// <summary>
        ///   The EMS service.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "enstEms")]
        Ems = 0x04,

        [PerformEnumeration(Value = "", Caption = "enstTow")]
        Tow = 0x08,
        // The 911 and workstation sources of a CAD call's units (020's transform manager).
        Enh911 = 0x10, WorkStation = 0x20
    }
}
