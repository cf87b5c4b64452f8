namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ErrorInfoSectionType : ComplexObjectType {
        
        private ErrorType[] errorsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Errors")]
        public ErrorType[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
}
