/*
 * Holds the data of one citation as a serializable object that extends the generic case report
 * with call and cross-report references, issuing details, road and speed readings,
 * electronic-citation flags, payment details, and lists of offenses and involved entities. The
 * constructor gives each code-description field, the payment organization and both lists a new
 * empty instance, and the date and time strings start as empty strings, so a newly built report
 * returns non-null values for those members. Every property is a plain get and set over its
 * backing field with no checks, conversion or side effects, so validity and consistency between
 * members are left to the code that fills and reads the object.
 */
namespace QuaveVik.Zalvero.Rms.Citation.Objects {
    /// <summary>
    /// Runtime serialization works on fields, so the private fields below are the state that gets
    /// written and read; renaming, retyping or removing one changes that stored form.
    /// </summary>
    [System.Serializable()]
    public class CitationReport : QuaveVik.Zalvero.DataObjects.GenericCaseReport {
        
        /// <summary>
        /// The string fields with no initializer start as null until a setter runs, unlike the date
        /// and time strings further down, which start empty.
        /// </summary>
        private string _callNumber;
        /// <summary>
        /// Integer sequences start at 0 when never set, so 0 cannot be told apart from an unset
        /// sequence by this class alone.
        /// </summary>
        private int _callVehicleSequence;
        /// <summary>
        /// The arrest, incident and accident references are held as separate numbers, and the
        /// incident and accident ones each pair with a sequence field; the class does not check
        /// that a sequence is set only when its number is.
        /// </summary>
        private string _referencedArrestNumber;
        private string _referencedIncidentNumber;
        private int _referencedIncidentOffenderSequence;
        private string _referencedAccidentNumber;
        private int _referencedAccidentVehicleSequence;
        /// <summary>
        /// All the code-description fields are given an empty instance in the constructor, so they
        /// are non-null until a caller assigns null through a setter.
        /// </summary>
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _citationType;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _ticketIssuedTo;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _ticketIssueMethod;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _roadConditions;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _weatherVisibility;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _trafficConditions;
        /// <summary>
        /// Boolean flags start false, so an unset flag reads the same as one set to false.
        /// </summary>
        private bool _accidentInvolved;
        /// <summary>
        /// Reported speed, actual speed and speed limit are independent integers with no range
        /// check; for example ActualSpeed 72 and SpeedLimit 55 are stored as given, and nothing
        /// here works out the 17 over.
        /// </summary>
        private int _reportedSpeed;
        private int _actualSpeed;
        private int _speedLimit;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _speedCalculationMethod;
        private bool _speedLimitPosted;
        private bool _citationSealed;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _raceProfile;
        private bool _vehicleSearched;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _cleryType;
        private bool _nonMotorVehicleCitation;
        private string _inspectionNumber;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _paymentOption;
        private QuaveVik.Zalvero.DataObjects.Organization _paymentOrganization;
        private bool _eCitation;
        private bool _eCitationPrinted;
        private bool _eCitationInvalid;
        /// <summary>
        /// No setter in this class sets or clears this flag, so changing other properties leaves it
        /// as it was; callers must set it themselves.
        /// </summary>
        private bool _isDirty;
        private bool _photoLicenseShown;
        private bool _clientAssignedNumber;
        /// <summary>
        /// Each date and its time are kept as two separate strings starting as empty strings; no
        /// format is enforced and no parsing happens.
        /// </summary>
        private string _citationDate = string.Empty;
        private string _citationTime = string.Empty;
        private string _violationDate = string.Empty;
        private string _violationTime = string.Empty;
        private string _exportedDate = string.Empty;
        private string _exportedTime = string.Empty;
        private string _voidedDate = string.Empty;
        private string _voidedTime = string.Empty;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _trackingCategory;
        private QuaveVik.Zalvero.DataObjects.GenericCodeDescription _signatureTaken;
        /// <summary>
        /// Both lists are created in the constructor, so a new report holds empty lists rather than
        /// null.
        /// </summary>
        private System.Collections.Generic.List<QuaveVik.Zalvero.DataObjects.Offense> _offenseList;
        private System.Collections.Generic.List<QuaveVik.Zalvero.DataObjects.InvolvedEntity> _involvedEntitiesList;
        
        /// <summary>
        /// Creating every reference-typed member up front lets callers set sub-values or add list
        /// items straight away without a null check on a fresh report.
        /// </summary>
        public CitationReport() {
            this._citationType = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._ticketIssuedTo = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._ticketIssueMethod = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._roadConditions = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._weatherVisibility = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._trafficConditions = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._speedCalculationMethod = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._raceProfile = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._cleryType = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._paymentOption = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._paymentOrganization = new QuaveVik.Zalvero.DataObjects.Organization();
            this._trackingCategory = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            this._signatureTaken = new QuaveVik.Zalvero.DataObjects.GenericCodeDescription();
            // A fresh list per instance means two reports never share one list unless a caller
            // assigns the same list to both through the setters.
            this._offenseList = new System.Collections.Generic.List<QuaveVik.Zalvero.DataObjects.Offense>();
            this._involvedEntitiesList = new System.Collections.Generic.List<QuaveVik.Zalvero.DataObjects.InvolvedEntity>();
        }
        
