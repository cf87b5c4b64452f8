using System;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.State.Interfaces.API.Interfaces;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// A query from the Zalvero client for ProtocolFoxTalk.PutRequestOnQueue. As MessageTTMB, every
    /// field but Message is trimmed and a null leaves the old value.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("2B2A0F36-9976-45F2-B0AD-BC335C9950D2")]
    public class MessageFoxTalk : IMessage, IMessageFoxTalk
    {
        private string messageType;
        private string messageKey;
        private string clientOri;
        private string correlationID;
        private string clientMnemonic;
        private string foxTalkMessageType;

        [ComVisible(true)]
        public string MessageType
        {
            get { return messageType; }
            set { if (value != null) { messageType = value.Trim(); } }
        }

        [ComVisible(true)]
        public string MessageKey
        {
            get { return messageKey; }
            set { if (value != null) { messageKey = value.Trim(); } }
        }

        [ComVisible(true)]
        public string Message { get; set; }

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
            set { if (value != null) { clientMnemonic = value.Trim(); } }
        }

        [ComVisible(true)]
        public string FoxTalkMessageType
        {
            get { return foxTalkMessageType; }
            set { if (value != null) { foxTalkMessageType = value.Trim(); } }
        }
    }
}
