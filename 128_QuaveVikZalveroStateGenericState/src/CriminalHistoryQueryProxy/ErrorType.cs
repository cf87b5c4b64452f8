namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
