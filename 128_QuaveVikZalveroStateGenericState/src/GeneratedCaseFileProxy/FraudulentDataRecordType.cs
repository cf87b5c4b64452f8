namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class FraudulentDataRecordType : ComplexObjectType {
        private PersonNameType[] personAlternateNameField;
        
        private string[] personBirthDateField;
        
        private string[] personSSNIDField;
        
        private PersonDriverLicenseType[] personDriverLicenseField;
        
        private PersonMiscNumberType[] personMiscNumberRecordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
        public PersonNameType[] PersonAlternateName {
            get {
                return this.personAlternateNameField;
            }
            set {
                this.personAlternateNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate")]
        public string[] PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
        public string[] PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonDriverLicense")]
        public PersonDriverLicenseType[] PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonMiscNumberRecord")]
        public PersonMiscNumberType[] PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
    }
}
