/*
 * Tells handlers whether new mail exists in a mailbox. The flag is fixed when the object is built,
 * so a change of state needs a new event instance.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void NewMailStatusChangedEventHandler(object sender, NewMailStatusChangedEventArgs e);

    public class NewMailStatusChangedEventArgs : MailboxModifiedEventArgs
    {
        private bool _newMailExists;

        public NewMailStatusChangedEventArgs(Guid mailboxId, bool newMailExists)
            : base(mailboxId)
        {
            _newMailExists = newMailExists;
        }

        public bool NewMailExists
        {
            get { return _newMailExists; }
        }
    }
}
