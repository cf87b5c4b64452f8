/*
 * Carries only the Guid of a mailbox message, fixed at construction and exposed through a getter.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class MessageModifiedEventArgs : EventArgs
    {
        private Guid _mbMessageId;

        public MessageModifiedEventArgs(Guid mbMessageId)
        {
            this._mbMessageId = mbMessageId;
        }

        public Guid MbMessageId
        {
            get { return _mbMessageId; }
        }
    }
}
