/*
 * Describes one address-book contact as a data contract: a nullable identifier, display name and
 * name parts, the linked Security.User, a list of Address objects, a separate primary Address and
 * a status code. The constructor gives every reference member an empty string or a new object, so
 * a new contact can be read without null checks; Id stays null and Status 0. All eleven properties
 * are contract members, so serializing a contact also writes its user and each address's Url,
 * Description and ContactId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    [DataContract(Name = "Contact")]
    public class Contact
    {
        #region Fields

        /// <summary>
        /// Nullable and left null by the constructor, unlike Address, whose Guid id is fixed when
        /// it is built.
        /// </summary>
        private Guid? _id;
        private string _displayName;
        private List<Address> _addresses;

        private Security.User _user;

        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _prefixName;
        private string _suffixName;

        /// <summary>
        /// Held apart from _addresses; nothing in this class adds it to that list or matches it
        /// with any Address.IsPrimary flag.
        /// </summary>
        private Address _primaryAddress;
        private int _status;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// A DataContractSerializer skips this constructor, so after deserialization any member
        /// absent from the input is null rather than the defaults set here.
        /// </summary>
        public Contact()
        {
            _displayName = string.Empty;
            _addresses = new List<Address>();
            _user = new Security.User();
            _firstName = string.Empty;
            _middleName = string.Empty;
            _lastName = string.Empty;
            _prefixName = string.Empty;
            _suffixName = string.Empty;
            // Placeholder address with Guid.Empty as its id, so PrimaryAddress is not null after
            // construction.
            _primaryAddress = new Address(Guid.Empty);
        }

        #endregion Constructors

        #region Properties

        [DataMember(Name = "Id")]
        public Guid? Id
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

        [DataMember(Name = "Addresses")]
        public List<Address> Addresses
        {
            get { return _addresses; }
            // Replaces the whole list; the constructor's list is dropped, and assigning null
            // leaves Addresses null.
            set { _addresses = value; }
        }

        [DataMember(Name = "User")]
        public Security.User User
        {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember(Name = "FirstName")]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [DataMember(Name = "MiddleName")]
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        [DataMember(Name = "LastName")]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [DataMember(Name = "PrefixName")]
        public string PrefixName
        {
            get { return _prefixName; }
            set { _prefixName = value; }
        }

        [DataMember(Name = "SuffixName")]
        public string SuffixName
        {
            get { return _suffixName; }
            set { _suffixName = value; }
        }

        [DataMember(Name = "PrimaryAddress")]
        public Address PrimaryAddress
        {
            get { return _primaryAddress; }
            set { _primaryAddress = value; }
        }

        [DataMember(Name = "Status")]
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion Properties
    }
}
