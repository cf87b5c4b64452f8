/*
 * Holds one module's interface settings as a value type: network endpoints, routing and station
 * identifiers, message framing, timing, and hub and licensing flags. Because it is a struct, every
 * assignment or property read yields a separate copy, and changing a copy never reaches the
 * holder. ZalveroUserList exposes it through a property, so callers replace the whole value. A
 * default instance has null strings, zero numbers and false flags.
 */
using System;
using System.Windows.Forms;


namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers
{
    public struct ZalveroInterfaceSettingsStruct
    {

        
        /// <summary>
        /// Returns a new ZalveroGlobalConstants on every read, so repeated reads never share an
        /// instance.
        /// </summary>
        public ZalveroGlobalConstants ZalveroGlobalConstants 
        {
            // Needs no backing field, so it is never null, even on a default instance of the
            // struct.
            get { return new ZalveroGlobalConstants(); }
        }
        
        /// <summary>
        /// General
        /// </summary>


        public string ModuleIPAddress 
        { 
            get; set; 

        }
        public string OtherSvrIPAddress
        {
            get;
            set;
 
        }

        public string RoutingAgency 
        { 
            get; 
            set; 

        }
        /// <summary>
        /// MsgInf Version
        /// </summary>
        public string MsgIntWksID
        {
            get;
            set;
           
        }
        /// <summary>
        /// MsgIntStateORI, RoutingAgency and MsgIntWksID are passed to InitReplyMessage for every
        /// outgoing message that ZalveroUserList builds.
        /// </summary>
        public string MsgIntStateORI
        {
            get; set;
  
        }
        public string MsgIntWKSServerID
        {
            get; set;
   
        }
        public string MsgStartDelim
        {
            // ZalveroUserList sends MsgStartDelim before and MsgEndDelim after each outgoing
            // buffer through SendMessageToServer. If they are never set, both are null.
            get; set;
   
        }
        public string MsgEndDelim
        {
            get; set;
   
        }
        public string FieldSeperator
        {
            get;
            set;
   
        }
        public bool UseMessageEncryption
        {
            get; set;
   
        }
        public bool UseMessageCompression
        {
            get; set;
   
        }
        /// <summary>
        /// Numeric settings are plain values with no checks in their setters, and one that is never
        /// assigned reads as 0.
        /// </summary>
        public int MinInterval
        {
            get; set;
   
        }
        public int MaxInterval
        {
            get; set;
   
        }
        public int TimerInterval
        {
            get; set;
   
        }
        public int SecondsToCheck
        {
            get; set;
   
        }
        public int WsckTimeOut
        {
            get; set;
   
        }
        public int InitConnectionWait
        {
            get; set;
   
        }
        public int SendTimeOut
        {
            get; set;
   
        }
        public int WinSockTimeOut
        {
            get; set;
   
        }
        public int UseHeartBeat
        {
            get; set;
   
        }
        public int MsgMaxStateInterfaces
        {
            get; set;
   
        }
        public int ModulePort
        {
            get; set;
   
        }
        public int OtherSvrPort
        {
            get; set;
   
        }
        public int ModuleID 
        { 
            get; 
            set; 

        }
        public int MsgIntSemNumber
        {
            get; set;
   
        }
        public int ModuleSemaphore
        {
            get; set;
   
        }
        public string HubMsgServerID
        {
            get; set;
   
        }
        /// <summary>
        /// The hub and licensing flags are independent bools and the struct enforces no
        /// combination, so for example WorkStationIsHub2Hub can be true while LicensedForHub2Hub is
        /// false.
        /// </summary>
        public bool LicensedForHub2Hub
        {
            get; set;
   
        }
        public bool LicensedToConnect2SuperHub
        {
            get; set;
   
        }
        public bool WorkStationIsHub
        {
            get; set;
   
        }
        public bool WorkStationIsHub2Hub
        {
            get; set;
   
        }
        public string DefaultWorkstationID
        {
            get; set;
   
        }
        public bool LicensedForCrossAgency
        {
            get; set;
   
        }
        public string HubIDForXAHubs  
        { 
            get; 
            set; 

        }
        public string HubIDForSuperHub  
        {
            get; 
            set; 

        }
        public string ServerListenIPAddress  
        {  
            get; 
            set; 

        }
        public int ServerListenPort  
        { 
            get; 
            set; 

        }
        public int MaxMessageSize  
        { 
            get; 
            set; 

        }
    }
}
