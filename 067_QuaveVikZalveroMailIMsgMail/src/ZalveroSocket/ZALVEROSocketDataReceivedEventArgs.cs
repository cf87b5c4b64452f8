using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event Args for the ZALVERO Socket Data Received Eventy
    /// </summary>
    public class ZALVEROSocketDataReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// The Data which has been received.
        /// </summary>
        public byte[] ZALVEROClientDataReceived { get; set; }

        /// <summary>
        /// The Length of Data which has been received.
        /// </summary>
        public int ZALVEROClientDataReceivedLength { get; set; }

        /// <summary>
        /// The Client OR the Server Number which has fired the event.
        /// </summary>
        public int ZALVEROClientNumber { get; set; }
    }
}
