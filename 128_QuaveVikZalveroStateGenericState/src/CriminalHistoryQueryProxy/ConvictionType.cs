namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ConvictionType : ComplexObjectType {
        
        private string convictionResultingInCodeField;
        
        private string convictionResultingInCodeDescField;
        
        private string verdictField;
        
        private string dateofConvictionField;

        private string placeOfCrimeField;
        
        private string weaponUsageField;
        
        private string arrestingAgencyNameField;
        
        private string arrestingAgencyCaseIDField;
        
        private string dateofIncarcerationStartField;
        
        private string custodyReleaseDateField;
        
        private string probationRevocationDateField;
        
        public string ConvictionResultingInCode {
            get {
                return this.convictionResultingInCodeField;
            }
            set {
                this.convictionResultingInCodeField = value;
            }
        }
        
        public string ConvictionResultingInCodeDesc {
            get {
                return this.convictionResultingInCodeDescField;
            }
            set {
                this.convictionResultingInCodeDescField = value;
            }
        }
        
        public string Verdict {
            get {
                return this.verdictField;
            }
            set {
                this.verdictField = value;
            }
        }
        
        public string DateofConviction {
            get {
                return this.dateofConvictionField;
            }
            set {
                this.dateofConvictionField = value;
            }
        }
        
        public string PlaceOfCrime {
            get {
                return this.placeOfCrimeField;
            }
            set {
                this.placeOfCrimeField = value;
            }
        }
        
        public string WeaponUsage {
            get {
                return this.weaponUsageField;
            }
            set {
                this.weaponUsageField = value;
            }
        }
        
        public string ArrestingAgencyName {
            get {
                return this.arrestingAgencyNameField;
            }
            set {
                this.arrestingAgencyNameField = value;
            }
        }
        
        public string ArrestingAgencyCaseID {
            get {
                return this.arrestingAgencyCaseIDField;
            }
            set {
                this.arrestingAgencyCaseIDField = value;
            }
        }
        
        public string DateofIncarcerationStart {
            get {
                return this.dateofIncarcerationStartField;
            }
            set {
                this.dateofIncarcerationStartField = value;
            }
        }
        
        public string CustodyReleaseDate {
            get {
                return this.custodyReleaseDateField;
            }
            set {
                this.custodyReleaseDateField = value;
            }
        }
        
        public string ProbationRevocationDate {
            get {
                return this.probationRevocationDateField;
            }
            set {
                this.probationRevocationDateField = value;
            }
        }
    }
}
