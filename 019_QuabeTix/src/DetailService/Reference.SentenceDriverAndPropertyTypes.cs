namespace QuabeTix.DetailService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PleaType : ActivityType {
        
        private TextType pleaRecommendationTextField;
        
        private bool pleaNegotiatedIndicatorField;
        
        private bool pleaNegotiatedIndicatorFieldSpecified;
        
        private TextType pleaDescriptionTextField;
        
        private string pleaTypeCodeField;
        
        private bool pleaGuiltyIndicatorField;
        
        private bool pleaGuiltyIndicatorFieldSpecified;
        
        private bool pleaNoContestIndicatorField;
        
        private bool pleaNoContestIndicatorFieldSpecified;
        
        /// <remarks/>
        public TextType PleaRecommendationText {
            get {
                return this.pleaRecommendationTextField;
            }
            set {
                this.pleaRecommendationTextField = value;
            }
        }
        
        /// <remarks/>
        public bool PleaNegotiatedIndicator {
            get {
                return this.pleaNegotiatedIndicatorField;
            }
            set {
                this.pleaNegotiatedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PleaNegotiatedIndicatorSpecified {
            get {
                return this.pleaNegotiatedIndicatorFieldSpecified;
            }
            set {
                this.pleaNegotiatedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType PleaDescriptionText {
            get {
                return this.pleaDescriptionTextField;
            }
            set {
                this.pleaDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public string PleaTypeCode {
            get {
                return this.pleaTypeCodeField;
            }
            set {
                this.pleaTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool PleaGuiltyIndicator {
            get {
                return this.pleaGuiltyIndicatorField;
            }
            set {
                this.pleaGuiltyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PleaGuiltyIndicatorSpecified {
            get {
                return this.pleaGuiltyIndicatorFieldSpecified;
            }
            set {
                this.pleaGuiltyIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool PleaNoContestIndicator {
            get {
                return this.pleaNoContestIndicatorField;
            }
            set {
                this.pleaNoContestIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PleaNoContestIndicatorSpecified {
            get {
                return this.pleaNoContestIndicatorFieldSpecified;
            }
            set {
                this.pleaNoContestIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class SentenceType : ActivityType {
        
        private TextType sentenceDescriptionTextField;
        
        private ConditionType sentenceConditionField;
        
        private SentenceDetailsType sentenceDetailsField;
        
        private TextType sentenceGroupingTextField;
        
        private TermType sentenceTermField;
        
        /// <remarks/>
        public TextType SentenceDescriptionText {
            get {
                return this.sentenceDescriptionTextField;
            }
            set {
                this.sentenceDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public ConditionType SentenceCondition {
            get {
                return this.sentenceConditionField;
            }
            set {
                this.sentenceConditionField = value;
            }
        }
        
        /// <remarks/>
        public SentenceDetailsType SentenceDetails {
            get {
                return this.sentenceDetailsField;
            }
            set {
                this.sentenceDetailsField = value;
            }
        }
        
        /// <remarks/>
        public TextType SentenceGroupingText {
            get {
                return this.sentenceGroupingTextField;
            }
            set {
                this.sentenceGroupingTextField = value;
            }
        }
        
        /// <remarks/>
        public TermType SentenceTerm {
            get {
                return this.sentenceTermField;
            }
            set {
                this.sentenceTermField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class SentenceDetailsType : SuperType {
        
        private bool sentenceAggravatedIndicatorField;
        
        private bool sentenceAggravatedIndicatorFieldSpecified;
        
        private bool sentenceConfinementCreditIndicatorField;
        
        private bool sentenceConfinementCreditIndicatorFieldSpecified;
        
        private QuantityType sentenceConfinementCreditDayQuantityField;
        
        private bool sentenceDeferredIndicatorField;
        
        private bool sentenceDeferredIndicatorFieldSpecified;
        
        private TermType sentenceDeferredTermField;
        
        private bool sentenceRegisterSexOffenderIndicatorField;
        
        private bool sentenceRegisterSexOffenderIndicatorFieldSpecified;
        
        private bool sentenceSuspendedIndicatorField;
        
        private bool sentenceSuspendedIndicatorFieldSpecified;
        
        private TermType sentenceSuspendedTermField;

        /// <remarks/>
        public bool SentenceAggravatedIndicator {
            get {
                return this.sentenceAggravatedIndicatorField;
            }
            set {
                this.sentenceAggravatedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentenceAggravatedIndicatorSpecified {
            get {
                return this.sentenceAggravatedIndicatorFieldSpecified;
            }
            set {
                this.sentenceAggravatedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool SentenceConfinementCreditIndicator {
            get {
                return this.sentenceConfinementCreditIndicatorField;
            }
            set {
                this.sentenceConfinementCreditIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentenceConfinementCreditIndicatorSpecified {
            get {
                return this.sentenceConfinementCreditIndicatorFieldSpecified;
            }
            set {
                this.sentenceConfinementCreditIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public QuantityType SentenceConfinementCreditDayQuantity {
            get {
                return this.sentenceConfinementCreditDayQuantityField;
            }
            set {
                this.sentenceConfinementCreditDayQuantityField = value;
            }
        }
        
        /// <remarks/>
        public bool SentenceDeferredIndicator {
            get {
                return this.sentenceDeferredIndicatorField;
            }
            set {
                this.sentenceDeferredIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentenceDeferredIndicatorSpecified {
            get {
                return this.sentenceDeferredIndicatorFieldSpecified;
            }
            set {
                this.sentenceDeferredIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TermType SentenceDeferredTerm {
            get {
                return this.sentenceDeferredTermField;
            }
            set {
                this.sentenceDeferredTermField = value;
            }
        }
        
        /// <remarks/>
        public bool SentenceRegisterSexOffenderIndicator {
            get {
                return this.sentenceRegisterSexOffenderIndicatorField;
            }
            set {
                this.sentenceRegisterSexOffenderIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentenceRegisterSexOffenderIndicatorSpecified {
            get {
                return this.sentenceRegisterSexOffenderIndicatorFieldSpecified;
            }
            set {
                this.sentenceRegisterSexOffenderIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool SentenceSuspendedIndicator {
            get {
                return this.sentenceSuspendedIndicatorField;
            }
            set {
                this.sentenceSuspendedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentenceSuspendedIndicatorSpecified {
            get {
                return this.sentenceSuspendedIndicatorFieldSpecified;
            }
            set {
                this.sentenceSuspendedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TermType SentenceSuspendedTerm {
            get {
                return this.sentenceSuspendedTermField;
            }
            set {
                this.sentenceSuspendedTermField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class TermType : ActivityType {
        
        private string termDurationField;
        
        private string termMinimumDurationField;
        
        private string termMaximumDurationField;
        
        private bool termLifeIndicatorField;
        
        private bool termLifeIndicatorFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string TermDuration {
            get {
                return this.termDurationField;
            }
            set {
                this.termDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string TermMinimumDuration {
            get {
                return this.termMinimumDurationField;
            }
            set {
                this.termMinimumDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string TermMaximumDuration {
            get {
                return this.termMaximumDurationField;
            }
            set {
                this.termMaximumDurationField = value;
            }
        }
        
        /// <remarks/>
        public bool TermLifeIndicator {
            get {
                return this.termLifeIndicatorField;
            }
            set {
                this.termLifeIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TermLifeIndicatorSpecified {
            get {
                return this.termLifeIndicatorFieldSpecified;
            }
            set {
                this.termLifeIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class DriverLicensePermitType : DriverAuthorizationType {
        
        private TextType driverLicensePermitClassificationTextField;
        
        private TextType driverLicensePermitStatusTextField;
        
        private string driverLicensePermitStatusCodeField;
        
        /// <remarks/>
        public TextType DriverLicensePermitClassificationText {
            get {
                return this.driverLicensePermitClassificationTextField;
            }
            set {
                this.driverLicensePermitClassificationTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType DriverLicensePermitStatusText {
            get {
                return this.driverLicensePermitStatusTextField;
            }
            set {
                this.driverLicensePermitStatusTextField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicensePermitStatusCode {
            get {
                return this.driverLicensePermitStatusCodeField;
            }
            set {
                this.driverLicensePermitStatusCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverLicensePermitType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverLicenseType))]
    public partial class DriverAuthorizationType : SuperType {
        
        private DrivingJurisdictionAuthorityIDType driverAuthorizationIDDetailedField;
        
        private System.DateTime driverAuthorizationIssueDateField;
        
        private bool driverAuthorizationIssueDateFieldSpecified;
        
        private System.DateTime driverAuthorizationExpirationDateField;
        
        private bool driverAuthorizationExpirationDateFieldSpecified;
        
        private TextType driverAuthorizationEndorsementTextField;
        
        private string driverAuthorizationEndorsementCodeField;
        
        private DrivingRestrictionType driverAuthorizationRestrictionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverAuthorizationID.Detailed")]
        public DrivingJurisdictionAuthorityIDType DriverAuthorizationIDDetailed {
            get {
                return this.driverAuthorizationIDDetailedField;
            }
            set {
                this.driverAuthorizationIDDetailedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DriverAuthorizationIssueDate {
            get {
                return this.driverAuthorizationIssueDateField;
            }
            set {
                this.driverAuthorizationIssueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverAuthorizationIssueDateSpecified {
            get {
                return this.driverAuthorizationIssueDateFieldSpecified;
            }
            set {
                this.driverAuthorizationIssueDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DriverAuthorizationExpirationDate {
            get {
                return this.driverAuthorizationExpirationDateField;
            }
            set {
                this.driverAuthorizationExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverAuthorizationExpirationDateSpecified {
            get {
                return this.driverAuthorizationExpirationDateFieldSpecified;
            }
            set {
                this.driverAuthorizationExpirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType DriverAuthorizationEndorsementText {
            get {
                return this.driverAuthorizationEndorsementTextField;
            }
            set {
                this.driverAuthorizationEndorsementTextField = value;
            }
        }
        
        /// <remarks/>
        public string DriverAuthorizationEndorsementCode {
            get {
                return this.driverAuthorizationEndorsementCodeField;
            }
            set {
                this.driverAuthorizationEndorsementCodeField = value;
            }
        }
        
        /// <remarks/>
        public DrivingRestrictionType DriverAuthorizationRestriction {
            get {
                return this.driverAuthorizationRestrictionField;
            }
            set {
                this.driverAuthorizationRestrictionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class DrivingRestrictionType : SuperType {
        
        private TextType drivingRestrictionTextField;
        
        private string drivingRestrictionCodeField;
        
        private TextType drivingRestrictionDescriptionTextField;
        
        private System.DateTime drivingRestrictionEndDateField;
        
        private bool drivingRestrictionEndDateFieldSpecified;

        /// <remarks/>
        public TextType DrivingRestrictionText {
            get {
                return this.drivingRestrictionTextField;
            }
            set {
                this.drivingRestrictionTextField = value;
            }
        }
        
        /// <remarks/>
        public string DrivingRestrictionCode {
            get {
                return this.drivingRestrictionCodeField;
            }
            set {
                this.drivingRestrictionCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType DrivingRestrictionDescriptionText {
            get {
                return this.drivingRestrictionDescriptionTextField;
            }
            set {
                this.drivingRestrictionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DrivingRestrictionEndDate {
            get {
                return this.drivingRestrictionEndDateField;
            }
            set {
                this.drivingRestrictionEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrivingRestrictionEndDateSpecified {
            get {
                return this.drivingRestrictionEndDateFieldSpecified;
            }
            set {
                this.drivingRestrictionEndDateFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PropertyTransactionType : ActivityType {
        
        private OrganizationType[] propertyTransactionSellerOrganizationField;
        
        private PersonType[] propertyTransactionSellerPersonField;
        
        private OrganizationType[] propertyTransactionBuyerOrganizationField;
        
        private PersonType[] propertyTransactionBuyerPersonField;
        
        private PropertyValueType propertyTransactionPriceValueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyTransactionSeller.Organization")]
        public OrganizationType[] PropertyTransactionSellerOrganization {
            get {
                return this.propertyTransactionSellerOrganizationField;
            }
            set {
                this.propertyTransactionSellerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyTransactionSeller.Person")]
        public PersonType[] PropertyTransactionSellerPerson {
            get {
                return this.propertyTransactionSellerPersonField;
            }
            set {
                this.propertyTransactionSellerPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyTransactionBuyer.Organization")]
        public OrganizationType[] PropertyTransactionBuyerOrganization {
            get {
                return this.propertyTransactionBuyerOrganizationField;
            }
            set {
                this.propertyTransactionBuyerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyTransactionBuyer.Person")]
        public PersonType[] PropertyTransactionBuyerPerson {
            get {
                return this.propertyTransactionBuyerPersonField;
            }
            set {
                this.propertyTransactionBuyerPersonField = value;
            }
        }
        
        /// <remarks/>
        public PropertyValueType PropertyTransactionPriceValue {
            get {
                return this.propertyTransactionPriceValueField;
            }
            set {
                this.propertyTransactionPriceValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PropertyPhysicalDetailsType : SuperType {
        
        private TextType propertyMakeNameField;

        private TextType propertyModelNameField;

        private TextType propertyBrandNameField;

        private int propertyYearDateField;

        private bool propertyYearDateFieldSpecified;

        private TextType propertyStyleTextField;

        private TextType propertyCategoryTextField;

        private string propertyCategoryCodencicTYPField;

        private string propertyCategoryCodenibrsPropertyCategoryField;

        private AgeMeasureType propertyAgeMeasureField;

        private LengthMeasureType propertyLengthMeasureField;

        private LengthMeasureType propertyWidthMeasureField;

        private LengthMeasureType propertyHeightMeasureField;

        private WeightMeasureType propertyWeightMeasureField;

        private TextType propertySizeDescriptionTextField;

        private TextType propertyColorDescriptionTextField;

        private QuantityType propertyQuantityField;

        private PropertyDetailType propertyDetailField;

        private ImageType propertyImageField;

        /// <remarks/>
        public TextType PropertyMakeName {
            get {
                return this.propertyMakeNameField;
            }
            set {
                this.propertyMakeNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyModelName {
            get {
                return this.propertyModelNameField;
            }
            set {
                this.propertyModelNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyBrandName {
            get {
                return this.propertyBrandNameField;
            }
            set {
                this.propertyBrandNameField = value;
            }
        }
        
        /// <remarks/>
        public int PropertyYearDate {
            get {
                return this.propertyYearDateField;
            }
            set {
                this.propertyYearDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertyYearDateSpecified {
            get {
                return this.propertyYearDateFieldSpecified;
            }
            set {
                this.propertyYearDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyStyleText {
            get {
                return this.propertyStyleTextField;
            }
            set {
                this.propertyStyleTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyCategoryText {
            get {
                return this.propertyCategoryTextField;
            }
            set {
                this.propertyCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyCategoryCode.ncicTYP")]
        public string PropertyCategoryCodencicTYP {
            get {
                return this.propertyCategoryCodencicTYPField;
            }
            set {
                this.propertyCategoryCodencicTYPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyCategoryCode.nibrsPropertyCategory")]
        public string PropertyCategoryCodenibrsPropertyCategory {
            get {
                return this.propertyCategoryCodenibrsPropertyCategoryField;
            }
            set {
                this.propertyCategoryCodenibrsPropertyCategoryField = value;
            }
        }
        
        /// <remarks/>
        public AgeMeasureType PropertyAgeMeasure {
            get {
                return this.propertyAgeMeasureField;
            }
            set {
                this.propertyAgeMeasureField = value;
            }
        }
        
        /// <remarks/>
        public LengthMeasureType PropertyLengthMeasure {
            get {
                return this.propertyLengthMeasureField;
            }
            set {
                this.propertyLengthMeasureField = value;
            }
        }
        
        /// <remarks/>
        public LengthMeasureType PropertyWidthMeasure {
            get {
                return this.propertyWidthMeasureField;
            }
            set {
                this.propertyWidthMeasureField = value;
            }
        }
        
        /// <remarks/>
        public LengthMeasureType PropertyHeightMeasure {
            get {
                return this.propertyHeightMeasureField;
            }
            set {
                this.propertyHeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        public WeightMeasureType PropertyWeightMeasure {
            get {
                return this.propertyWeightMeasureField;
            }
            set {
                this.propertyWeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertySizeDescriptionText {
            get {
                return this.propertySizeDescriptionTextField;
            }
            set {
                this.propertySizeDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyColorDescriptionText {
            get {
                return this.propertyColorDescriptionTextField;
            }
            set {
                this.propertyColorDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public QuantityType PropertyQuantity {
            get {
                return this.propertyQuantityField;
            }
            set {
                this.propertyQuantityField = value;
            }
        }
        
        /// <remarks/>
        public PropertyDetailType PropertyDetail {
            get {
                return this.propertyDetailField;
            }
            set {
                this.propertyDetailField = value;
            }
        }
        
        /// <remarks/>
        public ImageType PropertyImage {
            get {
                return this.propertyImageField;
            }
            set {
                this.propertyImageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PropertyDetailType : SuperType {
        
        private TextType propertyDetailTextField;

        private string propertyDetailCodeField;

        private TextType propertyDetailDescriptionField;

        /// <remarks/>
        public TextType PropertyDetailText {
            get {
                return this.propertyDetailTextField;
            }
            set {
                this.propertyDetailTextField = value;
            }
        }
        
        /// <remarks/>
        public string PropertyDetailCode {
            get {
                return this.propertyDetailCodeField;
            }
            set {
                this.propertyDetailCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyDetailDescription {
            get {
                return this.propertyDetailDescriptionField;
            }
            set {
                this.propertyDetailDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PropertyValueDetailsType : SuperType {
        
        private PropertyValueType propertyCurrentResaleValueField;

        private PropertyValueType propertyRecoveredValueField;

        private PropertyValueType propertyTotalDamageValueField;

        private PropertyValueType propertyOtherValueField;

        /// <remarks/>
        public PropertyValueType PropertyCurrentResaleValue {
            get {
                return this.propertyCurrentResaleValueField;
            }
            set {
                this.propertyCurrentResaleValueField = value;
            }
        }
        
        /// <remarks/>
        public PropertyValueType PropertyRecoveredValue {
            get {
                return this.propertyRecoveredValueField;
            }
            set {
                this.propertyRecoveredValueField = value;
            }
        }
        
        /// <remarks/>
        public PropertyValueType PropertyTotalDamageValue {
            get {
                return this.propertyTotalDamageValueField;
            }
            set {
                this.propertyTotalDamageValueField = value;
            }
        }
        
        /// <remarks/>
        public PropertyValueType PropertyOtherValue {
            get {
                return this.propertyOtherValueField;
            }
            set {
                this.propertyOtherValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PersonAssignedIDDetailsType : SuperType {
        
        private IDType[] personSSNIDField;
        
        private IDType[] personTaxIDField;
        
        private IDType personFBIIDField;
        
        private IDType personStateIDField;
        
        private IDType personAFISIDField;
        
        private PersonOtherIDType[] personOtherIDField;
        
        private bool personRegisteredOffenderIndicatorField;
        
        private bool personRegisteredOffenderIndicatorFieldSpecified;
        
        private IDType personHumanResourcesIDField;
        
        private IDType personVendorIDField;
        
        private IDType personNationalIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
        public IDType[] PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonTaxID")]
        public IDType[] PersonTaxID {
            get {
                return this.personTaxIDField;
            }
            set {
                this.personTaxIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PersonStateID {
            get {
                return this.personStateIDField;
            }
            set {
                this.personStateIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PersonAFISID {
            get {
                return this.personAFISIDField;
            }
            set {
                this.personAFISIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonOtherID")]
        public PersonOtherIDType[] PersonOtherID {
            get {
                return this.personOtherIDField;
            }
            set {
                this.personOtherIDField = value;
            }
        }
        
        /// <remarks/>
        public bool PersonRegisteredOffenderIndicator {
            get {
                return this.personRegisteredOffenderIndicatorField;
            }
            set {
                this.personRegisteredOffenderIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonRegisteredOffenderIndicatorSpecified {
            get {
                return this.personRegisteredOffenderIndicatorFieldSpecified;
            }
            set {
                this.personRegisteredOffenderIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IDType PersonHumanResourcesID {
            get {
                return this.personHumanResourcesIDField;
            }
            set {
                this.personHumanResourcesIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PersonVendorID {
            get {
                return this.personVendorIDField;
            }
            set {
                this.personVendorIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType PersonNationalID {
            get {
                return this.personNationalIDField;
            }
            set {
                this.personNationalIDField = value;
            }
        }
    }
}
