#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PhysicalFeatureType : SuperType {
        
        private TextType physicalFeatureCategoryTextField;
        
        private TextType physicalFeatureTypeTextField;
        
        private string physicalFeatureTypeCodeField;
        
        private TextType physicalFeatureDescriptionTextField;
        
        private ImageType physicalFeatureImageField;
        
        private TextType physicalFeatureLocationTextField;
        
        /// <remarks/>
        public TextType PhysicalFeatureCategoryText {
            get {
                return this.physicalFeatureCategoryTextField;
            }
            set {
                this.physicalFeatureCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PhysicalFeatureTypeText {
            get {
                return this.physicalFeatureTypeTextField;
            }
            set {
                this.physicalFeatureTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string PhysicalFeatureTypeCode {
            get {
                return this.physicalFeatureTypeCodeField;
            }
            set {
                this.physicalFeatureTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PhysicalFeatureDescriptionText {
            get {
                return this.physicalFeatureDescriptionTextField;
            }
            set {
                this.physicalFeatureDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public ImageType PhysicalFeatureImage {
            get {
                return this.physicalFeatureImageField;
            }
            set {
                this.physicalFeatureImageField = value;
            }
        }
        
        /// <remarks/>
        public TextType PhysicalFeatureLocationText {
            get {
                return this.physicalFeatureLocationTextField;
            }
            set {
                this.physicalFeatureLocationTextField = value;
            }
        }
    }
}

#pragma warning restore 1591
