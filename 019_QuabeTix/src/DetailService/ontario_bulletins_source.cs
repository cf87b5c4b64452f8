namespace QuabeTix.DetailService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonNameTextType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TextType {
        
        private string reportingOrganizationTextField;
        
        private string commentTextField;
        
        private System.DateTime lastUpdatedTimeField;
        
        private bool lastUpdatedTimeFieldSpecified;
        
        private System.DateTime reportedDateField;
        
        private bool reportedDateFieldSpecified;
        
        private string sourceTextField;
        
        private System.DateTime lastUpdatedDateField;
        
        private bool lastUpdatedDateFieldSpecified;
        
        private System.DateTime expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private System.DateTime expirationTimeField;
        
        private bool expirationTimeFieldSpecified;
        
        private System.DateTime reportedTimeField;
        
        private bool reportedTimeFieldSpecified;
        
        private System.DateTime effectiveDateField;
        
        private bool effectiveDateFieldSpecified;
        
        private string sourceIDTextField;
        
        private System.DateTime effectiveTimeField;
        
        private bool effectiveTimeFieldSpecified;
        
        private string valueField;
        
        public TextType() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string reportingOrganizationText {
            get {
                return this.reportingOrganizationTextField;
            }
            set {
                this.reportingOrganizationTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string commentText {
            get {
                return this.commentTextField;
            }
            set {
                this.commentTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime lastUpdatedTime {
            get {
                return this.lastUpdatedTimeField;
            }
            set {
                this.lastUpdatedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastUpdatedTimeSpecified {
            get {
                return this.lastUpdatedTimeFieldSpecified;
            }
            set {
                this.lastUpdatedTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime reportedDate {
            get {
                return this.reportedDateField;
            }
            set {
                this.reportedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportedDateSpecified {
            get {
                return this.reportedDateFieldSpecified;
            }
            set {
                this.reportedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sourceText {
            get {
                return this.sourceTextField;
            }
            set {
                this.sourceTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastUpdatedDateSpecified {
            get {
                return this.lastUpdatedDateFieldSpecified;
            }
            set {
                this.lastUpdatedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime expirationTime {
            get {
                return this.expirationTimeField;
            }
            set {
                this.expirationTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationTimeSpecified {
            get {
                return this.expirationTimeFieldSpecified;
            }
            set {
                this.expirationTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime reportedTime {
            get {
                return this.reportedTimeField;
            }
            set {
                this.reportedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportedTimeSpecified {
            get {
                return this.reportedTimeFieldSpecified;
            }
            set {
                this.reportedTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime effectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveDateSpecified {
            get {
                return this.effectiveDateFieldSpecified;
            }
            set {
                this.effectiveDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sourceIDText {
            get {
                return this.sourceIDTextField;
            }
            set {
                this.sourceIDTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime effectiveTime {
            get {
                return this.effectiveTimeField;
            }
            set {
                this.effectiveTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveTimeSpecified {
            get {
                return this.effectiveTimeFieldSpecified;
            }
            set {
                this.effectiveTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PersonNameTextType : TextType {
        
        private string sequenceIDField;
        
        private bool personNameInitialIndicatorField;
        
        private bool personNameInitialIndicatorFieldSpecified;
        
        public PersonNameTextType() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sequenceID {
            get {
                return this.sequenceIDField;
            }
            set {
                this.sequenceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool personNameInitialIndicator {
            get {
                return this.personNameInitialIndicatorField;
            }
            set {
                this.personNameInitialIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool personNameInitialIndicatorSpecified {
            get {
                return this.personNameInitialIndicatorFieldSpecified;
            }
            set {
                this.personNameInitialIndicatorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentFactorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TargetType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentCategoryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentFormType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BookingTelephoneCallType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseParticipantsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseDispositionDecisionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseDispositionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CourtAppearanceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseClassificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntoxicationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MedicalConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonMedicalDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonBiometricDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CapabilityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonSocialDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalFeatureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonToothType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonDentalType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClothingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonPhysicalDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonAssignedIDDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SentenceDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JudicialOfficialBarMembershipType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DNALocusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BiometricType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FingerprintSetType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FingerprintType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DNAType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvidenceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VictimSubjectRelationshipType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InjuryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnimalBiteType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VictimType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatuteType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ViolatedStatuteType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NonStandardCodeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargeReportingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentDescriptiveMetadataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentControlMetadataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SentencingGuidelineType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargeDispositionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargeEnhancingFactorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargeClassificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrivingRestrictionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverAuthorizationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverLicensePermitType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverLicenseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RangeMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RangePersonHeightMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RangePersonWeightMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RangeAgeMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmploymentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UTMCoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MGRSCoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocaleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HighwayType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelativeLocationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrossStreetType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CriminalTraitDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleBrandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleEngineType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsuranceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LienType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyTitleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleTitleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConcealedCarryRestrictionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConcealedCarryAuthorizationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConcealedCarryPermitType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DecalType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObligationExemptionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObligationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FinancialObligationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyRegistrationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FirearmRegistrationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleRegistrationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BinaryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyDetailType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyPhysicalDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyAssignedIDDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FirearmType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrugType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleBasicsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BoatType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CommercialVehicleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AirCraftType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntellecualPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JewelryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JewelryStoneType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RealEstateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StructureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AffiliateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JurisdictionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsuredOrganizationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CourtType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CriminalOrganizationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FacilityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnforcementUnitType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleBranderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactRadioType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TelephoneNumberType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactInformationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CircularRegionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LongitudeCoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LatitudeCoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeographicCoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AreaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressGridType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressComponentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StreetType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BuildingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResidenceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonNameType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsuredPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisteredOffenderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JudicialOfficialType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseOfficialType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WitnessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnforcementOfficialType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubjectType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OccupantType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TitleStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConcealedCarryIssuingAuthorityIDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrivingJurisdictionAuthorityIDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonOtherIDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldInterviewType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArrestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PawnTransactionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BookingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceCallType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubmissionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CourtEventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BondType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BailType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CourtOrderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WarrantType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchWarrantType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverLicenseWithdrawalType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TermType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SentenceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PleaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerdictType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustodyTransferType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PassagePointType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduleDayType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeathInvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProgressType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SanctionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvictionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyTransactionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyDispositionType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SuperType {
        
        private string commentTextField;
        
        private System.DateTime lastUpdatedTimeField;
        
        private bool lastUpdatedTimeFieldSpecified;
        
        private System.DateTime reportedDateField;
        
        private bool reportedDateFieldSpecified;
        
        private System.DateTime effectiveDateField;
        
        private bool effectiveDateFieldSpecified;
        
        private System.DateTime lastUpdatedDateField;
        
        private bool lastUpdatedDateFieldSpecified;
        
        private System.DateTime expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private System.DateTime expirationTimeField;
        
        private bool expirationTimeFieldSpecified;
        
        private System.DateTime reportedTimeField;
        
        private bool reportedTimeFieldSpecified;
        
        private string sourceTextField;
        
        private string sourceIDTextField;
        
        private string reportingOrganizationTextField;
        
        private System.DateTime effectiveTimeField;
        
        private bool effectiveTimeFieldSpecified;
        
        public SuperType() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string commentText {
            get {
                return this.commentTextField;
            }
            set {
                this.commentTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime lastUpdatedTime {
            get {
                return this.lastUpdatedTimeField;
            }
            set {
                this.lastUpdatedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastUpdatedTimeSpecified {
            get {
                return this.lastUpdatedTimeFieldSpecified;
            }
            set {
                this.lastUpdatedTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime reportedDate {
            get {
                return this.reportedDateField;
            }
            set {
                this.reportedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportedDateSpecified {
            get {
                return this.reportedDateFieldSpecified;
            }
            set {
                this.reportedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime effectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveDateSpecified {
            get {
                return this.effectiveDateFieldSpecified;
            }
            set {
                this.effectiveDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastUpdatedDateSpecified {
            get {
                return this.lastUpdatedDateFieldSpecified;
            }
            set {
                this.lastUpdatedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime expirationTime {
            get {
                return this.expirationTimeField;
            }
            set {
                this.expirationTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationTimeSpecified {
            get {
                return this.expirationTimeFieldSpecified;
            }
            set {
                this.expirationTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime reportedTime {
            get {
                return this.reportedTimeField;
            }
            set {
                this.reportedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportedTimeSpecified {
            get {
                return this.reportedTimeFieldSpecified;
            }
            set {
                this.reportedTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sourceText {
            get {
                return this.sourceTextField;
            }
            set {
                this.sourceTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sourceIDText {
            get {
                return this.sourceIDTextField;
            }
            set {
                this.sourceIDTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string reportingOrganizationText {
            get {
                return this.reportingOrganizationTextField;
            }
            set {
                this.reportingOrganizationTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime effectiveTime {
            get {
                return this.effectiveTimeField;
            }
            set {
                this.effectiveTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveTimeSpecified {
            get {
                return this.effectiveTimeFieldSpecified;
            }
            set {
                this.effectiveTimeFieldSpecified = value;
            }
        }
    }
}
