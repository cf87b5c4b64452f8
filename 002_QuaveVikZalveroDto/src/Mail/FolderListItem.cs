/*
 * Holds one folder entry as a flat serializable record: an Id, a short and a long display label
 * and a parent folder Id. Each of the four is exposed as a DataMember under its property name.
 */
using System;

using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "FolderListItem")]
    public class FolderListItem
    {
        #region Globals
        Guid _id;
        String _displayNameShort;
        String _displayNameLong;
        /// <summary>
        /// Stays Guid.Empty unless assigned, like Id; the constructor sets only the two label
        /// strings.
        /// </summary>
        Guid _parentFolderId;
        #endregion

        #region Constructors
        public FolderListItem()
        {
            // On a new item the labels start as empty text rather than null.
            // DataContractSerializer does not run this constructor when it reads an item back, so
            // a label missing from the payload stays null.
            _displayNameShort = string.Empty;
            _displayNameLong = string.Empty;
        }
        #endregion

        #region Properties
        [DataMember(Name = "Id")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember(Name = "DisplayNameShort")]
        public String DisplayNameShort
        {
            get { return _displayNameShort; }
            set { _displayNameShort = value; }
        }

        [DataMember(Name = "DisplayNameLong")]
        public String DisplayNameLong
        {
            get { return _displayNameLong; }
            set { _displayNameLong = value; }
        }

        [DataMember(Name = "ParentFolderId")]
        public Guid ParentFolderId
        {
            get { return _parentFolderId; }
            set { _parentFolderId = value; }
        }
        #endregion
    }

}
