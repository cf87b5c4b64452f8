namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargeDispositionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemDispositionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InterventionDispositionType))]
    public class DispositionType : ComplexObjectType {
        
        private EntityType[] dispositionEntityField;
        
        private DateType[] dispositionDateField;
        
        private TextType[] dispositionDescriptionTextField;
        
        private TextType[] dispositionReasonTextField;
        
        private TextType[] dispositionReportedAuthorityTextField;
        
        private TextType[] dispositionTextField;
        
        private TextType[] dispositionCategoryTextField;
        
        private DocumentType[] dispositionInstrumentField;
        
        [System.Xml.Serialization.XmlElementAttribute("DispositionEntity", IsNullable=true)]
        public EntityType[] DispositionEntity {
            get {
                return this.dispositionEntityField;
            }
            set {
                this.dispositionEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DispositionDate", IsNullable=true)]
        public DateType[] DispositionDate {
            get {
                return this.dispositionDateField;
            }
            set {
                this.dispositionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DispositionDescriptionText", IsNullable=true)]
        public TextType[] DispositionDescriptionText {
            get {
                return this.dispositionDescriptionTextField;
            }
            set {
                this.dispositionDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DispositionReasonText", IsNullable=true)]
        public TextType[] DispositionReasonText {
            get {
                return this.dispositionReasonTextField;
            }
            set {
                this.dispositionReasonTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DispositionReportedAuthorityText", IsNullable=true)]
        public TextType[] DispositionReportedAuthorityText {
            get {
                return this.dispositionReportedAuthorityTextField;
            }
            set {
                this.dispositionReportedAuthorityTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DispositionText", IsNullable=true)]
        public TextType[] DispositionText {
            get {
                return this.dispositionTextField;
            }
            set {
                this.dispositionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DispositionCategoryText", IsNullable=true)]
        public TextType[] DispositionCategoryText {
            get {
                return this.dispositionCategoryTextField;
            }
            set {
                this.dispositionCategoryTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DispositionInstrument", IsNullable=true)]
        public DocumentType[] DispositionInstrument {
            get {
                return this.dispositionInstrumentField;
            }
            set {
                this.dispositionInstrumentField = value;
            }
        }
    }
}
