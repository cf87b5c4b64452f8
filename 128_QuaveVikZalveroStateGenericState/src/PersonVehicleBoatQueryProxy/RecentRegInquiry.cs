namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/queries/1.1")]
    public class RecentRegInquiry : ComplexObjectType {
        
        private RegistrationType registrationRecordField;
        
        private string operatorField;
        
        private string organizationORIIDField;
        
        private System.DateTime inquiryDateField;
        
        private string inquiryTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://query.example/svc/ext/1.1")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://query.example/svc/ext/1.1")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://query.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InquiryDate {
            get {
                return this.inquiryDateField;
            }
            set {
                this.inquiryDateField = value;
            }
        }
        
        public string InquiryTime {
            get {
                return this.inquiryTimeField;
            }
            set {
                this.inquiryTimeField = value;
            }
        }
    }
}
