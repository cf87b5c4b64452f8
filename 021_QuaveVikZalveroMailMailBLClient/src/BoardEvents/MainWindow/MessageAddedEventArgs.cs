/*
 * Carries only the Guid of a mailbox message, set once by the constructor and read-only
 * afterwards.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class MessageAddedEventArgs : EventArgs
    {
        private Guid _mbMessageId;

        public MessageAddedEventArgs(Guid mbMessageId)
        {
            this._mbMessageId = mbMessageId;
        }

        public Guid MbMessageId
        {
            get { return _mbMessageId; }
        }
    }
}
