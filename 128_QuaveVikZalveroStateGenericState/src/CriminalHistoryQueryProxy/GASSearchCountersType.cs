namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class GASSearchCountersType : ComplexObjectType {
        
        private string collectArticleStartField;
        
        private string collectArticleCountField;
        
        private string collectFirearmStartField;
        
        private string collectFirearmCountField;
        
        private string collectSecuritiesCountField;
        
        private string collectSecuritiesStartField;
        
        private string collectModusCountField;
        
        private string collectModusStartField;
        
        private string collectOCACountField;
        
        private string collectOCAStartField;
        
        public string CollectArticleStart {
            get {
                return this.collectArticleStartField;
            }
            set {
                this.collectArticleStartField = value;
            }
        }
        
        public string CollectArticleCount {
            get {
                return this.collectArticleCountField;
            }
            set {
                this.collectArticleCountField = value;
            }
        }
        
        public string CollectFirearmStart {
            get {
                return this.collectFirearmStartField;
            }
            set {
                this.collectFirearmStartField = value;
            }
        }
        
        public string CollectFirearmCount {
            get {
                return this.collectFirearmCountField;
            }
            set {
                this.collectFirearmCountField = value;
            }
        }
        
        public string CollectSecuritiesCount {
            get {
                return this.collectSecuritiesCountField;
            }
            set {
                this.collectSecuritiesCountField = value;
            }
        }
        
        public string CollectSecuritiesStart {
            get {
                return this.collectSecuritiesStartField;
            }
            set {
                this.collectSecuritiesStartField = value;
            }
        }
        
        public string CollectModusCount {
            get {
                return this.collectModusCountField;
            }
            set {
                this.collectModusCountField = value;
            }
        }
        
        public string CollectModusStart {
            get {
                return this.collectModusStartField;
            }
            set {
                this.collectModusStartField = value;
            }
        }
        
        public string CollectOCACount {
            get {
                return this.collectOCACountField;
            }
            set {
                this.collectOCACountField = value;
            }
        }
        
        public string CollectOCAStart {
            get {
                return this.collectOCAStartField;
            }
            set {
                this.collectOCAStartField = value;
            }
        }
    }
}
