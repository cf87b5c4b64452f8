namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/ext/1.1")]
    public class ErrorType : ComplexObjectType {
        
        private string errorOnFieldField;
        
        private string errorMessageField;
        
        private string errorFixTipField;
        
        public string ErrorOnField {
            get {
                return this.errorOnFieldField;
            }
            set {
                this.errorOnFieldField = value;
            }
        }
        
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public string ErrorFixTip {
            get {
                return this.errorFixTipField;
            }
            set {
                this.errorFixTipField = value;
            }
        }
    }
}
