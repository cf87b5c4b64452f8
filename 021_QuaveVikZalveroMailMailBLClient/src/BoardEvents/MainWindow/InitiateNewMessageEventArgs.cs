/*
 * Holds no data; the event being raised is all it conveys.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class InitiateNewMessageEventArgs : EventArgs
    {
        //only using default constructor
        public InitiateNewMessageEventArgs() { }
    }
}
