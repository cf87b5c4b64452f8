/*
 * Empty event payload; raising the event alone is the signal.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class ForwardSelectedMessageEventArgs : EventArgs
    {
        //only using default constructor
        public ForwardSelectedMessageEventArgs() { }
    }
}
