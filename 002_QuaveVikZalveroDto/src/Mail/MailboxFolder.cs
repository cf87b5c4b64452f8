/*
 * Describes one folder inside a mailbox. It holds two names, a sibling position, an integer status
 * and a UserIdModified id. It also links to a master folder, an organization, a mailbox and a
 * parent folder, and keeps unread and total message counts and a folder type. Every field is a
 * DataMember under its property name. The constructor sets only the two names to empty text; the
 * Guids start at Guid.Empty, the integers at zero and FolderType at its enum's zero value.
 */
using System;

using System.Runtime.Serialization;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "MailboxFolder")]
    public class MailboxFolder
    {
        #region Globals
        private String _longName;
        /// <summary>
        /// Integer slot compared with other folders' values; not checked for duplicates or gaps.
        /// </summary>
        private Int32 _siblingPosition;
        private Int32 _status;
        private Guid _userIdModified;
        /// <summary>
        /// Related folders are named by Guid rather than by reference; a parent is found by
        /// matching ParentMailboxFolderId against another folder's Id. Because these Guids are not
        /// nullable, Guid.Empty is the only way to express none.
        /// </summary>
        private Guid _masterMailboxFolderId;
        private Guid _organizationId;
        private Guid _id;
        private Guid _mailboxId;
        private Guid _parentMailboxFolderId;
        private string _name;
        /// <summary>
        /// Counts are stored as given; nothing ties UnReadCount to MessageCount, so a negative
        /// value or more unread than total messages is not rejected.
        /// </summary>
        private Int32 _unReadCount;
        private Int32 _messageCount;
        private MailFolderType _folderType;
        #endregion

        #region Constructors
        public MailboxFolder()
        {
            _longName = String.Empty;
            _name = String.Empty;
        }
        #endregion

        #region Properties
        [DataMember(Name = "LongName")]
        public String LongName
        {
            get { return _longName; }
            set { _longName = value; }
        }

        [DataMember(Name = "SiblingPosition")]
        public Int32 SiblingPosition
        {
            get { return _siblingPosition; }
            set { _siblingPosition = value; }
        }

        [DataMember(Name = "Status")]
        public Int32 Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember(Name = "UserIdModified")]
        public Guid UserIdModified
        {
            get { return _userIdModified; }
            set { _userIdModified = value; }
        }

        [DataMember(Name = "MasterMailboxFolderId")]
        public Guid MasterMailboxFolderId
        {
            get { return _masterMailboxFolderId; }
            set { _masterMailboxFolderId = value; }
        }

        [DataMember(Name = "OrganizationId")]
        public Guid OrganizationId
        {
            get { return _organizationId; }
            set { _organizationId = value; }
        }

        [DataMember(Name = "Id")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember(Name = "MailboxId")]
        public Guid MailboxId
        {
            get { return _mailboxId; }
            set { _mailboxId = value; }
        }

        [DataMember(Name = "ParentMailboxFolderId")]
        public Guid ParentMailboxFolderId
        {
            get { return _parentMailboxFolderId; }
            set { _parentMailboxFolderId = value; }
        }

        [DataMember(Name = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember(Name = "UnReadCount")]
        public Int32 UnReadCount
        {
            get { return _unReadCount; }
            set { _unReadCount = value; }
        }

        [DataMember(Name = "MessageCount")]
        public Int32 MessageCount
        {
            get { return _messageCount; }
            set { _messageCount = value; }
        }

        [DataMember(Name = "FolderType")]
        public MailFolderType FolderType
        {
            get { return _folderType; }
            set { _folderType = value; }
        }
        #endregion
    }
}
