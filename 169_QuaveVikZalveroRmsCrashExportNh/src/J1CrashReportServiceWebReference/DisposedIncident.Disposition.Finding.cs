namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Finding {
        
        private IndicatorEnum amendedFindingFlagField;
        
        private string amendedFindingReasonField;
        
        private FindingTypeEnum? findingTextField;
        
        private string findingDateField;
        
        private string judgeField;

        private string commentField;
        
        private string findingTimestampField;

        private opEnum opField;
        
        private bool opFieldSpecified;
        
        public Finding() {
            this.amendedFindingFlagField = IndicatorEnum.N;
        }
        
        public IndicatorEnum AmendedFindingFlag {
            get {
                return this.amendedFindingFlagField;
            }
            set {
                this.amendedFindingFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AmendedFindingReason {
            get {
                return this.amendedFindingReasonField;
            }
            set {
                this.amendedFindingReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public FindingTypeEnum? FindingText {
            get {
                return this.findingTextField;
            }
            set {
                this.findingTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FindingDate {
            get {
                return this.findingDateField;
            }
            set {
                this.findingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Judge {
            get {
                return this.judgeField;
            }
            set {
                this.judgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public string FindingTimestamp {
            get {
                return this.findingTimestampField;
            }
            set {
                this.findingTimestampField = value;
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
