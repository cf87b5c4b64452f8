namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class LanguageType {
        
        private IndicatorEnum primaryLanguageField;
        
        private bool primaryLanguageFieldSpecified;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IndicatorEnum PrimaryLanguage {
            get {
                return this.primaryLanguageField;
            }
            set {
                this.primaryLanguageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryLanguageSpecified {
            get {
                return this.primaryLanguageFieldSpecified;
            }
            set {
                this.primaryLanguageFieldSpecified = value;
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
