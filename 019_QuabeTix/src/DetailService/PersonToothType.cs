#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PersonToothType : SuperType {
        
        private string personToothIDCodeField;
        
        private TextType personToothIDTextField;
        
        private TextType personDentalCharacteristicTextField;
        
        private TextType personDentalCharacteristicStatusTextField;
        
        private string personDentalCharacteristicStatusCodeField;
        
        private TextType personDentalCharacteristicOtherTextField;
        
        private string personDentalCharacteristicOtherCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PersonToothIDCode {
            get {
                return this.personToothIDCodeField;
            }
            set {
                this.personToothIDCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonToothIDText {
            get {
                return this.personToothIDTextField;
            }
            set {
                this.personToothIDTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonDentalCharacteristicText {
            get {
                return this.personDentalCharacteristicTextField;
            }
            set {
                this.personDentalCharacteristicTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonDentalCharacteristicStatusText {
            get {
                return this.personDentalCharacteristicStatusTextField;
            }
            set {
                this.personDentalCharacteristicStatusTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonDentalCharacteristicStatusCode {
            get {
                return this.personDentalCharacteristicStatusCodeField;
            }
            set {
                this.personDentalCharacteristicStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonDentalCharacteristicOtherText {
            get {
                return this.personDentalCharacteristicOtherTextField;
            }
            set {
                this.personDentalCharacteristicOtherTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonDentalCharacteristicOtherCode {
            get {
                return this.personDentalCharacteristicOtherCodeField;
            }
            set {
                this.personDentalCharacteristicOtherCodeField = value;
            }
        }
    }
}

#pragma warning restore 1591
