namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonMiscNumberType : ComplexObjectType {
        
        private string personMiscNumberCodeField;
        
        private string personMiscNumberTextField;
        
        public string PersonMiscNumberCode {
            get {
                return this.personMiscNumberCodeField;
            }
            set {
                this.personMiscNumberCodeField = value;
            }
        }
        
        public string PersonMiscNumberText {
            get {
                return this.personMiscNumberTextField;
            }
            set {
                this.personMiscNumberTextField = value;
            }
        }
    }
}
