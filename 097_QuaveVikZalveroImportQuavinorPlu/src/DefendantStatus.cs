namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DefendantStatus {
        
        private string dFND_CAT_FELONYField;
        
        private string dFND_CAT_MISDField;
        
        private string dFND_CAT_TRAFFICField;
        
        private string dFND_JUVENILEField;
        
        private string dFND_CAT_DVField;
        
        private string dFND_CAT_MOVESField;
        
        private string dFND_CAT_FUGITIVE_WARRANT_IN_STATEField;
        
        private string dFND_CAT_FUGITIVE_WARRANT_OUT_OF_STATEField;
        
        private string dFND_CAT_IN_CUSTODYField;
        
        private string dFND_CAT_AT_LARGEField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_FELONY {
            get {
                return this.dFND_CAT_FELONYField;
            }
            set {
                this.dFND_CAT_FELONYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_MISD {
            get {
                return this.dFND_CAT_MISDField;
            }
            set {
                this.dFND_CAT_MISDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_TRAFFIC {
            get {
                return this.dFND_CAT_TRAFFICField;
            }
            set {
                this.dFND_CAT_TRAFFICField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_JUVENILE {
            get {
                return this.dFND_JUVENILEField;
            }
            set {
                this.dFND_JUVENILEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_DV {
            get {
                return this.dFND_CAT_DVField;
            }
            set {
                this.dFND_CAT_DVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_MOVES {
            get {
                return this.dFND_CAT_MOVESField;
            }
            set {
                this.dFND_CAT_MOVESField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_FUGITIVE_WARRANT_IN_STATE {
            get {
                return this.dFND_CAT_FUGITIVE_WARRANT_IN_STATEField;
            }
            set {
                this.dFND_CAT_FUGITIVE_WARRANT_IN_STATEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_FUGITIVE_WARRANT_OUT_OF_STATE {
            get {
                return this.dFND_CAT_FUGITIVE_WARRANT_OUT_OF_STATEField;
            }
            set {
                this.dFND_CAT_FUGITIVE_WARRANT_OUT_OF_STATEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_IN_CUSTODY {
            get {
                return this.dFND_CAT_IN_CUSTODYField;
            }
            set {
                this.dFND_CAT_IN_CUSTODYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DFND_CAT_AT_LARGE {
            get {
                return this.dFND_CAT_AT_LARGEField;
            }
            set {
                this.dFND_CAT_AT_LARGEField = value;
            }
        }
    }
}
