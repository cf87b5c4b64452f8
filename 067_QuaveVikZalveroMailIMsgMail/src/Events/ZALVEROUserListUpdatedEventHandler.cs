using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Events
{
    /// <summary>
    /// Event handler for ZALVERO User List Updated event
    /// </summary>
    public delegate void ZALVEROUserListUpdatedEventHandler(object sender, ZALVEROUserListUpdatedEventArgs e);
    /// <summary>
    /// ZALVERO User List Updated event args class.
    /// </summary>
    public class ZALVEROUserListUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Readonly, so the count is fixed when the event is raised, e.g. 12 cached users stays 12.
        /// </summary>
        public readonly int ZALVEROUserCacheCount;

        public ZALVEROUserListUpdatedEventArgs(int zalveroUserCacheCount)
        {
            this.ZALVEROUserCacheCount = zalveroUserCacheCount;
        }
    }
    

}
