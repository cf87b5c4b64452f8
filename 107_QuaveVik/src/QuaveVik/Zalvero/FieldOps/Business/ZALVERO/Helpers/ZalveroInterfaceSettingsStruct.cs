using System;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers
{
    /// <summary>
    /// Settings Structure to read in all the ini data.
    /// </summary>
    public struct ZalveroInterfaceSettingsStruct
    {

        //Zalvero Module/Server integration
        public string ModuleIPAddress { get; set; }
        public string OtherSvrIPAddress { get; set; }

        //If there is no routing agency then pass Empty String
        public string RoutingAgency { get; set; }

        //Zalvero Server Stuf
        public string MsgIntWksID { get; set; }
        /// <summary>
        /// The state ORI, RoutingAgency and MsgIntWksID go into the header of every reply built by
        /// ZalveroUserList.
        /// </summary>
        public string MsgIntStateORI { get; set; }
        public string MsgIntWKSServerID { get; set; }

        //Zalvero Communication
        public string MsgStartDelim { get; set; }
        /// <summary>
        /// Every message sent by ZalveroUserList is wrapped between MsgStartDelim and MsgEndDelim,
        /// so both must be set before anything is sent.
        /// </summary>
        public string MsgEndDelim { get; set; }
        public string FieldSeperator { get; set; }

        //Zalvero module settings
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
