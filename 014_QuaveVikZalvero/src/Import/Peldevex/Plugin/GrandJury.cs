namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class GrandJury {
        
        private System.Nullable<GrandJuryEnum> grandJuryStatusField;
        
        private string grandJuryDateField;
        
        public GrandJury() {
            this.grandJuryStatusField = GrandJuryEnum.Item;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<GrandJuryEnum> GrandJuryStatus {
            get {
                return this.grandJuryStatusField;
            }
            set {
                this.grandJuryStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GrandJuryDate {
            get {
                return this.grandJuryDateField;
            }
            set {
                this.grandJuryDateField = value;
            }
        }
    }
}
