namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class InsuredPersonType : PersonType {
        
        private bool insuredPersonNotInsuredIndicatorField;
        
        private bool insuredPersonNotInsuredIndicatorFieldSpecified;
        
        private InsuranceType[] insuredPersonInsuranceField;
        
        /// <remarks/>
        public bool InsuredPersonNotInsuredIndicator {
            get {
                return this.insuredPersonNotInsuredIndicatorField;
            }
            set {
                this.insuredPersonNotInsuredIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuredPersonNotInsuredIndicatorSpecified {
            get {
                return this.insuredPersonNotInsuredIndicatorFieldSpecified;
            }
            set {
                this.insuredPersonNotInsuredIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InsuredPersonInsurance")]
        public InsuranceType[] InsuredPersonInsurance {
            get {
                return this.insuredPersonInsuranceField;
            }
            set {
                this.insuredPersonInsuranceField = value;
            }
        }
    }
}
