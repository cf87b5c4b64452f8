/*
 * Defines immutable argument objects for three notifications: an XML message string, a DOList
 * paired with an integer count, and a processed-message result made of an enMessageType, a reply
 * string and a strMsgZALVEROMessage. Each class sets its readonly fields once, in its constructor.
 */
using System;
using ZalveroRMsg;
using JalvoLix;

namespace QuaveVik.TorriRex.Events
{
    public class ZALVEROReadyToSendXMLMessageEventArgs : EventArgs
    {
        public readonly string XMLMessage = string.Empty;

        public ZALVEROReadyToSendXMLMessageEventArgs(string xmlMessage)
        {
            XMLMessage = xmlMessage;
        }
    }

    public class ZALVEROUserListUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor always replaces this DOListClass instance with its argument, so the
        /// field holds exactly what the caller passed, null included.
        /// </summary>
        public readonly DOList ZALVEROUserList = new DOListClass();
        public readonly int ZALVEROUserCacheCount;

        public ZALVEROUserListUpdatedEventArgs(DOList zalveroUserList, int zalveroUserCacheCount)
        {
            ZALVEROUserList = zalveroUserList;
            ZALVEROUserCacheCount = zalveroUserCacheCount;
        }
    }

    /// <summary>
    /// Does not derive from EventArgs, unlike the two classes above.
    /// </summary>
    public class ZALVEROMessageProcessedEventArgs
    {
        public readonly enMessageType returnMessageType;
        public readonly string returnMessage;
        public readonly strMsgZALVEROMessage rIncomingMessage;

        public ZALVEROMessageProcessedEventArgs(enMessageType messageType, string rtnMessage, strMsgZALVEROMessage rIncMessage)
        {
            returnMessageType = messageType;
            returnMessage = rtnMessage;
            rIncomingMessage = rIncMessage;
        }
    }

}
