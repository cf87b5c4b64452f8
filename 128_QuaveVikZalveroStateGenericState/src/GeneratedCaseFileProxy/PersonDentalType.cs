namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PersonDentalType : ComplexObjectType {
        private DentalCharacteristicType[] dentalCharacteristicsField;
        
        private string dentalRemarksTextField;
        
        private string dentalXRayIndicatorField;
        
        private string dentalPhotoModelIndicatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DentalCharacteristics")]
        public DentalCharacteristicType[] DentalCharacteristics {
            get {
                return this.dentalCharacteristicsField;
            }
            set {
                this.dentalCharacteristicsField = value;
            }
        }
        
        /// <remarks/>
        public string DentalRemarksText {
            get {
                return this.dentalRemarksTextField;
            }
            set {
                this.dentalRemarksTextField = value;
            }
        }
        
        /// <remarks/>
        public string DentalXRayIndicator {
            get {
                return this.dentalXRayIndicatorField;
            }
            set {
                this.dentalXRayIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string DentalPhotoModelIndicator {
            get {
                return this.dentalPhotoModelIndicatorField;
            }
            set {
                this.dentalPhotoModelIndicatorField = value;
            }
        }
    }
}
