/*
 * A lighter contact row for lists: an identifier, display name and primary address, plus the
 * organization and mail group the contact belongs to, all as contract members.
 */
using System;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    [DataContract(Name = "ContactListItem")]
    public class ContactListItem
    {
        #region Fields

        /// <summary>
        /// A plain Guid, unlike Contact's nullable Id, so an unset item reads as Guid.Empty.
        /// </summary>
        private Guid _id;
        private string _displayName;
        private Address _primaryAddress;
        private Security.Organization _organization;
        private MailGroup _group;

        #endregion Fields

        #region Constructors

        public ContactListItem()
        {
            _displayName = string.Empty;
            // Only the display name and primary address get defaults; Organization and Group stay
            // null until a caller sets them.
            _primaryAddress = new Address(Guid.Empty);
        }

        #endregion Constructors

        #region Properties

        [DataMember(Name = "Id")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember(Name = "DisplayName")]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        [DataMember(Name = "PrimaryAddress")]
        public Address PrimaryAddress
        {
            get { return _primaryAddress; }
            set { _primaryAddress = value; }
        }

        [DataMember(Name = "Organization")]
        public Security.Organization Organization
        {
            get { return _organization; }
            set { _organization = value; }
        }

        [DataMember(Name = "Group")]
        public MailGroup Group
        {
            get { return _group; }
            set { _group = value; }
        }
        #endregion Properties
    }
}
