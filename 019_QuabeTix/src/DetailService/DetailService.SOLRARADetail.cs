using System.Xml.Serialization;

namespace QuabeTix.DetailService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARADetail : SOLRARADetailResponse {
        
        private AlertType alertField;
        
        private ArrestType arrestField;
        
        private IncidentType incidentField;
        
        private WarrantType warrantField;
        
        private SubjectType subjectField;
        
        private OrganizationType organizationField;
        
        private LocationType locationField;
        
        private ResidenceType residenceField;
        
        private PropertyType propertyField;
        
        private VehicleType vehicleField;
        
        private AirCraftType aircraftField;
        
        private BoatType boatField;
        
        private CommercialVehicleType commercialVehicleField;
        
        private EnforcementUnitType enforcementUnitField;
        
        private PersonType personField;
        
        private MissingPersonType missingPersonField;
        
        private EnforcementOfficialType enforcementOfficialField;
        
        private ContactInformationType contactInformationField;
        
        private IncidentResponseType incidentResponseField;
        
        private PropertyDispositionType propertyDispositionField;
        
        private CriminalOrganizationType criminalOrganizationField;
        
        private VehicleBranderType vehicleBranderField;
        
        private CourtType courtField;
        
        private FacilityType facilityField;
        
        private InsuredOrganizationType insuredOrganizationField;
        
        private JudicialOfficialType judicialOfficialField;
        
        private CaseOfficialType caseOfficialField;
        
        private WitnessType witnessField;
        
        private VictimType victimField;
        
        private TargetType targetField;
        
        private RegisteredOffenderType registeredOffenderField;
        
        private OccupantType occupantField;
        
        private InsuredPersonType insuredPersonField;
        
        private DocumentType documentField;
        
        private BiometricType biometricField;
        
        private DNAType dNAField;
        
        private FingerprintSetType fingerprintSetField;
        
        private BiometricType fingerprintField;
        
        private PropertyRegistrationType propertyRegistrationField;
        
        private VehicleRegistrationType vehicleRegistrationField;
        
        private FirearmRegistrationType firearmRegistrationField;
        
        private AuthorizationType authorizationField;
        
        private ConcealedCarryAuthorizationType concealedCarryAuthorizationField;
        
        private ConcealedCarryPermitType concealedCarryPermitField;
        
        private EvidenceType evidenceField;
        
        private FirearmType firearmField;
        
        private DrugType drugField;
        
        private JewelryType jewelryField;
        
        private JewelryStoneType jewelryStoneField;
        
        private RealEstateType realEstateField;
        
        private SecurityType securityField;
        
        private StructureType structureField;
        
        private IntellecualPropertyType intellectualPropertyField;
        
        private SearchWarrantType searchWarrantField;
        
        private PassagePointType passagePointField;
        
        private ConvictionType convictionField;
        
        private FieldInterviewType fieldInterviewField;
        
        private PawnTransactionType pawnTransactionField;
        
        private ServiceCallType serviceCallField;
        
        private VerdictType verdictField;
        
        private CustodyTransferType custodyTransferField;
        
        private PleaType pleaField;
        
        private CaseType caseField;
        
        private BookingType bookingField;
        
        private ForceType forceField;
        
        private SanctionType sanctionField;
        
        private SentenceType sentenceField;
        
        private ConditionType conditionField;
        
        private PropertyTransactionType propertyTransactionField;
        
        private ReleaseType releaseField;
        
        private ScheduleDayType scheduleDayField;
        
        private BailType bailField;
        
        private DriverLicenseWithdrawalType driverLicenseWithdrawalField;
        
        private CourtEventType courtEventField;
        
        private SubmissionType submissionField;
        
        private ProgressType progressField;
        
        private TermType termField;
        
        private BondType bondField;
        
        private DeathInvestigationType deathInvestigationField;
        
