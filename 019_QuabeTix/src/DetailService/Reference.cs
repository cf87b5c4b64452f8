namespace QuabeTix.DetailService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PropertyAssignedIDDetailsType : SuperType {
        
        private IDType[] propertySerialIDField;
        
        private IDType propertyVisibleIDField;
        
        private IDType[] propertyNCICIDField;
        
        private IDType propertyOwnerAppliedIDField;
        
        private IDType propertyBarCodeIDField;
        
        private IDType propertyReceiptIDField;
        
        private IDType[] propertyOtherIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertySerialID")]
        public IDType[] PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PropertyVisibleID {
            get {
                return this.propertyVisibleIDField;
            }
            set {
                this.propertyVisibleIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyNCICID")]
        public IDType[] PropertyNCICID {
            get {
                return this.propertyNCICIDField;
            }
            set {
                this.propertyNCICIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PropertyOwnerAppliedID {
            get {
                return this.propertyOwnerAppliedIDField;
            }
            set {
                this.propertyOwnerAppliedIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PropertyBarCodeID {
            get {
                return this.propertyBarCodeIDField;
            }
            set {
                this.propertyBarCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PropertyReceiptID {
            get {
                return this.propertyReceiptIDField;
            }
            set {
                this.propertyReceiptIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyOtherID")]
        public IDType[] PropertyOtherID {
            get {
                return this.propertyOtherIDField;
            }
            set {
                this.propertyOtherIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PropertyDispositionType : ActivityType {
        
        private string propertyDispositionCodeField;
        
        private LocationType propertyDispositionLocationField;
        
        private OrganizationType propertyMovingOrganizationField;
        
        private OrganizationType propertyHoldingOrganizationField;
        
        /// <remarks/>
        public string PropertyDispositionCode {
            get {
                return this.propertyDispositionCodeField;
            }
            set {
                this.propertyDispositionCodeField = value;
            }
        }
        
        /// <remarks/>
        public LocationType PropertyDispositionLocation {
            get {
                return this.propertyDispositionLocationField;
            }
            set {
                this.propertyDispositionLocationField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType PropertyMovingOrganization {
            get {
                return this.propertyMovingOrganizationField;
            }
            set {
                this.propertyMovingOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType PropertyHoldingOrganization {
            get {
                return this.propertyHoldingOrganizationField;
            }
            set {
                this.propertyHoldingOrganizationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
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
    public partial class ActivityType : SuperType {
        
        private IDType activityIDField;
        
        private TextType activityTypeTextField;
        
        private TextType activityDescriptionTextField;
        
        private TextType activityReasonTextField;
        
        private System.DateTime activityDateField;

        private bool activityDateFieldSpecified;

        private System.DateTime activityTimeField;

        private bool activityTimeFieldSpecified;

        private System.DateTime activityEndDateField;

        private bool activityEndDateFieldSpecified;

        private System.DateTime activityEndTimeField;

        private bool activityEndTimeFieldSpecified;

        private bool activityCompletedIndicatorField;

        private bool activityCompletedIndicatorFieldSpecified;

        private StatusType activityStatusField;
        
        private TextType activityResultTextField;
        
        private System.DateTime activityResultDateField;

        private bool activityResultDateFieldSpecified;

        private System.DateTime activityResultTimeField;

        private bool activityResultTimeFieldSpecified;

        private TextType activityCommentTextField;

        private bool activityUpdateIndicatorField;

        private bool activityUpdateIndicatorFieldSpecified;

        private PersonType activityApprovalPersonField;
        
        private PersonType[] activityAssistingPersonField;
        
        private OrganizationType activityClearerOrganizationField;
        
        private PersonType activityClearerPersonField;
        
        private PersonType[] activityComplainantPersonField;
        
        private CourtType activityCourtField;
        
        private CaseType activityCrimeCaseField;
        
        private ChargeType[] activityCrimePotentialChargeField;
        
        private LocationType[] activityDetainedLocationField;
        
        private LocationType activityDispatchLocationField;
        
        private PersonType activityDispatcherField;
        
        private DocumentType activityDispositionField;
        
        private PersonType activityDistrictAttorneyField;
        
        private PersonType activityIssuingJudgeField;
        
        private EnforcementOfficialType activityOfficialEnforcementField;
        
        private OrganizationType activityPrimaryOrganizationField;
        
        private PersonType[] activityReporterField;
        
        private OrganizationType activityReportingOrganizationField;
        
        private OrganizationType activityResponsibleOrganizationField;
        
        private OrganizationType activitySecondaryServiceAgencyField;
        
        private PropertyType[] activitySeizedPropertyField;
        
        private OrganizationType activityDocumentServerOrganizationField;
        
        private PersonType activityDocumentServerPersonField;
        
        private SubjectType[] activitySuspectField;
        
        private PersonType[] activityUnknownAffiliateField;
        
        private ForceType[] activityUsedForceField;
        
        private OrganizationType activityDocumentValidatorOrganizationField;
        
        private PersonType activityDocumentValidatorPersonField;
        
        private PersonType[] activityVehicleOperatorField;
        
        private WitnessType[] activityWitnessField;
        
        /// <remarks/>
        public IDType ActivityID {
            get {
                return this.activityIDField;
            }
            set {
                this.activityIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType ActivityTypeText {
            get {
                return this.activityTypeTextField;
            }
            set {
                this.activityTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ActivityDescriptionText {
            get {
                return this.activityDescriptionTextField;
            }
            set {
                this.activityDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ActivityReasonText {
            get {
                return this.activityReasonTextField;
            }
            set {
                this.activityReasonTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityDateSpecified {
            get {
                return this.activityDateFieldSpecified;
            }
            set {
                this.activityDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ActivityTime {
            get {
                return this.activityTimeField;
            }
            set {
                this.activityTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityTimeSpecified {
            get {
                return this.activityTimeFieldSpecified;
            }
            set {
                this.activityTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ActivityEndDate {
            get {
                return this.activityEndDateField;
            }
            set {
                this.activityEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityEndDateSpecified {
            get {
                return this.activityEndDateFieldSpecified;
            }
            set {
                this.activityEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ActivityEndTime {
            get {
                return this.activityEndTimeField;
            }
            set {
                this.activityEndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityEndTimeSpecified {
            get {
                return this.activityEndTimeFieldSpecified;
            }
            set {
                this.activityEndTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ActivityCompletedIndicator {
            get {
                return this.activityCompletedIndicatorField;
            }
            set {
                this.activityCompletedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityCompletedIndicatorSpecified {
            get {
                return this.activityCompletedIndicatorFieldSpecified;
            }
            set {
                this.activityCompletedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public StatusType ActivityStatus {
            get {
                return this.activityStatusField;
            }
            set {
                this.activityStatusField = value;
            }
        }
        
        /// <remarks/>
        public TextType ActivityResultText {
            get {
                return this.activityResultTextField;
            }
            set {
                this.activityResultTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ActivityResultDate {
            get {
                return this.activityResultDateField;
            }
            set {
                this.activityResultDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityResultDateSpecified {
            get {
                return this.activityResultDateFieldSpecified;
            }
            set {
                this.activityResultDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ActivityResultTime {
            get {
                return this.activityResultTimeField;
            }
            set {
                this.activityResultTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityResultTimeSpecified {
            get {
                return this.activityResultTimeFieldSpecified;
            }
            set {
                this.activityResultTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType ActivityCommentText {
            get {
                return this.activityCommentTextField;
            }
            set {
                this.activityCommentTextField = value;
            }
        }
        
        /// <remarks/>
        public bool ActivityUpdateIndicator {
            get {
                return this.activityUpdateIndicatorField;
            }
            set {
                this.activityUpdateIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityUpdateIndicatorSpecified {
            get {
                return this.activityUpdateIndicatorFieldSpecified;
            }
            set {
                this.activityUpdateIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PersonType ActivityApprovalPerson {
            get {
                return this.activityApprovalPersonField;
            }
            set {
                this.activityApprovalPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityAssistingPerson")]
        public PersonType[] ActivityAssistingPerson {
            get {
                return this.activityAssistingPersonField;
            }
            set {
                this.activityAssistingPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityClearer.Organization")]
        public OrganizationType ActivityClearerOrganization {
            get {
                return this.activityClearerOrganizationField;
            }
            set {
                this.activityClearerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityClearer.Person")]
        public PersonType ActivityClearerPerson {
            get {
                return this.activityClearerPersonField;
            }
            set {
                this.activityClearerPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityComplainantPerson")]
        public PersonType[] ActivityComplainantPerson {
            get {
                return this.activityComplainantPersonField;
            }
            set {
                this.activityComplainantPersonField = value;
            }
        }
        
        /// <remarks/>
        public CourtType ActivityCourt {
            get {
                return this.activityCourtField;
            }
            set {
                this.activityCourtField = value;
            }
        }
        
        /// <remarks/>
        public CaseType ActivityCrimeCase {
            get {
                return this.activityCrimeCaseField;
            }
            set {
                this.activityCrimeCaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityCrimePotentialCharge")]
        public ChargeType[] ActivityCrimePotentialCharge {
            get {
                return this.activityCrimePotentialChargeField;
            }
            set {
                this.activityCrimePotentialChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityDetainedLocation")]
        public LocationType[] ActivityDetainedLocation {
            get {
                return this.activityDetainedLocationField;
            }
            set {
                this.activityDetainedLocationField = value;
            }
        }
        
        /// <remarks/>
        public LocationType ActivityDispatchLocation {
            get {
                return this.activityDispatchLocationField;
            }
            set {
                this.activityDispatchLocationField = value;
            }
        }
        
        /// <remarks/>
        public PersonType ActivityDispatcher {
            get {
                return this.activityDispatcherField;
            }
            set {
                this.activityDispatcherField = value;
            }
        }
        
        /// <remarks/>
        public DocumentType ActivityDisposition {
            get {
                return this.activityDispositionField;
            }
            set {
                this.activityDispositionField = value;
            }
        }
        
        /// <remarks/>
        public PersonType ActivityDistrictAttorney {
            get {
                return this.activityDistrictAttorneyField;
            }
            set {
                this.activityDistrictAttorneyField = value;
            }
        }
        
        /// <remarks/>
        public PersonType ActivityIssuingJudge {
            get {
                return this.activityIssuingJudgeField;
            }
            set {
                this.activityIssuingJudgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityOfficial.Enforcement")]
        public EnforcementOfficialType ActivityOfficialEnforcement {
            get {
                return this.activityOfficialEnforcementField;
            }
            set {
                this.activityOfficialEnforcementField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType ActivityPrimaryOrganization {
            get {
                return this.activityPrimaryOrganizationField;
            }
            set {
                this.activityPrimaryOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityReporter")]
        public PersonType[] ActivityReporter {
            get {
                return this.activityReporterField;
            }
            set {
                this.activityReporterField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType ActivityReportingOrganization {
            get {
                return this.activityReportingOrganizationField;
            }
            set {
                this.activityReportingOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType ActivityResponsibleOrganization {
            get {
                return this.activityResponsibleOrganizationField;
            }
            set {
                this.activityResponsibleOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType ActivitySecondaryServiceAgency {
            get {
                return this.activitySecondaryServiceAgencyField;
            }
            set {
                this.activitySecondaryServiceAgencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivitySeizedProperty")]
        public PropertyType[] ActivitySeizedProperty {
            get {
                return this.activitySeizedPropertyField;
            }
            set {
                this.activitySeizedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityDocumentServer.Organization")]
        public OrganizationType ActivityDocumentServerOrganization {
            get {
                return this.activityDocumentServerOrganizationField;
            }
            set {
                this.activityDocumentServerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityDocumentServer.Person")]
        public PersonType ActivityDocumentServerPerson {
            get {
                return this.activityDocumentServerPersonField;
            }
            set {
                this.activityDocumentServerPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivitySuspect")]
        public SubjectType[] ActivitySuspect {
            get {
                return this.activitySuspectField;
            }
            set {
                this.activitySuspectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityUnknownAffiliate")]
        public PersonType[] ActivityUnknownAffiliate {
            get {
                return this.activityUnknownAffiliateField;
            }
            set {
                this.activityUnknownAffiliateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityUsedForce")]
        public ForceType[] ActivityUsedForce {
            get {
                return this.activityUsedForceField;
            }
            set {
                this.activityUsedForceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityDocumentValidator.Organization")]
        public OrganizationType ActivityDocumentValidatorOrganization {
            get {
                return this.activityDocumentValidatorOrganizationField;
            }
            set {
                this.activityDocumentValidatorOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityDocumentValidator.Person")]
        public PersonType ActivityDocumentValidatorPerson {
            get {
                return this.activityDocumentValidatorPersonField;
            }
            set {
                this.activityDocumentValidatorPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityVehicleOperator")]
        public PersonType[] ActivityVehicleOperator {
            get {
                return this.activityVehicleOperatorField;
            }
            set {
                this.activityVehicleOperatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityWitness")]
        public WitnessType[] ActivityWitness {
            get {
                return this.activityWitnessField;
            }
            set {
                this.activityWitnessField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class CourtType : OrganizationType {
        
        private TextType courtNameField;
        
        private TextType courtAdministrativeUnitTextField;
        
        private TextType courtDivisionTextField;
        
        private string courtTypeCodeField;
        
        private OrganizationType courtSupervisingAgencyField;
        
        /// <remarks/>
        public TextType CourtName {
            get {
                return this.courtNameField;
            }
            set {
                this.courtNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType CourtAdministrativeUnitText {
            get {
                return this.courtAdministrativeUnitTextField;
            }
            set {
                this.courtAdministrativeUnitTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CourtDivisionText {
            get {
                return this.courtDivisionTextField;
            }
            set {
                this.courtDivisionTextField = value;
            }
        }
        
        /// <remarks/>
        public string CourtTypeCode {
            get {
                return this.courtTypeCodeField;
            }
            set {
                this.courtTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType CourtSupervisingAgency {
            get {
                return this.courtSupervisingAgencyField;
            }
            set {
                this.courtSupervisingAgencyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class CaseType : ActivityType {
        
        private TextType caseTitleTextField;
        
        private TextType caseTypeTextField;
        
        private int caseYearDateField;

        private bool caseYearDateFieldSpecified;

        private IDType caseTrackingIDField;
        
        private IDType caseDocketIDField;
        
        private IDType caseOtherIDField;
        
        private ChargeType[] caseAmendedChargeField;
        
        private ChargeType[] caseChargeField;
        
        private CaseClassificationType caseClassificationField;
        
        private CourtType caseCourtField;
        
        private CourtEventType caseCourtEventField;
        
        private CaseDetailsType caseDetailsField;
        
        private CaseDispositionType caseDispositionField;
        
        private SubmissionType caseFilingField;
        
        private CourtEventType caseHearingField;
        
        private CaseParticipantsType caseParticipantsField;
        
        private StatusType caseStatusField;
        
        private CourtEventType caseTrialField;
        
        /// <remarks/>
        public TextType CaseTitleText {
            get {
                return this.caseTitleTextField;
            }
            set {
                this.caseTitleTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CaseTypeText {
            get {
                return this.caseTypeTextField;
            }
            set {
                this.caseTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public int CaseYearDate {
            get {
                return this.caseYearDateField;
            }
            set {
                this.caseYearDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseYearDateSpecified {
            get {
                return this.caseYearDateFieldSpecified;
            }
            set {
                this.caseYearDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IDType CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType CaseDocketID {
            get {
                return this.caseDocketIDField;
            }
            set {
                this.caseDocketIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType CaseOtherID {
            get {
                return this.caseOtherIDField;
            }
            set {
                this.caseOtherIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseAmendedCharge")]
        public ChargeType[] CaseAmendedCharge {
            get {
                return this.caseAmendedChargeField;
            }
            set {
                this.caseAmendedChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseCharge")]
        public ChargeType[] CaseCharge {
            get {
                return this.caseChargeField;
            }
            set {
                this.caseChargeField = value;
            }
        }
        
        /// <remarks/>
        public CaseClassificationType CaseClassification {
            get {
                return this.caseClassificationField;
            }
            set {
                this.caseClassificationField = value;
            }
        }
        
        /// <remarks/>
        public CourtType CaseCourt {
            get {
                return this.caseCourtField;
            }
            set {
                this.caseCourtField = value;
            }
        }
        
        /// <remarks/>
        public CourtEventType CaseCourtEvent {
            get {
                return this.caseCourtEventField;
            }
            set {
                this.caseCourtEventField = value;
            }
        }
        
        /// <remarks/>
        public CaseDetailsType CaseDetails {
            get {
                return this.caseDetailsField;
            }
            set {
                this.caseDetailsField = value;
            }
        }
        
        /// <remarks/>
        public CaseDispositionType CaseDisposition {
            get {
                return this.caseDispositionField;
            }
            set {
                this.caseDispositionField = value;
            }
        }
        
        /// <remarks/>
        public SubmissionType CaseFiling {
            get {
                return this.caseFilingField;
            }
            set {
                this.caseFilingField = value;
            }
        }
        
        /// <remarks/>
        public CourtEventType CaseHearing {
            get {
                return this.caseHearingField;
            }
            set {
                this.caseHearingField = value;
            }
        }
        
        /// <remarks/>
        public CaseParticipantsType CaseParticipants {
            get {
                return this.caseParticipantsField;
            }
            set {
                this.caseParticipantsField = value;
            }
        }
        
        /// <remarks/>
        public StatusType CaseStatus {
            get {
                return this.caseStatusField;
            }
            set {
                this.caseStatusField = value;
            }
        }
        
        /// <remarks/>
        public CourtEventType CaseTrial {
            get {
                return this.caseTrialField;
            }
            set {
                this.caseTrialField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ChargeType : SuperType {
        
        private IDType chargeIDField;
        
        private TextType chargeTextField;
        
        private IDType chargeSequenceIDField;
        
        private IDType[] chargeTrackingIDField;
        
        private TextType chargeDescriptionTextField;
        
        private TextType chargeLegalDescriptionTextField;
        
        private ChargeClassificationType chargeClassificationField;
        
        private int chargeCountQuantityField;

        private bool chargeCountQuantityFieldSpecified;

        private ChargeDispositionType chargeDispositionField;
        
        private System.DateTime chargeFilingDateField;

        private bool chargeFilingDateFieldSpecified;

        private OrganizationType chargeFilerOrganizationField;
        
        private PersonType chargeFilerPersonField;
        
        private DocumentType chargeInstrumentField;
        
        private DocumentType[] chargeModificationInstrumentField;
        
        private OrganizationType chargeOriginatorOrganizationField;
        
        private PersonType chargeOriginatorPersonField;
        
        private AmountType chargeRecommendedBailAmountField;
        
        private ChargeReportingType chargeReportingField;
        
        private StatusType chargeStatusField;
        
        private StatuteType chargeStatuteField;
        
        private VerdictType chargeVerdictField;
        
        private OrganizationType chargeModifierOrganizationField;
        
        private PersonType chargeModifierPersonField;
        
        private DocumentType chargeNarrativeField;
        
        /// <remarks/>
        public IDType ChargeID {
            get {
                return this.chargeIDField;
            }
            set {
                this.chargeIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeText {
            get {
                return this.chargeTextField;
            }
            set {
                this.chargeTextField = value;
            }
        }
        
        /// <remarks/>
        public IDType ChargeSequenceID {
            get {
                return this.chargeSequenceIDField;
            }
            set {
                this.chargeSequenceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeTrackingID")]
        public IDType[] ChargeTrackingID {
            get {
                return this.chargeTrackingIDField;
            }
            set {
                this.chargeTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeDescriptionText {
            get {
                return this.chargeDescriptionTextField;
            }
            set {
                this.chargeDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeLegalDescriptionText {
            get {
                return this.chargeLegalDescriptionTextField;
            }
            set {
                this.chargeLegalDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public ChargeClassificationType ChargeClassification {
            get {
                return this.chargeClassificationField;
            }
            set {
                this.chargeClassificationField = value;
            }
        }
        
        /// <remarks/>
        public int ChargeCountQuantity {
            get {
                return this.chargeCountQuantityField;
            }
            set {
                this.chargeCountQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeCountQuantitySpecified {
            get {
                return this.chargeCountQuantityFieldSpecified;
            }
            set {
                this.chargeCountQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ChargeDispositionType ChargeDisposition {
            get {
                return this.chargeDispositionField;
            }
            set {
                this.chargeDispositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ChargeFilingDate {
            get {
                return this.chargeFilingDateField;
            }
            set {
                this.chargeFilingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeFilingDateSpecified {
            get {
                return this.chargeFilingDateFieldSpecified;
            }
            set {
                this.chargeFilingDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeFiler.Organization")]
        public OrganizationType ChargeFilerOrganization {
            get {
                return this.chargeFilerOrganizationField;
            }
            set {
                this.chargeFilerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeFiler.Person")]
        public PersonType ChargeFilerPerson {
            get {
                return this.chargeFilerPersonField;
            }
            set {
                this.chargeFilerPersonField = value;
            }
        }
        
        /// <remarks/>
        public DocumentType ChargeInstrument {
            get {
                return this.chargeInstrumentField;
            }
            set {
                this.chargeInstrumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeModificationInstrument")]
        public DocumentType[] ChargeModificationInstrument {
            get {
                return this.chargeModificationInstrumentField;
            }
            set {
                this.chargeModificationInstrumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeOriginator.Organization")]
        public OrganizationType ChargeOriginatorOrganization {
            get {
                return this.chargeOriginatorOrganizationField;
            }
            set {
                this.chargeOriginatorOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeOriginator.Person")]
        public PersonType ChargeOriginatorPerson {
            get {
                return this.chargeOriginatorPersonField;
            }
            set {
                this.chargeOriginatorPersonField = value;
            }
        }
        
        /// <remarks/>
        public AmountType ChargeRecommendedBailAmount {
            get {
                return this.chargeRecommendedBailAmountField;
            }
            set {
                this.chargeRecommendedBailAmountField = value;
            }
        }
        
        /// <remarks/>
        public ChargeReportingType ChargeReporting {
            get {
                return this.chargeReportingField;
            }
            set {
                this.chargeReportingField = value;
            }
        }
        
        /// <remarks/>
        public StatusType ChargeStatus {
            get {
                return this.chargeStatusField;
            }
            set {
                this.chargeStatusField = value;
            }
        }
        
        /// <remarks/>
        public StatuteType ChargeStatute {
            get {
                return this.chargeStatuteField;
            }
            set {
                this.chargeStatuteField = value;
            }
        }
        
        /// <remarks/>
        public VerdictType ChargeVerdict {
            get {
                return this.chargeVerdictField;
            }
            set {
                this.chargeVerdictField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeModifier.Organization")]
        public OrganizationType ChargeModifierOrganization {
            get {
                return this.chargeModifierOrganizationField;
            }
            set {
                this.chargeModifierOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeModifier.Person")]
        public PersonType ChargeModifierPerson {
            get {
                return this.chargeModifierPersonField;
            }
            set {
                this.chargeModifierPersonField = value;
            }
        }
        
        /// <remarks/>
        public DocumentType ChargeNarrative {
            get {
                return this.chargeNarrativeField;
            }
            set {
                this.chargeNarrativeField = value;
            }
        }
    }
}
