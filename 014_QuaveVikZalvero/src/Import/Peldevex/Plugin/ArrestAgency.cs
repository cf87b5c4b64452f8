namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class ArrestAgency {
        
        private string agencyNameField;
        
        private string agencyORIField;
        
        private ArrestingOfficer arrestingOfficerField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
            }
        }
        
        public string AgencyORI {
            get {
                return this.agencyORIField;
            }
            set {
                this.agencyORIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ArrestingOfficer ArrestingOfficer {
            get {
                return this.arrestingOfficerField;
            }
            set {
                this.arrestingOfficerField = value;
            }
        }
    }
}
