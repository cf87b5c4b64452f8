namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class CaveatTextType {
        
        private CaveatTextTypeAlertStyleCode alertStyleCodeField;
        
        private string valueField;
        
        public CaveatTextType() {
            this.alertStyleCodeField = CaveatTextTypeAlertStyleCode.INFO;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(CaveatTextTypeAlertStyleCode.INFO)]
        public CaveatTextTypeAlertStyleCode AlertStyleCode {
            get {
                return this.alertStyleCodeField;
            }
            set {
                this.alertStyleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
