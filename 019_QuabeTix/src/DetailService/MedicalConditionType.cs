#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class MedicalConditionType : SuperType {
        
        private TextType medicalConditionTextField;
        
        private TextType medicalConditionDescriptionTextField;
        
        private TextType medicalConditionSeverityTextField;
        
        private bool medicalConditionPresentIndicatorField;
        
        private bool medicalConditionPresentIndicatorFieldSpecified;
        
        private TextType medicalConditionCauseTextField;
        
        /// <remarks/>
        public TextType MedicalConditionText {
            get {
                return this.medicalConditionTextField;
            }
            set {
                this.medicalConditionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType MedicalConditionDescriptionText {
            get {
                return this.medicalConditionDescriptionTextField;
            }
            set {
                this.medicalConditionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType MedicalConditionSeverityText {
            get {
                return this.medicalConditionSeverityTextField;
            }
            set {
                this.medicalConditionSeverityTextField = value;
            }
        }
        
        /// <remarks/>
        public bool MedicalConditionPresentIndicator {
            get {
                return this.medicalConditionPresentIndicatorField;
            }
            set {
                this.medicalConditionPresentIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MedicalConditionPresentIndicatorSpecified {
            get {
                return this.medicalConditionPresentIndicatorFieldSpecified;
            }
            set {
                this.medicalConditionPresentIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType MedicalConditionCauseText {
            get {
                return this.medicalConditionCauseTextField;
            }
            set {
                this.medicalConditionCauseTextField = value;
            }
        }
    }
}

#pragma warning restore 1591