        /// <summary>
        /// Returns null until assigned, since the backing field has no initializer.
        /// </summary>
        public string CallNumber {
            get {
                return this._callNumber;
            }
            set {
                this._callNumber = value;
            }
        }
        
        /// <summary>
        /// Stored as given; negative or zero values are accepted.
        /// </summary>
        public int CallVehicleSequence {
            get {
                return this._callVehicleSequence;
            }
            set {
                this._callVehicleSequence = value;
            }
        }
        
        public string ReferencedArrestNumber {
            get {
                return this._referencedArrestNumber;
            }
            set {
                this._referencedArrestNumber = value;
            }
        }
        
        public string ReferencedIncidentNumber {
            get {
                return this._referencedIncidentNumber;
            }
            set {
                this._referencedIncidentNumber = value;
            }
        }
        
        public int ReferencedIncidentOffenderSequence {
            get {
                return this._referencedIncidentOffenderSequence;
            }
            set {
                this._referencedIncidentOffenderSequence = value;
            }
        }
        
        public string ReferencedAccidentNumber {
            get {
                return this._referencedAccidentNumber;
            }
            set {
                this._referencedAccidentNumber = value;
            }
        }
        
        public int ReferencedAccidentVehicleSequence {
            get {
                return this._referencedAccidentVehicleSequence;
            }
            set {
                this._referencedAccidentVehicleSequence = value;
            }
        }
        
        /// <summary>
        /// Any string is accepted, including null, which replaces the empty default; nothing ties
        /// it to CitationTime.
        /// </summary>
        public string CitationDate {
            get {
                return this._citationDate;
            }
            set {
                this._citationDate = value;
            }
        }
        
        public string CitationTime {
            get {
                return this._citationTime;
            }
            set {
                this._citationTime = value;
            }
        }
        
        /// <summary>
        /// The violation date is kept apart from the citation date, and no ordering between the two
        /// is checked.
        /// </summary>
        public string ViolationDate {
            get {
                return this._violationDate;
            }
            set {
                this._violationDate = value;
            }
        }
        
        public string ViolationTime {
            get {
                return this._violationTime;
            }
            set {
                this._violationTime = value;
            }
        }
        
        /// <summary>
        /// Export date and time are plain strings; setting them does not change any other flag on
        /// the report.
        /// </summary>
        public string ExportedDate {
            get {
                return this._exportedDate;
            }
            set {
                this._exportedDate = value;
            }
        }
        
        public string ExportedTime {
            get {
                return this._exportedTime;
            }
            set {
                this._exportedTime = value;
            }
        }
        
        /// <summary>
        /// Setting a voided date does not change any other property here; voided state is just
        /// whatever these strings hold.
        /// </summary>
        public string VoidedDate {
            get {
                return this._voidedDate;
            }
            set {
                this._voidedDate = value;
            }
        }
        
        public string VoidedTime {
            get {
                return this._voidedTime;
            }
            set {
                this._voidedTime = value;
            }
        }
        
