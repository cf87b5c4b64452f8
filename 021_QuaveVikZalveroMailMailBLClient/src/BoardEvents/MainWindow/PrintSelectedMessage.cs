/*
 * Holds no data; the event being raised is the whole signal.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class PrintSelectedMessage : EventArgs
    {
        //only using default constructor
        public PrintSelectedMessage() { }
    }
}
