namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class CourtAppeared {
        
        private ResponseEnum responseTypeField;
        
        private string courtAppearORIField;
        
        private string courtAppearNameField;
        
        private string courtCaseNumberField;
        
        private string courtCaseFilingDateField;
        
        public CourtAppeared() {
            this.responseTypeField = ResponseEnum.MA;
        }
        
        public ResponseEnum ResponseType {
            get {
                return this.responseTypeField;
            }
            set {
                this.responseTypeField = value;
            }
        }
        
        public string CourtAppearORI {
            get {
                return this.courtAppearORIField;
            }
            set {
                this.courtAppearORIField = value;
            }
        }
        
        public string CourtAppearName {
            get {
                return this.courtAppearNameField;
            }
            set {
                this.courtAppearNameField = value;
            }
        }
        
        public string CourtCaseNumber {
            get {
                return this.courtCaseNumberField;
            }
            set {
                this.courtCaseNumberField = value;
            }
        }
        
        public string CourtCaseFilingDate {
            get {
                return this.courtCaseFilingDateField;
            }
            set {
                this.courtCaseFilingDateField = value;
            }
        }
    }
    
    #pragma warning restore 1591
}
