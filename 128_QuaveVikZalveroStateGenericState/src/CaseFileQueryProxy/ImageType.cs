namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.records.example/ext/1.1")]
    public class ImageType : ComplexObjectType {
        
        private string imageIDField;
        
        private string imageCaptureDateField;
        
        private string imageFormatField;
        
        private string imageSizeField;
        
        private string imageCategoryTextField;
        
        private string imageCategoryCodeField;
        
        private string imageDescriptionField;
        
        private byte[] imageBinaryDataField;
        
        public string ImageID {
            get {
                return this.imageIDField;
            }
            set {
                this.imageIDField = value;
            }
        }
        
        public string ImageCaptureDate {
            get {
                return this.imageCaptureDateField;
            }
            set {
                this.imageCaptureDateField = value;
            }
        }
        
        public string ImageFormat {
            get {
                return this.imageFormatField;
            }
            set {
                this.imageFormatField = value;
            }
        }
        
        public string ImageSize {
            get {
                return this.imageSizeField;
            }
            set {
                this.imageSizeField = value;
            }
        }
        
        public string ImageCategoryText {
            get {
                return this.imageCategoryTextField;
            }
            set {
                this.imageCategoryTextField = value;
            }
        }
        
        public string ImageCategoryCode {
            get {
                return this.imageCategoryCodeField;
            }
            set {
                this.imageCategoryCodeField = value;
            }
        }
        
        public string ImageDescription {
            get {
                return this.imageDescriptionField;
            }
            set {
                this.imageDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ImageBinaryData {
            get {
                return this.imageBinaryDataField;
            }
            set {
                this.imageBinaryDataField = value;
            }
        }
    }
}
