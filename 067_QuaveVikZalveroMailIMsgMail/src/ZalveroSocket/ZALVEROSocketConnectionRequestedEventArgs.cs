using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event Args for a the ZALVEROConnection Socket Connection Requested event.
    /// </summary>
    public class ZALVEROSocketConnectionRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// A port which is requesting a connection.
        /// </summary>
        public int ZALVEROClientConnectionRequestedPort { get; set; }

        /// <summary>
        /// An IP Address which is requesting a connection.
        /// </summary>
        public string ZALVEROClientConnectionRequestedIPAddress { get; set; }

        /// <summary>
        /// A Client Number or Server Number which is requesting a connection.
        /// </summary>
        public int ZALVEROClientNumber { get; set; }
    }
}
