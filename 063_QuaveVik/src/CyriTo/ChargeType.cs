namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class ChargeType : ComplexObjectType {
        
        private boolean[] chargeAccidentRelatedIndicatorField;
        
        private TextType[] chargeApplicabilityTextField;
        
        private boolean[] chargeArrestReasonIndicatorField;
        
        private TextType[] chargeCategoryDescriptionTextField;
        
        private nonNegativeInteger[] chargeCountQuantityField;
        
        private TextType[] chargeDegreeTextField;
        
        private TextType[] chargeDescriptionTextField;
        
        private ChargeDispositionType[] chargeDispositionField;
        
        private boolean[] chargeEmploymentRelatedIndicatorField;
        
        private EntityType[] chargeFilerEntityField;
        
        private ChargeType[] chargeEnhancingAllegationChargeField;
        
        private EntityType[] chargeOriginatorEntityField;
        
        private boolean[] chargeFelonyIndicatorField;
        
        private DateType[] chargeFilingDateField;
        
        private boolean[] chargeHighestIndicatorField;
        
        private IdentificationType[] chargeIdentificationField;
        
        private TextType[] chargeLegalDescriptionTextField;
        
        private TextType[] chargeMACRDispositionTextField;
        
        private EntityType[] chargeModifierEntityField;
        
        private TextType[] chargeMACRIndicationLevelTextField;
        
        private TextType[] chargeMACRJuvenileLevelTextField;
        
        private TextType[] chargeMACRStatusTextField;
        
        private DocumentType[] chargeModificationInstrumentField;
        
        private DocumentType[] chargeNarrativeField;
        
        private OFFCodeType[] chargeNCICCodeField;
        
        private PleaType[] chargePleaField;
        
        private TextType[] chargeQualifierTextField;
        
        private AmountType[] chargeRecommendedBailAmountField;
        
        private TextType[] chargeReducingFactorTextField;
        
        private SanctionType[] chargeSanctionField;
        
        private SentenceType[] chargeSentenceField;
        
        private TextType[] chargeSentenceRangeTextField;
        
        private IdentificationType[] chargeSequenceIDField;
        
        private boolean[] chargeSeriousViolentIndicatorField;
        
        private TextType[] chargeSeverityTextField;
        
        private TextType[] chargeSpecialAllegationTextField;
        
        private StatusType[] chargeStatusField;
        
        private StatuteType[] chargeStatuteField;
        
        private SubjectType[] chargeSubjectField;
        
        private TextType[] chargeTextField;
        
        private IdentificationType[] chargeTrackingIdentificationField;
        
        private OffenseCodeType[] chargeUCRCodeField;
        
        private TextType[] chargeUCRCrimeCategoryTextField;
        
        private VerdictType[] chargeVerdictField;
        
        private VictimType[] chargeVictimField;
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeAccidentRelatedIndicator", IsNullable=true)]
        public boolean[] ChargeAccidentRelatedIndicator {
            get {
                return this.chargeAccidentRelatedIndicatorField;
            }
            set {
                this.chargeAccidentRelatedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeApplicabilityText", IsNullable=true)]
        public TextType[] ChargeApplicabilityText {
            get {
                return this.chargeApplicabilityTextField;
            }
            set {
                this.chargeApplicabilityTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeArrestReasonIndicator", IsNullable=true)]
        public boolean[] ChargeArrestReasonIndicator {
            get {
                return this.chargeArrestReasonIndicatorField;
            }
            set {
                this.chargeArrestReasonIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeCategoryDescriptionText", IsNullable=true)]
        public TextType[] ChargeCategoryDescriptionText {
            get {
                return this.chargeCategoryDescriptionTextField;
            }
            set {
                this.chargeCategoryDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeCountQuantity", IsNullable=true)]
        public nonNegativeInteger[] ChargeCountQuantity {
            get {
                return this.chargeCountQuantityField;
            }
            set {
                this.chargeCountQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeDegreeText", IsNullable=true)]
        public TextType[] ChargeDegreeText {
            get {
                return this.chargeDegreeTextField;
            }
            set {
                this.chargeDegreeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeDescriptionText", IsNullable=true)]
        public TextType[] ChargeDescriptionText {
            get {
                return this.chargeDescriptionTextField;
            }
            set {
                this.chargeDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeDisposition", IsNullable=true)]
        public ChargeDispositionType[] ChargeDisposition {
            get {
                return this.chargeDispositionField;
            }
            set {
                this.chargeDispositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeEmploymentRelatedIndicator", IsNullable=true)]
        public boolean[] ChargeEmploymentRelatedIndicator {
            get {
                return this.chargeEmploymentRelatedIndicatorField;
            }
            set {
                this.chargeEmploymentRelatedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeFilerEntity", IsNullable=true)]
        public EntityType[] ChargeFilerEntity {
            get {
                return this.chargeFilerEntityField;
            }
            set {
                this.chargeFilerEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeEnhancingAllegationCharge", IsNullable=true)]
        public ChargeType[] ChargeEnhancingAllegationCharge {
            get {
                return this.chargeEnhancingAllegationChargeField;
            }
            set {
                this.chargeEnhancingAllegationChargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeOriginatorEntity", IsNullable=true)]
        public EntityType[] ChargeOriginatorEntity {
            get {
                return this.chargeOriginatorEntityField;
            }
            set {
                this.chargeOriginatorEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeFelonyIndicator", IsNullable=true)]
        public boolean[] ChargeFelonyIndicator {
            get {
                return this.chargeFelonyIndicatorField;
            }
            set {
                this.chargeFelonyIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeFilingDate", IsNullable=true)]
        public DateType[] ChargeFilingDate {
            get {
                return this.chargeFilingDateField;
            }
            set {
                this.chargeFilingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeHighestIndicator", IsNullable=true)]
        public boolean[] ChargeHighestIndicator {
            get {
                return this.chargeHighestIndicatorField;
            }
            set {
                this.chargeHighestIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeIdentification", IsNullable=true)]
        public IdentificationType[] ChargeIdentification {
            get {
                return this.chargeIdentificationField;
            }
            set {
                this.chargeIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeLegalDescriptionText", IsNullable=true)]
        public TextType[] ChargeLegalDescriptionText {
            get {
                return this.chargeLegalDescriptionTextField;
            }
            set {
                this.chargeLegalDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeMACRDispositionText", IsNullable=true)]
        public TextType[] ChargeMACRDispositionText {
            get {
                return this.chargeMACRDispositionTextField;
            }
            set {
                this.chargeMACRDispositionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ChargeModifierEntity", IsNullable=true)]
        public EntityType[] ChargeModifierEntity {
            get {
                return this.chargeModifierEntityField;
            }
            set {
                this.chargeModifierEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeMACRIndicationLevelText", IsNullable=true)]
        public TextType[] ChargeMACRIndicationLevelText {
            get {
                return this.chargeMACRIndicationLevelTextField;
            }
            set {
                this.chargeMACRIndicationLevelTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeMACRJuvenileLevelText", IsNullable=true)]
        public TextType[] ChargeMACRJuvenileLevelText {
            get {
                return this.chargeMACRJuvenileLevelTextField;
            }
            set {
                this.chargeMACRJuvenileLevelTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeMACRStatusText", IsNullable=true)]
        public TextType[] ChargeMACRStatusText {
            get {
                return this.chargeMACRStatusTextField;
            }
            set {
                this.chargeMACRStatusTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeModificationInstrument", IsNullable=true)]
        public DocumentType[] ChargeModificationInstrument {
            get {
                return this.chargeModificationInstrumentField;
            }
            set {
                this.chargeModificationInstrumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeNarrative", IsNullable=true)]
        public DocumentType[] ChargeNarrative {
            get {
                return this.chargeNarrativeField;
            }
            set {
                this.chargeNarrativeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeNCICCode", IsNullable=true)]
        public OFFCodeType[] ChargeNCICCode {
            get {
                return this.chargeNCICCodeField;
            }
            set {
                this.chargeNCICCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargePlea", IsNullable=true)]
        public PleaType[] ChargePlea {
            get {
                return this.chargePleaField;
            }
            set {
                this.chargePleaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeQualifierText", IsNullable=true)]
        public TextType[] ChargeQualifierText {
            get {
                return this.chargeQualifierTextField;
            }
            set {
                this.chargeQualifierTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeRecommendedBailAmount", IsNullable=true)]
        public AmountType[] ChargeRecommendedBailAmount {
            get {
                return this.chargeRecommendedBailAmountField;
            }
            set {
                this.chargeRecommendedBailAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeReducingFactorText", IsNullable=true)]
        public TextType[] ChargeReducingFactorText {
            get {
                return this.chargeReducingFactorTextField;
            }
            set {
                this.chargeReducingFactorTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeSanction", IsNullable=true)]
        public SanctionType[] ChargeSanction {
            get {
                return this.chargeSanctionField;
            }
            set {
                this.chargeSanctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeSentence", IsNullable=true)]
        public SentenceType[] ChargeSentence {
            get {
                return this.chargeSentenceField;
            }
            set {
                this.chargeSentenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeSentenceRangeText", IsNullable=true)]
        public TextType[] ChargeSentenceRangeText {
            get {
                return this.chargeSentenceRangeTextField;
            }
            set {
                this.chargeSentenceRangeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeSequenceID", IsNullable=true)]
        public IdentificationType[] ChargeSequenceID {
            get {
                return this.chargeSequenceIDField;
            }
            set {
                this.chargeSequenceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeSeriousViolentIndicator", IsNullable=true)]
        public boolean[] ChargeSeriousViolentIndicator {
            get {
                return this.chargeSeriousViolentIndicatorField;
            }
            set {
                this.chargeSeriousViolentIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeSeverityText", IsNullable=true)]
        public TextType[] ChargeSeverityText {
            get {
                return this.chargeSeverityTextField;
            }
            set {
                this.chargeSeverityTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeSpecialAllegationText", IsNullable=true)]
        public TextType[] ChargeSpecialAllegationText {
            get {
                return this.chargeSpecialAllegationTextField;
            }
            set {
                this.chargeSpecialAllegationTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeStatus", IsNullable=true)]
        public StatusType[] ChargeStatus {
            get {
                return this.chargeStatusField;
            }
            set {
                this.chargeStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeStatute", IsNullable=true)]
        public StatuteType[] ChargeStatute {
            get {
                return this.chargeStatuteField;
            }
            set {
                this.chargeStatuteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeSubject", IsNullable=true)]
        public SubjectType[] ChargeSubject {
            get {
                return this.chargeSubjectField;
            }
            set {
                this.chargeSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeText", IsNullable=true)]
        public TextType[] ChargeText {
            get {
                return this.chargeTextField;
            }
            set {
                this.chargeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeTrackingIdentification", IsNullable=true)]
        public IdentificationType[] ChargeTrackingIdentification {
            get {
                return this.chargeTrackingIdentificationField;
            }
            set {
                this.chargeTrackingIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeUCRCode", IsNullable=true)]
        public OffenseCodeType[] ChargeUCRCode {
            get {
                return this.chargeUCRCodeField;
            }
            set {
                this.chargeUCRCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeUCRCrimeCategoryText", IsNullable=true)]
        public TextType[] ChargeUCRCrimeCategoryText {
            get {
                return this.chargeUCRCrimeCategoryTextField;
            }
            set {
                this.chargeUCRCrimeCategoryTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeVerdict", IsNullable=true)]
        public VerdictType[] ChargeVerdict {
            get {
                return this.chargeVerdictField;
            }
            set {
                this.chargeVerdictField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeVictim", IsNullable=true)]
        public VictimType[] ChargeVictim {
            get {
                return this.chargeVictimField;
            }
            set {
                this.chargeVictimField = value;
            }
        }
    }
}
