namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Recipient {
        
        private IndicatorEnum payToDOCFlagField;
        
        private bool payToDOCFlagFieldSpecified;
        
        private IndicatorEnum? payToOtherFlagField;
        
        private bool payToOtherFlagFieldSpecified;
        
        private string commentField;
        
        public IndicatorEnum PayToDOCFlag {
            get {
                return this.payToDOCFlagField;
            }
            set {
                this.payToDOCFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PayToDOCFlagSpecified {
            get {
                return this.payToDOCFlagFieldSpecified;
            }
            set {
                this.payToDOCFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IndicatorEnum? PayToOtherFlag {
            get {
                return this.payToOtherFlagField;
            }
            set {
                this.payToOtherFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PayToOtherFlagSpecified {
            get {
                return this.payToOtherFlagFieldSpecified;
            }
            set {
                this.payToOtherFlagFieldSpecified = value;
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
    }
    
    #pragma warning restore 1591
}
