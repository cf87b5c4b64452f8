using System;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    /// <summary>
    /// A flat row that puts organization, mail group, contact and address values side by side
    /// instead of nesting objects as ContactListItem does.
    /// </summary>
    [DataContract(Name = "OrgGroupContactListItem")]
    public class OrgGroupContactListItem
    {
        #region Fields

        /// <summary>
        /// The constructor sets nothing, so every Guid starts at its zero value and every string
        /// starts null. The other address-book types default their strings to empty.
        /// </summary>
        private Guid _organizationID;
        private string _orgNameShort;
        private string _orgNameLong;
        private Guid _mailGroupID;
        private string _groupName;
        private Guid _contactID;
        private string _displayName;
        private Guid _contactAddressURLID;
        private string _addressURL;
        private string _addressURLDescription;

        #endregion Fields

        #region Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="OrgGroupContactListItem"/> class.
        /// </summary>
        public OrgGroupContactListItem()
        {
        }

        #endregion Constructors

        #region Properties

        #endregion Properties

        /// <summary>
        /// Gets or sets the organization ID.
        /// </summary>
        /// <value>
        /// The organization ID.
        /// </value>
        [DataMember(Name = "OrganizationID")]
        public Guid OrganizationID
        {
            // Data member names here use ID and URL casing, unlike Id and Url elsewhere. Member
            // names are matched case-sensitively, so clients must use these exact spellings.
            get { return _organizationID; }
            set { _organizationID = value; }
        }

        /// <summary>
        /// Gets or sets the org name short.
        /// </summary>
        /// <value>
        /// The org name short.
        /// </value>
        [DataMember(Name = "OrgNameShort")]
        public string OrgNameShort
        {
            get { return _orgNameShort; }
            set { _orgNameShort = value; }
        }

        /// <summary>
        /// Gets or sets the org name long.
        /// </summary>
        /// <value>
        /// The org name long.
        /// </value>
        [DataMember(Name = "OrgNameLong")]
        public string OrgNameLong
        {
            get { return _orgNameLong; }
            set { _orgNameLong = value; }
        }

        /// <summary>
        /// Gets or sets the mail group ID.
        /// </summary>
        /// <value>
        /// The mail group ID.
        /// </value>
        [DataMember(Name = "MailGroupID")]
        public Guid MailGroupID
        {
            get { return _mailGroupID; }
            set { _mailGroupID = value; }
        }

        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        /// <value>
        /// The name of the group.
        /// </value>
        [DataMember(Name = "GroupName")]
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// Gets or sets the contact ID.
        /// </summary>
        /// <value>
        /// The contact ID.
        /// </value>
        [DataMember(Name = "ContactID")]
        public Guid ContactID
        {
            get { return _contactID; }
            set { _contactID = value; }
        }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        [DataMember(Name = "DisplayName")]
        public string DisplayName
        {
            // Shares the DisplayName member name with ContactListItem and GroupListItem.
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Gets or sets the contact address URL ID.
        /// </summary>
        /// <value>
        /// The contact address URL ID.
        /// </value>
        [DataMember(Name = "ContactAddressURLID")]
        public Guid ContactAddressURLID
        {
            get { return _contactAddressURLID; }
            set { _contactAddressURLID = value; }
        }

        /// <summary>
        /// Gets or sets the address URL.
        /// </summary>
        /// <value>
        /// The address URL.
        /// </value>
        [DataMember(Name = "AddressURL")]
        public string AddressURL
        {
            get { return _addressURL; }
            set { _addressURL = value; }
        }

        /// <summary>
        /// Gets or sets the address description.
        /// </summary>
        /// <value>
        /// The address description.
        /// </value>
        [DataMember(Name = "AddressURLDescription")]
        public string AddressURLDescription
        {
            get { return _addressURLDescription; }
            set { _addressURLDescription = value; }
        }
    }
}
