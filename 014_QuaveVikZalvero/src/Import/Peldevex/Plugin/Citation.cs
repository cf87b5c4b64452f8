namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class Citation {
        
        private string citationNumberField;
        
        private string iDMSReferenceIDField;
        
        private string citationPleaField;
        
        private System.Nullable<decimal> citationFineDueField;
        
        private bool citationFineDueFieldSpecified;
        
        private System.Nullable<decimal> adminFeeDueField;
        
        private bool adminFeeDueFieldSpecified;
        
        public string CitationNumber {
            get {
                return this.citationNumberField;
            }
            set {
                this.citationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IDMSReferenceID {
            get {
                return this.iDMSReferenceIDField;
            }
            set {
                this.iDMSReferenceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CitationPlea {
            get {
                return this.citationPleaField;
            }
            set {
                this.citationPleaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CitationFineDue {
            get {
                return this.citationFineDueField;
            }
            set {
                this.citationFineDueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CitationFineDueSpecified {
            get {
                return this.citationFineDueFieldSpecified;
            }
            set {
                this.citationFineDueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> AdminFeeDue {
            get {
                return this.adminFeeDueField;
            }
            set {
                this.adminFeeDueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdminFeeDueSpecified {
            get {
                return this.adminFeeDueFieldSpecified;
            }
            set {
                this.adminFeeDueFieldSpecified = value;
            }
        }
    }
}
