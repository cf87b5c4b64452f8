/*
 * Stores the MailMessageUIModel passed to the constructor and returns it unchanged; with no
 * setter, handlers cannot swap the message out.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class MessageSelectedEventArgs : EventArgs
    {
        private MailMessageUIModel _message;

        public MessageSelectedEventArgs(MailMessageUIModel message)
        {
            this._message = message;
        }

        public MailMessageUIModel Message
        {
            get { return _message; }
        }
    }
}
