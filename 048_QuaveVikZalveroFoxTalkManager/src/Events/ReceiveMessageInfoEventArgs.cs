/*
 * Holds the details of one received FoxTalk message for ReceiveMessageInfoEventHandler
 * subscribers: the formatted protocol text, the client message, ClientOri, the exchange ID and the
 * message type. Every value is a plain string set through a property after construction, so any
 * property the raiser does not assign reads as null.
 */
using System;

namespace QuaveVik.Zalvero.FoxTalkManager.Events
{
    public delegate void ReceiveMessageInfoEventHandler(object sender, ReceiveMessageInfoEventArgs e);

    public class ReceiveMessageInfoEventArgs : EventArgs
    {
        #region Private Vars

        private string foxTalkFormattedMessage;   
        private string clientMessage;
        private string clientOri;
        private string foxTalkExchangeID;
        private string foxTalkMessageType;
        
        #endregion

        public ReceiveMessageInfoEventArgs()
        {

        }

        #region Events

        public string FoxTalkFormattedMessage
        {
            get { return foxTalkFormattedMessage; }
            set { foxTalkFormattedMessage = value; }
        }

        public string ClientMessage
        {
            get { return clientMessage; }
            set { clientMessage = value; }
        }
        
        public string ClientOri
        {
            get { return clientOri; }
            set { clientOri = value; }
        }


        public string FoxTalkExchangeID
        {
            get { return foxTalkExchangeID; }
            set { foxTalkExchangeID = value; }
        }

        /// <summary>
        /// Held as text rather than as FoxTalkMessageType, so handlers parse or compare it
        /// themselves.
        /// </summary>
        public string FoxTalkMessageType
        {
            get { return foxTalkMessageType; }
            set { foxTalkMessageType = value; }
        }

        #endregion
     }
}
