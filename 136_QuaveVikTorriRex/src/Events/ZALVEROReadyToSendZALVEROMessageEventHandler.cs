/*
 * Carries a ZALVERO message header, its body text and its message type to subscribers when a
 * message is ready to send, and declares the matching handler delegate. The constructor copies its
 * three arguments into readonly fields, so the values cannot be reassigned once the event
 * arguments exist.
 */
using System;
using ZalveroRMsg;

 namespace QuaveVik.TorriRex.Events
{
    #region Delegates

    //----------------------------------
    // Classes
    // ZALVEROReadyToSendZALVEROMessageEventArgs
    //----------------------------------

    public class ZALVEROReadyToSendZALVEROMessageEventArgs : EventArgs
    {
        public readonly strMsgZALVEROMessageV2 ZALVEROMessageHeader;
        public readonly string messageBody;
        public readonly enMessageType messageType;

        public ZALVEROReadyToSendZALVEROMessageEventArgs(strMsgZALVEROMessageV2 zalveroMessageHeader, string body, enMessageType type)
        {
            ZALVEROMessageHeader = zalveroMessageHeader;
            messageBody = body;
            messageType = type;
        }
    }

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ZALVEROReadyToSendZALVEROMessageEventHandler(object sender, ZALVEROReadyToSendZALVEROMessageEventArgs e);

    #endregion
}