        private VersionResult versionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public AlertType Alert {
            get {
                return this.alertField;
            }
            set {
                this.alertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public ArrestType Arrest {
            get {
                return this.arrestField;
            }
            set {
                this.arrestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public IncidentType Incident {
            get {
                return this.incidentField;
            }
            set {
                this.incidentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public WarrantType Warrant {
            get {
                return this.warrantField;
            }
            set {
                this.warrantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SubjectType Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType Organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ResidenceType Residence {
            get {
                return this.residenceField;
            }
            set {
                this.residenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType Property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public VehicleType Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public AirCraftType Aircraft {
            get {
                return this.aircraftField;
            }
            set {
                this.aircraftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public BoatType Boat {
            get {
                return this.boatField;
            }
            set {
                this.boatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public CommercialVehicleType CommercialVehicle {
            get {
                return this.commercialVehicleField;
            }
            set {
                this.commercialVehicleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public EnforcementUnitType EnforcementUnit {
            get {
                return this.enforcementUnitField;
            }
            set {
                this.enforcementUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PersonType Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public MissingPersonType MissingPerson {
            get {
                return this.missingPersonField;
            }
            set {
                this.missingPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public EnforcementOfficialType EnforcementOfficial {
            get {
                return this.enforcementOfficialField;
            }
            set {
                this.enforcementOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ContactInformationType ContactInformation {
            get {
                return this.contactInformationField;
            }
            set {
                this.contactInformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public IncidentResponseType IncidentResponse {
            get {
                return this.incidentResponseField;
            }
            set {
                this.incidentResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyDispositionType PropertyDisposition {
            get {
                return this.propertyDispositionField;
            }
            set {
                this.propertyDispositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CriminalOrganizationType CriminalOrganization {
            get {
                return this.criminalOrganizationField;
            }
            set {
                this.criminalOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public VehicleBranderType VehicleBrander {
            get {
                return this.vehicleBranderField;
            }
            set {
                this.vehicleBranderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CourtType Court {
            get {
                return this.courtField;
            }
            set {
                this.courtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public FacilityType Facility {
            get {
                return this.facilityField;
            }
            set {
                this.facilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public InsuredOrganizationType InsuredOrganization {
            get {
                return this.insuredOrganizationField;
            }
            set {
                this.insuredOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public JudicialOfficialType JudicialOfficial {
            get {
                return this.judicialOfficialField;
            }
            set {
                this.judicialOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CaseOfficialType CaseOfficial {
            get {
                return this.caseOfficialField;
            }
            set {
                this.caseOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public WitnessType Witness {
            get {
                return this.witnessField;
            }
            set {
                this.witnessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public VictimType Victim {
            get {
                return this.victimField;
            }
            set {
                this.victimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public TargetType Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public RegisteredOffenderType RegisteredOffender {
            get {
                return this.registeredOffenderField;
            }
            set {
                this.registeredOffenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public OccupantType Occupant {
            get {
                return this.occupantField;
            }
            set {
                this.occupantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public InsuredPersonType InsuredPerson {
            get {
                return this.insuredPersonField;
            }
            set {
                this.insuredPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public DocumentType Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public BiometricType Biometric {
            get {
                return this.biometricField;
            }
            set {
                this.biometricField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public DNAType DNA {
            get {
                return this.dNAField;
            }
            set {
                this.dNAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public FingerprintSetType FingerprintSet {
            get {
                return this.fingerprintSetField;
            }
            set {
                this.fingerprintSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public BiometricType Fingerprint {
            get {
                return this.fingerprintField;
            }
            set {
                this.fingerprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyRegistrationType PropertyRegistration {
            get {
                return this.propertyRegistrationField;
            }
            set {
                this.propertyRegistrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public VehicleRegistrationType VehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public FirearmRegistrationType FirearmRegistration {
            get {
                return this.firearmRegistrationField;
            }
            set {
                this.firearmRegistrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public AuthorizationType Authorization {
            get {
                return this.authorizationField;
            }
            set {
                this.authorizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public ConcealedCarryAuthorizationType ConcealedCarryAuthorization {
            get {
                return this.concealedCarryAuthorizationField;
            }
            set {
                this.concealedCarryAuthorizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public ConcealedCarryPermitType ConcealedCarryPermit {
            get {
                return this.concealedCarryPermitField;
            }
            set {
                this.concealedCarryPermitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public EvidenceType Evidence {
            get {
                return this.evidenceField;
            }
            set {
                this.evidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public FirearmType Firearm {
            get {
                return this.firearmField;
            }
            set {
                this.firearmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public DrugType Drug {
            get {
                return this.drugField;
            }
            set {
                this.drugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public JewelryType Jewelry {
            get {
                return this.jewelryField;
            }
            set {
                this.jewelryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public JewelryStoneType JewelryStone {
            get {
                return this.jewelryStoneField;
            }
            set {
                this.jewelryStoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public RealEstateType RealEstate {
            get {
                return this.realEstateField;
            }
            set {
                this.realEstateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SecurityType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public StructureType Structure {
            get {
                return this.structureField;
            }
            set {
                this.structureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IntellecualPropertyType IntellectualProperty {
            get {
                return this.intellectualPropertyField;
            }
            set {
                this.intellectualPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public SearchWarrantType SearchWarrant {
            get {
                return this.searchWarrantField;
            }
            set {
                this.searchWarrantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public PassagePointType PassagePoint {
            get {
                return this.passagePointField;
            }
            set {
                this.passagePointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ConvictionType Conviction {
            get {
                return this.convictionField;
            }
            set {
                this.convictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public FieldInterviewType FieldInterview {
            get {
                return this.fieldInterviewField;
            }
            set {
                this.fieldInterviewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public PawnTransactionType PawnTransaction {
            get {
                return this.pawnTransactionField;
            }
            set {
                this.pawnTransactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ServiceCallType ServiceCall {
            get {
                return this.serviceCallField;
            }
            set {
                this.serviceCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public VerdictType Verdict {
            get {
                return this.verdictField;
            }
            set {
                this.verdictField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CustodyTransferType CustodyTransfer {
            get {
                return this.custodyTransferField;
            }
            set {
                this.custodyTransferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PleaType Plea {
            get {
                return this.pleaField;
            }
            set {
                this.pleaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CaseType Case {
            get {
                return this.caseField;
            }
            set {
                this.caseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public BookingType Booking {
            get {
                return this.bookingField;
            }
            set {
                this.bookingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ForceType Force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SanctionType Sanction {
            get {
                return this.sanctionField;
            }
            set {
                this.sanctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SentenceType Sentence {
            get {
                return this.sentenceField;
            }
            set {
                this.sentenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ConditionType Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyTransactionType PropertyTransaction {
            get {
                return this.propertyTransactionField;
            }
            set {
                this.propertyTransactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ReleaseType Release {
            get {
                return this.releaseField;
            }
            set {
                this.releaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ScheduleDayType ScheduleDay {
            get {
                return this.scheduleDayField;
            }
            set {
                this.scheduleDayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public BailType Bail {
            get {
                return this.bailField;
            }
            set {
                this.bailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public DriverLicenseWithdrawalType DriverLicenseWithdrawal {
            get {
                return this.driverLicenseWithdrawalField;
            }
            set {
                this.driverLicenseWithdrawalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CourtEventType CourtEvent {
            get {
                return this.courtEventField;
            }
            set {
                this.courtEventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SubmissionType Submission {
            get {
                return this.submissionField;
            }
            set {
                this.submissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ProgressType Progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TermType Term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public BondType Bond {
            get {
                return this.bondField;
            }
            set {
                this.bondField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public DeathInvestigationType DeathInvestigation {
            get {
                return this.deathInvestigationField;
            }
            set {
                this.deathInvestigationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public VersionResult Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARADetailMessage : SOLRARADetailResponse {
        
        private string messageField;
        
        private MessageCategory categoryField;
        
        private bool categoryFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public MessageCategory Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified {
            get {
                return this.categoryFieldSpecified;
            }
            set {
                this.categoryFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAlertCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAlertCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetArrestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetArrestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetIncidentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetIncidentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetWarrantCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWarrantCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetSubjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSubjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetOrganizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetOrganizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetOrganizationByORICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetOrganizationByORICompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLocationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLocationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetResidenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetResidenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SOLRARADetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SOLRARADetailResponse)(this.results[0]));
            }
        }
    }
}
