namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Probation {
        
        private Term termField;
        
        private IndicatorEnum? uponReleaseFlagField;
        
        private bool uponReleaseFlagFieldSpecified;
        
        private IndicatorEnum? forthwithFlagField;
        
        private bool forthwithFlagFieldSpecified;
        
        private string startDateField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Term Term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IndicatorEnum? UponReleaseFlag {
            get {
                return this.uponReleaseFlagField;
            }
            set {
                this.uponReleaseFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UponReleaseFlagSpecified {
            get {
                return this.uponReleaseFlagFieldSpecified;
            }
            set {
                this.uponReleaseFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IndicatorEnum? ForthwithFlag {
            get {
                return this.forthwithFlagField;
            }
            set {
                this.forthwithFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForthwithFlagSpecified {
            get {
                return this.forthwithFlagFieldSpecified;
            }
            set {
                this.forthwithFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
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
