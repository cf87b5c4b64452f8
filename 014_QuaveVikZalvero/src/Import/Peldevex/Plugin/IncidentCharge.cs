namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class IncidentCharge {
        
        private string uniformChargeReferenceField;
        
        private string chargeStatuteField;
        
        private string chargeDescriptionField;
        
        private System.Nullable<DegreeEnum> degreeField;
        
        private System.Nullable<InchoateEnum> inchoateStatuteCodeField;
        
        private bool inchoateStatuteCodeFieldSpecified;
        
        private SentenceEnhancer[] additionalStatutesField;
        
        private string nHReasonCodeField;
        
        private string incidentChargeTimestampField;
        
        public string UniformChargeReference {
            get {
                return this.uniformChargeReferenceField;
            }
            set {
                this.uniformChargeReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChargeStatute {
            get {
                return this.chargeStatuteField;
            }
            set {
                this.chargeStatuteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChargeDescription {
            get {
                return this.chargeDescriptionField;
            }
            set {
                this.chargeDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<DegreeEnum> Degree {
            get {
                return this.degreeField;
            }
            set {
                this.degreeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<InchoateEnum> InchoateStatuteCode {
            get {
                return this.inchoateStatuteCodeField;
            }
            set {
                this.inchoateStatuteCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InchoateStatuteCodeSpecified {
            get {
                return this.inchoateStatuteCodeFieldSpecified;
            }
            set {
                this.inchoateStatuteCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SentenceEnhancer", IsNullable=false)]
        public SentenceEnhancer[] AdditionalStatutes {
            get {
                return this.additionalStatutesField;
            }
            set {
                this.additionalStatutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NHReasonCode {
            get {
                return this.nHReasonCodeField;
            }
            set {
                this.nHReasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentChargeTimestamp {
            get {
                return this.incidentChargeTimestampField;
            }
            set {
                this.incidentChargeTimestampField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class SentenceEnhancer {
        
        private SentEnhEnum sentenceEnhancerStatuteReferenceField;
        
        private string sentenceEnhancerDescriptionField;
        
        public SentEnhEnum SentenceEnhancerStatuteReference {
            get {
                return this.sentenceEnhancerStatuteReferenceField;
            }
            set {
                this.sentenceEnhancerStatuteReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SentenceEnhancerDescription {
            get {
                return this.sentenceEnhancerDescriptionField;
            }
            set {
                this.sentenceEnhancerDescriptionField = value;
            }
        }
    }
}
