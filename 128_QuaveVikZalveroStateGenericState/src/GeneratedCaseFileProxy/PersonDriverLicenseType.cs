namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PersonDriverLicenseType : ComplexObjectType {
        private string driverLicenseNumberField;
        
        private string driverLicenseStateField;
        
        private string driverLicenseExpirationDateField;
        
        private string driverLicenseClassField;
        
        private string driverLicenseIssuedDateField;
        
        /// <remarks/>
        public string DriverLicenseNumber {
            get {
                return this.driverLicenseNumberField;
            }
            set {
                this.driverLicenseNumberField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseState {
            get {
                return this.driverLicenseStateField;
            }
            set {
                this.driverLicenseStateField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseExpirationDate {
            get {
                return this.driverLicenseExpirationDateField;
            }
            set {
                this.driverLicenseExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseClass {
            get {
                return this.driverLicenseClassField;
            }
            set {
                this.driverLicenseClassField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseIssuedDate {
            get {
                return this.driverLicenseIssuedDateField;
            }
            set {
                this.driverLicenseIssuedDateField = value;
            }
        }
    }
}
