
namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Values are explicit and consecutive from 0 to 5, so reordering the lines keeps each number.
    /// They are not single bits, so Lan | Mobile is 3, the same as Interface.
    /// </summary>
    public enum WorkStationType
    {
        /// <summary>
        ///   Represents one switch connection.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "WksTypeSwitch")]
        Switch = 0,

        /// <summary>
        ///   Represents a LAN connection.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "WksTypeLan")]
        Lan = 1,

        /// <summary>
        ///   Represents one mobile/portable connection.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "WksTypeMobile")]
        Mobile = 2,

        /// <summary>
        ///   Represents one interface connection.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "WksTypeInterface")]
        Interface = 3,

        /// <summary>
        ///   Represents one hub connection.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "WksTypeHub")]
        Hub = 4,

        /// <summary>
        ///   Represents a hub connection to a hub.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "WksTypeHub2Hub")]
        Hub2Hub = 5,

        /// <summary>
        ///   The names the hub-to-hub broker (013) asks by: its own admin workstation, and the
        ///   cross-agency bridge to web/mobile clients.
        /// </summary>
        AdminWksApp = Hub2Hub,
        WorkStationTypeXAToWeb = Mobile,

        /// <summary>
        ///   The field-ops interface workstations that 107's ZalveroInterfaceSettings tells apart: LAN
        ///   remote client, mobile data server, wireless data client and the Field Ops interface.
        /// </summary>
        LRC = 6,
        MDC = 7,
        WDC = 8,
        FieldOpsInterface = 9
    }
}
