namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultipleCaseGasFileHitListType : ComplexObjectType {
        
        private string originalCaseAgencyField;
        
        private string recordClassField;
        
        private string propertySerialIDField;
        
        private string firearmMakeCodeField;
        
        private string firearmCaliberTextField;
        
        private string propertyDetailField;
        
        private string securityTypeCodeField;
        
        private string securityDenominationCodeField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string fileSubTextField;
        
        private string messageNumberField;
        
        private string dateOfEntryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OriginalCaseAgency {
            get {
                return this.originalCaseAgencyField;
            }
            set {
                this.originalCaseAgencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FirearmMakeCode {
            get {
                return this.firearmMakeCodeField;
            }
            set {
                this.firearmMakeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FirearmCaliberText {
            get {
                return this.firearmCaliberTextField;
            }
            set {
                this.firearmCaliberTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PropertyDetail {
            get {
                return this.propertyDetailField;
            }
            set {
                this.propertyDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSubText {
            get {
                return this.fileSubTextField;
            }
            set {
                this.fileSubTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
    }
}
