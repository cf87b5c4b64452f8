namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/ext/1.1")]
    public class VehicleType : ComplexObjectType {
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelCodeField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string styleCodeField;
        
        private string modelYearField;
        
        private string vINNumberField;
        
        private string ownerAppliedNumberField;
        
        private ImageType[] imageField;
        
        private string keyInVehicleIndicatorField;
        
        private string locationStolenField;
        
        private RegistrationType vehicleRegistrationField;
        
        private string vehicleOwnershipCodeField;
        
        private string vehicleOwnershipTextField;
        
        private string publicDisseminationDateTextField;
        
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        public string VINNumber {
            get {
                return this.vINNumberField;
            }
            set {
                this.vINNumberField = value;
            }
        }
        
        public string OwnerAppliedNumber {
            get {
                return this.ownerAppliedNumberField;
            }
            set {
                this.ownerAppliedNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Image")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        public string KeyInVehicleIndicator {
            get {
                return this.keyInVehicleIndicatorField;
            }
            set {
                this.keyInVehicleIndicatorField = value;
            }
        }
        
        public string LocationStolen {
            get {
                return this.locationStolenField;
            }
            set {
                this.locationStolenField = value;
            }
        }
        
        public RegistrationType VehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }
        
        public string VehicleOwnershipCode {
            get {
                return this.vehicleOwnershipCodeField;
            }
            set {
                this.vehicleOwnershipCodeField = value;
            }
        }
        
        public string VehicleOwnershipText {
            get {
                return this.vehicleOwnershipTextField;
            }
            set {
                this.vehicleOwnershipTextField = value;
            }
        }
        
        public string PublicDisseminationDateText {
            get {
                return this.publicDisseminationDateTextField;
            }
            set {
                this.publicDisseminationDateTextField = value;
            }
        }
    }
}
