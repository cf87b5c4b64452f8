namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Fees {
        
        private decimal? finesField;
        
        private bool finesFieldSpecified;
        
        private decimal? suspendedFinesField;
        
        private bool suspendedFinesFieldSpecified;
        
        private decimal? deferredFinesField;
        
        private bool deferredFinesFieldSpecified;
        
        private string dueDateField;
        
        private IndicatorEnum payToDOCFlagField;
        
        private IndicatorEnum payByComServiceFlagField;
        
        private PayByIncarceration payByIncarcerationField;
        
        private IndicatorEnum timePaymentFlagField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? Fines {
            get {
                return this.finesField;
            }
            set {
                this.finesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinesSpecified {
            get {
                return this.finesFieldSpecified;
            }
            set {
                this.finesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? SuspendedFines {
            get {
                return this.suspendedFinesField;
            }
            set {
                this.suspendedFinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedFinesSpecified {
            get {
                return this.suspendedFinesFieldSpecified;
            }
            set {
                this.suspendedFinesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? DeferredFines {
            get {
                return this.deferredFinesField;
            }
            set {
                this.deferredFinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeferredFinesSpecified {
            get {
                return this.deferredFinesFieldSpecified;
            }
            set {
                this.deferredFinesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        public IndicatorEnum PayToDOCFlag {
            get {
                return this.payToDOCFlagField;
            }
            set {
                this.payToDOCFlagField = value;
            }
        }
        
        public IndicatorEnum PayByComServiceFlag {
            get {
                return this.payByComServiceFlagField;
            }
            set {
                this.payByComServiceFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PayByIncarceration PayByIncarceration {
            get {
                return this.payByIncarcerationField;
            }
            set {
                this.payByIncarcerationField = value;
            }
        }
        
        public IndicatorEnum TimePaymentFlag {
            get {
                return this.timePaymentFlagField;
            }
            set {
                this.timePaymentFlagField = value;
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
