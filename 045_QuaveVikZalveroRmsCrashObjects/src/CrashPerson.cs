/*
 * Person record built on CrashEntity: identity, name, birth and death details, demographics and
 * driver license data, all as strings, plus an address, a list of license restriction codes and a
 * list of contact entries. The setters store values as given, with no trimming, length limits or
 * format checks, unlike CrashContactInformation. The constructor creates the address and both
 * lists so a new person can be filled in without null checks. Related values are independent
 * fields: nothing derives Age from DOB or the soundex key from the name, or keeps license country
 * code and name in step.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Rms.Crash.Objects;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    #region Classes

    /// <summary>
    /// Has a public parameterless constructor and public read-write properties, which XmlSerializer
    /// needs to create and fill instances.
    /// </summary>
    [Serializable]
    public class CrashPerson : CrashEntity
    {
        #region Data Members

        /// <summary>
        /// PersonID and PersonNumber are separate strings with no link to each other or to the
        /// inherited CrEntityGUID.
        /// </summary>
        private string _PersonID = string.Empty;
        private string _PersonNumber = string.Empty;
        /// <summary>
        /// Any string is accepted as the involvement type; no code list is checked here.
        /// </summary>
        private string _PersonInvolvementTypeCode = string.Empty;
        /// <summary>
        /// Held as an unformatted string; no digits or separators are checked or stripped.
        /// </summary>
        private string _SSN = string.Empty;
        /// <summary>
        /// Stored as supplied; changing LastName does not recompute it, so the caller must keep the
        /// two consistent.
        /// </summary>
        private string _SoundexKey = string.Empty;
        /// <summary>
        /// Name parts are stored without trimming, so leading or trailing spaces from input are
        /// kept.
        /// </summary>
        private string _LastName = string.Empty;
        private string _FirstName = string.Empty;
        private string _MiddleName = string.Empty;
        private string _NameQual = string.Empty;
        /// <summary>
        /// DOB, BirthYearText and Age can all be set independently, so they may disagree; none is
        /// checked against the others.
        /// </summary>
        private string _DOB = string.Empty;
        private string _BirthYearText = string.Empty;
        private string _BirthPlaceCode = string.Empty;
        private string _BirthPlaceText = string.Empty;
        /// <summary>
        /// The indicator and DeathDate are not tied together: a death date can be set without the
        /// indicator, and the reverse.
        /// </summary>
        private string _DeceasedIndicator = string.Empty;
        private string _DeathDate = string.Empty;
        private string _Age = string.Empty;
        private string _Sex = string.Empty;
        /// <summary>
        /// Sex, race and ethnicity are free strings with no allowed-value check.
        /// </summary>
        private string _Race = string.Empty;
        private string _Ethnicity = string.Empty;
        private string _ResidenceStatus = string.Empty;
        private string _CitizenshipCode = string.Empty;
        private string _CitizenshipText = string.Empty;
        /// <summary>
        /// License fields are plain strings; setting LicenseCountryCode does not fill
        /// LicenseCountryName.
        /// </summary>
        private string _LicenseState = string.Empty;
        private string _LicenseCountryCode = string.Empty;
        private string _LicenseCountryName = string.Empty;
        private string _LicenseNum = string.Empty;
        /// <summary>
        /// Class, type and status codes plus the status date are stored as given; the date is a
        /// string, not parsed.
        /// </summary>
        private string _DriverLicenseClassCode = string.Empty;
        private string _DriverLicenseTypeCode = string.Empty;
        private string _DriverLicenseStatusCode = string.Empty;
        private string _DriverLicenseStatusDate = string.Empty;

        /// <summary>
        /// Exposed as DrivingRestrictionCodes; the field name differs from the property and XML
        /// names.
        /// </summary>
        private List<string> _licenseRestrictions;
        /// <summary>
        /// A full CrashLocation, so the address carries its own audit fields and state-specific
        /// list.
        /// </summary>
        private CrashLocation _personAddress;
        private List<CrashContactInformation> _contactInformation;

        #endregion

        #region Constructors

        /// <summary>
        /// Base constructors run first: CrashObject creates the state-specific list, and
        /// CrashEntity leaves the GUID at Guid.Empty and the order index empty.
        /// </summary>
        public CrashPerson()
        {
            // Created here so PersonAddress is non-null on a new person; most of its strings start
            // empty and its RelativeLocations starts null.
            _personAddress = new CrashLocation();

            _licenseRestrictions = new List<string>();


            // Without this, ContactInformationList would return null and callers adding entries
            // would throw.
            _contactInformation = new List<CrashContactInformation>();
        }

        #endregion

        #region Methods

        public string PersonID
        {
            get
            {
                return _PersonID;
            }
            set
            {
                _PersonID = value;
            }
        }

        public string PersonNumber
        {
            get
            {
                return _PersonNumber;
            }
            set
            {
                _PersonNumber = value;
            }
        }

        public string PersonInvolvementTypeCode
        {
            get
            {
                return _PersonInvolvementTypeCode;
            }
            set
            {
                _PersonInvolvementTypeCode = value;
            }
        }

        public string SSN
        {
            get
            {
                return _SSN;
            }
            set
            {
                _SSN = value;
            }
        }

        public string SoundexKey
        {
            get
            {
                return _SoundexKey;
            }
            set
            {
                _SoundexKey = value;
            }
        }

        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                _LastName = value;
            }
        }

        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                _FirstName = value;
            }
        }

        public string MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                _MiddleName = value;
            }
        }

        public string NameQual
        {
            get
            {
                return _NameQual;
            }
            set
            {
                _NameQual = value;
            }
        }

        /// <summary>
        /// Kept as text, so no date parsing happens here and any format the caller uses is kept
        /// verbatim.
        /// </summary>
        public string DOB
        {
            get
            {
                return _DOB;
            }
            set
            {
                _DOB = value;
            }
        }

        public string BirthYearText
        {
            get
            {
                return _BirthYearText;
            }
            set
            {
                _BirthYearText = value;
            }
        }

        public string BirthPlaceCode
        {
            get
            {
                return _BirthPlaceCode;
            }
            set
            {
                _BirthPlaceCode = value;
            }
        }

        public string BirthPlaceText
        {
            get
            {
                return _BirthPlaceText;
            }
            set
            {
                _BirthPlaceText = value;
            }
        }

        public string DeceasedIndicator
        {
            get
            {
                return _DeceasedIndicator;
            }
            set
            {
                _DeceasedIndicator = value;
            }
        }

        public string DeathDate
        {
            get
            {
                return _DeathDate;
            }
            set
            {
                _DeathDate = value;
            }
        }

        public string Age
        {
            get
            {
                return _Age;
            }
            set
            {
                _Age = value;
            }
        }

        public string Sex
        {
            get
            {
                return _Sex;
            }
            set
            {
                _Sex = value;
            }
        }

        public string Race
        {
            get
            {
                return _Race;
            }
            set
            {
                _Race = value;
            }
        }

        public string Ethnicity
        {
            get
            {
                return _Ethnicity;
            }
            set
            {
                _Ethnicity = value;
            }
        }

        public string ResidenceStatus
        {
            get
            {
                return _ResidenceStatus;
            }
            set
            {
                _ResidenceStatus = value;
            }
        }

        public string CitizenshipCode
        {
            get
            {
                return _CitizenshipCode;
            }
            set
            {
                _CitizenshipCode = value;
            }
        }

        public string CitizenshipText
        {
            get
            {
                return _CitizenshipText;
            }
            set
            {
                _CitizenshipText = value;
            }
        }

        public string LicenseState
        {
            get
            {
                return _LicenseState;
            }
            set
            {
                _LicenseState = value;
            }
        }

        public string LicenseCountryCode
        {
            get
            {
                return _LicenseCountryCode;
            }
            set
            {
                _LicenseCountryCode = value;
            }
        }

        public string LicenseCountryName
        {
            get
            {
                return _LicenseCountryName;
            }
            set
            {
                _LicenseCountryName = value;
            }
        }

        public string LicenseNum
        {
            get
            {
                return _LicenseNum;
            }
            set
            {
                _LicenseNum = value;
            }
        }

        public string DriverLicenseClassCode
        {
            get
            {
                return _DriverLicenseClassCode;
            }
            set
            {
                _DriverLicenseClassCode = value;
            }
        }

        /// <summary>
        /// XmlSerializer writes the list as a DrivingRestrictions element holding one
        /// DrivingRestriction element per code.
        /// </summary>
        [XmlArray("DrivingRestrictions"), XmlArrayItem("DrivingRestriction")]
        public List<string> DrivingRestrictionCodes
        {
            get
            {
                return _licenseRestrictions;
            }
            // Assigning a list shares the caller's reference; assigning null makes the getter
            // return null.
            set
            {
                _licenseRestrictions = value;
            }
        }

        public string DriverLicenseTypeCode
        {
            get
            {
                return _DriverLicenseTypeCode;
            }
            set
            {
                _DriverLicenseTypeCode = value;
            }
        }

        public string DriverLicenseStatusCode
        {
            get
            {
                return _DriverLicenseStatusCode;
            }
            set
            {
                _DriverLicenseStatusCode = value;
            }
        }

        public string DriverLicenseStatusDate
        {
            get
            {
                return _DriverLicenseStatusDate;
            }
            set
            {
                _DriverLicenseStatusDate = value;
            }
        }

        /// <summary>
        /// Replacing the address swaps the whole CrashLocation reference; the previous one is not
        /// copied or merged.
        /// </summary>
        public CrashLocation PersonAddress
        {
            get
            {
                return _personAddress;
            }
            set
            {
                _personAddress = value;
            }
        }

        /// <summary>
        /// Same XML names as CrashOrganization.ContactInformationList, so both types write contact
        /// entries in one shape.
        /// </summary>
        [XmlArrayItem(ElementName = "ContactInfoItem"), XmlArray(ElementName = "ContactInformationList")]
        public List<CrashContactInformation> ContactInformationList
        {
            get
            {
                return _contactInformation;
            }
            // Accepts null; callers adding to the list after such an assignment would throw.
            set
            {
                _contactInformation = value;
            }
        }

        #endregion
    }

    #endregion
}