        /// <summary>
        /// The setter swaps the whole reference, so assigning null removes the empty instance made
        /// by the constructor and later reads return null.
        /// </summary>
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription CitationType {
            get {
                return this._citationType;
            }
            set {
                this._citationType = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription TicketIssuedTo {
            get {
                return this._ticketIssuedTo;
            }
            set {
                this._ticketIssuedTo = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription TicketIssueMethod {
            get {
                return this._ticketIssueMethod;
            }
            set {
                this._ticketIssueMethod = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription RoadConditions {
            get {
                return this._roadConditions;
            }
            set {
                this._roadConditions = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription WeatherVisibility {
            get {
                return this._weatherVisibility;
            }
            set {
                this._weatherVisibility = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription TrafficConditions {
            get {
                return this._trafficConditions;
            }
            set {
                this._trafficConditions = value;
            }
        }
        
        /// <summary>
        /// This flag is not linked to ReferencedAccidentNumber; either can be set without the
        /// other.
        /// </summary>
        public bool AccidentInvolved {
            get {
                return this._accidentInvolved;
            }
            set {
                this._accidentInvolved = value;
            }
        }
        
        /// <summary>
        /// The reported figure is stored apart from ActualSpeed, and the two may differ freely.
        /// </summary>
        public int ReportedSpeed {
            get {
                return this._reportedSpeed;
            }
            set {
                this._reportedSpeed = value;
            }
        }
        
        public int ActualSpeed {
            get {
                return this._actualSpeed;
            }
            set {
                this._actualSpeed = value;
            }
        }
        
        /// <summary>
        /// A limit of 0 is both the default and an accepted value.
        /// </summary>
        public int SpeedLimit {
            get {
                return this._speedLimit;
            }
            set {
                this._speedLimit = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription SpeedCalculationMethod {
            get {
                return this._speedCalculationMethod;
            }
            set {
                this._speedCalculationMethod = value;
            }
        }
        
        public bool SpeedLimitPosted {
            get {
                return this._speedLimitPosted;
            }
            set {
                this._speedLimitPosted = value;
            }
        }
        
        /// <summary>
        /// The sealed flag does not lock the object: every setter keeps working when it is true.
        /// </summary>
        public bool CitationSealed {
            get {
                return this._citationSealed;
            }
            set {
                this._citationSealed = value;
            }
        }
        
        /// <summary>
        /// Like the other code-description properties, this returns the constructor's empty
        /// instance until a caller replaces it.
        /// </summary>
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription RaceProfile {
            get {
                return this._raceProfile;
            }
            set {
                this._raceProfile = value;
            }
        }
        
        public bool VehicleSearched {
            get {
                return this._vehicleSearched;
            }
            set {
                this._vehicleSearched = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription CleryType {
            get {
                return this._cleryType;
            }
            set {
                this._cleryType = value;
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
        
        public string InspectionNumber {
            get {
                return this._inspectionNumber;
            }
            set {
                this._inspectionNumber = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription PaymentOption {
            get {
                return this._paymentOption;
            }
            set {
                this._paymentOption = value;
            }
        }
        
        /// <summary>
        /// Returns the Organization made in the constructor until replaced; assigning null is
        /// accepted.
        /// </summary>
        public QuaveVik.Zalvero.DataObjects.Organization PaymentOrganization {
            get {
                return this._paymentOrganization;
            }
            set {
                this._paymentOrganization = value;
            }
        }
        
        /// <summary>
        /// The three electronic-citation flags are independent; for example, printed and invalid
        /// can both be true at once.
        /// </summary>
        public bool ECitation {
            get {
                return this._eCitation;
            }
            set {
                this._eCitation = value;
            }
        }
        
        public bool ECitationPrinted {
            get {
                return this._eCitationPrinted;
            }
            set {
                this._eCitationPrinted = value;
            }
        }
        
        public bool ECitationInvalid {
            get {
                return this._eCitationInvalid;
            }
            set {
                this._eCitationInvalid = value;
            }
        }
        
        public bool IsDirty {
            get {
                return this._isDirty;
            }
            set {
                this._isDirty = value;
            }
        }
        
        public bool PhotoLicenseShown {
            get {
                return this._photoLicenseShown;
            }
            set {
                this._photoLicenseShown = value;
            }
        }
        
        /// <summary>
        /// Only a stored flag; nothing in this class assigns or checks a number based on it.
        /// </summary>
        public bool ClientAssignedNumber {
            get {
                return this._clientAssignedNumber;
            }
            set {
                this._clientAssignedNumber = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription TrackingCategory {
            get {
                return this._trackingCategory;
            }
            set {
                this._trackingCategory = value;
            }
        }
        
        public QuaveVik.Zalvero.DataObjects.GenericCodeDescription SignatureTaken {
            get {
                return this._signatureTaken;
            }
            set {
                this._signatureTaken = value;
            }
        }
        
        /// <summary>
        /// XML serialization writes this list as an Offenses element with one Offense child per
        /// item, and reads it back from the same names.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName="Offenses")]
        [System.Xml.Serialization.XmlArrayItem(ElementName="Offense")]
        public System.Collections.Generic.List<QuaveVik.Zalvero.DataObjects.Offense> Offenses {
            get {
                return this._offenseList;
            }
            // The given list is stored by reference, so later changes a caller makes to that list
            // show through this report.
            set {
                this._offenseList = value;
            }
        }
        
        /// <summary>
        /// Serialized as an InvolvedEntities element wrapping one InvolvedEntity element per item.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName="InvolvedEntities")]
        [System.Xml.Serialization.XmlArrayItem(ElementName="InvolvedEntity")]
        public System.Collections.Generic.List<QuaveVik.Zalvero.DataObjects.InvolvedEntity> InvolvedEntities {
            get {
                return this._involvedEntitiesList;
            }
            // As with Offenses, the caller's list is kept by reference, and assigning null makes
            // the getter return null.
            set {
                this._involvedEntitiesList = value;
            }
        }
    }
}
