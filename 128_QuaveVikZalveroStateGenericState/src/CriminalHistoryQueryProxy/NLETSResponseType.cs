namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/NLETS/1.1")]
    public class NLETSResponseType {
        
        private string nLETSResponseCorrelIDField;
        
        private string nLETSResponseTextField;
        
        private int nLETSQueryCountField;
        
        private string[] nLETSQueriesField;
        
        private string[] infoMessagesField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string NLETSResponseCorrelID {
            get {
                return this.nLETSResponseCorrelIDField;
            }
            set {
                this.nLETSResponseCorrelIDField = value;
            }
        }
        
        public string NLETSResponseText {
            get {
                return this.nLETSResponseTextField;
            }
            set {
                this.nLETSResponseTextField = value;
            }
        }
        
        public int NLETSQueryCount {
            get {
                return this.nLETSQueryCountField;
            }
            set {
                this.nLETSQueryCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NLETSQueries")]
        public string[] NLETSQueries {
            get {
                return this.nLETSQueriesField;
            }
            set {
                this.nLETSQueriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InfoMessages", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string[] InfoMessages {
            get {
                return this.infoMessagesField;
            }
            set {
                this.infoMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
}
