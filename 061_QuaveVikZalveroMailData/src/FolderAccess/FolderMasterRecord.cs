/*
 * Holds one master folder row as FolderMasterData reads it from and writes it to the stored
 * procedures, with plain get/set properties and no validation. The IDs, FolderType and
 * ModifiedUserID are nullable, so a missing or DBNull column can stay null. SiblingPosition,
 * Status and ModifiedTimeUTC instead fall back to 0 and DateTime.MinValue.
 */
using System;

namespace QuaveVik.Zalvero.Mail.Data.FolderAccess
{
    class FolderMasterRecord
    {
        #region Contructor
        public FolderMasterRecord() { }
        #endregion

        #region Properties

        /// <summary>
        /// Null on the blank record MasterFolderGet returns when no row matches; casting it to Guid
        /// then throws.
        /// </summary>
        private Guid? _MbFolderMasterID;
        public Guid? MbFolderMasterID
        {
            get
            {
                return _MbFolderMasterID;
            }
            set
            {
                _MbFolderMasterID = value;
            }
        }
        private Guid? _OrganizationID;
        public Guid? OrganizationID
        {
            get
            {
                return _OrganizationID;
            }
            set
            {
                _OrganizationID = value;
            }
        }
        /// <summary>
        /// FolderMasterData treats null and Guid.Empty alike as having no parent.
        /// </summary>
        private Guid? _MbFolderID_Parent;
        public Guid? MbFolderID_Parent
        {
            get
            {
                return _MbFolderID_Parent;
            }
            set
            {
                _MbFolderID_Parent = value;
            }
        }
        private String _DisplayNameShort;
        public String DisplayNameShort
        {
            get
            {
                return _DisplayNameShort;
            }
            set
            {
                _DisplayNameShort = value;
            }
        }
        private String _DisplayNameLong;
        public String DisplayNameLong
        {
            get
            {
                return _DisplayNameLong;
            }
            set
            {
                _DisplayNameLong = value;
            }
        }
        private int _SiblingPosition;
        public int SiblingPosition
        {
            get
            {
                return _SiblingPosition;
            }
            set
            {
                _SiblingPosition = value;
            }
        }
        private int? _FolderType;
        public int? FolderType
        {
            get
            {
                return _FolderType;
            }
            set
            {
                _FolderType = value;
            }
        }
        private int _Status;
        public int Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }
        /// <summary>
        /// FolderMasterData sets this from the local clock converted to UTC before each save.
        /// </summary>
        private DateTime _ModifiedTimeUTC;
        public DateTime ModifiedTimeUTC
        {
            get
            {
                return _ModifiedTimeUTC;
            }
            set
            {
                _ModifiedTimeUTC = value;
            }
        }
        private Guid? _ModifiedUserID;
        public Guid? ModifiedUserID
        {
            get
            {
                return _ModifiedUserID;
            }
            set
            {
                _ModifiedUserID = value;
            }
        }
        #endregion
    }
}
