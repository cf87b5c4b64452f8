/*
 * Describes a mailbox: organization id, short and long names, integer status, id, a User and its
 * folders. Only Id, User and MailboxFolders carry DataMember, so DataContractSerializer does not
 * send the organization id, names or status, and they read back as defaults. A new mailbox gets
 * Guid.Empty as Id, empty names, a fresh User and an empty folder list.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "Mailbox")]
    public class Mailbox
    {
        #region Globals
        private Guid _organizationId;
        private String _shortName;
        private String _longName;
        private Int32 _status;
        private Guid _id;
        private User _user;
        /// <summary>
        /// Each MailboxFolder carries its own MailboxId; nothing here keeps that equal to this
        /// mailbox's Id when folders are added.
        /// </summary>
        private List<MailboxFolder> _mailboxFolders;
        #endregion

        #region Constructors
        public Mailbox()
        {
            _id = Guid.Empty;
            _shortName = string.Empty;
            _longName = string.Empty;
            _user = new User();
            _mailboxFolders = new List<MailboxFolder>();
        }
        #endregion

        #region Properties
        public Guid OrganizationId
        {
            get { return _organizationId; }
            set { _organizationId = value; }
        }

        public String ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        public String LongName
        {
            get { return _longName; }
            set { _longName = value; }
        }

        public Int32 Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember(Name="Id")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember(Name = "User")]
        public User User
        {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember(Name = "MailboxFolders")]
        public List<MailboxFolder> MailboxFolders
        {
            get { return _mailboxFolders; }
            set { _mailboxFolders = value; }
        }

        #endregion
    }
}
