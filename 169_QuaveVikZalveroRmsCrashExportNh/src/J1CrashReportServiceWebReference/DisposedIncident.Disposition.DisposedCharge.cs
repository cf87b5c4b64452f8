namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class DisposedCharge {
        
        private string uniformChargeReferenceField;
        
        private string chargeStatuteField;
        
        private string chargeDescriptionField;
        
        private DegreeEnum? degreeField;
        
        private InchoateEnum? inchoateStatuteCodeField;
        
        private bool inchoateStatuteCodeFieldSpecified;
        
        private SentenceEnhancer[] additionalStatutesField;
        
        private string nHReasonCodeField;
        
        private string disposedChargeTimestampField;
        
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
        public DegreeEnum? Degree {
            get {
                return this.degreeField;
            }
            set {
                this.degreeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InchoateEnum? InchoateStatuteCode {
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
        
        public string DisposedChargeTimestamp {
            get {
                return this.disposedChargeTimestampField;
            }
            set {
                this.disposedChargeTimestampField = value;
            }
        }
    }
    
    #pragma warning restore 1591
}
