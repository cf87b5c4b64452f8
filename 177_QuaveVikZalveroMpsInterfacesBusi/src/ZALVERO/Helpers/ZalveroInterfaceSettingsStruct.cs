/*
 * Holds the interface settings as one value: network addresses and ports, routing and workstation
 * identifiers, message framing delimiters, feature flags and timing values.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO.Helpers
{
    /// <summary>
    /// Being a struct, it is copied on every read through a property. Code such as ZalveroUserList
    /// therefore changes settings by assigning a whole new value, not by setting one member.
    /// </summary>
    public struct ZalveroInterfaceSettingsStruct
    {
        public string ModuleIPAddress { get; set; }
        public string OtherSvrIPAddress { get; set; }
        public string RoutingAgency { get; set; }
        public string MsgIntWksID { get; set; }
        public string MsgIntStateORI { get; set; }
        public string MsgIntWKSServerID { get; set; }
        /// <summary>
        /// ZalveroUserList passes the start and end delimiters to the message processor around each
        /// outgoing record.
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
        public bool IsValid { get; set; }
    }
}
