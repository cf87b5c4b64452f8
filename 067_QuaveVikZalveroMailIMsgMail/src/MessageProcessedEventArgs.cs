/*
 * Bundles a handled message's result type, returned text and original incoming message; all three
 * fields are set once in the constructor and cannot be reassigned.
 */
using ZalveroRMsg;

namespace QuaveVik.Zalvero.Mail.IMsgMail
{
    public class MessageProcessedEventArgs
    {
        public readonly enMessageType returnMessageType;
        public readonly string returnMessage;
        public readonly strMsgZALVEROMessageV2 rIncomingMessage;

        /// <summary>
        /// Stores each argument as given without checks, so a null text or message passes through
        /// unchanged.
        /// </summary>
        public MessageProcessedEventArgs(enMessageType messageType, string rtnMessage, strMsgZALVEROMessageV2 rIncMessage)
        {
            returnMessageType = messageType;
            returnMessage = rtnMessage;
            rIncomingMessage = rIncMessage;
        }
    }
}
