/*
 * Passes a settable user-cache-processing flag to handlers; the delegate has no sender parameter.
 */
using System;


namespace QuaveVik.Zalvero.Mail.IMsgMail.Events
{
    public class ProcesingUserCacheEventArgs : EventArgs
    {
        public bool IsProcessingUserCache { get; set; }
    }
    public delegate void ProcesingUserCacheEventHandler(ProcesingUserCacheEventArgs e);
}
