#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ClothingType : SuperType {
        
        private TextType clothingCategoryTextField;
        
        private TextType clothingColorTextField;
        
        private TextType clothingDescriptionTextField;
        
        private TextType clothingStyleTextField;
        
        /// <remarks/>
        public TextType ClothingCategoryText {
            get {
                return this.clothingCategoryTextField;
            }
            set {
                this.clothingCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ClothingColorText {
            get {
                return this.clothingColorTextField;
            }
            set {
                this.clothingColorTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ClothingDescriptionText {
            get {
                return this.clothingDescriptionTextField;
            }
            set {
                this.clothingDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ClothingStyleText {
            get {
                return this.clothingStyleTextField;
            }
            set {
                this.clothingStyleTextField = value;
            }
        }
    }
}

#pragma warning restore 1591
