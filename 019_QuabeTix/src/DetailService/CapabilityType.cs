#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class CapabilityType : SuperType {
        
        private TextType capabilityCategoryTextField;
        
        private TextType capabilityTypeTextField;
        
        private TextType capabilityDescriptionTextField;
        
        private bool capabilityIsLimitationIndicatorField;
        
        private bool capabilityIsLimitationIndicatorFieldSpecified;
        
        /// <remarks/>
        public TextType CapabilityCategoryText {
            get {
                return this.capabilityCategoryTextField;
            }
            set {
                this.capabilityCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CapabilityTypeText {
            get {
                return this.capabilityTypeTextField;
            }
            set {
                this.capabilityTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CapabilityDescriptionText {
            get {
                return this.capabilityDescriptionTextField;
            }
            set {
                this.capabilityDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public bool CapabilityIsLimitationIndicator {
            get {
                return this.capabilityIsLimitationIndicatorField;
            }
            set {
                this.capabilityIsLimitationIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapabilityIsLimitationIndicatorSpecified {
            get {
                return this.capabilityIsLimitationIndicatorFieldSpecified;
            }
            set {
                this.capabilityIsLimitationIndicatorFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
