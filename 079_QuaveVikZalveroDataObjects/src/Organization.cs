/*
 * Represents an organization with identifiers, a name, a type, an involvement code, a principal
 * person's GUID, a street address, a mail address, contact entries and two flags. The constructor
 * creates the involvement code object, both address objects and the contact list, so a new
 * instance exposes none of them as null. Dispose releases the two address objects the instance
 * holds. The _disposed flag keeps that from running twice.
 */
using QuaveVik.Zalvero.Common.Enumerations;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.DataObjects
{
    [Serializable]
    public class Organization : DataObject, IDisposable
    {
        private string _organizationID = string.Empty;
        private string _organizationNumber = string.Empty;
        private string _organizationName = string.Empty;
        private OrganizationType _organizationType;
        private GenericCodeDescription _involvementType;
        private string _oriNumber = string.Empty;
        /// <summary>
        /// Starts as Guid.Empty and stays that value until a GUID is assigned through
        /// PrincipalPersonGUID.
        /// </summary>
        private Guid _principalPersonGUID = Guid.Empty;
        private Location _organizationAddress;
        private MailLocation _mailAddress;
        private List<ContactInformation> _contactInformation;
        private bool _confidential;
        private bool _excludeFromDataShare;
        private bool _disposed;

        public Organization()
        {
            _involvementType = new GenericCodeDescription();
            _organizationAddress = new Location();
            _mailAddress = new MailLocation();
            _contactInformation = new List<ContactInformation>();
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is true, each non-null address object is disposed. A call with disposing
        /// false only sets the flag and leaves both addresses alone. Neither path touches the
        /// contact list or the involvement type.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // The Address and MailAddress setters accept null, so each field is checked
                    // before Dispose is called on it.
                    if (_organizationAddress != null)
                    {
                        _organizationAddress.Dispose();
                    }

                    if (_mailAddress != null)
                    {
                        _mailAddress.Dispose();
                    }
                }
                _disposed = true;
            }
        }

        public string OrganizationID
        {
            get { return _organizationID; }
            set { _organizationID = value; }
        }

        public string OrganizationName
        {
            get { return _organizationName; }
            set { _organizationName = value; }
        }

        public string OrganizationNumber
        {
            get { return _organizationNumber; }
            set { _organizationNumber = value; }
        }

        public OrganizationType OrganizationType
        {
            get { return _organizationType; }
            set { _organizationType = value; }
        }

        public GenericCodeDescription InvolvementType
        {
            get { return _involvementType; }
            set { _involvementType = value; }
        }

        public string OriNumber
        {
            get { return _oriNumber; }
            set { _oriNumber = value; }
        }

        public Guid PrincipalPersonGUID
        {
            get { return _principalPersonGUID; }
            set { _principalPersonGUID = value; }
        }

        public Location Address
        {
            get { return _organizationAddress; }
            // The setter replaces the reference without disposing the previous Location. Dispose
            // later disposes whichever object the field holds at that time.
            set { _organizationAddress = value; }
        }

        public MailLocation MailAddress
        {
            get { return _mailAddress; }
            set { _mailAddress = value; }
        }

        /// <summary>
        /// XmlSerializer writes this list inside a ContactInformationItems element, with one
        /// ContactInformationItem element per entry. Renaming the property keeps that XML the same,
        /// but changing these attribute names changes the format that existing documents use.
        /// </summary>
        [XmlArray(ElementName = "ContactInformationItems")]
        [XmlArrayItem(ElementName = "ContactInformationItem")]
        public List<ContactInformation> ContactInformationList
        {
            get { return _contactInformation; }
            set { _contactInformation = value; }
        }

        public bool Confidential
        {
            get { return _confidential; }
            set { _confidential = value; }
        }

        public bool ExcludeFromDataShare
        {
            get { return _excludeFromDataShare; }
            set { _excludeFromDataShare = value; }
        }
    }
}
