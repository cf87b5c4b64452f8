#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PersonBiometricDetailsType : SuperType {
        
        private ImageType[] personDigitalImageField;
        
        private ImageType personDigitizedSignatureImageField;
        
        private ImageType[] personXRayImageField;
        
        private TextType personBloodTypeTextField;
        
        private string personBloodTypeCodeField;
        
        private FingerprintSetType personFingerprintSetField;
        
        private DNAType personDNAField;
        
        private BiometricType personFacialFeaturesField;
        
        private BiometricType personPalmPrintField;
        
        private BiometricType personFootPrintField;
        
        private BiometricType personIrisFeaturesField;
        
        private BiometricType personRetinaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonDigitalImage")]
        public ImageType[] PersonDigitalImage {
            get {
                return this.personDigitalImageField;
            }
            set {
                this.personDigitalImageField = value;
            }
        }
        
        /// <remarks/>
        public ImageType PersonDigitizedSignatureImage {
            get {
                return this.personDigitizedSignatureImageField;
            }
            set {
                this.personDigitizedSignatureImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonXRayImage")]
        public ImageType[] PersonXRayImage {
            get {
                return this.personXRayImageField;
            }
            set {
                this.personXRayImageField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonBloodTypeText {
            get {
                return this.personBloodTypeTextField;
            }
            set {
                this.personBloodTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonBloodTypeCode {
            get {
                return this.personBloodTypeCodeField;
            }
            set {
                this.personBloodTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public FingerprintSetType PersonFingerprintSet {
            get {
                return this.personFingerprintSetField;
            }
            set {
                this.personFingerprintSetField = value;
            }
        }
        
        /// <remarks/>
        public DNAType PersonDNA {
            get {
                return this.personDNAField;
            }
            set {
                this.personDNAField = value;
            }
        }
        
        /// <remarks/>
        public BiometricType PersonFacialFeatures {
            get {
                return this.personFacialFeaturesField;
            }
            set {
                this.personFacialFeaturesField = value;
            }
        }
        
        /// <remarks/>
        public BiometricType PersonPalmPrint {
            get {
                return this.personPalmPrintField;
            }
            set {
                this.personPalmPrintField = value;
            }
        }
        
        /// <remarks/>
        public BiometricType PersonFootPrint {
            get {
                return this.personFootPrintField;
            }
            set {
                this.personFootPrintField = value;
            }
        }
        
        /// <remarks/>
        public BiometricType PersonIrisFeatures {
            get {
                return this.personIrisFeaturesField;
            }
            set {
                this.personIrisFeaturesField = value;
            }
        }
        
        /// <remarks/>
        public BiometricType PersonRetina {
            get {
                return this.personRetinaField;
            }
            set {
                this.personRetinaField = value;
            }
        }
    }
}

#pragma warning restore 1591
