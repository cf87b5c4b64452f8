/*
 * Wraps one Mailbox reference for a selection event; it is stored as given, so a null mailbox
 * reaches handlers unchanged.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class MailboxSelectedEventArgs : EventArgs
    {
        private Mailbox _mailbox;

        public MailboxSelectedEventArgs(Mailbox mailbox)
        {
            this._mailbox = mailbox;
        }

        public Mailbox Mailbox
        {
            get { return _mailbox; }
        }
    }
}
