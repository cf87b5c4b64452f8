/*
 * Empty event payload; the event firing is the entire message.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class InitiateSearchEventArgs : EventArgs
    {
        //only using default constructor
        public InitiateSearchEventArgs() { }
    }
}
