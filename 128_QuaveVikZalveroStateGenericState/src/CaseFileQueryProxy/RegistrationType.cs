namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.records.example/ext/1.1")]
    public class RegistrationType : ComplexObjectType {
        
        private string registrationPlateIDField;
        
        private string registrationPlateStateCodeField;
        
        private string registrationPlateTypeCodeField;
        
        private string registrationExpirationDateField;
        
        private bool registrationExpiredField;
        
        private string registrationClassField;
        
        private string dispositionField;
        
        private string dispositionDateField;
        
        private string plateBackgroundField;
        
        private string registrationExceptionReasonField;
        
        private string registeredOwnerField;
        
        public string RegistrationPlateID {
            get {
                return this.registrationPlateIDField;
            }
            set {
                this.registrationPlateIDField = value;
            }
        }
        
        public string RegistrationPlateStateCode {
            get {
                return this.registrationPlateStateCodeField;
            }
            set {
                this.registrationPlateStateCodeField = value;
            }
        }
        
        public string RegistrationPlateTypeCode {
            get {
                return this.registrationPlateTypeCodeField;
            }
            set {
                this.registrationPlateTypeCodeField = value;
            }
        }
        
        public string RegistrationExpirationDate {
            get {
                return this.registrationExpirationDateField;
            }
            set {
                this.registrationExpirationDateField = value;
            }
        }
        
        public bool RegistrationExpired {
            get {
                return this.registrationExpiredField;
            }
            set {
                this.registrationExpiredField = value;
            }
        }
        
        public string RegistrationClass {
            get {
                return this.registrationClassField;
            }
            set {
                this.registrationClassField = value;
            }
        }
        
        public string Disposition {
            get {
                return this.dispositionField;
            }
            set {
                this.dispositionField = value;
            }
        }
        
        public string DispositionDate {
            get {
                return this.dispositionDateField;
            }
            set {
                this.dispositionDateField = value;
            }
        }
        
        public string PlateBackground {
            get {
                return this.plateBackgroundField;
            }
            set {
                this.plateBackgroundField = value;
            }
        }
        
        public string RegistrationExceptionReason {
            get {
                return this.registrationExceptionReasonField;
            }
            set {
                this.registrationExceptionReasonField = value;
            }
        }
        
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
    }
}
