/*
 * Pairs a mailbox folder id with a folder name, as used in the Folders list of
 * MailboxMessageStatus.
 */
using System;

using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "MailboxMessageFolder")]
    public class MailboxMessageFolder
    {
        #region Globals
        private Guid _mailboxFolderId;
        /// <summary>
        /// With no constructor declared, Name stays null and MailboxFolderId stays Guid.Empty until
        /// assigned.
        /// </summary>
        private string _name;
        #endregion

        #region Constructors
        #endregion

        #region Properties
        [DataMember(Name = "MailboxFolderId")]
        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
            set { _mailboxFolderId = value; }
        }

        [DataMember(Name = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion
    }
}
