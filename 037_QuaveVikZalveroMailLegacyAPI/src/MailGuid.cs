/*
 * Three plain data holders used when mapping legacy mail users to new identifiers. MailUserInfo
 * ties a legacy id and system to Guids for the user, mailbox, inbox and outbox, an optional
 * message id, a recipient type and a folder map; LegacyRecipient.RecipientInfo holds one.
 * MailMapping pairs a user Guid kept as a string with logon, officer, system and organization ids.
 * MailUser carries a person's name parts, email user id, organization and status. None of them
 * validate input, and their constructors only copy arguments into fields.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    public class MailUserInfo
    {
        /// <summary>
        /// String fields start as empty strings rather than null. The Guid fields default to
        /// Guid.Empty until set.
        /// </summary>
        string _legacyId = string.Empty;
        Guid _userId;
        Guid _mailboxId;
        Guid _inboxId;
        Guid _outboxId;
        string _url = string.Empty;
        string _system = string.Empty;
        /// <summary>
        /// Nullable, so null can mark a user with no message id assigned, distinct from Guid.Empty.
        /// </summary>
        Guid? _mbMessageId;
        QuaveVik.Zalvero.Dto.Mail.Enums.RecipientType _recipientType;
        /// <summary>
        /// Starts null with no initializer, so a dictionary must be assigned before any folder
        /// lookup by key.
        /// </summary>
        Dictionary<string, Guid> _folders;

        public string LegacyId
        {
            get { return _legacyId; }
            set { _legacyId = value; }
        }
        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public Guid MailboxId
        {
            get { return _mailboxId; }
            set { _mailboxId = value; }
        }
        public Guid InboxId
        {
            get { return _inboxId; }
            set { _inboxId = value; }
        }
        public Guid OutboxId
        {
            get { return _outboxId; }
            set { _outboxId = value; }
        }
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        public string System
        {
            get { return _system; }
            set { _system = value; }
        }
        public Guid? MbMessageId
        {
            get { return _mbMessageId; }
            set { _mbMessageId = value; }
        }
        public QuaveVik.Zalvero.Dto.Mail.Enums.RecipientType RecipientType
        {
            get { return _recipientType; }
            set { _recipientType = value; }
        }
        public Dictionary<string, Guid> Folders
        {
            get { return _folders; }
            set { _folders = value; }
        }
    }

    public class MailMapping
    {
        /// <summary>
        /// All five ids start empty; the parameterless constructor keeps those defaults.
        /// </summary>
        string _userGuid = string.Empty;
        string _logonId = string.Empty;
        string _officerId = string.Empty;
        string _system = string.Empty;
        string _organizationId = string.Empty;

        public string UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        public string LogonId
        {
            get { return _logonId; }
            set { _logonId = value; }
        }

        public string OfficerId
        {
            get { return _officerId; }
            set { _officerId = value; }
        }

        public string System
        {
            get { return _system; }
            set { _system = value; }
        }
        public string OrganizationId
        {
            get { return _organizationId; }
            set { _organizationId = value; }
        }
        public MailMapping() { }

        /// <summary>
        /// Copies each argument into its field in order. Passing null replaces the empty-string
        /// default with null.
        /// </summary>
        public MailMapping(string UserGUID, string LogonId,string OfficerId, string System,string OrganizationId)
        {
            this._userGuid = UserGUID;
            this._logonId = LogonId;
            this._officerId = OfficerId;
            this._system = System;
            this._organizationId = OrganizationId;
        }
        
    }

    public class MailUser
    {
        Guid _userId;
        /// <summary>
        /// Neither constructor sets DisplayName, so it stays null until assigned through the
        /// property.
        /// </summary>
        string _displayName;
        string _lastName;
        string _firstName;
        string _middleName;
        string _prefix;
        string _suffix;
        string _emailUserId;
        Guid _organizationId;
        int _status;

        public Guid UserId 
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }
        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }
        public string Suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }
        public string EmailUserId
        {
            get { return _emailUserId; }
            set { _emailUserId = value; }
        }
        public Guid OrganizationId
        {
            get { return _organizationId; }
            set { _organizationId = value; }
        }

        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public MailUser() { }
        /// <summary>
        /// Maps NamePrefix to Prefix, NameSuffix to Suffix and EmailUserID to EmailUserId.
        /// DisplayName is left unset.
        /// </summary>
        public MailUser(Guid UserId, string LastName, string FirstName, string MiddleName, string NamePrefix, string NameSuffix, string EmailUserID, Guid OrganizationId, int Status)
        {
            this._userId = UserId;
            this._lastName = LastName;
            this._firstName = FirstName;
            this._middleName = MiddleName;
            this._prefix = NamePrefix;
            this._suffix = NameSuffix;
            this._emailUserId = EmailUserID;
            this._organizationId = OrganizationId;
            this._status = Status;
        }
    }
}
