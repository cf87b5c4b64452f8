namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.records.example/ext/1.1")]
    public class VehicleBoatPartType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string propertyOwnerAppliedNumberField;
        
        private string partCategoryCodeField;
        
        private string partCategoryTextField;
        
        private string partBrandNameField;
        
        private string partBrandCodeField;
        
        private string engineDisplacementField;
        
        private string engineDisplacementUnitCodeField;
        
        private string engineDisplacementUnitTextField;
        
        private string modelYearField;
        
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        public string PropertyOwnerAppliedNumber {
            get {
                return this.propertyOwnerAppliedNumberField;
            }
            set {
                this.propertyOwnerAppliedNumberField = value;
            }
        }
        
        public string PartCategoryCode {
            get {
                return this.partCategoryCodeField;
            }
            set {
                this.partCategoryCodeField = value;
            }
        }
        
        public string PartCategoryText {
            get {
                return this.partCategoryTextField;
            }
            set {
                this.partCategoryTextField = value;
            }
        }
        
        public string PartBrandName {
            get {
                return this.partBrandNameField;
            }
            set {
                this.partBrandNameField = value;
            }
        }
        
        public string PartBrandCode {
            get {
                return this.partBrandCodeField;
            }
            set {
                this.partBrandCodeField = value;
            }
        }
        
        public string EngineDisplacement {
            get {
                return this.engineDisplacementField;
            }
            set {
                this.engineDisplacementField = value;
            }
        }
        
        public string EngineDisplacementUnitCode {
            get {
                return this.engineDisplacementUnitCodeField;
            }
            set {
                this.engineDisplacementUnitCodeField = value;
            }
        }
        
        public string EngineDisplacementUnitText {
            get {
                return this.engineDisplacementUnitTextField;
            }
            set {
                this.engineDisplacementUnitTextField = value;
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
    }
}
