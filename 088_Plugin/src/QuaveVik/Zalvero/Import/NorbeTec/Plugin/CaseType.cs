/*
 * Holds person, driver license and vehicle data as plain property bags that XmlSerializer turns
 * into XML elements and reads back. Each public property only wraps a private field, so whatever a
 * caller assigns is exactly what gets written, with no parsing, trimming or format checks. Most
 * properties carry an XmlElement attribute that places the element in the namespace named there,
 * while the few without one take the default namespace for their type. String fields start as
 * empty text and object fields start null, and that difference decides whether an element appears
 * at all when a fresh object is serialized.
 */
namespace QuaveVik.Zalvero.Import.NorbeTec.Plugin
{
    public class PersonType
    {
        /// <summary>
        /// Has no initializer, so until set it holds the member with value 0,
        /// EntityRoleType.Operator. Because an enum cannot be null, an unset person is still
        /// written with a PersonRole of Operator rather than left out.
        /// </summary>
        private EntityRoleType _personRole;
        /// <summary>
        /// Object-valued fields start null, and XmlSerializer skips null members, so Address,
        /// PersonSSNID, PersonDriversLicense and DriverLicenseWithdrawal produce no element until a
        /// caller assigns them.
        /// </summary>
        private AddressType _address;
        private IdType _personSsnId;
        private PersonDriversLicenseType _personDriversLicense;
        private DriverLicenseWithdrawalType _driverLicenseWithdrawal;
        /// <summary>
        /// A bool cannot be null, so it is always written as true or false, and a new person is
        /// written with false.
        /// </summary>
        private bool _cdlLicense;
        /// <summary>
        /// Has no XmlElement attribute, so the element is named PersonRole in the default namespace
        /// for this type, and its text is the enum member's name, such as Owner.
        /// </summary>
        public EntityRoleType PersonRole
        {
            get
            {
                return this._personRole;
            }
            set
            {
                this._personRole = value;
            }
        }
        /// <summary>
        /// The attribute sets only the namespace, so the element name comes from the property name,
        /// and renaming the property renames the element in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonFullName
        {
            get
            {
                return this._personFullName;
            }
            set
            {
                this._personFullName = value;
            }
        }
        /// <summary>
        /// Given, middle, surname and suffix are stored apart from PersonFullName, and nothing
        /// keeps them in step; a caller that fills one must fill the others itself.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonGivenName
        {
            get
            {
                return this._personGivenName;
            }
            set
            {
                this._personGivenName = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonMiddleName
        {
            get
            {
                return this._personMiddleName;
            }
            set
            {
                this._personMiddleName = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonSurName
        {
            get
            {
                return this._personSurName;
            }
            set
            {
                this._personSurName = value;
            }
        }
        /// <summary>
        /// Starts as empty text, so a person with no suffix is written with an empty element;
        /// assigning null drops the element instead.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonSuffixName
        {
            get
            {
                return this._personSuffixName;
            }
            set
            {
                this._personSuffixName = value;
            }
        }
        /// <summary>
        /// Like PersonRole, it has no namespace attribute, and as a null reference it produces no
        /// element until an AddressType is assigned.
        /// </summary>
        public AddressType Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }
        /// <summary>
        /// Birth date is plain text, and nothing here parses or checks it, so the string a caller
        /// sets is written character for character.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonBirthDate
        {
            get
            {
                return this._personBirthDate;
            }
            set
            {
                this._personBirthDate = value;
            }
        }
        /// <summary>
        /// The element name follows the property's spelling, PersonSSNID, not the field's casing.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public IdType PersonSSNID
        {
            get
            {
                return this._personSsnId;
            }
            set
            {
                this._personSsnId = value;
            }
        }
        /// <summary>
        /// Race, sex and ethnicity are free strings rather than enums, so no code list is enforced
        /// when writing or reading.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonRaceCode
        {
            get
            {
                return this._personRaceCode;
            }
            set
            {
                this._personRaceCode = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonSexCode
        {
            get
            {
                return this._personSexCode;
            }
            set
            {
                this._personSexCode = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonEthnicityCode
        {
            get
            {
                return this._personEthnicityCode;
            }
            set
            {
                this._personEthnicityCode = value;
            }
        }
        /// <summary>
        /// Height and weight are text with no unit or number check, so any value, including
        /// non-numeric text, passes straight through.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonHeightMeasure
        {
            get
            {
                return this._personHeightMeasure;
            }
            set
            {
                this._personHeightMeasure = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonWeightMeasure
        {
            get
            {
                return this._personWeightMeasure;
            }
            set
            {
                this._personWeightMeasure = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonEyeColorCode
        {
            get
            {
                return this._personEyeColorCode;
            }
            set
            {
                this._personEyeColorCode = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonHairColorCode
        {
            get
            {
                return this._personHairColorCode;
            }
            set
            {
                this._personHairColorCode = value;
            }
        }
        /// <summary>
        /// Serialized as a child element that holds the license object's own elements; it is left
        /// out while the field is null.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public PersonDriversLicenseType PersonDriversLicense
        {
            get
            {
                return this._personDriversLicense;
            }
            set
            {
                this._personDriversLicense = value;
            }
        }
        /// <summary>
        /// This expiration lives on the person, not on the license object, and is also unchecked
        /// text.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string DriverAuthorizationExpirationDate
        {
            get
            {
                return this._driverAuthorizationExpirationDate;
            }
            set
            {
                this._driverAuthorizationExpirationDate = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public DriverLicenseWithdrawalType DriverLicenseWithdrawal
        {
            get
            {
                return this._driverLicenseWithdrawal;
            }
            set
            {
                this._driverLicenseWithdrawal = value;
            }
        }
        /// <summary>
        /// Not linked to DriverLicenseCommercialClassCode on the license object, so setting one
        /// does not change the other.
        /// </summary>
        public bool CDLLicense
        {
            get
            {
                return this._cdlLicense;
            }
            set
            {
                this._cdlLicense = value;
            }
        }
        /// <summary>
        /// Free text that defaults to empty, so the element is written empty unless a caller sets
        /// it or assigns null.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PersonEyewearDescriptionText
        {
            get
            {
                return this._personEyewearDescriptionText;
            }
            set
            {
                this._personEyewearDescriptionText = value;
            }
        }
        /// <summary>
        /// These are declared after the properties, but C# runs field initializers before any
        /// constructor body, so every string property reads as empty text, not null, on a new
        /// object, and XmlSerializer writes an empty element for each one.
        /// </summary>
        private string _personFullName = string.Empty;
        private string _personGivenName = string.Empty;
        private string _personMiddleName = string.Empty;
        private string _personSurName = string.Empty;
        private string _personSuffixName = string.Empty;
        private string _personBirthDate = string.Empty;
        private string _personRaceCode = string.Empty;
        private string _personSexCode = string.Empty;
        private string _personEthnicityCode = string.Empty;
        private string _personHeightMeasure = string.Empty;
        private string _personWeightMeasure = string.Empty;
        private string _personEyeColorCode = string.Empty;
        private string _personHairColorCode = string.Empty;
        private string _driverAuthorizationExpirationDate = string.Empty;
        private string _personEyewearDescriptionText = string.Empty;
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object while
        /// reading; all defaults come from the field initializers.
        /// </summary>
        public PersonType()
        {
        }
    }
    /// <summary>
    /// Child object of PersonType that holds the license identifier and the commercial class code.
    /// </summary>
    public class PersonDriversLicenseType
    {
        private DriverAuthorizationIDDetailedType _driverAuthorizationIdDetailed;
        /// <summary>
        /// The ElementName differs from the property name, so the XML uses
        /// DriverAuthorizationID.Detailed while code uses DriverAuthorizationID. Renaming the
        /// property leaves the XML unchanged, but editing ElementName changes it.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DriverAuthorizationID.Detailed", Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public DriverAuthorizationIDDetailedType DriverAuthorizationID
        {
            get
            {
                return this._driverAuthorizationIdDetailed;
            }
            set
            {
                this._driverAuthorizationIdDetailed = value;
            }
        }
        /// <summary>
        /// Starts as empty text, so a license with no class code is written with an empty element
        /// rather than none.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string DriverLicenseCommercialClassCode
        {
            get
            {
                return this._driverLicenseCommercialClassCode;
            }
            set
            {
                this._driverLicenseCommercialClassCode = value;
            }
        }
        private string _driverLicenseCommercialClassCode = string.Empty;
        /// <summary>
        /// Needed by XmlSerializer to create the object while reading.
        /// </summary>
        public PersonDriversLicenseType()
        {
        }
    }
    /// <summary>
    /// Vehicle data that is serialized the same way as PersonType: strings default to empty and the
    /// two IdType members start null.
    /// </summary>
    public class VehicleType
    {
        /// <summary>
        /// Both identifiers start null and are omitted from output until assigned.
        /// </summary>
        private IdType _vehicleId;
        private IdType _vehicleLicensePlateId;
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleRegistrationPlateTypeCode
        {
            get
            {
                return this._vehicleRegistrationPlateTypeCode;
            }
            set
            {
                this._vehicleRegistrationPlateTypeCode = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public IdType VehicleID
        {
            get
            {
                return this._vehicleId;
            }
            set
            {
                this._vehicleId = value;
            }
        }
        /// <summary>
        /// The year is kept as text with no numeric or range check.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PropertyYearDate
        {
            get
            {
                return this._propertyYearDate;
            }
            set
            {
                this._propertyYearDate = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PropertyMakeName
        {
            get
            {
                return this._propertyMakeName;
            }
            set
            {
                this._propertyMakeName = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PropertyModelName
        {
            get
            {
                return this._propertyModelName;
            }
            set
            {
                this._propertyModelName = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PropertyStyleText
        {
            get
            {
                return this._propertyStyleText;
            }
            set
            {
                this._propertyStyleText = value;
            }
        }
        /// <summary>
        /// A separate IdType from VehicleID, so the plate and the vehicle identifier are set and
        /// written independently.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public IdType VehicleLicensePlateID
        {
            get
            {
                return this._vehicleLicensePlateId;
            }
            set
            {
                this._vehicleLicensePlateId = value;
            }
        }
        /// <summary>
        /// The element name contains a dot, which a C# identifier cannot, so the property is named
        /// differently and the XML name comes only from ElementName.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IDJurisdictionCode.ncicLSTA", Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string IDJurisdictionCodeNcicLsta
        {
            get
            {
                return this._idJurisdictionCodeNcicLsta;
            }
            set
            {
                this._idJurisdictionCodeNcicLsta = value;
            }
        }
        /// <summary>
        /// Expiration is unchecked text, written exactly as set.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string IDExpirationDate
        {
            get
            {
                return this._idExpirationDate;
            }
            set
            {
                this._idExpirationDate = value;
            }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleColorPrimaryCode
        {
            get
            {
                return this._vehicleColorPrimaryCode;
            }
            set
            {
                this._vehicleColorPrimaryCode = value;
            }
        }
        /// <summary>
        /// The secondary color defaults to empty like the primary one, so both elements appear even
        /// when only one is set.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleColorSecondaryCode
        {
            get
            {
                return this._vehicleColorSecondaryCode;
            }
            set
            {
                this._vehicleColorSecondaryCode = value;
            }
        }
        /// <summary>
        /// Like PersonType, these initializers run before the empty constructor, so a new vehicle
        /// reads empty text, not null, for each string.
        /// </summary>
        private string _vehicleRegistrationPlateTypeCode = string.Empty;
        private string _propertyYearDate = string.Empty;
        private string _propertyMakeName = string.Empty;
        private string _propertyModelName = string.Empty;
        private string _propertyStyleText = string.Empty;
        private string _idJurisdictionCodeNcicLsta = string.Empty;
        private string _idExpirationDate = string.Empty;
        private string _vehicleColorPrimaryCode = string.Empty;
        private string _vehicleColorSecondaryCode = string.Empty;
        /// <summary>
        /// Needed by XmlSerializer to create the object while reading.
        /// </summary>
        public VehicleType()
        {
        }
    }
}
