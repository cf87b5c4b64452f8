/*
 * Defines the object tree that XmlSerializer reads and writes for a PerformRoot document: the root
 * holds a Header and a Body, the Body holds one Citation, and the Citation fans out into officers,
 * offenses, vehicle, operator, owner and narrative, with offenses carrying locations and
 * addresses. Each class only stores values through get/set pairs, and no state is shared between
 * instances. String fields start as string.Empty, so an element absent from the input reads back
 * as "" rather than null. The PerformRoot, BodyType and HeaderType constructors pre-create some
 * children, so a new root already has Header, Body, Body.Citation, Header.OrganizationORIID and
 * Header.CaseIdentifier set, while every other reference-typed member starts null. GetSubElement
 * walks this tree by C# property name, split on dots, while the XmlElement attributes only control
 * the names and namespaces used in the XML.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Import.NorbeTec.Plugin
{
	/// <summary>
	/// Root of the document. XmlRoot fixes the name and namespace of the outermost element, which
	/// differ from the namespace XmlType gives the type itself, and IsNullable=false means a null
	/// root is not written as a nil element.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rmsvendor.example/Perform/rms/1.0/extension")]
	[System.Xml.Serialization.XmlRootAttribute("PerformRoot", Namespace="http://www.rmsvendor.example/Perform/rms/1.0/document", IsNullable=false)]
	public class PerformRoot {
		
		private HeaderType _header;
		
		private BodyType _body;
		
		public HeaderType Header {
			get {
				return _header;
			}
			set {
				_header = value;
			}
		}
		
		public BodyType Body {
			get {
				return _body;
			}
			set {
				_body = value;
			}
		}
        /// <summary>
        /// XmlSerializer calls this parameterless constructor and then sets only the properties
        /// whose elements appear, so input without a Header element still yields a non-null, empty
        /// Header. Path walks such as "Header.CaseIdentifier" therefore have an object to step into
        /// even on a freshly built root.
        /// </summary>
        public PerformRoot()
        {
            _header = new HeaderType();
            _body = new BodyType();
        }
    }
    
	/// <summary>
	/// A location split into separate street parts plus city, state, postal code, judicial
	/// district, zone and free text, with a flag and a Clery member. Most members carry an explicit
	/// element namespace; TypeOfLocation, IntersectStreet, LocaleZoneCode, LocationAbandoned and
	/// Clery do not.
	/// </summary>
	public class AddressType {
				
		private string _addressFullText = string.Empty;
        
        private string _streetNumberText = string.Empty;

		private string _streetPredirectionalText = string.Empty;
        
        private string _streetName = string.Empty;
        
        private string _streetTypeText = string.Empty;
		
        private string _streetPostdirectionalText = string.Empty;
        
        private string _locationSecondaryUnitText = string.Empty;
		
        /// <summary>
        /// Null until set; GetSubElement returns null for any path that steps through it while it
        /// is unset.
        /// </summary>
        private NonStandardCodeDescriptionType _typeOfLocation;
		
        private IntersectStreetType _intersectStreet;
        		
        private string _locationCityName = string.Empty;
		
        private string _locationStateCodeNcicLsta = string.Empty;
		
        private IdType _locationPostalCodeId;
		
        private string _localeJudicialDistrictCodeText = string.Empty;
        
        private string _localeJudicialDistrictName = string.Empty;
		
        private string _localeZoneCode = string.Empty;
        
        private string _localeZoneName = string.Empty;
		
        private string _locationDescriptionText = string.Empty;
        
        /// <summary>
        /// A bool always holds a value and defaults to false. GetSubElementValue returns "" for
        /// this property whatever its value, because it only returns values that are strings.
        /// </summary>
        private bool _locationAbandoned;
	
		private CleryType _clery;

        public NonStandardCodeDescriptionType TypeOfLocation
        {
            get
            {
                return this._typeOfLocation;
            }
            set
            {
                this._typeOfLocation = value;
            }
        }
        
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string AddressFullText {
			get {
				return this._addressFullText;
			}
			set {
				this._addressFullText = value;
			}
		}


		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetNumberText {
			get {
				return this._streetNumberText;
			}
			set {
				this._streetNumberText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetPredirectionalText {
			get {
				return this._streetPredirectionalText;
			}
			set {
				this._streetPredirectionalText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetName {
			get {
				return this._streetName;
			}
			set {
				this._streetName = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetTypeText {
			get {
				return this._streetTypeText;
			}
			set {
				this._streetTypeText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetPostdirectionalText {
			get {
				return this._streetPostdirectionalText;
			}
			set {
				this._streetPostdirectionalText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string LocationSecondaryUnitText {
			get {
				return this._locationSecondaryUnitText;
			}
			set {
				this._locationSecondaryUnitText = value;
			}
		}
        
        public IntersectStreetType IntersectStreet {
			get {
				return this._intersectStreet;
			}
			set {
				this._intersectStreet = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string LocationCityName {
			get {
				return this._locationCityName;
			}
			set {
				this._locationCityName = value;
			}
		}
		
		/// <summary>
		/// The XML element name contains a dot, but GetSubElement splits paths on dots, so a path
		/// must use the property name LocationStateCodeNcicLsta. Writing
		/// "Address.LocationStateCode.ncicLSTA" would be split into the segments
		/// "LocationStateCode" and "ncicLSTA", and AddressType has no property named
		/// LocationStateCode.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="LocationStateCode.ncicLSTA", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string LocationStateCodeNcicLsta {
			get {
				return this._locationStateCodeNcicLsta;
			}
			set {
				this._locationStateCodeNcicLsta = value;
			}
		}
		
		/// <summary>
		/// The postal code is wrapped in IdType, so it appears as a nested ID element. The field
		/// starts null, so a path such as "Address.LocationPostalCodeID.ID" makes the recursive
		/// GetSubElement call receive null. It throws ArgumentNullException, the caller's catch
		/// swallows it, and the walk returns null, which GetSubElementValue turns into "".
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public IdType LocationPostalCodeID {
			get {
				return this._locationPostalCodeId;
			}
			set {
				this._locationPostalCodeId = value;
			}
		}
        
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string LocaleJudicialDistrictCodeText {
			get {
				return this._localeJudicialDistrictCodeText;
			}
			set {
				this._localeJudicialDistrictCodeText = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string LocaleJudicialDistrictName {
			get {
				return this._localeJudicialDistrictName;
			}
			set {
				this._localeJudicialDistrictName = value;
			}
		}
		
		/// <summary>
		/// Unlike LocaleZoneName below it, this property has no XmlElement attribute, so its
		/// element does not take the namespace named on its neighbours.
		/// </summary>
		public string LocaleZoneCode {
			get {
				return this._localeZoneCode;
			}
			set {
				this._localeZoneCode = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string LocaleZoneName {
			get {
				return this._localeZoneName;
			}
			set {
				this._localeZoneName = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string LocationDescriptionText {
			get {
				return this._locationDescriptionText;
			}
			set {
				this._locationDescriptionText = value;
			}
		}
		
		public bool LocationAbandoned {
			get {
				return this._locationAbandoned;
			}
			set {
				this._locationAbandoned = value;
			}
		}
		
		public CleryType Clery {
			get {
				return this._clery;
			}
			set {
				this._clery = value;
			}
		}
	}

    /// <summary>
    /// Holds the single Citation of the document.
    /// </summary>
    public class BodyType
    {

        private CitationType _citation;

        public CitationType Citation
        {
            get
            {
                return this._citation;
            }
            set
            {
                this._citation = value;
            }
        }
        /// <summary>
        /// Pre-creating the Citation means "Body.Citation.Troop" on a new root resolves to ""
        /// instead of failing at a null Citation.
        /// </summary>
        public BodyType()
        {
            _citation = new CitationType();
        }
    }

	/// <summary>
	/// Case number with its case type. The type is an XML attribute on the element and the number
	/// is the element's text, so one element carries both values.
	/// </summary>
	public class CaseIdentifierType {
				
		private string _caseNumber = string.Empty;
		
		private CaseIdentifierCasetype _caseType;
		
		/// <summary>
		/// Written as a namespace-qualified attribute named casetype on the CaseIdentifier element,
		/// not as a child element.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="casetype", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CaseIdentifierCasetype CaseType {
			get {
				return this._caseType;
			}
			set {
				this._caseType = value;
			}
		}
		
		/// <summary>
		/// XmlText puts the number straight into the element body, for example a CaseIdentifier
		/// element whose text is the case number and whose casetype attribute holds CaseType.
		/// </summary>
		[System.Xml.Serialization.XmlText()]
		public string CaseNumber {
			get {
				return this._caseNumber;
			}
			set {
				this._caseNumber = value;
			}
		}
	}

	/// <summary>
	/// The citation itself. Dates, times and status are kept as raw strings with no parsing or
	/// format check, so whatever text the document holds is returned unchanged.
	/// </summary>
	public class CitationType {
		
		/// <summary>
		/// Bool flags such as this one and _nonMotorVehicleCitation default to false when their
		/// element is missing, so an absent element reads the same as an explicit false.
		/// </summary>
		private bool _eCitation;

        private string _troop = string.Empty;
		
        private string _barracks = string.Empty;
		
        private string _violationDate = string.Empty;
        
        private string _issuedDate = string.Empty;
		
        private string _issuedTime = string.Empty;

        private IssuedToType _issuedTo;

		private IssueMethodType _issueMethod;
		
		private bool _nonMotorVehicleCitation;

        private string _trackingCategoryText = string.Empty;

        /// <summary>
        /// Starts null; it stays null after deserializing when no Officer elements are present, so
        /// callers must check before iterating.
        /// </summary>
        private OfficerType[] _officer;

        private CitationStatusType _citationStatus;

        private string _statusDate = string.Empty;

        private OffenseType[] _offense;

        private VehicleType _vehicle;
		
		private OperatorType _operator;
		
		private OwnerType _owner;
		
		private NarrativeType _narrative;
		
        public bool ECitation
        {
            get
            {
                return this._eCitation;
            }
            set
            {
                this._eCitation = value;
            }
        }

        public string Troop
        {
            get
            {
                return this._troop;
            }
            set
            {
                this._troop = value;
            }
        }

        public string Barracks
        {
            get
            {
                return this._barracks;
            }
            set
            {
                this._barracks = value;
            }
        }

        public string ViolationDate
        {
            get
            {
                return this._violationDate;
            }
            set
            {
                this._violationDate = value;
            }
        }

        public string IssuedDate
        {
            get
            {
                return this._issuedDate;
            }
            set
            {
                this._issuedDate = value;
            }
        }

        public string IssuedTime
        {
            get
            {
                return this._issuedTime;
            }
            set
            {
                this._issuedTime = value;
            }
        }
        
        public IssuedToType IssuedTo
        {
            get
            {
                return this._issuedTo;
            }
            set
            {
                this._issuedTo = value;
            }
        }

		public IssueMethodType IssueMethod {
			get {
				return this._issueMethod;
			}
			set {
				this._issueMethod = value;
			}
		}
		
		public bool NonMotorVehicleCitation {
			get {
				return this._nonMotorVehicleCitation;
			}
			set {
				this._nonMotorVehicleCitation = value;
			}
		}

        public string TrackingCategoryText
        {
            get
            {
                return this._trackingCategoryText;
            }
            set
            {
                this._trackingCategoryText = value;
            }
        }
        
        /// <summary>
        /// XmlElement on an array writes each officer as a repeated Officer element directly under
        /// Citation, with no wrapping list element. IsNullable=true writes null entries as nil
        /// elements rather than dropping them. A GetSubElement path ending at "Officer" returns the
        /// whole array, because its path syntax has no index.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Officer", IsNullable=true)]
        public OfficerType[] Officer
        {
            get
            {
                return this._officer;
            }
            set
            {
                this._officer = value;
            }
        }

        public CitationStatusType CitationStatus
        {
            get
            {
                return this._citationStatus;
            }
            set
            {
                this._citationStatus = value;
            }
        }

        public string StatusDate
        {
            get
            {
                return this._statusDate;
            }
            set
            {
                this._statusDate = value;
            }
        }

        /// <summary>
        /// The dispatch call the citation was issued on; the eCitation import copies it to the citation.
        /// </summary>
        public string CallNum { get; set; } = string.Empty;

		/// <summary>
		/// Same repeated-element layout as Officer: each offense is its own Offense element, null
		/// entries are kept as nil elements, and the array is null when no Offense element is
		/// present.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Offense", IsNullable=true)]
		public OffenseType[] Offense {
			get {
				return this._offense;
			}
			set {
				this._offense = value;
			}
		}
		
		public VehicleType Vehicle {
			get {
				return this._vehicle;
			}
			set {
				this._vehicle = value;
			}
		}
		
		public OperatorType Operator {
			get {
				return this._operator;
			}
			set {
				this._operator = value;
			}
		}
		
		public OwnerType Owner {
			get {
				return this._owner;
			}
			set {
				this._owner = value;
			}
		}
		
		public NarrativeType Narrative {
			get {
				return this._narrative;
			}
			set {
				this._narrative = value;
			}
		}
	}

	/// <summary>
	/// Contact details for an officer. The three phone numbers share one type and the email,
	/// website and other contact values share IdType, so each appears as a nested element with its
	/// own parts.
	/// </summary>
	public class ContactInformationType {
		
		private ContactTelephoneNumberType _contactTelephoneNumber;
		
		private ContactTelephoneNumberType _contactMobileTelephoneNumber;
		
		private ContactTelephoneNumberType _contactFacsimileNumber;
		
		private IdType _contactEmailId;
		
		private IdType _contactWebsiteId;
		
		private IdType _contactOtherId;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public ContactTelephoneNumberType ContactTelephoneNumber {
			get {
				return this._contactTelephoneNumber;
			}
			set {
				this._contactTelephoneNumber = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public ContactTelephoneNumberType ContactMobileTelephoneNumber {
			get {
				return this._contactMobileTelephoneNumber;
			}
			set {
				this._contactMobileTelephoneNumber = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public ContactTelephoneNumberType ContactFacsimileNumber {
			get {
				return this._contactFacsimileNumber;
			}
			set {
				this._contactFacsimileNumber = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public IdType ContactEmailID {
			get {
				return this._contactEmailId;
			}
			set {
				this._contactEmailId = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public IdType ContactWebsiteID {
			get {
				return this._contactWebsiteId;
			}
			set {
				this._contactWebsiteId = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public IdType ContactOtherID {
			get {
				return this._contactOtherId;
			}
			set {
				this._contactOtherId = value;
			}
		}
	}

	/// <summary>
	/// A phone number stored in separate text parts, namely area code, exchange, subscriber and
	/// suffix, plus a comment. Nothing here joins or validates them.
	/// </summary>
	public class ContactTelephoneNumberType {
		
		private string _telephoneNumberCommentText = string.Empty;
		
		private string _telephoneAreaCodeId = string.Empty;
		
		private string _telephoneExchangeId = string.Empty;
		
		private string _telephoneSubscriberId = string.Empty;
		
		private string _telephoneSuffixId = string.Empty;
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string TelephoneNumberCommentText {
			get {
				return this._telephoneNumberCommentText;
			}
			set {
				this._telephoneNumberCommentText = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string TelephoneAreaCodeID {
			get {
				return this._telephoneAreaCodeId;
			}
			set {
				this._telephoneAreaCodeId = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string TelephoneExchangeID {
			get {
				return this._telephoneExchangeId;
			}
			set {
				this._telephoneExchangeId = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string TelephoneSubscriberID {
			get {
				return this._telephoneSubscriberId;
			}
			set {
				this._telephoneSubscriberId = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string TelephoneSuffixID {
			get {
				return this._telephoneSuffixId;
			}
			set {
				this._telephoneSuffixId = value;
			}
		}
	}

	/// <summary>
	/// A driving permit number together with the code of the issuing jurisdiction.
	/// </summary>
	public class DriverAuthorizationIDDetailedType {
		
		private string _id = string.Empty;
		
		private string _drivingJurisdictionAuthorityCodeNcicLsta = string.Empty;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string ID {
			get {
				return this._id;
			}
			set {
				this._id = value;
			}
		}
		
		/// <summary>
		/// The property name drops the dotted suffix of the element name, so paths must say
		/// DrivingJurisdictionAuthorityCode, since a dot in a path would be read by GetSubElement
		/// as a step into a child.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="DrivingJurisdictionAuthorityCode.ncicLSTA", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string DrivingJurisdictionAuthorityCode {
			get {
				return this._drivingJurisdictionAuthorityCodeNcicLsta;
			}
			set {
				this._drivingJurisdictionAuthorityCodeNcicLsta = value;
			}
		}
	}

	public class DriverLicenseWithdrawalType {
		
		private string _driverLicenseWithdrawalReinstatementDate = string.Empty;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string DriverLicenseWithdrawalReinstatementDate {
			get {
				return this._driverLicenseWithdrawalReinstatementDate;
			}
			set {
				this._driverLicenseWithdrawalReinstatementDate = value;
			}
		}
	}

	/// <summary>
	/// The total amount is kept as a string, so no numeric conversion or rounding happens here.
	/// </summary>
	public class FinancialObligationType {
		
		private string _financialObligationTotalAmount = string.Empty;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string FinancialObligationTotalAmount {
			get {
				return this._financialObligationTotalAmount;
			}
			set {
				this._financialObligationTotalAmount = value;
			}
		}
	}

	/// <summary>
	/// Document header with creation stamp, organization, case identifier, transaction and version.
	/// </summary>
	public class HeaderType {
        
        private string _createdDate = string.Empty;
		
        private string _createdTime = string.Empty;

        private string _organizationName = string.Empty;
        
        /// <summary>
        /// Pre-created by the constructor, while _transaction is not, so "Header.Transaction" on a
        /// new root is null.
        /// </summary>
        private IdType _organizationOriId;

        private CaseIdentifierType _caseIdentifier;

        private TransactionType _transaction;

		private string _version = string.Empty;
		
		public string CreatedDate {
			get {
				return this._createdDate;
			}
			set {
				this._createdDate = value;
			}
		}
		
		public string CreatedTime {
			get {
				return this._createdTime;
			}
			set {
				this._createdTime = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string OrganizationName {
			get {
				return this._organizationName;
			}
			set {
				this._organizationName = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public IdType OrganizationORIID {
			get {
				return this._organizationOriId;
			}
			set {
				this._organizationOriId = value;
			}
		}

		public CaseIdentifierType CaseIdentifier {
			get {
				return this._caseIdentifier;
			}
			set {
				this._caseIdentifier = value;
			}
		}
		
		public TransactionType Transaction {
			get {
				return this._transaction;
			}
			set {
				this._transaction = value;
			}
		}

		public string Version {
			get {
				return this._version;
			}
			set {
				this._version = value;
			}
		}

        /// <summary>
        /// For a new PerformRoot, tracing "Header.OrganizationORIID.ID" through GetSubElement finds
        /// Header, then this IdType, then its ID string, which is string.Empty, so
        /// GetSubElementValue returns "". Without this line the middle step would be null and the
        /// walk would return null.
        /// </summary>
        public HeaderType()
        {
            _organizationOriId = new IdType();
            _caseIdentifier = new CaseIdentifierType();
        }
	}

	/// <summary>
	/// Wraps one identifier so it serializes as a child ID element inside whichever element owns
	/// it, not as the owner's own text.
	/// </summary>
	public class IdType {
		
		private string _id = string.Empty;
		
		[System.Xml.Serialization.XmlElementAttribute("ID", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string ID {
			get {
				return this._id;
			}
			set {
				this._id = value;
			}
		}
	}

	/// <summary>
	/// Holds the same street fields as AddressType but without the locale members, for the second
	/// street of an intersection. It is a separate class, so changes to AddressType do not reach
	/// it.
	/// </summary>
	public class IntersectStreetType {
		
        private string _addressFullText = string.Empty;
        
        private string _streetNumberText = string.Empty;

        private string _streetPredirectionalText = string.Empty;
        
        private string _streetName = string.Empty;
        
        private string _streetTypeText = string.Empty;
        
        private string _streetPostdirectionalText = string.Empty;
        
        private string _locationSecondaryUnitText = string.Empty;

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string AddressFullText {
			get {
				return this._addressFullText;
			}
			set {
				this._addressFullText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetNumberText {
			get {
				return this._streetNumberText;
			}
			set {
				this._streetNumberText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetPredirectionalText {
			get {
				return this._streetPredirectionalText;
			}
			set {
				this._streetPredirectionalText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetName {
			get {
				return this._streetName;
			}
			set {
				this._streetName = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetTypeText {
			get {
				return this._streetTypeText;
			}
			set {
				this._streetTypeText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StreetPostdirectionalText {
			get {
				return this._streetPostdirectionalText;
			}
			set {
				this._streetPostdirectionalText = value;
			}
		}

		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string LocationSecondaryUnitText {
			get {
				return this._locationSecondaryUnitText;
			}
			set {
				this._locationSecondaryUnitText = value;
			}
		}
	}

	/// <summary>
	/// Ties an offense to a place, given as an organization name and an AddressType.
	/// </summary>
	public class LocationType {
		
		private string _organizationName = string.Empty;
		
		private AddressType _address;
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string OrganizationName {
			get {
				return this._organizationName;
			}
			set {
				this._organizationName = value;
			}
		}
		
		public AddressType Address {
			get {
				return this._address;
			}
			set {
				this._address = value;
			}
		}
	}

	/// <summary>
	/// Free-text account with a format marker and a short description.
	/// </summary>
	public class NarrativeType {
		
		private string _format = string.Empty;
		
		private string _narrativeDescription = string.Empty;
		
		private string _narrativeText = string.Empty;
		
		/// <summary>
		/// The format is written as a qualified attribute on the Narrative element, while the
		/// description and text are child elements.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="format", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Format {
			get {
				return this._format;
			}
			set {
				this._format = value;
			}
		}
		
		public string NarrativeDescription {
			get {
				return this._narrativeDescription;
			}
			set {
				this._narrativeDescription = value;
			}
		}
		
		public string NarrativeText {
			get {
				return this._narrativeText;
			}
			set {
				this._narrativeText = value;
			}
		}
	}

	/// <summary>
	/// A code paired with its description text, as used for the type of a location.
	/// </summary>
	public class NonStandardCodeDescriptionType {
		
		private string _nonStandardCode = string.Empty;
		
		private string _nonStandardCodeValueDescriptionText = string.Empty;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string NonStandardCode {
			get {
				return this._nonStandardCode;
			}
			set {
				this._nonStandardCode = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string NonStandardCodeValueDescriptionText {
			get {
				return this._nonStandardCodeValueDescriptionText;
			}
			set {
				this._nonStandardCodeValueDescriptionText = value;
			}
		}
	}

	/// <summary>
	/// One charge on the citation: statute reference parts, offense code, classification, fine,
	/// location, hearing type and disposition. All are plain stored values, and the reference-typed
	/// members start null.
	/// </summary>
	public class OffenseType {
		
		private string _courtCode = string.Empty;
        
        private IdType _statuteOffenseId;
		
		private string _statuteChapter = string.Empty;
		
		private string _statuteSection = string.Empty;
		
		private string _statuteSequence = string.Empty;
		
		private string _offenseCode = string.Empty;
		
		private string _statuteDescriptionText = string.Empty;
		
		/// <summary>
		/// The property of this field is named InfractionType, the same as its type. C# allows
		/// this, and inside the class the name resolves to whichever the context needs.
		/// </summary>
		private InfractionType _infractionType;
		
        private CrimeClassificationType _crimeClassification;

        private FinancialObligationType _financialObligation;
		
		private LocationType _location;

        private string _courtHearingType = string.Empty;
		
		private string _disposition = string.Empty;
		
		public LocationType Location {
			get {
				return this._location;
			}
			set {
				this._location = value;
			}
		}
		
		public string CourtCode {
			get {
				return this._courtCode;
			}
			set {
				this._courtCode = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public IdType StatuteOffenseID {
			get {
				return this._statuteOffenseId;
			}
			set {
				this._statuteOffenseId = value;
			}
		}
		
		public string StatuteChapter {
			get {
				return this._statuteChapter;
			}
			set {
				this._statuteChapter = value;
			}
		}
		
		public string StatuteSection {
			get {
				return this._statuteSection;
			}
			set {
				this._statuteSection = value;
			}
		}
		
		public string StatuteSequence {
			get {
				return this._statuteSequence;
			}
			set {
				this._statuteSequence = value;
			}
		}
		
		public string OffenseCode {
			get {
				return this._offenseCode;
			}
			set {
				this._offenseCode = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string StatuteDescriptionText {
			get {
				return this._statuteDescriptionText;
			}
			set {
				this._statuteDescriptionText = value;
			}
		}
		
		public InfractionType InfractionType {
			get {
				return this._infractionType;
			}
			set {
				this._infractionType = value;
			}
		}
		
		public CrimeClassificationType CrimeClassification {
			get {
				return this._crimeClassification;
			}
			set {
				this._crimeClassification = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public FinancialObligationType FinancialObligation {
			get {
				return this._financialObligation;
			}
			set {
				this._financialObligation = value;
			}
		}
		
		public string CourtHearingType {
			get {
				return this._courtHearingType;
			}
			set {
				this._courtHearingType = value;
			}
		}
		
		public string Disposition {
			get {
				return this._disposition;
			}
			set {
				this._disposition = value;
			}
		}
	}

	/// <summary>
	/// An officer on the citation with user ID, role, name, badge ID and any number of contact
	/// entries.
	/// </summary>
	public class OfficerType {
		
		private string _userId = string.Empty;
		
		private OfficerRoleType _officerRole;
		
		private string _personFullName = string.Empty;
		
		private IdType _enforcementOfficialBadgeId;
		
		private ContactInformationType[] _contactInformation;

		public string UserID {
			get {
				return this._userId;
			}
			set {
				this._userId = value;
			}
		}
		
		public OfficerRoleType OfficerRole {
			get {
				return this._officerRole;
			}
			set {
				this._officerRole = value;
			}
		}
		
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public string PersonFullName {
			get {
				return this._personFullName;
			}
			set {
				this._personFullName = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public IdType EnforcementOfficialBadgeID {
			get {
				return this._enforcementOfficialBadgeId;
			}
			set {
				this._enforcementOfficialBadgeId = value;
			}
		}
		
		/// <summary>
		/// Repeated ContactInformation elements sit directly under Officer without a wrapper. The
		/// array is null when none are present.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
		public ContactInformationType[] ContactInformation {
			get {
				return this._contactInformation;
			}
			set {
				this._contactInformation = value;
			}
		}
	}

	/// <summary>
	/// Inherits every member of PersonType and adds none, so an operator is read and written with
	/// exactly PersonType's members.
	/// </summary>
	public class OperatorType : PersonType {
	}

	/// <summary>
	/// A business or agency in a given role, with a name and an address.
	/// </summary>
	public class OrganizationType {
		
		private EntityRoleType _organizationRole;
		
		private string _organizationName = string.Empty;
		
		private AddressType _address;
		
		public EntityRoleType OrganizationRole {
			get {
				return this._organizationRole;
			}
			set {
				this._organizationRole = value;
			}
		}
		
		/// <summary>
		/// Unlike OrganizationName on HeaderType and LocationType, this property has no namespace
		/// attribute, so its element does not take the namespace those use.
		/// </summary>
		public string OrganizationName {
			get {
				return this._organizationName;
			}
			set {
				this._organizationName = value;
			}
		}
		
		public AddressType Address {
			get {
				return this._address;
			}
			set {
				this._address = value;
			}
		}
	}

	/// <summary>
	/// Owner of the vehicle, given as either a person or an organization. Nothing here requires
	/// exactly one of them, and both start null, so callers must check each.
	/// </summary>
	public class OwnerType {
		
		private PersonType _person;
		
		private OrganizationType _organization;
		
		public PersonType Person {
			get {
				return this._person;
			}
			set {
				this._person = value;
			}
		}
		
		public OrganizationType Organization {
			get {
				return this._organization;
			}
			set {
				this._organization = value;
			}
		}
	}
}
