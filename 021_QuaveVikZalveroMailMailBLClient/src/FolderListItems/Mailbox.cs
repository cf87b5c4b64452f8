/*
 * Pairs a mailbox id with its display name; equality and hashing both go by the id alone, so two
 * instances with one id but different names count as equal.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems
{
    public class Mailbox
    {
        private Guid _mailboxId;
        private string _name;

        public Mailbox(Guid mailboxId, string name)
        {
            _mailboxId = mailboxId;
            _name = name;
        }

        public Guid MailboxId
        {
            get { return _mailboxId; }
        }

        public string Name
        {
            get { return _name; }
        }

        public override bool Equals(object obj)
        {
            Mailbox item = obj as Mailbox;
            // Null or any object that isn't a Mailbox gives false.
            if (item != null  && item._mailboxId == this.MailboxId)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return MailboxId.GetHashCode();
        }
    }
}
