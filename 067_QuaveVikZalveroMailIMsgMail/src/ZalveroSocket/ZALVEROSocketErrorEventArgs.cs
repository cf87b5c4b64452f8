using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event Args for ZALVERO Socket Error Event.
    /// </summary>
    public class ZALVEROSocketErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The "Primary" exception which caused the error.
        /// </summary>
        public Exception ZALVEROClientInnerException { get; set; }

        /// <summary>
        /// The Exception Message which caused the error.
        /// </summary>
        public string ZALVEROClientExceptionMessage { get; set; }

        /// <summary>
        /// The ZALVERO Client Number which caused the error.
        /// </summary>
        public int ZALVEROClientNumber { get; set; }
    }
}
