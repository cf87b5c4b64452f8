/*
 * Empty event payload; the event firing alone conveys the request.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class RefreshMailBoxEventArgs : EventArgs
    {
        //only using default constructor
        public RefreshMailBoxEventArgs() { }
    }
}
