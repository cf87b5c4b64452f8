namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class SanctionType : ActivityType {
        
        private boolean[] sanctionAdultSentenceIndicatorField;
        
        private ObligationType[] sanctionCreditedObligationField;
        
        private DisciplinaryActionType[] sanctionDisciplinaryActionField;
        
        private TextType[] sanctionFrequencyTextField;
        
        private TextType[] sanctionGroupingTextField;
        
        private OrganizationType[] sanctionIssuingAgencyField;
        
        private OrganizationType[] sanctionJurisdictionalAgencyField;
        
        private ProgressType[] sanctionProgressField;
        
        private TextType[] sanctionRelatedChargeDispositionTextField;
        
        private IdentificationType[] sanctionRelatedSanctionIdentificationField;
        
        private boolean[] sanctionSentenceDefinitionIndicatorField;
        
        private DateType[] sanctionSetDateField;
        
        private ObligationType[] sanctionSetObligationField;
        
        private ObligationType[] sanctionStayedObligationField;
        
        private ObligationType[] sanctionSuspendedObligationField;
        
        private TextType[] sanctionCategoryTextField;
        
        private SeverityLevelType[] sentenceSeverityLevelField;
        
        private SentencingGuidelineType[] sentencingGuidelineField;
        
        private TextType[] sentencingGuidelineDepartureReasonTextField;
        
        private TextType[] sentencingGuidelineDepartureCategoryTextField;
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionAdultSentenceIndicator", IsNullable=true)]
        public boolean[] SanctionAdultSentenceIndicator {
            get {
                return this.sanctionAdultSentenceIndicatorField;
            }
            set {
                this.sanctionAdultSentenceIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionCreditedObligation", IsNullable=true)]
        public ObligationType[] SanctionCreditedObligation {
            get {
                return this.sanctionCreditedObligationField;
            }
            set {
                this.sanctionCreditedObligationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionDisciplinaryAction", IsNullable=true)]
        public DisciplinaryActionType[] SanctionDisciplinaryAction {
            get {
                return this.sanctionDisciplinaryActionField;
            }
            set {
                this.sanctionDisciplinaryActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionFrequencyText", IsNullable=true)]
        public TextType[] SanctionFrequencyText {
            get {
                return this.sanctionFrequencyTextField;
            }
            set {
                this.sanctionFrequencyTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionGroupingText", IsNullable=true)]
        public TextType[] SanctionGroupingText {
            get {
                return this.sanctionGroupingTextField;
            }
            set {
                this.sanctionGroupingTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionIssuingAgency", IsNullable=true)]
        public OrganizationType[] SanctionIssuingAgency {
            get {
                return this.sanctionIssuingAgencyField;
            }
            set {
                this.sanctionIssuingAgencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionJurisdictionalAgency", IsNullable=true)]
        public OrganizationType[] SanctionJurisdictionalAgency {
            get {
                return this.sanctionJurisdictionalAgencyField;
            }
            set {
                this.sanctionJurisdictionalAgencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionProgress", IsNullable=true)]
        public ProgressType[] SanctionProgress {
            get {
                return this.sanctionProgressField;
            }
            set {
                this.sanctionProgressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionRelatedChargeDispositionText", IsNullable=true)]
        public TextType[] SanctionRelatedChargeDispositionText {
            get {
                return this.sanctionRelatedChargeDispositionTextField;
            }
            set {
                this.sanctionRelatedChargeDispositionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionRelatedSanctionIdentification", IsNullable=true)]
        public IdentificationType[] SanctionRelatedSanctionIdentification {
            get {
                return this.sanctionRelatedSanctionIdentificationField;
            }
            set {
                this.sanctionRelatedSanctionIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionSentenceDefinitionIndicator", IsNullable=true)]
        public boolean[] SanctionSentenceDefinitionIndicator {
            get {
                return this.sanctionSentenceDefinitionIndicatorField;
            }
            set {
                this.sanctionSentenceDefinitionIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionSetDate", IsNullable=true)]
        public DateType[] SanctionSetDate {
            get {
                return this.sanctionSetDateField;
            }
            set {
                this.sanctionSetDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionSetObligation", IsNullable=true)]
        public ObligationType[] SanctionSetObligation {
            get {
                return this.sanctionSetObligationField;
            }
            set {
                this.sanctionSetObligationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionStayedObligation", IsNullable=true)]
        public ObligationType[] SanctionStayedObligation {
            get {
                return this.sanctionStayedObligationField;
            }
            set {
                this.sanctionStayedObligationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionSuspendedObligation", IsNullable=true)]
        public ObligationType[] SanctionSuspendedObligation {
            get {
                return this.sanctionSuspendedObligationField;
            }
            set {
                this.sanctionSuspendedObligationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SanctionCategoryText", IsNullable=true)]
        public TextType[] SanctionCategoryText {
            get {
                return this.sanctionCategoryTextField;
            }
            set {
                this.sanctionCategoryTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SentenceSeverityLevel", IsNullable=true)]
        public SeverityLevelType[] SentenceSeverityLevel {
            get {
                return this.sentenceSeverityLevelField;
            }
            set {
                this.sentenceSeverityLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SentencingGuideline", IsNullable=true)]
        public SentencingGuidelineType[] SentencingGuideline {
            get {
                return this.sentencingGuidelineField;
            }
            set {
                this.sentencingGuidelineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SentencingGuidelineDepartureReasonText", IsNullable=true)]
        public TextType[] SentencingGuidelineDepartureReasonText {
            get {
                return this.sentencingGuidelineDepartureReasonTextField;
            }
            set {
                this.sentencingGuidelineDepartureReasonTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SentencingGuidelineDepartureCategoryText", IsNullable=true)]
        public TextType[] SentencingGuidelineDepartureCategoryText {
            get {
                return this.sentencingGuidelineDepartureCategoryTextField;
            }
            set {
                this.sentencingGuidelineDepartureCategoryTextField = value;
            }
        }
    }
}
