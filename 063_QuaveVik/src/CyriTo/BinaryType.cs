namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageType))]
    public class BinaryType : ComplexObjectType {
        
        private @string[] binaryIDField;
        
        private TextType[] binaryAvailableLocationTextField;
        
        private boolean[] binaryAvailableIndicatorField;
        
        private hexBinary[] itemsField;
        
        private DateType[] binaryCaptureDateField;
        
        private EntityType[] binaryCapturerField;
        
        private TextType[] binaryDescriptionTextField;
        
        private @string[] binaryFormatIDField;
        
        private TextType[] binaryFormatStandardNameField;
        
        private anyURI[] binaryLocationURIField;
        
        private NonNegativeDecimalType[] binarySizeValueField;
        
        private TextType[] binaryCategoryTextField;
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryID", IsNullable=true)]
        public @string[] BinaryID {
            get {
                return this.binaryIDField;
            }
            set {
                this.binaryIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryAvailableLocationText", IsNullable=true)]
        public TextType[] BinaryAvailableLocationText {
            get {
                return this.binaryAvailableLocationTextField;
            }
            set {
                this.binaryAvailableLocationTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryAvailableIndicator", IsNullable=true)]
        public boolean[] BinaryAvailableIndicator {
            get {
                return this.binaryAvailableIndicatorField;
            }
            set {
                this.binaryAvailableIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryHexObject", IsNullable=true)]
        public hexBinary[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryCaptureDate", IsNullable=true)]
        public DateType[] BinaryCaptureDate {
            get {
                return this.binaryCaptureDateField;
            }
            set {
                this.binaryCaptureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryCapturer", IsNullable=true)]
        public EntityType[] BinaryCapturer {
            get {
                return this.binaryCapturerField;
            }
            set {
                this.binaryCapturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryDescriptionText", IsNullable=true)]
        public TextType[] BinaryDescriptionText {
            get {
                return this.binaryDescriptionTextField;
            }
            set {
                this.binaryDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryFormatID", IsNullable=true)]
        public @string[] BinaryFormatID {
            get {
                return this.binaryFormatIDField;
            }
            set {
                this.binaryFormatIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryFormatStandardName", IsNullable=true)]
        public TextType[] BinaryFormatStandardName {
            get {
                return this.binaryFormatStandardNameField;
            }
            set {
                this.binaryFormatStandardNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryLocationURI", IsNullable=true)]
        public anyURI[] BinaryLocationURI {
            get {
                return this.binaryLocationURIField;
            }
            set {
                this.binaryLocationURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinarySizeValue", IsNullable=true)]
        public NonNegativeDecimalType[] BinarySizeValue {
            get {
                return this.binarySizeValueField;
            }
            set {
                this.binarySizeValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryCategoryText", IsNullable=true)]
        public TextType[] BinaryCategoryText {
            get {
                return this.binaryCategoryTextField;
            }
            set {
                this.binaryCategoryTextField = value;
            }
        }
    }
}
