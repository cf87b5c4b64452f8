namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.records.example/ext/1.1")]
    public class VesselType : ComplexObjectType {
        
        private string hullShapeCodeField;
        
        private string hullShapeTextField;
        
        private string hullMaterialCodeField;
        
        private string hullMaterialTextField;
        
        private string propulsionCodeField;
        
        private string propulsionTextField;
        
        private string nameField;
        
        private string lengthMeasureField;
        
        private string hullIDField;
        
        private string ownerAppliedNumberField;
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelTextField;
        
        private string boatTypeCodeField;
        
        private string boatTypeTextField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string modelYearField;
        
        private string homePortField;
        
        private string boatCoastGuardIDField;
        
        private RegistrationType boatRegistrationField;
        
        private ImageType[] imageField;
        
        public string HullShapeCode {
            get {
                return this.hullShapeCodeField;
            }
            set {
                this.hullShapeCodeField = value;
            }
        }
        
        public string HullShapeText {
            get {
                return this.hullShapeTextField;
            }
            set {
                this.hullShapeTextField = value;
            }
        }
        
        public string HullMaterialCode {
            get {
                return this.hullMaterialCodeField;
            }
            set {
                this.hullMaterialCodeField = value;
            }
        }
        
        public string HullMaterialText {
            get {
                return this.hullMaterialTextField;
            }
            set {
                this.hullMaterialTextField = value;
            }
        }
        
        public string PropulsionCode {
            get {
                return this.propulsionCodeField;
            }
            set {
                this.propulsionCodeField = value;
            }
        }
        
        public string PropulsionText {
            get {
                return this.propulsionTextField;
            }
            set {
                this.propulsionTextField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string LengthMeasure {
            get {
                return this.lengthMeasureField;
            }
            set {
                this.lengthMeasureField = value;
            }
        }
        
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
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
        
        public string ModelText {
            get {
                return this.modelTextField;
            }
            set {
                this.modelTextField = value;
            }
        }
        
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        public string BoatTypeText {
            get {
                return this.boatTypeTextField;
            }
            set {
                this.boatTypeTextField = value;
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
        
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        public string HomePort {
            get {
                return this.homePortField;
            }
            set {
                this.homePortField = value;
            }
        }
        
        public string BoatCoastGuardID {
            get {
                return this.boatCoastGuardIDField;
            }
            set {
                this.boatCoastGuardIDField = value;
            }
        }
        
        public RegistrationType BoatRegistration {
            get {
                return this.boatRegistrationField;
            }
            set {
                this.boatRegistrationField = value;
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
    }
}
