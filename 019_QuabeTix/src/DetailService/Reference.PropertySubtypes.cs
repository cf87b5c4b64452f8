namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class FirearmType : PropertyType {
        
        private string firearmMakeCodeField;
        
        private string firearmTypeCodeField;
        
        private TextType firearmTypeDescriptionTextField;
        
        private string firearmTypeDescriptionCodeField;
        
        private LengthMeasureType firearmBarrelLengthMeasureField;
        
        private TextType firearmCaliberTextField;
        
        private string firearmCaliberCodeField;
        
        private TextType firearmFinishTextField;
        
        private string firearmFinishCodeField;
        
        private TextType firearmGaugeTextField;
        
        private TextType firearmGripTextField;
        
        private bool firearmAutomaticIndicatorField;
        
        private bool firearmAutomaticIndicatorFieldSpecified;
        
        private FirearmRegistrationType[] firearmRegistrationField;
        
        private bool firearmStateAutomatedFirearmSystemIndicatorField;
        
        private bool firearmStateAutomatedFirearmSystemIndicatorFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string FirearmMakeCode {
            get {
                return this.firearmMakeCodeField;
            }
            set {
                this.firearmMakeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string FirearmTypeCode {
            get {
                return this.firearmTypeCodeField;
            }
            set {
                this.firearmTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType FirearmTypeDescriptionText {
            get {
                return this.firearmTypeDescriptionTextField;
            }
            set {
                this.firearmTypeDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string FirearmTypeDescriptionCode {
            get {
                return this.firearmTypeDescriptionCodeField;
            }
            set {
                this.firearmTypeDescriptionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LengthMeasureType FirearmBarrelLengthMeasure {
            get {
                return this.firearmBarrelLengthMeasureField;
            }
            set {
                this.firearmBarrelLengthMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType FirearmCaliberText {
            get {
                return this.firearmCaliberTextField;
            }
            set {
                this.firearmCaliberTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string FirearmCaliberCode {
            get {
                return this.firearmCaliberCodeField;
            }
            set {
                this.firearmCaliberCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType FirearmFinishText {
            get {
                return this.firearmFinishTextField;
            }
            set {
                this.firearmFinishTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string FirearmFinishCode {
            get {
                return this.firearmFinishCodeField;
            }
            set {
                this.firearmFinishCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType FirearmGaugeText {
            get {
                return this.firearmGaugeTextField;
            }
            set {
                this.firearmGaugeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType FirearmGripText {
            get {
                return this.firearmGripTextField;
            }
            set {
                this.firearmGripTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool FirearmAutomaticIndicator {
            get {
                return this.firearmAutomaticIndicatorField;
            }
            set {
                this.firearmAutomaticIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirearmAutomaticIndicatorSpecified {
            get {
                return this.firearmAutomaticIndicatorFieldSpecified;
            }
            set {
                this.firearmAutomaticIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FirearmRegistration")]
        public FirearmRegistrationType[] FirearmRegistration {
            get {
                return this.firearmRegistrationField;
            }
            set {
                this.firearmRegistrationField = value;
            }
        }
        
        /// <remarks/>
        public bool FirearmStateAutomatedFirearmSystemIndicator {
            get {
                return this.firearmStateAutomatedFirearmSystemIndicatorField;
            }
            set {
                this.firearmStateAutomatedFirearmSystemIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirearmStateAutomatedFirearmSystemIndicatorSpecified {
            get {
                return this.firearmStateAutomatedFirearmSystemIndicatorFieldSpecified;
            }
            set {
                this.firearmStateAutomatedFirearmSystemIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class IntellecualPropertyType : PropertyType {
        
        private TextType intellectualPropertyBusinessAreaTextField;
        
        private IDType[] intellectualPropertyRegistrationIDField;
        
        private System.DateTime intellectualPropertyCreationDateField;
        
        private bool intellectualPropertyCreationDateFieldSpecified;
        
        private TextType intellectualPropertyCreationEventTextField;
        
        private System.DateTime intellectualPropertyRegistrationDateField;
        
        private bool intellectualPropertyRegistrationDateFieldSpecified;
        
        private System.DateTime intellectualPropertyTerminationDateField;
        
        private bool intellectualPropertyTerminationDateFieldSpecified;
        
        private TextType intellectualPropertyTerminationEventTextField;
        
        /// <remarks/>
        public TextType IntellectualPropertyBusinessAreaText {
            get {
                return this.intellectualPropertyBusinessAreaTextField;
            }
            set {
                this.intellectualPropertyBusinessAreaTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IntellectualPropertyRegistrationID")]
        public IDType[] IntellectualPropertyRegistrationID {
            get {
                return this.intellectualPropertyRegistrationIDField;
            }
            set {
                this.intellectualPropertyRegistrationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime IntellectualPropertyCreationDate {
            get {
                return this.intellectualPropertyCreationDateField;
            }
            set {
                this.intellectualPropertyCreationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntellectualPropertyCreationDateSpecified {
            get {
                return this.intellectualPropertyCreationDateFieldSpecified;
            }
            set {
                this.intellectualPropertyCreationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType IntellectualPropertyCreationEventText {
            get {
                return this.intellectualPropertyCreationEventTextField;
            }
            set {
                this.intellectualPropertyCreationEventTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime IntellectualPropertyRegistrationDate {
            get {
                return this.intellectualPropertyRegistrationDateField;
            }
            set {
                this.intellectualPropertyRegistrationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntellectualPropertyRegistrationDateSpecified {
            get {
                return this.intellectualPropertyRegistrationDateFieldSpecified;
            }
            set {
                this.intellectualPropertyRegistrationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime IntellectualPropertyTerminationDate {
            get {
                return this.intellectualPropertyTerminationDateField;
            }
            set {
                this.intellectualPropertyTerminationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntellectualPropertyTerminationDateSpecified {
            get {
                return this.intellectualPropertyTerminationDateFieldSpecified;
            }
            set {
                this.intellectualPropertyTerminationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType IntellectualPropertyTerminationEventText {
            get {
                return this.intellectualPropertyTerminationEventTextField;
            }
            set {
                this.intellectualPropertyTerminationEventTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class JewelryType : PropertyType {
        
        private string jewelryTypeCodeField;
        
        private TextType jewelryMetalTextField;
        
        private JewelryStoneType[] jewelryStoneField;
        
        private TextType jewelryCaratTextField;
        
        /// <remarks/>
        public string JewelryTypeCode {
            get {
                return this.jewelryTypeCodeField;
            }
            set {
                this.jewelryTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType JewelryMetalText {
            get {
                return this.jewelryMetalTextField;
            }
            set {
                this.jewelryMetalTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JewelryStone")]
        public JewelryStoneType[] JewelryStone {
            get {
                return this.jewelryStoneField;
            }
            set {
                this.jewelryStoneField = value;
            }
        }
        
        /// <remarks/>
        public TextType JewelryCaratText {
            get {
                return this.jewelryCaratTextField;
            }
            set {
                this.jewelryCaratTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class JewelryStoneType : PropertyType {
        
        private TextType jewelryStoneTypeTextField;
        
        private TextType jewelryStoneCaratTextField;
        
        private int jewelryStoneQuantityField;
        
        private bool jewelryStoneQuantityFieldSpecified;
        
        private TextType jewelryStoneColorTextField;
        
        private TextType jewelryStoneCutTextField;
        
        /// <remarks/>
        public TextType JewelryStoneTypeText {
            get {
                return this.jewelryStoneTypeTextField;
            }
            set {
                this.jewelryStoneTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType JewelryStoneCaratText {
            get {
                return this.jewelryStoneCaratTextField;
            }
            set {
                this.jewelryStoneCaratTextField = value;
            }
        }
        
        /// <remarks/>
        public int JewelryStoneQuantity {
            get {
                return this.jewelryStoneQuantityField;
            }
            set {
                this.jewelryStoneQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JewelryStoneQuantitySpecified {
            get {
                return this.jewelryStoneQuantityFieldSpecified;
            }
            set {
                this.jewelryStoneQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType JewelryStoneColorText {
            get {
                return this.jewelryStoneColorTextField;
            }
            set {
                this.jewelryStoneColorTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType JewelryStoneCutText {
            get {
                return this.jewelryStoneCutTextField;
            }
            set {
                this.jewelryStoneCutTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class RealEstateType : PropertyType {
        
        private TextType realEstateAcreageTextField;
        
        private TextType realEstateBoundaryDescriptionTextField;
        
        private StructureType[] realEstateAttachedStructureField;
        
        /// <remarks/>
        public TextType RealEstateAcreageText {
            get {
                return this.realEstateAcreageTextField;
            }
            set {
                this.realEstateAcreageTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType RealEstateBoundaryDescriptionText {
            get {
                return this.realEstateBoundaryDescriptionTextField;
            }
            set {
                this.realEstateBoundaryDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RealEstateAttachedStructure")]
        public StructureType[] RealEstateAttachedStructure {
            get {
                return this.realEstateAttachedStructureField;
            }
            set {
                this.realEstateAttachedStructureField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class SecurityType : PropertyType {
        
        private string securityTypeCodeField;
        
        private OrganizationType securityIssuerOrganizationField;
        
        private PersonType securityIssuerPersonField;
        
        private System.DateTime securityCollectionStartDateField;
        
        private bool securityCollectionStartDateFieldSpecified;
        
        private System.DateTime securityCollectionEndDateField;
        
        private bool securityCollectionEndDateFieldSpecified;
        
        private TextType securityDenominationTextField;
        
        private string securityDenominationCodeField;
        
        private TextType securityDateSeriesTextField;
        
        private string securityDateSeriesCodeField;
        
        /// <remarks/>
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityIssuer.Organization")]
        public OrganizationType SecurityIssuerOrganization {
            get {
                return this.securityIssuerOrganizationField;
            }
            set {
                this.securityIssuerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityIssuer.Person")]
        public PersonType SecurityIssuerPerson {
            get {
                return this.securityIssuerPersonField;
            }
            set {
                this.securityIssuerPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SecurityCollectionStartDate {
            get {
                return this.securityCollectionStartDateField;
            }
            set {
                this.securityCollectionStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecurityCollectionStartDateSpecified {
            get {
                return this.securityCollectionStartDateFieldSpecified;
            }
            set {
                this.securityCollectionStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SecurityCollectionEndDate {
            get {
                return this.securityCollectionEndDateField;
            }
            set {
                this.securityCollectionEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecurityCollectionEndDateSpecified {
            get {
                return this.securityCollectionEndDateFieldSpecified;
            }
            set {
                this.securityCollectionEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType SecurityDenominationText {
            get {
                return this.securityDenominationTextField;
            }
            set {
                this.securityDenominationTextField = value;
            }
        }
        
        /// <remarks/>
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType SecurityDateSeriesText {
            get {
                return this.securityDateSeriesTextField;
            }
            set {
                this.securityDateSeriesTextField = value;
            }
        }
        
        /// <remarks/>
        public string SecurityDateSeriesCode {
            get {
                return this.securityDateSeriesCodeField;
            }
            set {
                this.securityDateSeriesCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class VictimSubjectRelationshipType : SuperType {
        
        private VictimType victimSubjectRelationshipVictimField;
        
        private SubjectType victimSubjectRelationshipSubjectField;
        
        private TextType victimSubjectRelationshipTextField;
        
        private string[] victimSubjectRelationshipCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimSubjectRelationship.Victim")]
        public VictimType VictimSubjectRelationshipVictim {
            get {
                return this.victimSubjectRelationshipVictimField;
            }
            set {
                this.victimSubjectRelationshipVictimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimSubjectRelationship.Subject")]
        public SubjectType VictimSubjectRelationshipSubject {
            get {
                return this.victimSubjectRelationshipSubjectField;
            }
            set {
                this.victimSubjectRelationshipSubjectField = value;
            }
        }
        
        /// <remarks/>
        public TextType VictimSubjectRelationshipText {
            get {
                return this.victimSubjectRelationshipTextField;
            }
            set {
                this.victimSubjectRelationshipTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimSubjectRelationshipCode")]
        public string[] VictimSubjectRelationshipCode {
            get {
                return this.victimSubjectRelationshipCodeField;
            }
            set {
                this.victimSubjectRelationshipCodeField = value;
            }
        }
    }
}
