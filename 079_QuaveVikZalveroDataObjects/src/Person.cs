/*
 * Holds the full record of a person: identity and name fields, birth and death data, citizenship,
 * driver license details, relatives' names, addresses, contact entries, injuries and medical
 * treatment, physical description, identifiers, fingerprint data, and lists of aliases, marks,
 * weapons, relations, images, vehicles, case involvements, attachments and known associates. Most
 * values are plain text or GenericCodeDescription objects. The constructor creates every nested
 * object and list, so a new instance exposes none of them as null. Dispose releases the three
 * single address objects, guarded by _disposed. Officer derives from this class and inherits all
 * of it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// Runtime serialization copies private fields, _disposed included, so a copy taken from a
    /// disposed Person arrives already marked disposed and its Dispose call does nothing.
    /// </summary>
    [Serializable]
    public class Person : DataObject, IDisposable
    {
        /// <summary>
        /// Every string field with a string.Empty initializer returns an empty string, not null,
        /// until a caller assigns null through its setter.
        /// </summary>
        private string _personID = string.Empty;
        private string _personNumber = string.Empty;
        private GenericCodeDescription _involvementType;
        /// <summary>
        /// SSN and NonSharedSSN are two independent values; neither setter writes into the other
        /// field.
        /// </summary>
        private string _ssn = string.Empty;
        private string _nonSharedSsn = string.Empty;
        /// <summary>
        /// Stored exactly as given. Nothing here derives it from LastName, so changing the name
        /// leaves this key as it was.
        /// </summary>
        private string _soundexKey = string.Empty;
        private string _lastName = string.Empty;
        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        private string _nameSuffix = string.Empty;
        /// <summary>
        /// Birth and death dates are kept as text with no parsing or format check. BirthYearText is
        /// a separate value and is not extracted from this one.
        /// </summary>
        private string _birthDate = string.Empty;
        private string _birthYearText = string.Empty;
        private string _birthPlaceCode = string.Empty;
        private string _birthPlaceText = string.Empty;
        private string _deceasedIndicator = string.Empty;
        private string _deathDate = string.Empty;
        /// <summary>
        /// Boolean flags default to false, so an unset flag and an explicit false cannot be told
        /// apart.
        /// </summary>
        private bool _memberOfArmedForces;
        private bool _foreignNational;
        private string _countryOfOrigin = string.Empty;
        private bool _missingPerson;
        private bool _runaway;
        private bool _juvenile;
        /// <summary>
        /// Age is text and is not computed from the birth date.
        /// </summary>
        private string _age = string.Empty;
        private string _sex = string.Empty;
        private string _race = string.Empty;
        private string _ethnicity = string.Empty;
        private string _residenceStatus = string.Empty;
        private string _citizenshipCode = string.Empty;
        private string _citizenshipText = string.Empty;
        /// <summary>
        /// LicensePresented is independent of the license fields that follow; setting one never
        /// changes another.
        /// </summary>
        private bool _licensePresented;
        private string _licenseState = string.Empty;
        private string _licenseNumber = string.Empty;
        private string _driverLicenseClassCode = string.Empty;
        private List<string> _licenseRestrictionsList;
        private string _driverLicenseTypeCode = string.Empty;
        private string _cdl = string.Empty;
        private string _driverLicenseStatusCode = string.Empty;
        private string _driverLicenseStatusDate = string.Empty;
        private string _driverLicenseExpirationDate = string.Empty;
        /// <summary>
        /// The license dates are text, like the birth date. Nothing here orders the status,
        /// expiration and suspended-to dates against each other.
        /// </summary>
        private string _driverLicenseSuspendedToDate = string.Empty;
        private string _gangAffiliationCode = string.Empty;
        /// <summary>
        /// Unlike the maiden and relatives' names around it, marital status is a code object,
        /// created in the constructor.
        /// </summary>
        private GenericCodeDescription _maritalStatus;
        private string _maidenName = string.Empty;
        private string _spouseLastName = string.Empty;
        private string _spouseFirstName = string.Empty;
        private string _spouseMiddleName = string.Empty;
        private string _fatherLastName = string.Empty;
        private string _fatherFirstName = string.Empty;
        private string _fatherMiddleName = string.Empty;
        private string _motherLastName = string.Empty;
        private string _motherFirstName = string.Empty;
        private string _motherMiddleName = string.Empty;
        /// <summary>
        /// The three single address objects are held by this instance. Dispose disposes each of
        /// them when it is called with disposing true.
        /// </summary>
        private Location _personAddress;
        private Location _workAddress;
        private MailLocation _mailAddress;
        /// <summary>
        /// Dispose does not walk this list or any of the other lists; it handles only the three
        /// single address fields.
        /// </summary>
        private List<Location> _previousAddressList;
        private List<ContactInformation> _contactInformationList;
        /// <summary>
        /// _injured is kept apart from _injuryList. Adding an injury entry does not set the flag,
        /// and clearing the list does not reset it.
        /// </summary>
        private bool _injured;
        private List<GenericCodeDescription> _injuryList;
        private GenericCodeDescription _patientMedicalFacility;
        private GenericCodeDescription _medicalTransportSource;
        private string _patientPhysician = string.Empty;
        private string _medicalTreatmentDate = string.Empty;
        private string _medicalTreatmentTime = string.Empty;
        /// <summary>
        /// Height and weight each have a base value and a max value, all stored as text. Nothing
        /// here checks that either value is numeric or that the max is not below the base.
        /// </summary>
        private string _heightMeasure = string.Empty;
        private string _heightMaxMeasure = string.Empty;
        private string _weightMeasure = string.Empty;
        private string _weightMaxMeasure = string.Empty;
        private string _eyeColorCode = string.Empty;
        private string _hairColorCode = string.Empty;
        private string _build = string.Empty;
        private string _skinTone = string.Empty;
        private bool _eyewear;
        /// <summary>
        /// Each description field from _speech through _generalDress is its own
        /// GenericCodeDescription instance, created separately in the constructor.
        /// </summary>
        private GenericCodeDescription _speech;
        private GenericCodeDescription _ears;
        private GenericCodeDescription _face;
        private GenericCodeDescription _nose;
        private GenericCodeDescription _facialHair;
        private GenericCodeDescription _handedness;
        private GenericCodeDescription _shirts;
        private GenericCodeDescription _hats;
        private GenericCodeDescription _shoes;
        private GenericCodeDescription _pants;
        private GenericCodeDescription _coats;
        private GenericCodeDescription _masks;
        private GenericCodeDescription _generalDress;
        private string _occupation = string.Empty;
        private string _employer = string.Empty;
        private bool _suicidal;
        private bool _sexOffender;
        private string _caution = string.Empty;
        private string _localId = string.Empty;
        /// <summary>
        /// The local, FBI and state identifiers are independent strings with no checks between
        /// them.
        /// </summary>
        private string _fbiId = string.Empty;
        private string _stateId = string.Empty;
        private bool _photographed;
        private bool _fingerprinted;
        private string _fingerprintClassificationLeft = string.Empty;
        private string _fingerprintClassificationRight = string.Empty;
        private string _henryFingerprintClassification = string.Empty;
        /// <summary>
        /// Aliases are Person objects. Each one, once constructed, carries its own full set of
        /// lists and addresses.
        /// </summary>
        private List<Person> _alias;
        private List<ScarMarkTattooMO> _scarsMarksTattoosMOList;
        private List<GenericCodeDescription> _armedWithList;
        private List<Relation> _relationList;
        private List<Image> _imageList;
        private List<Vehicle> _vehicleList;
        /// <summary>
        /// In this group, _leokaOutsideOri is plain text and _leokaAssaultCleared is a flag; the
        /// other four are code objects.
        /// </summary>
        private GenericCodeDescription _leokaIncidentType;
        private GenericCodeDescription _leokaAssignmentType;
        private GenericCodeDescription _leokaActivityType;
        private string _leokaOutsideOri = string.Empty;
        private bool _leokaAssaultCleared;
        private GenericCodeDescription _leokaBodyArmor;
        private bool _confidential;
        private bool _excludeFromDataShare;
        private List<CaseInvolvement> _caseInvolvementList;
        /// <summary>
        /// This is the one string field in the class without an initializer, so
        /// ProbationControlNumber returns null until it is assigned.
        /// </summary>
        private string _probationControlNumber;
        private List<Attachment> _attachmentList;
        /// <summary>
        /// Like _alias, this is a list of Person objects, created empty in the constructor.
        /// </summary>
        private List<Person> _knownAssociateList;
        /// <summary>
        /// Set on the first Dispose call, so this instance disposes its address objects at most
        /// once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Creates each nested code object and list. Every list starts empty, so building a Person
        /// creates no further Person instances and cannot recurse through AliasList or
        /// KnownAssociateList. XmlSerializer needs this public parameterless constructor to rebuild
        /// instances during deserialization.
        /// </summary>
        public Person()
        {
            _involvementType = new GenericCodeDescription();
            // These are three distinct objects, so at construction PersonAddress, WorkAddress and
            // MailAddress never share an instance. Disposing one therefore does not affect the
            // others.
            _personAddress = new Location();
            _workAddress = new Location();
            _mailAddress = new MailLocation();
            _previousAddressList = new List<Location>();
            _licenseRestrictionsList = new List<string>();
            _maritalStatus = new GenericCodeDescription();
            _contactInformationList = new List<ContactInformation>();
            _injuryList = new List<GenericCodeDescription>();
            _patientMedicalFacility = new GenericCodeDescription();
            _medicalTransportSource = new GenericCodeDescription();
            _speech = new GenericCodeDescription();
            _ears = new GenericCodeDescription();
            _face = new GenericCodeDescription();
            _nose = new GenericCodeDescription();
            _facialHair = new GenericCodeDescription();
            _handedness = new GenericCodeDescription();
            _shirts = new GenericCodeDescription();
            _hats = new GenericCodeDescription();
            _shoes = new GenericCodeDescription();
            _pants = new GenericCodeDescription();
            _coats = new GenericCodeDescription();
            _masks = new GenericCodeDescription();
            _generalDress = new GenericCodeDescription();
            _alias = new List<Person>();
            _scarsMarksTattoosMOList = new List<ScarMarkTattooMO>();
            _armedWithList = new List<GenericCodeDescription>();
            _relationList = new List<Relation>();
            _imageList = new List<Image>();
            _vehicleList = new List<Vehicle>();
            // Creates the four code objects of the LEOKA group; LEOKAOutsideOri and
            // LEOKAAssaultCleared keep their field defaults.
            _leokaIncidentType = new GenericCodeDescription();
            _leokaAssignmentType = new GenericCodeDescription();
            _leokaActivityType = new GenericCodeDescription();
            _leokaBodyArmor = new GenericCodeDescription();
            _caseInvolvementList = new List<CaseInvolvement>();
            _attachmentList = new List<Attachment>();
            _knownAssociateList = new List<Person>();
        }

        /// <summary>
        /// Runs the full disposal path with disposing true, then calls GC.SuppressFinalize so the
        /// runtime skips any finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, disposes each non-null address object. With false, it only marks
        /// the instance disposed. A derived class that overrides this method must call the base
        /// method, or the addresses are not disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // The setters accept null, so each address field is checked first and a null
                    // field is skipped.
                    if (_personAddress != null)
                    {
                        _personAddress.Dispose();
                    }

                    if (_workAddress != null)
                    {
                        _workAddress.Dispose();
                    }

                    if (_mailAddress != null)
                    {
                        _mailAddress.Dispose();
                    }
                }
                // Set whether or not disposing was true, so any later call, of either kind,
                // returns at once.
                _disposed = true;
            }
        }

        /// <summary>
        /// PersonID and PersonNumber are independent strings; neither is generated or validated
        /// here.
        /// </summary>
        public string PersonID
        {
            get { return _personID; }
            set { _personID = value; }
        }

        public string PersonNumber
        {
            get { return _personNumber; }
            set { _personNumber = value; }
        }

        /// <summary>
        /// Returns the object created in the constructor until the setter replaces it. The setter
        /// accepts any value, null included, so readers should not assume a non-null result.
        /// </summary>
        public GenericCodeDescription InvolvementType
        {
            get { return _involvementType; }
            set { _involvementType = value; }
        }

        public string SSN
        {
            get { return _ssn; }
            set { _ssn = value; }
        }

        public string NonSharedSSN
        {
            get { return _nonSharedSsn; }
            set { _nonSharedSsn = value; }
        }

        public string SoundexKey
        {
            get { return _soundexKey; }
            set { _soundexKey = value; }
        }

        /// <summary>
        /// Name parts are stored separately and never combined here; building a full name is left
        /// to the callers.
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        public string NameSuffix
        {
            get { return _nameSuffix; }
            set { _nameSuffix = value; }
        }

        /// <summary>
        /// The property is named DOB while its field is _birthDate. XmlSerializer uses the property
        /// name, so the XML element is DOB.
        /// </summary>
        public string DOB
        {
            get { return _birthDate; }
            set { _birthDate = value; }
        }

        public string BirthYearText
        {
            get { return _birthYearText; }
            set { _birthYearText = value; }
        }

        public string BirthPlaceCode
        {
            get { return _birthPlaceCode; }
            set { _birthPlaceCode = value; }
        }

        public string BirthPlaceText
        {
            get { return _birthPlaceText; }
            set { _birthPlaceText = value; }
        }

        /// <summary>
        /// DeceasedIndicator is text, not a bool, and setting DeathDate does not change it.
        /// </summary>
        public string DeceasedIndicator
        {
            get { return _deceasedIndicator; }
            set { _deceasedIndicator = value; }
        }

        public string DeathDate
        {
            get { return _deathDate; }
            set { _deathDate = value; }
        }

        public bool MemberOfArmedForces
        {
            get { return _memberOfArmedForces; }
            set { _memberOfArmedForces = value; }
        }

        public bool ForeignNational
        {
            get { return _foreignNational; }
            set { _foreignNational = value; }
        }

        public string CountryOfOrigin
        {
            get { return _countryOfOrigin; }
            set { _countryOfOrigin = value; }
        }

        public bool MissingPerson
        {
            get { return _missingPerson; }
            set { _missingPerson = value; }
        }

        public bool Runaway
        {
            get { return _runaway; }
            set { _runaway = value; }
        }

        public bool Juvenile
        {
            get { return _juvenile; }
            set { _juvenile = value; }
        }

        /// <summary>
        /// Age and Juvenile are separate values; setting Age to a low number does not set Juvenile.
        /// </summary>
        public string Age
        {
            get { return _age; }
            set { _age = value; }
        }

        public string Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        public string Race
        {
            get { return _race; }
            set { _race = value; }
        }

        public string Ethnicity
        {
            get { return _ethnicity; }
            set { _ethnicity = value; }
        }

        public string ResidenceStatus
        {
            get { return _residenceStatus; }
            set { _residenceStatus = value; }
        }

        public string CitizenshipCode
        {
            get { return _citizenshipCode; }
            set { _citizenshipCode = value; }
        }

        public string CitizenshipText
        {
            get { return _citizenshipText; }
            set { _citizenshipText = value; }
        }

        public bool LicensePresented
        {
            get { return _licensePresented; }
            set { _licensePresented = value; }
        }

        public string LicenseState
        {
            get { return _licenseState; }
            set { _licenseState = value; }
        }

        /// <summary>
        /// The property is named LicenseNum while its field is _licenseNumber; the XML element
        /// follows the property name.
        /// </summary>
        public string LicenseNum
        {
            get { return _licenseNumber; }
            set { _licenseNumber = value; }
        }

        public string DriverLicenseClassCode
        {
            get { return _driverLicenseClassCode; }
            set { _driverLicenseClassCode = value; }
        }

        /// <summary>
        /// Written as a LicenseRestrictions element holding one LicenseRestriction element per
        /// string. Changing these attribute names changes the XML format.
        /// </summary>
        [XmlArray(ElementName = "LicenseRestrictions")]
        [XmlArrayItem(ElementName = "LicenseRestriction")]
        public List<string> LicenseRestrictions
        {
            get { return _licenseRestrictionsList; }
            set { _licenseRestrictionsList = value; }
        }

        public string DriverLicenseTypeCode
        {
            get { return _driverLicenseTypeCode; }
            set { _driverLicenseTypeCode = value; }
        }

        public string CDL
        {
            get { return _cdl; }
            set { _cdl = value; }
        }

        public string DriverLicenseStatusCode
        {
            get { return _driverLicenseStatusCode; }
            set { _driverLicenseStatusCode = value; }
        }

        public string DriverLicenseStatusDate
        {
            get { return _driverLicenseStatusDate; }
            set { _driverLicenseStatusDate = value; }
        }

        public string DriverLicenseExpirationDate
        {
            get { return _driverLicenseExpirationDate; }
            set { _driverLicenseExpirationDate = value; }
        }

        public string DriverLicenseSuspendedToDate
        {
            get { return _driverLicenseSuspendedToDate; }
            set { _driverLicenseSuspendedToDate = value; }
        }

        public string GangAffiliationCode
        {
            get { return _gangAffiliationCode; }
            set { _gangAffiliationCode = value; }
        }

        public GenericCodeDescription MaritalStatus
        {
            get { return _maritalStatus; }
            set { _maritalStatus = value; }
        }

        public string MaidenName
        {
            get { return _maidenName; }
            set { _maidenName = value; }
        }
        public string SpouseLastName
        {
            get { return _spouseLastName; }
            set { _spouseLastName = value; }
        }

        public string SpouseFirstName
        {
            get { return _spouseFirstName; }
            set { _spouseFirstName = value; }
        }

        public string SpouseMiddleName
        {
            get { return _spouseMiddleName; }
            set { _spouseMiddleName = value; }
        }

        public string FatherLastName
        {
            get { return _fatherLastName; }
            set { _fatherLastName = value; }
        }

        public string FatherFirstName
        {
            get { return _fatherFirstName; }
            set { _fatherFirstName = value; }
        }

        public string FatherMiddleName
        {
            get { return _fatherMiddleName; }
            set { _fatherMiddleName = value; }
        }

        public string MotherLastName
        {
            get { return _motherLastName; }
            set { _motherLastName = value; }
        }

        public string MotherFirstName
        {
            get { return _motherFirstName; }
            set { _motherFirstName = value; }
        }

        public string MotherMiddleName
        {
            get { return _motherMiddleName; }
            set { _motherMiddleName = value; }
        }
        /// <summary>
        /// The setter replaces the reference without disposing the previous Location. Dispose later
        /// disposes whichever object the field holds at that time. Assigning null here makes
        /// Dispose skip this field.
        /// </summary>
        public Location PersonAddress
        {
            get { return _personAddress; }
            set { _personAddress = value; }
        }

        public Location WorkAddress
        {
            get { return _workAddress; }
            set { _workAddress = value; }
        }

        /// <summary>
        /// MailAddress is a MailLocation, unlike the two Location fields, and Dispose disposes it
        /// alongside them.
        /// </summary>
        public MailLocation MailAddress
        {
            get { return _mailAddress; }
            set { _mailAddress = value; }
        }

        /// <summary>
        /// Serialized as PreviousAddressItems, with one PreviousAddressItem per entry. The setter
        /// allows null, so code that iterates this list must check for null first.
        /// </summary>
        [XmlArray(ElementName = "PreviousAddressItems")]
        [XmlArrayItem(ElementName = "PreviousAddressItem")]
        public List<Location> PreviousAddressList
        {
            get { return _previousAddressList; }
            set { _previousAddressList = value; }
        }

        [XmlArray(ElementName = "ContactInformationItems")]
        [XmlArrayItem(ElementName = "ContactInformationItem")]
        public List<ContactInformation> ContactInformationList
        {
            get { return _contactInformationList; }
            set { _contactInformationList = value; }
        }

        public bool Injured
        {
            get { return _injured; }
            set { _injured = value; }
        }

        [XmlArray(ElementName = "InjuryItems")]
        [XmlArrayItem(ElementName = "InjuryItem")]
        public List<GenericCodeDescription> InjuryList
        {
            get { return _injuryList; }
            set { _injuryList = value; }
        }

        /// <summary>
        /// Facility and transport source are code objects, while PatientPhysician next to them is
        /// plain text.
        /// </summary>
        public GenericCodeDescription PatientMedicalFacility
        {
            get { return _patientMedicalFacility; }
            set { _patientMedicalFacility = value; }
        }

        public GenericCodeDescription MedicalTransportSource
        {
            get { return _medicalTransportSource; }
            set { _medicalTransportSource = value; }
        }

        public string PatientPhysician
        {
            get { return _patientPhysician; }
            set { _patientPhysician = value; }
        }

        /// <summary>
        /// Treatment date and time are separate text values; nothing here combines or parses them.
        /// </summary>
        public string MedicalTreatmentDate
        {
            get { return _medicalTreatmentDate; }
            set { _medicalTreatmentDate = value; }
        }

        public string MedicalTreatmentTime
        {
            get { return _medicalTreatmentTime; }
            set { _medicalTreatmentTime = value; }
        }
        public string Occupation
        {
            get { return _occupation; }
            set { _occupation = value; }
        }

        public string Employer
        {
            get { return _employer; }
            set { _employer = value; }
        }

        /// <summary>
        /// These flags are only stored; no member of this class reads them.
        /// </summary>
        public bool Suicidal
        {
            get { return _suicidal; }
            set { _suicidal = value; }
        }

        public bool SexOffender
        {
            get { return _sexOffender; }
            set { _sexOffender = value; }
        }

        public string Caution
        {
            get { return _caution; }
            set { _caution = value; }
        }

        public string LocalId
        {
            get { return _localId; }
            set { _localId = value; }
        }

        public string FbiId
        {
            get { return _fbiId; }
            set { _fbiId = value; }
        }

        public string StateId
        {
            get { return _stateId; }
            set { _stateId = value; }
        }

        public bool Photographed
        {
            get { return _photographed; }
            set { _photographed = value; }
        }

        public bool Fingerprinted
        {
            get { return _fingerprinted; }
            set { _fingerprinted = value; }
        }

        /// <summary>
        /// The left, right and Henry classifications are three independent strings. None is derived
        /// from the others or from Fingerprinted.
        /// </summary>
        public string FingerprintClassificationLeft
        {
            get { return _fingerprintClassificationLeft; }
            set { _fingerprintClassificationLeft = value; }
        }

        public string FingerprintClassificationRight
        {
            get { return _fingerprintClassificationRight; }
            set { _fingerprintClassificationRight = value; }
        }

        public string HenryFingerprintClassification
        {
            get { return _henryFingerprintClassification; }
            set { _henryFingerprintClassification = value; }
        }

        /// <summary>
        /// AliasItems and AliasItem are the XML names. Each alias is a full Person, so its own
        /// lists serialize nested inside it.
        /// </summary>
        [XmlArray(ElementName = "AliasItems")]
        [XmlArrayItem(ElementName = "AliasItem")]
        public List<Person> AliasList
        {
            get { return _alias; }
            set { _alias = value; }
        }

        /// <summary>
        /// The XML names are FBIBiometricItems and FBIBiometricItem even though the property is
        /// ScarsMarksTattoosMOs. Search for these elements by the attribute names, not the property
        /// name.
        /// </summary>
        [XmlArray(ElementName = "FBIBiometricItems")]
        [XmlArrayItem(ElementName = "FBIBiometricItem")]
        public List<ScarMarkTattooMO> ScarsMarksTattoosMOs
        {
            get { return _scarsMarksTattoosMOList; }
            set { _scarsMarksTattoosMOList = value; }
        }

        [XmlArray(ElementName = "ArmedWithItems")]
        [XmlArrayItem(ElementName = "ArmedWithItem")]
        public List<GenericCodeDescription> ArmedWith
        {
            get { return _armedWithList; }
            set { _armedWithList = value; }
        }

        public string HeightMeasure
        {
            get { return _heightMeasure; }
            set { _heightMeasure = value; }
        }

        public string HeightMaxMeasure
        {
            get { return _heightMaxMeasure; }
            set { _heightMaxMeasure = value; }
        }

        public string WeightMeasure
        {
            get { return _weightMeasure; }
            set { _weightMeasure = value; }
        }

        public string WeightMaxMeasure
        {
            get { return _weightMaxMeasure; }
            set { _weightMaxMeasure = value; }
        }

        public string EyeColorCode
        {
            get { return _eyeColorCode; }
            set { _eyeColorCode = value; }
        }

        public string HairColorCode
        {
            get { return _hairColorCode; }
            set { _hairColorCode = value; }
        }

        /// <summary>
        /// Build and SkinTone are free text, while the descriptive features that follow use code
        /// objects.
        /// </summary>
        public string Build
        {
            get { return _build; }
            set { _build = value; }
        }

        public string SkinTone
        {
            get { return _skinTone; }
            set { _skinTone = value; }
        }

        /// <summary>
        /// Eyewear is the one bool among the appearance fields.
        /// </summary>
        public bool Eyewear
        {
            get { return _eyewear; }
            set { _eyewear = value; }
        }

        /// <summary>
        /// Each description property returns the instance created in the constructor until a setter
        /// replaces it, possibly with null.
        /// </summary>
        public GenericCodeDescription Speech
        {
            get { return _speech; }
            set { _speech = value; }
        }

        public GenericCodeDescription Ears
        {
            get { return _ears; }
            set { _ears = value; }
        }

        public GenericCodeDescription Face
        {
            get { return _face; }
            set { _face = value; }
        }

        public GenericCodeDescription Nose
        {
            get { return _nose; }
            set { _nose = value; }
        }
        public GenericCodeDescription FacialHair
        {
            get { return _facialHair; }
            set { _facialHair = value; }
        }

        public GenericCodeDescription Handedness
        {
            get { return _handedness; }
            set { _handedness = value; }
        }

        public GenericCodeDescription Shirts
        {
            get { return _shirts; }
            set { _shirts = value; }
        }

        public GenericCodeDescription Hats
        {
            get { return _hats; }
            set { _hats = value; }
        }

        public GenericCodeDescription Shoes
        {
            get { return _shoes; }
            set { _shoes = value; }
        }

        public GenericCodeDescription Pants
        {
            get { return _pants; }
            set { _pants = value; }
        }

        public GenericCodeDescription Coats
        {
            get { return _coats; }
            set { _coats = value; }
        }

        public GenericCodeDescription Masks
        {
            get { return _masks; }
            set { _masks = value; }
        }

        public GenericCodeDescription GeneralDress
        {
            get { return _generalDress; }
            set { _generalDress = value; }
        }

        /// <summary>
        /// RelationshipItems and RelationshipItem wrap the Relation entries in XML. The property is
        /// RelationshipList, but its field is _relationList.
        /// </summary>
        [XmlArray(ElementName = "RelationshipItems")]
        [XmlArrayItem(ElementName = "RelationshipItem")]
        public List<Relation> RelationshipList
        {
            get { return _relationList; }
            set { _relationList = value; }
        }

        [XmlArray(ElementName = "Images")]
        [XmlArrayItem(ElementName = "Image")]
        public List<Image> ImageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }

        [XmlArray(ElementName = "Vehicles")]
        [XmlArrayItem(ElementName = "Vehicle")]
        public List<Vehicle> VehicleList
        {
            get { return _vehicleList; }
            set { _vehicleList = value; }
        }

        /// <summary>
        /// LEOKAIncidentType through LEOKABodyArmor form one group: four code objects, one text
        /// value and one flag, with no checks across them.
        /// </summary>
        public GenericCodeDescription LEOKAIncidentType
        {
            get { return _leokaIncidentType; }
            set { _leokaIncidentType = value; }
        }

        public GenericCodeDescription LEOKAAssignmentType
        {
            get { return _leokaAssignmentType; }
            set { _leokaAssignmentType = value; }
        }

        public GenericCodeDescription LEOKAActivityType
        {
            get { return _leokaActivityType; }
            set { _leokaActivityType = value; }
        }

        public string LEOKAOutsideOri
        {
            get { return _leokaOutsideOri; }
            set { _leokaOutsideOri = value; }
        }

        public bool LEOKAAssaultCleared
        {
            get { return _leokaAssaultCleared; }
            set { _leokaAssaultCleared = value; }
        }

        public GenericCodeDescription LEOKABodyArmor
        {
            get { return _leokaBodyArmor; }
            set { _leokaBodyArmor = value; }
        }

        /// <summary>
        /// Confidential and ExcludeFromDataShare are plain flags that default to false. This class
        /// never reads them, so any filtering based on them happens wherever the data is read or
        /// shared.
        /// </summary>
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

        /// <summary>
        /// Serialized as CaseInvolvementItems, with one CaseInvolvementItem per entry.
        /// </summary>
        [XmlArray(ElementName = "CaseInvolvementItems")]
        [XmlArrayItem(ElementName = "CaseInvolvementItem")]
        public List<CaseInvolvement> CaseInvolvementList
        {
            get { return _caseInvolvementList; }
            set { _caseInvolvementList = value; }
        }

        /// <summary>
        /// Callers that compare this value with string.Empty must also handle null.
        /// </summary>
        public string ProbationControlNumber
        {
            get { return _probationControlNumber; }
            set { _probationControlNumber = value; }
        }

        /// <summary>
        /// Attachments is the XML wrapper, with one Attachment element per entry.
        /// </summary>
        [XmlArray(ElementName = "Attachments")]
        [XmlArrayItem(ElementName = "Attachment")]
        public List<Attachment> AttachmentList
        {
            get { return _attachmentList; }
            set { _attachmentList = value; }
        }

        /// <summary>
        /// Each known associate is a full Person with its own lists. A chain of associates or
        /// aliases that leads back to this Person forms a cycle, and XmlSerializer refuses to write
        /// a cycle.
        /// </summary>
        [XmlArray(ElementName = "KnownAssociates")]
        [XmlArrayItem(ElementName = "KnownAssociate")]
        public List<Person> KnownAssociateList
        {
            get { return _knownAssociateList; }
            set { _knownAssociateList = value; }
        }
    }
}
