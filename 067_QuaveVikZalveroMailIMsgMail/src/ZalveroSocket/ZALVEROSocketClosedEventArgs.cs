using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event Args for the ZALVERO Connection Socket Closed event.
    /// </summary>
    public class ZALVEROSocketClosedEventArgs : EventArgs
    {
        /// <summary>
        /// Both places where AsyncClient raises the closed event set this to 0.
        /// </summary>
        public int ZALVEROClientNumber { get; set; }
    }
}
