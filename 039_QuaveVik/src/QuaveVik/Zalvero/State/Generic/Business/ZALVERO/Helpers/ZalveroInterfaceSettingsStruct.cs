/*
 * Holds the switch interface's connection and message settings as one mutable value type. It
 * covers address, port and IPv6 choice, routing and identifier strings, message delimiters and
 * field separator, encryption and compression switches, several timing values, and module and
 * semaphore numbers with a native semaphore handle. Because it is a struct, assigning or passing
 * it copies every field, so changes made to a copy never reach the original.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers
{
    public struct  ZalveroInterfaceSettingsStruct
    {
        public string IPAddress { get; set; }
        public bool UseIPv6 { get; set; }
        public string RoutingAgency { get; set; }
        public string MsgIntWksID { get; set; }
        public string MsgIntStateORI { get; set; }
        public string MsgIntWKSServerID { get; set; }
        public string MsgStartDelim { get; set; }
        public string MsgEndDelim { get; set; }
        public string FieldSeperator { get; set; }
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
        public int Port { get; set; }
        public int ModuleID { get; set; }
        public int MsgIntSemNumber { get; set; }
        /// <summary>
        /// Holds only a handle value; nothing in this struct closes it, and every copy carries the
        /// same handle.
        /// </summary>
        public IntPtr ModuleSemaphore { get; set; }
    }
}
