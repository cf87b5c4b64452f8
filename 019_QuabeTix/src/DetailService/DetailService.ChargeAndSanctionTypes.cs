namespace QuabeTix.DetailService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ChargeClassificationType : SuperType {
        
        private TextType chargeApplicabilityTextField;
        
        private TextType chargeCategoryDescriptionTextField;
        
        private TextType chargeDegreeTextField;
        
        private ChargeEnhancingFactorType chargeEnhancingFactorField;
        
        private TextType chargeQualifierTextField;
        
        private TextType chargeReducingFactorTextField;
        
        private TextType chargeSpecialAllegationTextField;
        
        private TextType chargeSentenceRangeTextField;
        
        private TextType chargeSeverityTextField;
        
        private bool chargeAccidentRelatedIndicatorField;
        
        private bool chargeAccidentRelatedIndicatorFieldSpecified;
        
        private bool chargeArrestReasonIndicatorField;
        
        private bool chargeArrestReasonIndicatorFieldSpecified;
        
        private bool chargeEmploymentRelatedIndicatorField;
        
        private bool chargeEmploymentRelatedIndicatorFieldSpecified;
        
        private bool chargeFelonyIndicatorField;
        
        private bool chargeFelonyIndicatorFieldSpecified;
        
        private bool chargeHighestIndicatorField;
        
        private bool chargeHighestIndicatorFieldSpecified;
        
        private bool chargeSeriousViolentIndicatorField;
        
        private bool chargeSeriousViolentIndicatorFieldSpecified;
        
        /// <remarks/>
        public TextType ChargeApplicabilityText {
            get {
                return this.chargeApplicabilityTextField;
            }
            set {
                this.chargeApplicabilityTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeCategoryDescriptionText {
            get {
                return this.chargeCategoryDescriptionTextField;
            }
            set {
                this.chargeCategoryDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeDegreeText {
            get {
                return this.chargeDegreeTextField;
            }
            set {
                this.chargeDegreeTextField = value;
            }
        }
        
        /// <remarks/>
        public ChargeEnhancingFactorType ChargeEnhancingFactor {
            get {
                return this.chargeEnhancingFactorField;
            }
            set {
                this.chargeEnhancingFactorField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeQualifierText {
            get {
                return this.chargeQualifierTextField;
            }
            set {
                this.chargeQualifierTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeReducingFactorText {
            get {
                return this.chargeReducingFactorTextField;
            }
            set {
                this.chargeReducingFactorTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeSpecialAllegationText {
            get {
                return this.chargeSpecialAllegationTextField;
            }
            set {
                this.chargeSpecialAllegationTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeSentenceRangeText {
            get {
                return this.chargeSentenceRangeTextField;
            }
            set {
                this.chargeSentenceRangeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeSeverityText {
            get {
                return this.chargeSeverityTextField;
            }
            set {
                this.chargeSeverityTextField = value;
            }
        }
        
        /// <remarks/>
        public bool ChargeAccidentRelatedIndicator {
            get {
                return this.chargeAccidentRelatedIndicatorField;
            }
            set {
                this.chargeAccidentRelatedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeAccidentRelatedIndicatorSpecified {
            get {
                return this.chargeAccidentRelatedIndicatorFieldSpecified;
            }
            set {
                this.chargeAccidentRelatedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ChargeArrestReasonIndicator {
            get {
                return this.chargeArrestReasonIndicatorField;
            }
            set {
                this.chargeArrestReasonIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeArrestReasonIndicatorSpecified {
            get {
                return this.chargeArrestReasonIndicatorFieldSpecified;
            }
            set {
                this.chargeArrestReasonIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ChargeEmploymentRelatedIndicator {
            get {
                return this.chargeEmploymentRelatedIndicatorField;
            }
            set {
                this.chargeEmploymentRelatedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeEmploymentRelatedIndicatorSpecified {
            get {
                return this.chargeEmploymentRelatedIndicatorFieldSpecified;
            }
            set {
                this.chargeEmploymentRelatedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ChargeFelonyIndicator {
            get {
                return this.chargeFelonyIndicatorField;
            }
            set {
                this.chargeFelonyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeFelonyIndicatorSpecified {
            get {
                return this.chargeFelonyIndicatorFieldSpecified;
            }
            set {
                this.chargeFelonyIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ChargeHighestIndicator {
            get {
                return this.chargeHighestIndicatorField;
            }
            set {
                this.chargeHighestIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeHighestIndicatorSpecified {
            get {
                return this.chargeHighestIndicatorFieldSpecified;
            }
            set {
                this.chargeHighestIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ChargeSeriousViolentIndicator {
            get {
                return this.chargeSeriousViolentIndicatorField;
            }
            set {
                this.chargeSeriousViolentIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeSeriousViolentIndicatorSpecified {
            get {
                return this.chargeSeriousViolentIndicatorFieldSpecified;
            }
            set {
                this.chargeSeriousViolentIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ChargeEnhancingFactorType : SuperType {
        
        private TextType chargeEnhancingFactorTextField;
        
        private TextType chargeEnhancingFactorStatusTextField;
        
        private System.DateTime chargeEnhancingFactorReferenceDateField;
        
        private bool chargeEnhancingFactorReferenceDateFieldSpecified;
        
        private TextType chargeEnhancingFactorDescriptionTextField;
        
        /// <remarks/>
        public TextType ChargeEnhancingFactorText {
            get {
                return this.chargeEnhancingFactorTextField;
            }
            set {
                this.chargeEnhancingFactorTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeEnhancingFactorStatusText {
            get {
                return this.chargeEnhancingFactorStatusTextField;
            }
            set {
                this.chargeEnhancingFactorStatusTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ChargeEnhancingFactorReferenceDate {
            get {
                return this.chargeEnhancingFactorReferenceDateField;
            }
            set {
                this.chargeEnhancingFactorReferenceDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeEnhancingFactorReferenceDateSpecified {
            get {
                return this.chargeEnhancingFactorReferenceDateFieldSpecified;
            }
            set {
                this.chargeEnhancingFactorReferenceDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeEnhancingFactorDescriptionText {
            get {
                return this.chargeEnhancingFactorDescriptionTextField;
            }
            set {
                this.chargeEnhancingFactorDescriptionTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ChargeDispositionType : SuperType {
        
        private TextType chargeDispositionOtherTextField;
        
        private System.DateTime chargeDispositionDateField;
        
        private bool chargeDispositionDateFieldSpecified;
        
        private TextType chargeDispositionDescriptionTextField;
        
        private ConditionType chargeDispositionConditionField;
        
        private TextType chargeDispositionReasonTextField;
        
        private SanctionType chargeDispositionSanctionField;
        
        private OrganizationType dispositionAgencyField;
        
        /// <remarks/>
        public TextType ChargeDispositionOtherText {
            get {
                return this.chargeDispositionOtherTextField;
            }
            set {
                this.chargeDispositionOtherTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ChargeDispositionDate {
            get {
                return this.chargeDispositionDateField;
            }
            set {
                this.chargeDispositionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeDispositionDateSpecified {
            get {
                return this.chargeDispositionDateFieldSpecified;
            }
            set {
                this.chargeDispositionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeDispositionDescriptionText {
            get {
                return this.chargeDispositionDescriptionTextField;
            }
            set {
                this.chargeDispositionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public ConditionType ChargeDispositionCondition {
            get {
                return this.chargeDispositionConditionField;
            }
            set {
                this.chargeDispositionConditionField = value;
            }
        }
        
        /// <remarks/>
        public TextType ChargeDispositionReasonText {
            get {
                return this.chargeDispositionReasonTextField;
            }
            set {
                this.chargeDispositionReasonTextField = value;
            }
        }
        
        /// <remarks/>
        public SanctionType ChargeDispositionSanction {
            get {
                return this.chargeDispositionSanctionField;
            }
            set {
                this.chargeDispositionSanctionField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType DispositionAgency {
            get {
                return this.dispositionAgencyField;
            }
            set {
                this.dispositionAgencyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ConditionType : ActivityType {
        
        private IDType conditionGroupIDField;
        
        private System.DateTime conditionSetDateField;
        
        private bool conditionSetDateFieldSpecified;
        
        private bool conditionMandatoryIndicatorField;
        
        private bool conditionMandatoryIndicatorFieldSpecified;
        
        private bool conditionViolatedIndicatorField;
        
        private bool conditionViolatedIndicatorFieldSpecified;
        
        private TextType conditionViolationTextField;
        
        private System.DateTime conditionViolationDateField;
        
        private bool conditionViolationDateFieldSpecified;
        
        /// <remarks/>
        public IDType ConditionGroupID {
            get {
                return this.conditionGroupIDField;
            }
            set {
                this.conditionGroupIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ConditionSetDate {
            get {
                return this.conditionSetDateField;
            }
            set {
                this.conditionSetDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionSetDateSpecified {
            get {
                return this.conditionSetDateFieldSpecified;
            }
            set {
                this.conditionSetDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ConditionMandatoryIndicator {
            get {
                return this.conditionMandatoryIndicatorField;
            }
            set {
                this.conditionMandatoryIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionMandatoryIndicatorSpecified {
            get {
                return this.conditionMandatoryIndicatorFieldSpecified;
            }
            set {
                this.conditionMandatoryIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ConditionViolatedIndicator {
            get {
                return this.conditionViolatedIndicatorField;
            }
            set {
                this.conditionViolatedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionViolatedIndicatorSpecified {
            get {
                return this.conditionViolatedIndicatorFieldSpecified;
            }
            set {
                this.conditionViolatedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType ConditionViolationText {
            get {
                return this.conditionViolationTextField;
            }
            set {
                this.conditionViolationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ConditionViolationDate {
            get {
                return this.conditionViolationDateField;
            }
            set {
                this.conditionViolationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionViolationDateSpecified {
            get {
                return this.conditionViolationDateFieldSpecified;
            }
            set {
                this.conditionViolationDateFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class SanctionType : ActivityType {
        
        private System.DateTime sanctionSetDateField;
        
        private bool sanctionSetDateFieldSpecified;
        
        private TextType sanctionTypeTextField;
        
        private ObligationType sanctionCreditedObligationField;
        
        private ObligationType sanctionSetObligationField;
        
        private ObligationType sanctionStayedObligationField;
        
        private ObligationType sanctionSuspendedObligationField;
        
        private TextType sanctionFrequencyTextField;
        
        private ProgressType sanctionProgressField;
        
        private bool sanctionAdultSentenceIndicatorField;
        
        private bool sanctionAdultSentenceIndicatorFieldSpecified;
        
        private bool sanctionSentenceDefinitionIndicatorField;
        
        private bool sanctionSentenceDefinitionIndicatorFieldSpecified;
        
        private TextType sanctionGroupingTextField;
        
        private OrganizationType sanctionIssuingAgencyField;
        
        private OrganizationType sanctionJurisdictionalAgencyField;
        
        private TextType sanctionRelatedChargeDispositionTextField;
        
        private IDType sanctionRelatedSanctionIDField;
        
        private SentencingGuidelineType sentencingGuidelineField;
        
        private TextType sentencingGuidelineDepartureReasonTextField;
        
        private TextType sentencingGuidelineDepartureTypeTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SanctionSetDate {
            get {
                return this.sanctionSetDateField;
            }
            set {
                this.sanctionSetDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SanctionSetDateSpecified {
            get {
                return this.sanctionSetDateFieldSpecified;
            }
            set {
                this.sanctionSetDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType SanctionTypeText {
            get {
                return this.sanctionTypeTextField;
            }
            set {
                this.sanctionTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public ObligationType SanctionCreditedObligation {
            get {
                return this.sanctionCreditedObligationField;
            }
            set {
                this.sanctionCreditedObligationField = value;
            }
        }
        
        /// <remarks/>
        public ObligationType SanctionSetObligation {
            get {
                return this.sanctionSetObligationField;
            }
            set {
                this.sanctionSetObligationField = value;
            }
        }
        
        /// <remarks/>
        public ObligationType SanctionStayedObligation {
            get {
                return this.sanctionStayedObligationField;
            }
            set {
                this.sanctionStayedObligationField = value;
            }
        }
        
        /// <remarks/>
        public ObligationType SanctionSuspendedObligation {
            get {
                return this.sanctionSuspendedObligationField;
            }
            set {
                this.sanctionSuspendedObligationField = value;
            }
        }
        
        /// <remarks/>
        public TextType SanctionFrequencyText {
            get {
                return this.sanctionFrequencyTextField;
            }
            set {
                this.sanctionFrequencyTextField = value;
            }
        }
        
        /// <remarks/>
        public ProgressType SanctionProgress {
            get {
                return this.sanctionProgressField;
            }
            set {
                this.sanctionProgressField = value;
            }
        }
        
        /// <remarks/>
        public bool SanctionAdultSentenceIndicator {
            get {
                return this.sanctionAdultSentenceIndicatorField;
            }
            set {
                this.sanctionAdultSentenceIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SanctionAdultSentenceIndicatorSpecified {
            get {
                return this.sanctionAdultSentenceIndicatorFieldSpecified;
            }
            set {
                this.sanctionAdultSentenceIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool SanctionSentenceDefinitionIndicator {
            get {
                return this.sanctionSentenceDefinitionIndicatorField;
            }
            set {
                this.sanctionSentenceDefinitionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SanctionSentenceDefinitionIndicatorSpecified {
            get {
                return this.sanctionSentenceDefinitionIndicatorFieldSpecified;
            }
            set {
                this.sanctionSentenceDefinitionIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType SanctionGroupingText {
            get {
                return this.sanctionGroupingTextField;
            }
            set {
                this.sanctionGroupingTextField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType SanctionIssuingAgency {
            get {
                return this.sanctionIssuingAgencyField;
            }
            set {
                this.sanctionIssuingAgencyField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType SanctionJurisdictionalAgency {
            get {
                return this.sanctionJurisdictionalAgencyField;
            }
            set {
                this.sanctionJurisdictionalAgencyField = value;
            }
        }
        
        /// <remarks/>
        public TextType SanctionRelatedChargeDispositionText {
            get {
                return this.sanctionRelatedChargeDispositionTextField;
            }
            set {
                this.sanctionRelatedChargeDispositionTextField = value;
            }
        }
        
        /// <remarks/>
        public IDType SanctionRelatedSanctionID {
            get {
                return this.sanctionRelatedSanctionIDField;
            }
            set {
                this.sanctionRelatedSanctionIDField = value;
            }
        }
        
        /// <remarks/>
        public SentencingGuidelineType SentencingGuideline {
            get {
                return this.sentencingGuidelineField;
            }
            set {
                this.sentencingGuidelineField = value;
            }
        }
        
        /// <remarks/>
        public TextType SentencingGuidelineDepartureReasonText {
            get {
                return this.sentencingGuidelineDepartureReasonTextField;
            }
            set {
                this.sentencingGuidelineDepartureReasonTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType SentencingGuidelineDepartureTypeText {
            get {
                return this.sentencingGuidelineDepartureTypeTextField;
            }
            set {
                this.sentencingGuidelineDepartureTypeTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FinancialObligationType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ObligationType : SuperType {
        
        private TextType obligationTypeTextField;
        
        private System.DateTime obligationPaidDateField;
        
        private bool obligationPaidDateFieldSpecified;
        
        private System.DateTime obligationPaidTimeField;
        
        private bool obligationPaidTimeFieldSpecified;
        
        private System.DateTime obligationDueDateField;
        
        private bool obligationDueDateFieldSpecified;
        
        private System.DateTime obligationDueTimeField;
        
        private bool obligationDueTimeFieldSpecified;
        
        private bool obligationCompleteIndicatorField;
        
        private bool obligationCompleteIndicatorFieldSpecified;
        
        private bool obligationExemptionIndicatorField;
        
        private bool obligationExemptionIndicatorFieldSpecified;
        
        private bool obligationComplianceIndicatorField;
        
        private bool obligationComplianceIndicatorFieldSpecified;
        
        private TextType obligationProgressDescriptionTextField;
        
        private TextType obligationRequirementDescriptionTextField;
        
        private ObligationExemptionType obligationExemptionField;
        
        private OrganizationType obligationSubjectOrganizationField;
        
        private PersonType obligationSubjectPersonField;
        
        private OrganizationType obligationRecipientOrganizationField;
        
        private PersonType obligationRecipientPersonField;
        
        /// <remarks/>
        public TextType ObligationTypeText {
            get {
                return this.obligationTypeTextField;
            }
            set {
                this.obligationTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ObligationPaidDate {
            get {
                return this.obligationPaidDateField;
            }
            set {
                this.obligationPaidDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationPaidDateSpecified {
            get {
                return this.obligationPaidDateFieldSpecified;
            }
            set {
                this.obligationPaidDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ObligationPaidTime {
            get {
                return this.obligationPaidTimeField;
            }
            set {
                this.obligationPaidTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationPaidTimeSpecified {
            get {
                return this.obligationPaidTimeFieldSpecified;
            }
            set {
                this.obligationPaidTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ObligationDueDate {
            get {
                return this.obligationDueDateField;
            }
            set {
                this.obligationDueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationDueDateSpecified {
            get {
                return this.obligationDueDateFieldSpecified;
            }
            set {
                this.obligationDueDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ObligationDueTime {
            get {
                return this.obligationDueTimeField;
            }
            set {
                this.obligationDueTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationDueTimeSpecified {
            get {
                return this.obligationDueTimeFieldSpecified;
            }
            set {
                this.obligationDueTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ObligationCompleteIndicator {
            get {
                return this.obligationCompleteIndicatorField;
            }
            set {
                this.obligationCompleteIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationCompleteIndicatorSpecified {
            get {
                return this.obligationCompleteIndicatorFieldSpecified;
            }
            set {
                this.obligationCompleteIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ObligationExemptionIndicator {
            get {
                return this.obligationExemptionIndicatorField;
            }
            set {
                this.obligationExemptionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationExemptionIndicatorSpecified {
            get {
                return this.obligationExemptionIndicatorFieldSpecified;
            }
            set {
                this.obligationExemptionIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ObligationComplianceIndicator {
            get {
                return this.obligationComplianceIndicatorField;
            }
            set {
                this.obligationComplianceIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationComplianceIndicatorSpecified {
            get {
                return this.obligationComplianceIndicatorFieldSpecified;
            }
            set {
                this.obligationComplianceIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType ObligationProgressDescriptionText {
            get {
                return this.obligationProgressDescriptionTextField;
            }
            set {
                this.obligationProgressDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ObligationRequirementDescriptionText {
            get {
                return this.obligationRequirementDescriptionTextField;
            }
            set {
                this.obligationRequirementDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public ObligationExemptionType ObligationExemption {
            get {
                return this.obligationExemptionField;
            }
            set {
                this.obligationExemptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ObligationSubject.Organization")]
        public OrganizationType ObligationSubjectOrganization {
            get {
                return this.obligationSubjectOrganizationField;
            }
            set {
                this.obligationSubjectOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ObligationSubject.Person")]
        public PersonType ObligationSubjectPerson {
            get {
                return this.obligationSubjectPersonField;
            }
            set {
                this.obligationSubjectPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ObligationRecipient.Organization")]
        public OrganizationType ObligationRecipientOrganization {
            get {
                return this.obligationRecipientOrganizationField;
            }
            set {
                this.obligationRecipientOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ObligationRecipient.Person")]
        public PersonType ObligationRecipientPerson {
            get {
                return this.obligationRecipientPersonField;
            }
            set {
                this.obligationRecipientPersonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ObligationExemptionType : SuperType {
        
        private AmountType financialObligationExemptionAmountField;
        
        private TextType obligationExemptionDescriptionTextField;
        
        private bool obligationExemptionIndicatorField;
        
        private bool obligationExemptionIndicatorFieldSpecified;
        
        /// <remarks/>
        public AmountType FinancialObligationExemptionAmount {
            get {
                return this.financialObligationExemptionAmountField;
            }
            set {
                this.financialObligationExemptionAmountField = value;
            }
        }
        
        /// <remarks/>
        public TextType ObligationExemptionDescriptionText {
            get {
                return this.obligationExemptionDescriptionTextField;
            }
            set {
                this.obligationExemptionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public bool ObligationExemptionIndicator {
            get {
                return this.obligationExemptionIndicatorField;
            }
            set {
                this.obligationExemptionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationExemptionIndicatorSpecified {
            get {
                return this.obligationExemptionIndicatorFieldSpecified;
            }
            set {
                this.obligationExemptionIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class FinancialObligationType : ObligationType {
        
        private AmountType financialObligationTotalAmountField;
        
        private AmountType financialObligationDueAmountField;
        
        private AmountType financialObligationPaidAmountField;
        
        /// <remarks/>
        public AmountType FinancialObligationTotalAmount {
            get {
                return this.financialObligationTotalAmountField;
            }
            set {
                this.financialObligationTotalAmountField = value;
            }
        }
        
        /// <remarks/>
        public AmountType FinancialObligationDueAmount {
            get {
                return this.financialObligationDueAmountField;
            }
            set {
                this.financialObligationDueAmountField = value;
            }
        }
        
        /// <remarks/>
        public AmountType FinancialObligationPaidAmount {
            get {
                return this.financialObligationPaidAmountField;
            }
            set {
                this.financialObligationPaidAmountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ProgressType : ActivityType {
        
        private TextType progressTimeAmountTextField;
        
        private TextType progressPaymentAmountTextField;
        
        private bool progressComplianceIndicatorField;
        
        private bool progressComplianceIndicatorFieldSpecified;
        
        private TextType progressComplianceTextField;
        
        /// <remarks/>
        public TextType ProgressTimeAmountText {
            get {
                return this.progressTimeAmountTextField;
            }
            set {
                this.progressTimeAmountTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ProgressPaymentAmountText {
            get {
                return this.progressPaymentAmountTextField;
            }
            set {
                this.progressPaymentAmountTextField = value;
            }
        }
        
        /// <remarks/>
        public bool ProgressComplianceIndicator {
            get {
                return this.progressComplianceIndicatorField;
            }
            set {
                this.progressComplianceIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgressComplianceIndicatorSpecified {
            get {
                return this.progressComplianceIndicatorFieldSpecified;
            }
            set {
                this.progressComplianceIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType ProgressComplianceText {
            get {
                return this.progressComplianceTextField;
            }
            set {
                this.progressComplianceTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class SentencingGuidelineType : SuperType {
        
        private TextType sentencingGuidelineChargeSeverityLevelTextField;
        
        private TextType sentencingGuidelineMonthsMinimumTextField;
        
        private TextType sentencingGuidelineMonthsMaximumTextField;
        
        private TextType sentencingGuidelineRecommendationMonthsTextField;
        
        /// <remarks/>
        public TextType SentencingGuidelineChargeSeverityLevelText {
            get {
                return this.sentencingGuidelineChargeSeverityLevelTextField;
            }
            set {
                this.sentencingGuidelineChargeSeverityLevelTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType SentencingGuidelineMonthsMinimumText {
            get {
                return this.sentencingGuidelineMonthsMinimumTextField;
            }
            set {
                this.sentencingGuidelineMonthsMinimumTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType SentencingGuidelineMonthsMaximumText {
            get {
                return this.sentencingGuidelineMonthsMaximumTextField;
            }
            set {
                this.sentencingGuidelineMonthsMaximumTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType SentencingGuidelineRecommendationMonthsText {
            get {
                return this.sentencingGuidelineRecommendationMonthsTextField;
            }
            set {
                this.sentencingGuidelineRecommendationMonthsTextField = value;
            }
        }
    }
}
