namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PersonMiscNumberType : ComplexObjectType {
        private string personMiscNumberCodeField;
        
        private string personMiscNumberTextField;
        
        /// <remarks/>
        public string PersonMiscNumberCode {
            get {
                return this.personMiscNumberCodeField;
            }
            set {
                this.personMiscNumberCodeField = value;
            }
        }
        
        /// <remarks/>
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
