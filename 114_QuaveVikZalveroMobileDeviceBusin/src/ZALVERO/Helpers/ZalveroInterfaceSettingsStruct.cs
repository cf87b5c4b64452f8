/*
 * Holds the configuration of one Zalvero interface as plain auto-properties with no validation. It
 * covers network endpoints, routing and workstation identifiers, message delimiters, feature flags
 * and timing values. An unset struct has null strings, false flags and zero numbers.
 */
namespace QuaveVik.Zalvero.MobileDevice.Business.ZALVERO.Helpers
{
    /// <summary>
    /// This is a value type. Reading ZalveroUserList.ZalveroInterfaceSettingsStruct returns a
    /// copy, so changing a field means assigning a whole modified struct back to the property.
    /// </summary>
    public struct ZalveroInterfaceSettingsStruct
    {
        public string ModuleIPAddress { get; set; }
        public string OtherSvrIPAddress { get; set; }
        /// <summary>
        /// ZalveroUserList passes RoutingAgency, MsgIntStateORI and MsgIntWksID to InitReplyMessage
        /// for every outgoing message.
        /// </summary>
        public string RoutingAgency { get; set; }
        public string MsgIntWksID { get; set; }
        public string MsgIntStateORI { get; set; }
        public string MsgIntWKSServerID { get; set; }
        /// <summary>
        /// ZalveroUserList sends every outgoing record between MsgStartDelim and MsgEndDelim.
        /// </summary>
        public string MsgStartDelim { get; set; }
        public string MsgEndDelim { get; set; }
        public string FieldSeperator { get; set; }
        public bool PasswordIsCaseSensitive { get; set; }
        public bool UseMessageEncryption { get; set; }
        public bool UseMessageCompression { get; set; }
        public int MinInterval { get; set; }
        public int MaxInterval { get; set; }
        public int TimerInterval { get; set; }
        public int SecondsToCheck { get; set; }
        public int WsckTimeOut { get; set; }
        public int InitConnectionWait { get; set; }
        public int SendTimeOut { get; set; }
        public int WinSockTimeOut { get; set; }
        public int UseHeartBeat { get; set; }
        public int MsgMaxStateInterfaces { get; set; }
        public int ModulePort { get; set; }
        public int OtherSvrPort { get; set; }
        public int ModuleID { get; set; }
        public int MsgIntSemNumber { get; set; }
        public long ModuleSemaphore { get; set; }
    }
}
