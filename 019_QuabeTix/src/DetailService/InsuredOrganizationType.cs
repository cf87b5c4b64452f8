namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class InsuredOrganizationType : OrganizationType {
        
        private bool insuredOrganizationNotInsuredIndicatorField;
        
        private bool insuredOrganizationNotInsuredIndicatorFieldSpecified;
        
        private InsuranceType[] insuredOrganizationInsuranceField;
        
        /// <remarks/>
        public bool InsuredOrganizationNotInsuredIndicator {
            get {
                return this.insuredOrganizationNotInsuredIndicatorField;
            }
            set {
                this.insuredOrganizationNotInsuredIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuredOrganizationNotInsuredIndicatorSpecified {
            get {
                return this.insuredOrganizationNotInsuredIndicatorFieldSpecified;
            }
            set {
                this.insuredOrganizationNotInsuredIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InsuredOrganizationInsurance")]
        public InsuranceType[] InsuredOrganizationInsurance {
            get {
                return this.insuredOrganizationInsuranceField;
            }
            set {
                this.insuredOrganizationInsuranceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class InsuranceType : SuperType {
        
        private IDType insuranceCarrierIDField;
        
        private TextType insuranceCarrierNameField;
        
        private IDType insurancePolicyIDField;
        
        private System.DateTime insuranceCertifiedDateField;
        
        private bool insuranceCertifiedDateFieldSpecified;
        
        private System.DateTime insuranceCancelationDateField;
        
        private bool insuranceCancelationDateFieldSpecified;
        
        private TextType insuranceCoverageTypeTextField;
        
        private string insuranceCoverageTypeCodeField;
        
        private System.DateTime insuranceEndDateField;
        
        private bool insuranceEndDateFieldSpecified;
        
        private System.DateTime insuranceEffectiveDateField;
        
        private bool insuranceEffectiveDateFieldSpecified;
        
        private bool insuranceActiveIndicatorField;
        
        private bool insuranceActiveIndicatorFieldSpecified;
        
        private bool insurancePersonalIndicatorField;
        
        private bool insurancePersonalIndicatorFieldSpecified;
        
        private PropertyType[] insuranceCoveredPropertyField;
        
        /// <remarks/>
        public IDType InsuranceCarrierID {
            get {
                return this.insuranceCarrierIDField;
            }
            set {
                this.insuranceCarrierIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType InsuranceCarrierName {
            get {
                return this.insuranceCarrierNameField;
            }
            set {
                this.insuranceCarrierNameField = value;
            }
        }
        
        /// <remarks/>
        public IDType InsurancePolicyID {
            get {
                return this.insurancePolicyIDField;
            }
            set {
                this.insurancePolicyIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InsuranceCertifiedDate {
            get {
                return this.insuranceCertifiedDateField;
            }
            set {
                this.insuranceCertifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuranceCertifiedDateSpecified {
            get {
                return this.insuranceCertifiedDateFieldSpecified;
            }
            set {
                this.insuranceCertifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InsuranceCancelationDate {
            get {
                return this.insuranceCancelationDateField;
            }
            set {
                this.insuranceCancelationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuranceCancelationDateSpecified {
            get {
                return this.insuranceCancelationDateFieldSpecified;
            }
            set {
                this.insuranceCancelationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType InsuranceCoverageTypeText {
            get {
                return this.insuranceCoverageTypeTextField;
            }
            set {
                this.insuranceCoverageTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string InsuranceCoverageTypeCode {
            get {
                return this.insuranceCoverageTypeCodeField;
            }
            set {
                this.insuranceCoverageTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InsuranceEndDate {
            get {
                return this.insuranceEndDateField;
            }
            set {
                this.insuranceEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuranceEndDateSpecified {
            get {
                return this.insuranceEndDateFieldSpecified;
            }
            set {
                this.insuranceEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InsuranceEffectiveDate {
            get {
                return this.insuranceEffectiveDateField;
            }
            set {
                this.insuranceEffectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuranceEffectiveDateSpecified {
            get {
                return this.insuranceEffectiveDateFieldSpecified;
            }
            set {
                this.insuranceEffectiveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool InsuranceActiveIndicator {
            get {
                return this.insuranceActiveIndicatorField;
            }
            set {
                this.insuranceActiveIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuranceActiveIndicatorSpecified {
            get {
                return this.insuranceActiveIndicatorFieldSpecified;
            }
            set {
                this.insuranceActiveIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool InsurancePersonalIndicator {
            get {
                return this.insurancePersonalIndicatorField;
            }
            set {
                this.insurancePersonalIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsurancePersonalIndicatorSpecified {
            get {
                return this.insurancePersonalIndicatorFieldSpecified;
            }
            set {
                this.insurancePersonalIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InsuranceCoveredProperty")]
        public PropertyType[] InsuranceCoveredProperty {
            get {
                return this.insuranceCoveredPropertyField;
            }
            set {
                this.insuranceCoveredPropertyField = value;
            }
        }
    }
}
