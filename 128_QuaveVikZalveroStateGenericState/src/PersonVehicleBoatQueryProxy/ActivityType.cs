namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/ext/1.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvaluationType))]
    public class ActivityType : ComplexObjectType {
        
        private string activityType1Field;
        
        private string activityDateField;
        
        private string activityDateTextField;
        
        private string activityTypeCodeField;
        
        private string activityTypeTextField;
        
        private string activityDescriptionField;
        
        private string activityTimeField;
        
        private string expirationDateField;
        
        private string activityValidationDateField;
        
        private string activityValidationTextField;
        
        private string activityPasswordField;
        
        [System.Xml.Serialization.XmlElementAttribute("ActivityType")]
        public string ActivityType1 {
            get {
                return this.activityType1Field;
            }
            set {
                this.activityType1Field = value;
            }
        }
        
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        public string ActivityDateText {
            get {
                return this.activityDateTextField;
            }
            set {
                this.activityDateTextField = value;
            }
        }
        
        public string ActivityTypeCode {
            get {
                return this.activityTypeCodeField;
            }
            set {
                this.activityTypeCodeField = value;
            }
        }
        
        public string ActivityTypeText {
            get {
                return this.activityTypeTextField;
            }
            set {
                this.activityTypeTextField = value;
            }
        }
        
        public string ActivityDescription {
            get {
                return this.activityDescriptionField;
            }
            set {
                this.activityDescriptionField = value;
            }
        }
        
        public string ActivityTime {
            get {
                return this.activityTimeField;
            }
            set {
                this.activityTimeField = value;
            }
        }
        
        public string ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public string ActivityValidationDate {
            get {
                return this.activityValidationDateField;
            }
            set {
                this.activityValidationDateField = value;
            }
        }
        
        public string ActivityValidationText {
            get {
                return this.activityValidationTextField;
            }
            set {
                this.activityValidationTextField = value;
            }
        }
        
        public string ActivityPassword {
            get {
                return this.activityPasswordField;
            }
            set {
                this.activityPasswordField = value;
            }
        }
    }
}
