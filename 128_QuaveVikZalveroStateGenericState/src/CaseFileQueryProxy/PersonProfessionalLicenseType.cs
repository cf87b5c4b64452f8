namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.records.example/ext/1.1")]
    public class PersonProfessionalLicenseType : ComplexObjectType {
        
        private string professionalLicenseIDField;
        
        private string professionalLicenseTypeField;
        
        public string ProfessionalLicenseID {
            get {
                return this.professionalLicenseIDField;
            }
            set {
                this.professionalLicenseIDField = value;
            }
        }
        
        public string ProfessionalLicenseType {
            get {
                return this.professionalLicenseTypeField;
            }
            set {
                this.professionalLicenseTypeField = value;
            }
        }
    }
}
