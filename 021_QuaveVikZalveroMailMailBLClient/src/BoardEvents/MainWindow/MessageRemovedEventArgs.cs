/*
 * Holds just one mailbox message Guid, set in the constructor and never changed afterwards.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class MessageRemovedEventArgs : EventArgs
    {
        private Guid _mbMessageId;

        public MessageRemovedEventArgs(Guid mbMessageId)
        {
            this._mbMessageId = mbMessageId;
        }

        public Guid MbMessageId
        {
            get { return _mbMessageId; }
        }
    }
}
