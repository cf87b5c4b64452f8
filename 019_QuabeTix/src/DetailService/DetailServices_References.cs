namespace QuabeTix.DetailService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class SubmissionType : ActivityType {
        
        private OrganizationType submissionSubmitterOrganizationField;
        
        private PersonType submissionSubmitterPersonField;
        
        private System.DateTime submissionSubmittedDateField;

        private bool submissionSubmittedDateFieldSpecified;

        private System.DateTime submissionSubmittedTimeField;

        private bool submissionSubmittedTimeFieldSpecified;

        private OrganizationType submissionReceiverOrganizationField;

        private PersonType submissionReceiverPersonField;

        private System.DateTime submissionReceivedDateField;

        private bool submissionReceivedDateFieldSpecified;

        private System.DateTime submissionReceivedTimeField;

        private bool submissionReceivedTimeFieldSpecified;

        private ObligationType submissionFeeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubmissionSubmitter.Organization")]
        public OrganizationType SubmissionSubmitterOrganization {
            get {
                return this.submissionSubmitterOrganizationField;
            }
            set {
                this.submissionSubmitterOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubmissionSubmitter.Person")]
        public PersonType SubmissionSubmitterPerson {
            get {
                return this.submissionSubmitterPersonField;
            }
            set {
                this.submissionSubmitterPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SubmissionSubmittedDate {
            get {
                return this.submissionSubmittedDateField;
            }
            set {
                this.submissionSubmittedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubmissionSubmittedDateSpecified {
            get {
                return this.submissionSubmittedDateFieldSpecified;
            }
            set {
                this.submissionSubmittedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime SubmissionSubmittedTime {
            get {
                return this.submissionSubmittedTimeField;
            }
            set {
                this.submissionSubmittedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubmissionSubmittedTimeSpecified {
            get {
                return this.submissionSubmittedTimeFieldSpecified;
            }
            set {
                this.submissionSubmittedTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubmissionReceiver.Organization")]
        public OrganizationType SubmissionReceiverOrganization {
            get {
                return this.submissionReceiverOrganizationField;
            }
            set {
                this.submissionReceiverOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubmissionReceiver.Person")]
        public PersonType SubmissionReceiverPerson {
            get {
                return this.submissionReceiverPersonField;
            }
            set {
                this.submissionReceiverPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SubmissionReceivedDate {
            get {
                return this.submissionReceivedDateField;
            }
            set {
                this.submissionReceivedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubmissionReceivedDateSpecified {
            get {
                return this.submissionReceivedDateFieldSpecified;
            }
            set {
                this.submissionReceivedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime SubmissionReceivedTime {
            get {
                return this.submissionReceivedTimeField;
            }
            set {
                this.submissionReceivedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubmissionReceivedTimeSpecified {
            get {
                return this.submissionReceivedTimeFieldSpecified;
            }
            set {
                this.submissionReceivedTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ObligationType SubmissionFee {
            get {
                return this.submissionFeeField;
            }
            set {
                this.submissionFeeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class CaseParticipantsType : SuperType {
        
        private OrganizationType[] caseDefendantPartyOrganizationField;

        private PersonType[] caseDefendantPartyPersonField;

        private PropertyType[] caseDefendantPartyPropertyField;

        private CaseOfficialType[] caseDefenseAttorneyField;

        private OrganizationType[] caseInitiatingPartyOrganizationField;

        private PersonType[] caseInitiatingPartyPersonField;

        private PropertyType[] caseInitiatingPartyPropertyField;

        private CaseOfficialType caseJudgeField;

        private CaseOfficialType caseOfficialField;

        private CaseOfficialType caseOtherOfficialField;

        private OrganizationType[] caseOtherActorOrganizationField;

        private PersonType[] caseOtherActorPersonField;

        private PropertyType[] caseOtherActorPropertyField;

        private CaseOfficialType[] caseProsecutionAttorneyField;

        private OrganizationType[] caseRespondentPartyOrganizationField;

        private PersonType[] caseRespondentPartyPersonField;

        private PropertyType[] caseRespondentPartyPropertyField;

        private WitnessType[] caseWitnessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseDefendantParty.Organization")]
        public OrganizationType[] CaseDefendantPartyOrganization {
            get {
                return this.caseDefendantPartyOrganizationField;
            }
            set {
                this.caseDefendantPartyOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseDefendantParty.Person")]
        public PersonType[] CaseDefendantPartyPerson {
            get {
                return this.caseDefendantPartyPersonField;
            }
            set {
                this.caseDefendantPartyPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseDefendantParty.Property")]
        public PropertyType[] CaseDefendantPartyProperty {
            get {
                return this.caseDefendantPartyPropertyField;
            }
            set {
                this.caseDefendantPartyPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseDefenseAttorney")]
        public CaseOfficialType[] CaseDefenseAttorney {
            get {
                return this.caseDefenseAttorneyField;
            }
            set {
                this.caseDefenseAttorneyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseInitiatingParty.Organization")]
        public OrganizationType[] CaseInitiatingPartyOrganization {
            get {
                return this.caseInitiatingPartyOrganizationField;
            }
            set {
                this.caseInitiatingPartyOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseInitiatingParty.Person")]
        public PersonType[] CaseInitiatingPartyPerson {
            get {
                return this.caseInitiatingPartyPersonField;
            }
            set {
                this.caseInitiatingPartyPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseInitiatingParty.Property")]
        public PropertyType[] CaseInitiatingPartyProperty {
            get {
                return this.caseInitiatingPartyPropertyField;
            }
            set {
                this.caseInitiatingPartyPropertyField = value;
            }
        }
        
        /// <remarks/>
        public CaseOfficialType CaseJudge {
            get {
                return this.caseJudgeField;
            }
            set {
                this.caseJudgeField = value;
            }
        }
        
        /// <remarks/>
        public CaseOfficialType CaseOfficial {
            get {
                return this.caseOfficialField;
            }
            set {
                this.caseOfficialField = value;
            }
        }
        
        /// <remarks/>
        public CaseOfficialType CaseOtherOfficial {
            get {
                return this.caseOtherOfficialField;
            }
            set {
                this.caseOtherOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseOtherActor.Organization")]
        public OrganizationType[] CaseOtherActorOrganization {
            get {
                return this.caseOtherActorOrganizationField;
            }
            set {
                this.caseOtherActorOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseOtherActor.Person")]
        public PersonType[] CaseOtherActorPerson {
            get {
                return this.caseOtherActorPersonField;
            }
            set {
                this.caseOtherActorPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseOtherActor.Property")]
        public PropertyType[] CaseOtherActorProperty {
            get {
                return this.caseOtherActorPropertyField;
            }
            set {
                this.caseOtherActorPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseProsecutionAttorney")]
        public CaseOfficialType[] CaseProsecutionAttorney {
            get {
                return this.caseProsecutionAttorneyField;
            }
            set {
                this.caseProsecutionAttorneyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseRespondentParty.Organization")]
        public OrganizationType[] CaseRespondentPartyOrganization {
            get {
                return this.caseRespondentPartyOrganizationField;
            }
            set {
                this.caseRespondentPartyOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseRespondentParty.Person")]
        public PersonType[] CaseRespondentPartyPerson {
            get {
                return this.caseRespondentPartyPersonField;
            }
            set {
                this.caseRespondentPartyPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseRespondentParty.Property")]
        public PropertyType[] CaseRespondentPartyProperty {
            get {
                return this.caseRespondentPartyPropertyField;
            }
            set {
                this.caseRespondentPartyPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseWitness")]
        public WitnessType[] CaseWitness {
            get {
                return this.caseWitnessField;
            }
            set {
                this.caseWitnessField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldInterviewType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class IncidentType : ActivityType {
        
        private TextType[] incidentMethodDescriptionTextField;

        private SubjectType[] incidentSubjectField;

        private OrganizationType[] incidentSubjectOrganizationField;

        private WitnessType[] incidentWitnessField;

        private LocationType[] incidentLocationField;

        private ForceType[] incidentForceField;

        private EventType[] incidentEventField;

        private PropertyType[] incidentDamagedPropertyField;

        private PropertyType[] incidentStolenPropertyField;

        private PropertyType[] incidentSeizedPropertyField;

        private PropertyType[] incidentRecoveredPropertyField;

        private PropertyType[] incidentInvolvedPropertyField;

        private PropertyType[] incidentSubjectWeaponField;

        private TextType incidentInjuryLevelTextField;

        private TextType incidentNonPropertyItemTextField;

        private bool incidentOfficialPresentIndicatorField;

        private bool incidentOfficialPresentIndicatorFieldSpecified;

        private TextType incidentExceptionalClearanceTextField;

        private string incidentExceptionalClearanceCodeField;

        private System.DateTime incidentExceptionClearanceDateField;

        private bool incidentExceptionClearanceDateFieldSpecified;

        private QuantityType incidentStructuresEnteredQuantityField;

        private QuantityType incidentStolenVehicleQuantityField;

        private QuantityType incidentRecoveredVehicleQuantityField;

        private VictimType[] incidentVictimField;

        private ViolatedStatuteType[] incidentViolatedStatuteField;

        private IncidentCategoryType incidentCategoryField;

        private IncidentResponseType[] incidentResponseField;

        private string[] incidentLocationTypeCodeOhioField;

        private AssetType[] incidentDamagedAssetField;

        private AssetType[] incidentStolenAssetField;

        private AssetType[] incidentSeizedAssetField;

        private AssetType[] incidentRecoveredAssetField;

        private AssetType[] incidentInvolvedAssetField;

        private PassagePointType[] incidentEntryPointField;

        private PassagePointType[] incidentExitPointField;

        private bool incidentFollowUpIndicatorField;

        private bool incidentFollowUpIndicatorFieldSpecified;

        private string incidentExceptionalClearanceCodeOhioField;

        private string[] incidentMethodCodeOhioField;

        private bool incidentSupervisorAtSceneIndicatorField;

        private bool incidentSupervisorAtSceneIndicatorFieldSpecified;

        private TargetType[] incidentTargetField;

        private IncidentFactorType[] incidentFactorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentMethodDescriptionText", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType[] IncidentMethodDescriptionText {
            get {
                return this.incidentMethodDescriptionTextField;
            }
            set {
                this.incidentMethodDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentSubject", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SubjectType[] IncidentSubject {
            get {
                return this.incidentSubjectField;
            }
            set {
                this.incidentSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentSubjectOrganization", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType[] IncidentSubjectOrganization {
            get {
                return this.incidentSubjectOrganizationField;
            }
            set {
                this.incidentSubjectOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentWitness", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public WitnessType[] IncidentWitness {
            get {
                return this.incidentWitnessField;
            }
            set {
                this.incidentWitnessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentLocation", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType[] IncidentLocation {
            get {
                return this.incidentLocationField;
            }
            set {
                this.incidentLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentForce", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ForceType[] IncidentForce {
            get {
                return this.incidentForceField;
            }
            set {
                this.incidentForceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentEvent", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public EventType[] IncidentEvent {
            get {
                return this.incidentEventField;
            }
            set {
                this.incidentEventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentDamagedProperty", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] IncidentDamagedProperty {
            get {
                return this.incidentDamagedPropertyField;
            }
            set {
                this.incidentDamagedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentStolenProperty", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] IncidentStolenProperty {
            get {
                return this.incidentStolenPropertyField;
            }
            set {
                this.incidentStolenPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentSeizedProperty", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] IncidentSeizedProperty {
            get {
                return this.incidentSeizedPropertyField;
            }
            set {
                this.incidentSeizedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentRecoveredProperty", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] IncidentRecoveredProperty {
            get {
                return this.incidentRecoveredPropertyField;
            }
            set {
                this.incidentRecoveredPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentInvolvedProperty", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] IncidentInvolvedProperty {
            get {
                return this.incidentInvolvedPropertyField;
            }
            set {
                this.incidentInvolvedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentSubjectWeapon", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] IncidentSubjectWeapon {
            get {
                return this.incidentSubjectWeaponField;
            }
            set {
                this.incidentSubjectWeaponField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentInjuryLevelText {
            get {
                return this.incidentInjuryLevelTextField;
            }
            set {
                this.incidentInjuryLevelTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentNonPropertyItemText {
            get {
                return this.incidentNonPropertyItemTextField;
            }
            set {
                this.incidentNonPropertyItemTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentOfficialPresentIndicator {
            get {
                return this.incidentOfficialPresentIndicatorField;
            }
            set {
                this.incidentOfficialPresentIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentOfficialPresentIndicatorSpecified {
            get {
                return this.incidentOfficialPresentIndicatorFieldSpecified;
            }
            set {
                this.incidentOfficialPresentIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentExceptionalClearanceText {
            get {
                return this.incidentExceptionalClearanceTextField;
            }
            set {
                this.incidentExceptionalClearanceTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string IncidentExceptionalClearanceCode {
            get {
                return this.incidentExceptionalClearanceCodeField;
            }
            set {
                this.incidentExceptionalClearanceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="date")]
        public System.DateTime IncidentExceptionClearanceDate {
            get {
                return this.incidentExceptionClearanceDateField;
            }
            set {
                this.incidentExceptionClearanceDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentExceptionClearanceDateSpecified {
            get {
                return this.incidentExceptionClearanceDateFieldSpecified;
            }
            set {
                this.incidentExceptionClearanceDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public QuantityType IncidentStructuresEnteredQuantity {
            get {
                return this.incidentStructuresEnteredQuantityField;
            }
            set {
                this.incidentStructuresEnteredQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public QuantityType IncidentStolenVehicleQuantity {
            get {
                return this.incidentStolenVehicleQuantityField;
            }
            set {
                this.incidentStolenVehicleQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public QuantityType IncidentRecoveredVehicleQuantity {
            get {
                return this.incidentRecoveredVehicleQuantityField;
            }
            set {
                this.incidentRecoveredVehicleQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentVictim")]
        public VictimType[] IncidentVictim {
            get {
                return this.incidentVictimField;
            }
            set {
                this.incidentVictimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentViolatedStatute")]
        public ViolatedStatuteType[] IncidentViolatedStatute {
            get {
                return this.incidentViolatedStatuteField;
            }
            set {
                this.incidentViolatedStatuteField = value;
            }
        }
        
        /// <remarks/>
        public IncidentCategoryType IncidentCategory {
            get {
                return this.incidentCategoryField;
            }
            set {
                this.incidentCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentResponse")]
        public IncidentResponseType[] IncidentResponse {
            get {
                return this.incidentResponseField;
            }
            set {
                this.incidentResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentLocationTypeCode.Ohio")]
        public string[] IncidentLocationTypeCodeOhio {
            get {
                return this.incidentLocationTypeCodeOhioField;
            }
            set {
                this.incidentLocationTypeCodeOhioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentDamagedAsset")]
        public AssetType[] IncidentDamagedAsset {
            get {
                return this.incidentDamagedAssetField;
            }
            set {
                this.incidentDamagedAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentStolenAsset")]
        public AssetType[] IncidentStolenAsset {
            get {
                return this.incidentStolenAssetField;
            }
            set {
                this.incidentStolenAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentSeizedAsset")]
        public AssetType[] IncidentSeizedAsset {
            get {
                return this.incidentSeizedAssetField;
            }
            set {
                this.incidentSeizedAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentRecoveredAsset")]
        public AssetType[] IncidentRecoveredAsset {
            get {
                return this.incidentRecoveredAssetField;
            }
            set {
                this.incidentRecoveredAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentInvolvedAsset")]
        public AssetType[] IncidentInvolvedAsset {
            get {
                return this.incidentInvolvedAssetField;
            }
            set {
                this.incidentInvolvedAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentEntryPoint")]
        public PassagePointType[] IncidentEntryPoint {
            get {
                return this.incidentEntryPointField;
            }
            set {
                this.incidentEntryPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentExitPoint")]
        public PassagePointType[] IncidentExitPoint {
            get {
                return this.incidentExitPointField;
            }
            set {
                this.incidentExitPointField = value;
            }
        }
        
        /// <remarks/>
        public bool IncidentFollowUpIndicator {
            get {
                return this.incidentFollowUpIndicatorField;
            }
            set {
                this.incidentFollowUpIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentFollowUpIndicatorSpecified {
            get {
                return this.incidentFollowUpIndicatorFieldSpecified;
            }
            set {
                this.incidentFollowUpIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentExceptionalClearanceCode.Ohio")]
        public string IncidentExceptionalClearanceCodeOhio {
            get {
                return this.incidentExceptionalClearanceCodeOhioField;
            }
            set {
                this.incidentExceptionalClearanceCodeOhioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentMethodCode.Ohio")]
        public string[] IncidentMethodCodeOhio {
            get {
                return this.incidentMethodCodeOhioField;
            }
            set {
                this.incidentMethodCodeOhioField = value;
            }
        }
        
        /// <remarks/>
        public bool IncidentSupervisorAtSceneIndicator {
            get {
                return this.incidentSupervisorAtSceneIndicatorField;
            }
            set {
                this.incidentSupervisorAtSceneIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentSupervisorAtSceneIndicatorSpecified {
            get {
                return this.incidentSupervisorAtSceneIndicatorFieldSpecified;
            }
            set {
                this.incidentSupervisorAtSceneIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentTarget")]
        public TargetType[] IncidentTarget {
            get {
                return this.incidentTargetField;
            }
            set {
                this.incidentTargetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentFactor")]
        public IncidentFactorType[] IncidentFactor {
            get {
                return this.incidentFactorField;
            }
            set {
                this.incidentFactorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class IncidentCategoryType : SuperType {
        
        private bool incidentCriminalIndicatorField;
        
        private bool incidentCriminalIndicatorFieldSpecified;
        
        private TextType incidentCategoryTypeTextField;
        
        private string incidentCategoryTypeCodeField;
        
        private TextType incidentLevelTextField;
        
        private TextType incidentDayPeriodTextField;
        
        private bool incidentForceInvolvedIndicatorField;
        
        private bool incidentForceInvolvedIndicatorFieldSpecified;
        
        private bool incidentMinorInvolvedIndicatorField;
        
        private bool incidentMinorInvolvedIndicatorFieldSpecified;
        
        private bool incidentTrafficAccidentInvolvedIndicatorField;
        
        private bool incidentTrafficAccidentInvolvedIndicatorFieldSpecified;
        
        private bool incidentWeaponInvolvedIndicatorField;
        
        private bool incidentWeaponInvolvedIndicatorFieldSpecified;

        private string incidentLevelCodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentCriminalIndicator {
            get {
                return this.incidentCriminalIndicatorField;
            }
            set {
                this.incidentCriminalIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentCriminalIndicatorSpecified {
            get {
                return this.incidentCriminalIndicatorFieldSpecified;
            }
            set {
                this.incidentCriminalIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentCategoryTypeText {
            get {
                return this.incidentCategoryTypeTextField;
            }
            set {
                this.incidentCategoryTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string IncidentCategoryTypeCode {
            get {
                return this.incidentCategoryTypeCodeField;
            }
            set {
                this.incidentCategoryTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentLevelText {
            get {
                return this.incidentLevelTextField;
            }
            set {
                this.incidentLevelTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentDayPeriodText {
            get {
                return this.incidentDayPeriodTextField;
            }
            set {
                this.incidentDayPeriodTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentForceInvolvedIndicator {
            get {
                return this.incidentForceInvolvedIndicatorField;
            }
            set {
                this.incidentForceInvolvedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentForceInvolvedIndicatorSpecified {
            get {
                return this.incidentForceInvolvedIndicatorFieldSpecified;
            }
            set {
                this.incidentForceInvolvedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentMinorInvolvedIndicator {
            get {
                return this.incidentMinorInvolvedIndicatorField;
            }
            set {
                this.incidentMinorInvolvedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentMinorInvolvedIndicatorSpecified {
            get {
                return this.incidentMinorInvolvedIndicatorFieldSpecified;
            }
            set {
                this.incidentMinorInvolvedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentTrafficAccidentInvolvedIndicator {
            get {
                return this.incidentTrafficAccidentInvolvedIndicatorField;
            }
            set {
                this.incidentTrafficAccidentInvolvedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentTrafficAccidentInvolvedIndicatorSpecified {
            get {
                return this.incidentTrafficAccidentInvolvedIndicatorFieldSpecified;
            }
            set {
                this.incidentTrafficAccidentInvolvedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentWeaponInvolvedIndicator {
            get {
                return this.incidentWeaponInvolvedIndicatorField;
            }
            set {
                this.incidentWeaponInvolvedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentWeaponInvolvedIndicatorSpecified {
            get {
                return this.incidentWeaponInvolvedIndicatorFieldSpecified;
            }
            set {
                this.incidentWeaponInvolvedIndicatorFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string IncidentLevelCode {
            get {
                return this.incidentLevelCodeField;
            }
            set {
                this.incidentLevelCodeField = value;
            }
        }
    }
}
