/*
 * Carries a URL, its description and the Guid of the owning contact as a data contract in which
 * all three properties are members. It uses the same member names as Address but has no
 * identifier, primary flag or status.
 */
using System;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    [DataContract(Name = "AddressList")]
    public class AddressList
    {
        #region Fields

        private string _description;
        private string _url;
        private Guid _contactId;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Strings start empty; ContactId stays Guid.Empty until a caller sets it.
        /// </summary>
        public AddressList()
        {
            _url = string.Empty;
            _description = string.Empty;
        }

        #endregion Constructors

        #region Properties

        [DataMember(Name = "Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember(Name = "Url")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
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
