namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class DentalCharacteristicType : ComplexObjectType {
        private object toothPositionCodeField;
        
        private object generalCharacteristicCodeField;
        
        /// <remarks/>
        public object ToothPositionCode {
            get {
                return this.toothPositionCodeField;
            }
            set {
                this.toothPositionCodeField = value;
            }
        }
        
        /// <remarks/>
        public object GeneralCharacteristicCode {
            get {
                return this.generalCharacteristicCodeField;
            }
            set {
                this.generalCharacteristicCodeField = value;
            }
        }
    }
}
