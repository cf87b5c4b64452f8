namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class IncidentArrest {
        
        private string arrestDateField;
        
        private string arrestTimeField;
        
        private ArrestAgency arrestAgencyField;
        
        private string agencyCaseNumberField;
        
        private string agencyArrestNumberField;
        
        private string agencyChargeSeqNumberField;
        
        public string ArrestDate {
            get {
                return this.arrestDateField;
            }
            set {
                this.arrestDateField = value;
            }
        }
        
        public string ArrestTime {
            get {
                return this.arrestTimeField;
            }
            set {
                this.arrestTimeField = value;
            }
        }
        
        public ArrestAgency ArrestAgency {
            get {
                return this.arrestAgencyField;
            }
            set {
                this.arrestAgencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgencyCaseNumber {
            get {
                return this.agencyCaseNumberField;
            }
            set {
                this.agencyCaseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgencyArrestNumber {
            get {
                return this.agencyArrestNumberField;
            }
            set {
                this.agencyArrestNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string AgencyChargeSeqNumber {
            get {
                return this.agencyChargeSeqNumberField;
            }
            set {
                this.agencyChargeSeqNumberField = value;
            }
        }
    }
}
