namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class EnforcementUnitType : OrganizationType {
        
        private IdentificationType[] enforcementUnitBeatIdentificationField;
        
        private IdentificationType[] enforcementUnitIdentificationField;
        
        private TextType[] enforcementUnitNameField;
        
        private IdentificationType[] enforcementUnitNumberIdentificationField;
        
        private IdentificationType[] enforcementUnitSectionIdentificationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementUnitBeatIdentification", IsNullable=true)]
        public IdentificationType[] EnforcementUnitBeatIdentification {
            get {
                return this.enforcementUnitBeatIdentificationField;
            }
            set {
                this.enforcementUnitBeatIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementUnitIdentification", IsNullable=true)]
        public IdentificationType[] EnforcementUnitIdentification {
            get {
                return this.enforcementUnitIdentificationField;
            }
            set {
                this.enforcementUnitIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementUnitName", IsNullable=true)]
        public TextType[] EnforcementUnitName {
            get {
                return this.enforcementUnitNameField;
            }
            set {
                this.enforcementUnitNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementUnitNumberIdentification", IsNullable=true)]
        public IdentificationType[] EnforcementUnitNumberIdentification {
            get {
                return this.enforcementUnitNumberIdentificationField;
            }
            set {
                this.enforcementUnitNumberIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementUnitSectionIdentification", IsNullable=true)]
        public IdentificationType[] EnforcementUnitSectionIdentification {
            get {
                return this.enforcementUnitSectionIdentificationField;
            }
            set {
                this.enforcementUnitSectionIdentificationField = value;
            }
        }
    }
}
