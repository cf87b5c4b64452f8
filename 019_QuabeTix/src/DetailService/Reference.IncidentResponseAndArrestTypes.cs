namespace QuabeTix.DetailService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class IncidentResponseType : ActivityType {
        
        private bool incidentArrestMadeIndicatorField;
        
        private bool incidentArrestMadeIndicatorFieldSpecified;
        
        private bool incidentEvidenceHeldIndicatorField;
        
        private bool incidentEvidenceHeldIndicatorFieldSpecified;
        
        private IncidentFormType incidentFormField;
        
        private DocumentType incidentReportedNarrativeField;
        
        private EnforcementOfficialType incidentAssistingOfficialField;
        
        private EnforcementOfficialType incidentReportingOfficialField;
        
        private EnforcementOfficialType incidentResponseOfficialField;
        
        private OrganizationType incidentResponseOrganizationField;
        
        private OrganizationType incidentJurisdictionalOrganizationField;
        
        private EnforcementOfficialType incidentSupervisingOfficialField;
        
        private TextType incidentObservationTextField;
        
        private ServiceCallType incidentServiceCallField;
        
        private ArrestType[] incidentArrestField;
        
        private EvidenceType[] incidentEvidenceField;
        
        private TextType incidentResponseAidTypeTextField;
        
        private EvidenceType[] incidentResponseCollectedEvidenceField;
        
        private EvidenceType[] incidentResponseRequestedEvidenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentArrestMadeIndicator {
            get {
                return this.incidentArrestMadeIndicatorField;
            }
            set {
                this.incidentArrestMadeIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentArrestMadeIndicatorSpecified {
            get {
                return this.incidentArrestMadeIndicatorFieldSpecified;
            }
            set {
                this.incidentArrestMadeIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentEvidenceHeldIndicator {
            get {
                return this.incidentEvidenceHeldIndicatorField;
            }
            set {
                this.incidentEvidenceHeldIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentEvidenceHeldIndicatorSpecified {
            get {
                return this.incidentEvidenceHeldIndicatorFieldSpecified;
            }
            set {
                this.incidentEvidenceHeldIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IncidentFormType IncidentForm {
            get {
                return this.incidentFormField;
            }
            set {
                this.incidentFormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public DocumentType IncidentReportedNarrative {
            get {
                return this.incidentReportedNarrativeField;
            }
            set {
                this.incidentReportedNarrativeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public EnforcementOfficialType IncidentAssistingOfficial {
            get {
                return this.incidentAssistingOfficialField;
            }
            set {
                this.incidentAssistingOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public EnforcementOfficialType IncidentReportingOfficial {
            get {
                return this.incidentReportingOfficialField;
            }
            set {
                this.incidentReportingOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public EnforcementOfficialType IncidentResponseOfficial {
            get {
                return this.incidentResponseOfficialField;
            }
            set {
                this.incidentResponseOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType IncidentResponseOrganization {
            get {
                return this.incidentResponseOrganizationField;
            }
            set {
                this.incidentResponseOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType IncidentJurisdictionalOrganization {
            get {
                return this.incidentJurisdictionalOrganizationField;
            }
            set {
                this.incidentJurisdictionalOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public EnforcementOfficialType IncidentSupervisingOfficial {
            get {
                return this.incidentSupervisingOfficialField;
            }
            set {
                this.incidentSupervisingOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentObservationText {
            get {
                return this.incidentObservationTextField;
            }
            set {
                this.incidentObservationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ServiceCallType IncidentServiceCall {
            get {
                return this.incidentServiceCallField;
            }
            set {
                this.incidentServiceCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentArrest")]
        public ArrestType[] IncidentArrest {
            get {
                return this.incidentArrestField;
            }
            set {
                this.incidentArrestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentEvidence")]
        public EvidenceType[] IncidentEvidence {
            get {
                return this.incidentEvidenceField;
            }
            set {
                this.incidentEvidenceField = value;
            }
        }
        
        /// <remarks/>
        public TextType IncidentResponseAidTypeText {
            get {
                return this.incidentResponseAidTypeTextField;
            }
            set {
                this.incidentResponseAidTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentResponseCollectedEvidence")]
        public EvidenceType[] IncidentResponseCollectedEvidence {
            get {
                return this.incidentResponseCollectedEvidenceField;
            }
            set {
                this.incidentResponseCollectedEvidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentResponseRequestedEvidence")]
        public EvidenceType[] IncidentResponseRequestedEvidence {
            get {
                return this.incidentResponseRequestedEvidenceField;
            }
            set {
                this.incidentResponseRequestedEvidenceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class IncidentFormType : SuperType {
        
        private TextType incidentFormNameField;
        
        private bool incidentFormSubmittedIndicatorField;
        
        private bool incidentFormSubmittedIndicatorFieldSpecified;
        
        private TextType incidentFormCommentField;
        
        /// <remarks/>
        public TextType IncidentFormName {
            get {
                return this.incidentFormNameField;
            }
            set {
                this.incidentFormNameField = value;
            }
        }
        
        /// <remarks/>
        public bool IncidentFormSubmittedIndicator {
            get {
                return this.incidentFormSubmittedIndicatorField;
            }
            set {
                this.incidentFormSubmittedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncidentFormSubmittedIndicatorSpecified {
            get {
                return this.incidentFormSubmittedIndicatorFieldSpecified;
            }
            set {
                this.incidentFormSubmittedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType IncidentFormComment {
            get {
                return this.incidentFormCommentField;
            }
            set {
                this.incidentFormCommentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ServiceCallType : ActivityType {
        
        private System.DateTime serviceCallDispatchedDateField;
        
        private bool serviceCallDispatchedDateFieldSpecified;
        
        private System.DateTime serviceCallDispatchedTimeField;
        
        private bool serviceCallDispatchedTimeFieldSpecified;
        
        private System.DateTime serviceCallArrivedDateField;
        
        private bool serviceCallArrivedDateFieldSpecified;
        
        private System.DateTime serviceCallArrivedTimeField;
        
        private bool serviceCallArrivedTimeFieldSpecified;
        
        private System.DateTime serviceCallClearedDateField;
        
        private bool serviceCallClearedDateFieldSpecified;
        
        private System.DateTime serviceCallClearedTimeField;
        
        private bool serviceCallClearedTimeFieldSpecified;
        
        private TextType serviceCallClearanceTextField;
        
        private PersonType[] serviceCallResponsePersonField;
        
        private LocationType[] serviceCallResponseLocationField;
        
        private PersonType[] serviceCallOriginatorField;
        
        private PersonType serviceCallOperatorField;
        
        private PersonType serviceCallDispatcherField;
        
        private OrganizationType serviceCallAssignedUnitField;
        
        private OrganizationType[] serviceCallAssistingUnitField;
        
        private EnforcementOfficialType[] serviceCallDispatchedOfficialField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ServiceCallDispatchedDate {
            get {
                return this.serviceCallDispatchedDateField;
            }
            set {
                this.serviceCallDispatchedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceCallDispatchedDateSpecified {
            get {
                return this.serviceCallDispatchedDateFieldSpecified;
            }
            set {
                this.serviceCallDispatchedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ServiceCallDispatchedTime {
            get {
                return this.serviceCallDispatchedTimeField;
            }
            set {
                this.serviceCallDispatchedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceCallDispatchedTimeSpecified {
            get {
                return this.serviceCallDispatchedTimeFieldSpecified;
            }
            set {
                this.serviceCallDispatchedTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ServiceCallArrivedDate {
            get {
                return this.serviceCallArrivedDateField;
            }
            set {
                this.serviceCallArrivedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceCallArrivedDateSpecified {
            get {
                return this.serviceCallArrivedDateFieldSpecified;
            }
            set {
                this.serviceCallArrivedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ServiceCallArrivedTime {
            get {
                return this.serviceCallArrivedTimeField;
            }
            set {
                this.serviceCallArrivedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceCallArrivedTimeSpecified {
            get {
                return this.serviceCallArrivedTimeFieldSpecified;
            }
            set {
                this.serviceCallArrivedTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ServiceCallClearedDate {
            get {
                return this.serviceCallClearedDateField;
            }
            set {
                this.serviceCallClearedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceCallClearedDateSpecified {
            get {
                return this.serviceCallClearedDateFieldSpecified;
            }
            set {
                this.serviceCallClearedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ServiceCallClearedTime {
            get {
                return this.serviceCallClearedTimeField;
            }
            set {
                this.serviceCallClearedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceCallClearedTimeSpecified {
            get {
                return this.serviceCallClearedTimeFieldSpecified;
            }
            set {
                this.serviceCallClearedTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType ServiceCallClearanceText {
            get {
                return this.serviceCallClearanceTextField;
            }
            set {
                this.serviceCallClearanceTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceCallResponsePerson")]
        public PersonType[] ServiceCallResponsePerson {
            get {
                return this.serviceCallResponsePersonField;
            }
            set {
                this.serviceCallResponsePersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceCallResponseLocation")]
        public LocationType[] ServiceCallResponseLocation {
            get {
                return this.serviceCallResponseLocationField;
            }
            set {
                this.serviceCallResponseLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceCallOriginator")]
        public PersonType[] ServiceCallOriginator {
            get {
                return this.serviceCallOriginatorField;
            }
            set {
                this.serviceCallOriginatorField = value;
            }
        }
        
        /// <remarks/>
        public PersonType ServiceCallOperator {
            get {
                return this.serviceCallOperatorField;
            }
            set {
                this.serviceCallOperatorField = value;
            }
        }
        
        /// <remarks/>
        public PersonType ServiceCallDispatcher {
            get {
                return this.serviceCallDispatcherField;
            }
            set {
                this.serviceCallDispatcherField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType ServiceCallAssignedUnit {
            get {
                return this.serviceCallAssignedUnitField;
            }
            set {
                this.serviceCallAssignedUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceCallAssistingUnit")]
        public OrganizationType[] ServiceCallAssistingUnit {
            get {
                return this.serviceCallAssistingUnitField;
            }
            set {
                this.serviceCallAssistingUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceCallDispatchedOfficial")]
        public EnforcementOfficialType[] ServiceCallDispatchedOfficial {
            get {
                return this.serviceCallDispatchedOfficialField;
            }
            set {
                this.serviceCallDispatchedOfficialField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class ArrestType : ActivityType {
        
        private IDType arrestSequenceIDField;
        
        private IDType arrestAgencyRecordIDField;
        
        private string arrestTypeCodeField;
        
        private SubjectType arrestSubjectField;
        
        private ChargeType[] arrestChargeField;
        
        private EnforcementOfficialType[] arrestOfficialField;
        
        private OrganizationType arrestAgencyField;
        
        private LocationType[] arrestLocationField;
        
        private ReleaseType[] arrestReleaseField;
        
        private CourtOrderType arrestApprehensionDetentionOrderField;
        
        private TextType arrestProbableCauseTextField;
        
        private PropertyType[] arrestInvolvedWeaponField;
        
        private OrganizationType[] arrestInvolvedOrganizationField;
        
        private PropertyType[] arrestInvolvedPropertyField;
        
        private TextType arrestBailRecommendationTextField;
        
        private bool arrestIntoxicantInvolvedIndicatorField;
        
        private bool arrestIntoxicantInvolvedIndicatorFieldSpecified;
        
        private bool arrestResistedIndicatorField;
        
        private bool arrestResistedIndicatorFieldSpecified;
        
        private bool arrestSummonsIndicatorField;
        
        private bool arrestSummonsIndicatorFieldSpecified;
        
        private bool arrestSubjectRightsReadIndicatorField;
        
        private bool arrestSubjectRightsReadIndicatorFieldSpecified;
        
        private TextType arrestSubjectRightsReadResponseTextField;
        
        private TextType arrestBloodAlcoholContentNumberTextField;
        
        private CustodyTransferType[] arrestSubjectCustodyTransferField;
        
        private System.DateTime arrestArraignmentDateField;
        
        private bool arrestArraignmentDateFieldSpecified;
        
        private System.DateTime arrestArraignmentTimeField;
        
        private bool arrestArraignmentTimeFieldSpecified;
        
        private string arrestSubjectCountCodeField;
        
        private BookingType bookingField;
        
        private string arrestTypeCodeOhioField;
        
        private WarrantType[] arrestWarrantField;
        
        private SearchWarrantType[] arrestSearchWarrantField;
        
        private AssetType[] arrestInvolvedAssetField;
        
        private TextType arrestDispositionTextField;
        
        private string arrestDispositionCodeField;
        
        private EnforcementOfficialType arrestSubjectRightsReadOfficialField;
        
        private System.DateTime arrestSubjectRightsReadDateField;
        
        private bool arrestSubjectRightsReadDateFieldSpecified;
        
        private System.DateTime arrestSubjectRightsReadTimeField;
        
        private bool arrestSubjectRightsReadTimeFieldSpecified;
        
        private DocumentType arrestTrialPrepNarrativeField;
        
        private bool arrestContactOfficerBeforePleaIndicatorField;
        
        private bool arrestContactOfficerBeforePleaIndicatorFieldSpecified;
        
        private ActivityType[] arrestJuvenileGuardianNotificationField;
        
        private EvidenceType[] arrestCollectedEvidenceField;
        
        private EvidenceType[] arrestRequestedEvidenceField;
        
        private VictimType[] arrestVictimField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType ArrestSequenceID {
            get {
                return this.arrestSequenceIDField;
            }
            set {
                this.arrestSequenceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType ArrestAgencyRecordID {
            get {
                return this.arrestAgencyRecordIDField;
            }
            set {
                this.arrestAgencyRecordIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string ArrestTypeCode {
            get {
                return this.arrestTypeCodeField;
            }
            set {
                this.arrestTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SubjectType ArrestSubject {
            get {
                return this.arrestSubjectField;
            }
            set {
                this.arrestSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestCharge", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ChargeType[] ArrestCharge {
            get {
                return this.arrestChargeField;
            }
            set {
                this.arrestChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestOfficial", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public EnforcementOfficialType[] ArrestOfficial {
            get {
                return this.arrestOfficialField;
            }
            set {
                this.arrestOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType ArrestAgency {
            get {
                return this.arrestAgencyField;
            }
            set {
                this.arrestAgencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestLocation", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType[] ArrestLocation {
            get {
                return this.arrestLocationField;
            }
            set {
                this.arrestLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestRelease", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ReleaseType[] ArrestRelease {
            get {
                return this.arrestReleaseField;
            }
            set {
                this.arrestReleaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CourtOrderType ArrestApprehensionDetentionOrder {
            get {
                return this.arrestApprehensionDetentionOrderField;
            }
            set {
                this.arrestApprehensionDetentionOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType ArrestProbableCauseText {
            get {
                return this.arrestProbableCauseTextField;
            }
            set {
                this.arrestProbableCauseTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestInvolvedWeapon", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] ArrestInvolvedWeapon {
            get {
                return this.arrestInvolvedWeaponField;
            }
            set {
                this.arrestInvolvedWeaponField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestInvolvedOrganization", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType[] ArrestInvolvedOrganization {
            get {
                return this.arrestInvolvedOrganizationField;
            }
            set {
                this.arrestInvolvedOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestInvolvedProperty", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] ArrestInvolvedProperty {
            get {
                return this.arrestInvolvedPropertyField;
            }
            set {
                this.arrestInvolvedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType ArrestBailRecommendationText {
            get {
                return this.arrestBailRecommendationTextField;
            }
            set {
                this.arrestBailRecommendationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool ArrestIntoxicantInvolvedIndicator {
            get {
                return this.arrestIntoxicantInvolvedIndicatorField;
            }
            set {
                this.arrestIntoxicantInvolvedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestIntoxicantInvolvedIndicatorSpecified {
            get {
                return this.arrestIntoxicantInvolvedIndicatorFieldSpecified;
            }
            set {
                this.arrestIntoxicantInvolvedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool ArrestResistedIndicator {
            get {
                return this.arrestResistedIndicatorField;
            }
            set {
                this.arrestResistedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestResistedIndicatorSpecified {
            get {
                return this.arrestResistedIndicatorFieldSpecified;
            }
            set {
                this.arrestResistedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool ArrestSummonsIndicator {
            get {
                return this.arrestSummonsIndicatorField;
            }
            set {
                this.arrestSummonsIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestSummonsIndicatorSpecified {
            get {
                return this.arrestSummonsIndicatorFieldSpecified;
            }
            set {
                this.arrestSummonsIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool ArrestSubjectRightsReadIndicator {
            get {
                return this.arrestSubjectRightsReadIndicatorField;
            }
            set {
                this.arrestSubjectRightsReadIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestSubjectRightsReadIndicatorSpecified {
            get {
                return this.arrestSubjectRightsReadIndicatorFieldSpecified;
            }
            set {
                this.arrestSubjectRightsReadIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType ArrestSubjectRightsReadResponseText {
            get {
                return this.arrestSubjectRightsReadResponseTextField;
            }
            set {
                this.arrestSubjectRightsReadResponseTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType ArrestBloodAlcoholContentNumberText {
            get {
                return this.arrestBloodAlcoholContentNumberTextField;
            }
            set {
                this.arrestBloodAlcoholContentNumberTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestSubjectCustodyTransfer", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CustodyTransferType[] ArrestSubjectCustodyTransfer {
            get {
                return this.arrestSubjectCustodyTransferField;
            }
            set {
                this.arrestSubjectCustodyTransferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="date")]
        public System.DateTime ArrestArraignmentDate {
            get {
                return this.arrestArraignmentDateField;
            }
            set {
                this.arrestArraignmentDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestArraignmentDateSpecified {
            get {
                return this.arrestArraignmentDateFieldSpecified;
            }
            set {
                this.arrestArraignmentDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="time")]
        public System.DateTime ArrestArraignmentTime {
            get {
                return this.arrestArraignmentTimeField;
            }
            set {
                this.arrestArraignmentTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestArraignmentTimeSpecified {
            get {
                return this.arrestArraignmentTimeFieldSpecified;
            }
            set {
                this.arrestArraignmentTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string ArrestSubjectCountCode {
            get {
                return this.arrestSubjectCountCodeField;
            }
            set {
                this.arrestSubjectCountCodeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("ArrestTypeCode.Ohio")]
        public string ArrestTypeCodeOhio {
            get {
                return this.arrestTypeCodeOhioField;
            }
            set {
                this.arrestTypeCodeOhioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestWarrant")]
        public WarrantType[] ArrestWarrant {
            get {
                return this.arrestWarrantField;
            }
            set {
                this.arrestWarrantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestSearchWarrant")]
        public SearchWarrantType[] ArrestSearchWarrant {
            get {
                return this.arrestSearchWarrantField;
            }
            set {
                this.arrestSearchWarrantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestInvolvedAsset")]
        public AssetType[] ArrestInvolvedAsset {
            get {
                return this.arrestInvolvedAssetField;
            }
            set {
                this.arrestInvolvedAssetField = value;
            }
        }
        
        /// <remarks/>
        public TextType ArrestDispositionText {
            get {
                return this.arrestDispositionTextField;
            }
            set {
                this.arrestDispositionTextField = value;
            }
        }
        
        /// <remarks/>
        public string ArrestDispositionCode {
            get {
                return this.arrestDispositionCodeField;
            }
            set {
                this.arrestDispositionCodeField = value;
            }
        }
        
        /// <remarks/>
        public EnforcementOfficialType ArrestSubjectRightsReadOfficial {
            get {
                return this.arrestSubjectRightsReadOfficialField;
            }
            set {
                this.arrestSubjectRightsReadOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ArrestSubjectRightsReadDate {
            get {
                return this.arrestSubjectRightsReadDateField;
            }
            set {
                this.arrestSubjectRightsReadDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestSubjectRightsReadDateSpecified {
            get {
                return this.arrestSubjectRightsReadDateFieldSpecified;
            }
            set {
                this.arrestSubjectRightsReadDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ArrestSubjectRightsReadTime {
            get {
                return this.arrestSubjectRightsReadTimeField;
            }
            set {
                this.arrestSubjectRightsReadTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestSubjectRightsReadTimeSpecified {
            get {
                return this.arrestSubjectRightsReadTimeFieldSpecified;
            }
            set {
                this.arrestSubjectRightsReadTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DocumentType ArrestTrialPrepNarrative {
            get {
                return this.arrestTrialPrepNarrativeField;
            }
            set {
                this.arrestTrialPrepNarrativeField = value;
            }
        }
        
        /// <remarks/>
        public bool ArrestContactOfficerBeforePleaIndicator {
            get {
                return this.arrestContactOfficerBeforePleaIndicatorField;
            }
            set {
                this.arrestContactOfficerBeforePleaIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrestContactOfficerBeforePleaIndicatorSpecified {
            get {
                return this.arrestContactOfficerBeforePleaIndicatorFieldSpecified;
            }
            set {
                this.arrestContactOfficerBeforePleaIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestJuvenileGuardianNotification")]
        public ActivityType[] ArrestJuvenileGuardianNotification {
            get {
                return this.arrestJuvenileGuardianNotificationField;
            }
            set {
                this.arrestJuvenileGuardianNotificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestCollectedEvidence")]
        public EvidenceType[] ArrestCollectedEvidence {
            get {
                return this.arrestCollectedEvidenceField;
            }
            set {
                this.arrestCollectedEvidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestRequestedEvidence")]
        public EvidenceType[] ArrestRequestedEvidence {
            get {
                return this.arrestRequestedEvidenceField;
            }
            set {
                this.arrestRequestedEvidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrestVictim")]
        public VictimType[] ArrestVictim {
            get {
                return this.arrestVictimField;
            }
            set {
                this.arrestVictimField = value;
            }
        }
    }
}
