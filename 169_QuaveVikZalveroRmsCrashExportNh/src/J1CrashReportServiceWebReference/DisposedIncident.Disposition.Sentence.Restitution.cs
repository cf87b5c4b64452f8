namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Restitution {
        
        private decimal? restitutionAmountField;
        
        private bool restitutionAmountFieldSpecified;
        
        private IndicatorEnum? tBDFlagField;
        
        private bool tBDFlagFieldSpecified;
        
        private Recipient recipientField;
        
        private string jointAndSeveralCoDefendantField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? RestitutionAmount {
            get {
                return this.restitutionAmountField;
            }
            set {
                this.restitutionAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestitutionAmountSpecified {
            get {
                return this.restitutionAmountFieldSpecified;
            }
            set {
                this.restitutionAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IndicatorEnum? TBDFlag {
            get {
                return this.tBDFlagField;
            }
            set {
                this.tBDFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TBDFlagSpecified {
            get {
                return this.tBDFlagFieldSpecified;
            }
            set {
                this.tBDFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Recipient Recipient {
            get {
                return this.recipientField;
            }
            set {
                this.recipientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JointAndSeveralCoDefendant {
            get {
                return this.jointAndSeveralCoDefendantField;
            }
            set {
                this.jointAndSeveralCoDefendantField = value;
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
