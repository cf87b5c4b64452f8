/*
 * Empty event payload; the event firing is itself the signal.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class EmptyTrashEventArgs : EventArgs
    {
        //only using default constructor
        public EmptyTrashEventArgs() { }
    }
}
