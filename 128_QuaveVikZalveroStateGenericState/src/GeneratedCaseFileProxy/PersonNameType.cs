namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PersonNameType : ComplexObjectType {
        private string personGivenNameField;
        
        private string personMiddleNameField;
        
        private string personLastNameField;
        
        /// <remarks/>
        public string PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonMiddleName {
            get {
                return this.personMiddleNameField;
            }
            set {
                this.personMiddleNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonLastName {
            get {
                return this.personLastNameField;
            }
            set {
                this.personLastNameField = value;
            }
        }
    }
}
