namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Disposition {
        
        private IndicatorEnum qMCDVFlagField;
        
        private bool qMCDVFlagFieldSpecified;
        
        private string qMCDVRelationshipField;
        
        private DisposedCharge disposedChargeField;
        
        private PleaTypeEnum? pleaField;
        
        private bool pleaFieldSpecified;
        
        private string pleaDateField;
        
        private Finding findingField;
        
        private Sentence sentenceField;
        
        private opEnum opField;
        
        private bool opFieldSpecified;
        
        public Disposition() {
            this.qMCDVFlagField = IndicatorEnum.N;
        }
        
        public IndicatorEnum QMCDVFlag {
            get {
                return this.qMCDVFlagField;
            }
            set {
                this.qMCDVFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QMCDVFlagSpecified {
            get {
                return this.qMCDVFlagFieldSpecified;
            }
            set {
                this.qMCDVFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QMCDVRelationship {
            get {
                return this.qMCDVRelationshipField;
            }
            set {
                this.qMCDVRelationshipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DisposedCharge DisposedCharge {
            get {
                return this.disposedChargeField;
            }
            set {
                this.disposedChargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PleaTypeEnum? Plea {
            get {
                return this.pleaField;
            }
            set {
                this.pleaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PleaSpecified {
            get {
                return this.pleaFieldSpecified;
            }
            set {
                this.pleaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PleaDate {
            get {
                return this.pleaDateField;
            }
            set {
                this.pleaDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Finding Finding {
            get {
                return this.findingField;
            }
            set {
                this.findingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Sentence Sentence {
            get {
                return this.sentenceField;
            }
            set {
                this.sentenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public opEnum Op {
            get {
                return this.opField;
            }
            set {
                this.opField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpSpecified {
            get {
                return this.opFieldSpecified;
            }
            set {
                this.opFieldSpecified = value;
            }
        }
    }
    
    #pragma warning restore 1591
}
