/*
 * Empty event payload; raising the event is the whole signal, no fields.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class DeleteSelectedMessageEventArgs : EventArgs
    {
        //only using default constructor
        public DeleteSelectedMessageEventArgs() { }
    }
}
