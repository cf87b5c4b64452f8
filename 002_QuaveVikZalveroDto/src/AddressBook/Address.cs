/*
 * Holds one address of a contact as a data contract: a URL, its description, the Guid of the
 * owning contact, and an identifier, primary flag and status. Only Url, Description and ContactId
 * carry DataMember, so only those three are written or read by a DataContractSerializer; the other
 * three exist only in memory.
 */
using System;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    [DataContract(Name = "Address")]
    public class Address
    {
        #region Fields

        /// <summary>
        /// Assigned only in a constructor, since the Id property has no setter.
        /// </summary>
        private Guid _id;
        private bool _isPrimary;
        private int _status;
        private string _url;
        private string _description;
        private Guid _contactId;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructs a <see cref="Address"/> object.
        /// </summary>
        /// <param name="Id">A valid <see cref="Guid"/> identifier.</param>
        public Address(Guid Id)
        {
            _id = Id;
            // Text fields start as empty strings, not null. A DataContractSerializer does not run
            // this constructor when it reads an instance, so text members missing from the input
            // stay null.
            _url = string.Empty;
            _description = string.Empty;
        }

        #endregion Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Address"/> class.
        /// </summary>
        public Address()
        {
            _id = Id;
            _url = string.Empty;
            _description = string.Empty;
        }

        #region Properties

        /// <summary>
        /// Has no DataMember, so the identifier is lost when an Address is serialized and read
        /// back.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        }

        /// <summary>
        /// IsPrimary and Status are likewise not contract members and read back as false and 0.
        /// </summary>
        public bool IsPrimary
        {
            get { return _isPrimary; }
            set { _isPrimary = value; }
        }

        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember(Name = "Url")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        [DataMember(Name = "Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember(Name = "ContactId")]
        public Guid ContactId
        {
            get { return _contactId; }
            set { _contactId = value; }
        }

        #endregion Properties
    }
}
