using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event Handler for an ZALVEROConnection Socket connected event.
    /// </summary>
    public class ZALVEROSocketConnectedEventArgs : EventArgs
    {
        /// <summary>
        /// The port which has connected.
        /// </summary>
        public int ZALVEROSocketConnectedPort { get; set; }

        /// <summary>
        /// The IP Address which is connected.
        /// </summary>
        public string ZALVEROSocketConnectedIPAddress { get; set; }

        /// <summary>
        /// The  Client or Server Number which is connected.
        /// </summary>
        public int ZALVEROClientNumber { get; set; }
    }
}
