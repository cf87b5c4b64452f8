/*
 * Organization record built on CrashEntity, holding a name, a principal person GUID, an address
 * and a list of contact entries. The constructor and field initializer create the address and the
 * list, so both are non-null on a new instance; their setters accept any replacement, including
 * null.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    #region Classes

    [Serializable]
    public class CrashOrganization : CrashEntity
    {
        #region Data Members

        private CrashLocation _location;
        private string _OrganizationName = string.Empty;
        /// <summary>
        /// Only a GUID is kept, not a CrashPerson object; nothing here checks that it refers to an
        /// existing person.
        /// </summary>
        private Guid _PrincipalPersonGUID = Guid.Empty;
        private List<CrashContactInformation> _contactInformation = new List<CrashContactInformation>();

        #endregion

        #region Constructors

        public CrashOrganization()
        {
            _location = new CrashLocation();
        }

        #endregion

        #region Methods

        public string OrganizationName
        {
            get
            {
                return _OrganizationName;
            }
            set
            {
                _OrganizationName = value;
            }
        }

        public Guid PrincipalPersonGUID
        {
            get
            {
                return _PrincipalPersonGUID;
            }
            set
            {
                _PrincipalPersonGUID = value;
            }
        }

        public CrashLocation Address
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
            }
        }

        /// <summary>
        /// Serialized as a ContactInformationList element with one ContactInfoItem child per entry,
        /// the same names CrashPerson uses.
        /// </summary>
        [XmlArrayItem(ElementName = "ContactInfoItem"), XmlArray(ElementName = "ContactInformationList")]
        public List<CrashContactInformation> ContactInformationList
        {
            get
            {
                return _contactInformation;
            }
            set
            {
                _contactInformation = value;
            }
        }

        #endregion
    }

    #endregion
}
