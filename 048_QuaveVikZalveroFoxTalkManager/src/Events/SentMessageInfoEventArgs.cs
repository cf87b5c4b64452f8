/*
 * Holds the details of one sent FoxTalk message for SentMessageInfoEventHandler subscribers: the
 * formatted protocol text, the client message, ClientOri, the exchange ID and the message type.
 * All five are plain strings assigned through properties after construction, so any the raiser
 * leaves unset read as null.
 */
using System;

namespace QuaveVik.Zalvero.FoxTalkManager.Events
{
    public delegate void SentMessageInfoEventHandler(object sender, SentMessageInfoEventArgs e);

    public class SentMessageInfoEventArgs : EventArgs
    {
        #region Private Vars

        private string foxTalkFormattedMessage;   
        private string clientMessage;
        private string clientOri;
        private string foxTalkExchangeID;
        private string foxTalkMessageType;
        
        #endregion

        public SentMessageInfoEventArgs()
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
        /// Kept as a string, not FoxTalkMessageType, so handlers must convert or compare it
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
