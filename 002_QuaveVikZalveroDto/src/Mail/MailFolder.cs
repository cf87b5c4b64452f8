/*
 * Describes a mail folder tied to a UserId: its identity, names, parent id, folder type, position
 * among siblings, integer status and the Organization it belongs to. Unlike most types here it
 * carries no DataContract or DataMember attributes. Its constructor pre-fills only Name.
 */
using System;

using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Dto.Mail
{
    public class MailFolder
    {
        #region Globals
        private Int32 _status;
        private Guid _id;
        private Guid _userId;
        /// <summary>
        /// Not initialized, so ShortName stays null until assigned, unlike Name.
        /// </summary>
        private String _shortName;
        private String _name;
        private Guid _parentId;
        private MailFolderType _folderType;
        /// <summary>
        /// Plain integer order slot; nothing here checks it against other folders, so duplicates or
        /// gaps are not rejected.
        /// </summary>
        private Int32 _siblingPosition;
        /// <summary>
        /// The constructor does not create an Organization, so this stays null until a caller
        /// assigns one and readers must check it first.
        /// </summary>
        private Organization _organization;
        #endregion

        #region Constructors
        public MailFolder()
        {
            _name = string.Empty;
        }
        #endregion

        #region Properties
        public Int32 Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public String ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Guid ParentId
        {
            get { return _parentId; }
            set { _parentId = value; }
        }

        public MailFolderType FolderType
        {
            get { return _folderType; }
            set { _folderType = value; }
        }

        public Int32 SiblingPosition
        {
            get { return _siblingPosition; }
            set { _siblingPosition = value; }
        }

        public Organization Organization
        {
            get { return _organization; }
            set { _organization = value; }
        }
        #endregion
    }
}
