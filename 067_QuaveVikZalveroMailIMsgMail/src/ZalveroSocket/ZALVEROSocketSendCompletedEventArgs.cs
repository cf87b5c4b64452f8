using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event Args for a ZALVEROSocket Send Completed event.
    /// </summary>
    public class ZALVEROSocketSendCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// The Data Sent.
        /// </summary>
        public string ZALVEROClientDataSent { get; set; }

        /// <summary>
        /// The Length of the Sent Data.
        /// </summary>
        public int ZALVEROClientSentDataLength { get; set; }

        /// <summary>
        /// The Client OR THe Server Number which has fired the event.
        /// </summary>
        public int ZALVEROClientNumber { get; set; }

    }
}
