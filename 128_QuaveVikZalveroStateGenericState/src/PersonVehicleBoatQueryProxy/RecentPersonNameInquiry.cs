namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/queries/1.1")]
    public class RecentPersonNameInquiry : ComplexObjectType {
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private string operatorField;
        
        private string organizationORIIDField;
        
        private System.DateTime inquiryDateField;
        
        private string inquiryTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://query.example/svc/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://query.example/svc/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://query.example/svc/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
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
