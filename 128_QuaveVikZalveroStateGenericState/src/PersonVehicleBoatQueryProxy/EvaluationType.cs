namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/ext/1.1")]
    public class EvaluationType : ActivityType {
        
        private string evaluatorNameField;
        
        private ContactMeansType entityContactInfoField;
        
        public string EvaluatorName {
            get {
                return this.evaluatorNameField;
            }
            set {
                this.evaluatorNameField = value;
            }
        }
        
        public ContactMeansType EntityContactInfo {
            get {
                return this.entityContactInfoField;
            }
            set {
                this.entityContactInfoField = value;
            }
        }
    }
}
