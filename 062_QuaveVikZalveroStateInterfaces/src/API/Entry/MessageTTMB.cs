/*
 * Holds one message's fields as COM-visible string properties for the IMessage and IMessageTTMB
 * interfaces, with no behavior beyond storage and trimming. Every property except Message trims
 * surrounding whitespace on set and ignores a null assignment, so the previous value stays. The
 * backing fields start as null until first set. There is no validation or cross-field rule, and
 * properties may be set in any order.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.State.Interfaces.API.Interfaces;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("8FE76840-A51C-4448-B170-0ADA1666F095")]
    public class MessageTTMB : IMessage, IMessageTTMB
    {
        /// <summary>
        /// Each backing field is written only through its property setter, so any non-null value
        /// held here has already been trimmed, except message.
        /// </summary>
        private string messageType;
        private string messageKey;
        private string message;
        private string clientOri;
        private string correlationID;
        private string clientMnemonic;
        private string tTMBMessageType;
        private string unitID;
        private string personnelID;
        private string sendingAgency;
        
        [ComVisible(true)]
        public string MessageType
        {
            get { return messageType; }
            // A null value is dropped rather than stored, so the property cannot be cleared back
            // to null; "  ABC " is stored as "ABC".
            set { if (value != null) { messageType = value.Trim(); } }
        }
        
        [ComVisible(true)]
        public string MessageKey
        {
            get { return messageKey; }
            set { if (value != null) { messageKey = value.Trim(); } }
        }
        
        [ComVisible(true)]
        public string Message
        {
            get { return message; }
            // Unlike the other properties, the body is stored exactly as given, null and
            // surrounding whitespace included.
            set { message = value; }
        }
        
        [ComVisible(true)]
        public string ClientOri
        {
            get { return clientOri; }
            set { if (value != null) { clientOri = value.Trim(); } }
        }
        
        [ComVisible(true)]
        public string CorrelationID
        {
            get { return correlationID; }
            set { if (value != null) { correlationID = value.Trim(); } }
        }

        [ComVisible(true)]
        public string ClientMnemonic
        {
            get { return clientMnemonic; }
            set { if(value != null) { clientMnemonic = value.Trim(); }}
        }

        [ComVisible(true)]
        public string TTMBMessageType
        {
            get { return tTMBMessageType; }
            set { if (value != null) { tTMBMessageType = value.Trim(); } }
        }

        [ComVisible(true)]
        public string UnitID
        {
            get { return unitID; }
            set { if (value != null) { unitID = value.Trim(); } }
        }

        [ComVisible(true)]
        public string PersonnelID
        {
            get { return personnelID; }
            set
            {
                if (value != null)
                {
                    personnelID = value.Trim();
                }
            }
        }

        [ComVisible(true)]
        public string SendingAgency
        {
            get { return sendingAgency; }
            set
            {
                if(value != null)
                {
                    sendingAgency = value.Trim();
                }
            }
        }
    }
}
