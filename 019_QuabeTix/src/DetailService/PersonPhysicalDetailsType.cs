#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PersonPhysicalDetailsType : SuperType {
        
        private PersonHeightMeasureType personHeightMeasureField;
        
        private RangePersonHeightMeasureType personHeightMeasureRangeField;
        
        private TextType personHeightDescriptionTextField;
        
        private PersonWeightMeasureType personWeightMeasureField;
        
        private RangePersonWeightMeasureType personWeightMeasureRangeField;
        
        private TextType personWeightDescriptionTextField;
        
        private TextType personEyeColorTextField;
        
        private string personEyeColorCodeField;
        
        private TextType personHairColorTextField;
        
        private string personHairColorCodeField;
        
        private TextType personSexTextField;
        
        private string personSexCodeField;
        
        private TextType personRaceTextField;
        
        private string personRaceCodeField;
        
        private TextType personBuildTextField;
        
        private TextType personComplexionTextField;
        
        private TextType personSkinToneTextField;
        
        private string personSkinToneCodeField;
        
        private ClothingType[] personClothingField;
        
        private PersonDentalType personDentalField;
        
        private TextType personDisguiseDescriptionTextField;
        
        private TextType personEyewearDescriptionTextField;
        
        private TextType personHairFacialTextField;
        
        private TextType personHairLengthTextField;
        
        private TextType personHairStyleTextField;
        
        private TextType personHairTypeTextField;
        
        private TextType personHandednessTextField;
        
        private TextType personJewelryDescriptionTextField;
        
        private PhysicalFeatureType[] personPhysicalFeatureField;
        
        private TextType personSpeechDescriptionTextField;
        
        public PersonHeightMeasureType PersonHeightMeasure {
            get {
                return this.personHeightMeasureField;
            }
            set {
                this.personHeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonHeightMeasure.Range")]
        public RangePersonHeightMeasureType PersonHeightMeasureRange {
            get {
                return this.personHeightMeasureRangeField;
            }
            set {
                this.personHeightMeasureRangeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonHeightDescriptionText {
            get {
                return this.personHeightDescriptionTextField;
            }
            set {
                this.personHeightDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public PersonWeightMeasureType PersonWeightMeasure {
            get {
                return this.personWeightMeasureField;
            }
            set {
                this.personWeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonWeightMeasure.Range")]
        public RangePersonWeightMeasureType PersonWeightMeasureRange {
            get {
                return this.personWeightMeasureRangeField;
            }
            set {
                this.personWeightMeasureRangeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonWeightDescriptionText {
            get {
                return this.personWeightDescriptionTextField;
            }
            set {
                this.personWeightDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonEyeColorText {
            get {
                return this.personEyeColorTextField;
            }
            set {
                this.personEyeColorTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonEyeColorCode {
            get {
                return this.personEyeColorCodeField;
            }
            set {
                this.personEyeColorCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonHairColorText {
            get {
                return this.personHairColorTextField;
            }
            set {
                this.personHairColorTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonHairColorCode {
            get {
                return this.personHairColorCodeField;
            }
            set {
                this.personHairColorCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonSexText {
            get {
                return this.personSexTextField;
            }
            set {
                this.personSexTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonRaceText {
            get {
                return this.personRaceTextField;
            }
            set {
                this.personRaceTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonBuildText {
            get {
                return this.personBuildTextField;
            }
            set {
                this.personBuildTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonComplexionText {
            get {
                return this.personComplexionTextField;
            }
            set {
                this.personComplexionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonSkinToneText {
            get {
                return this.personSkinToneTextField;
            }
            set {
                this.personSkinToneTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonSkinToneCode {
            get {
                return this.personSkinToneCodeField;
            }
            set {
                this.personSkinToneCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonClothing")]
        public ClothingType[] PersonClothing {
            get {
                return this.personClothingField;
            }
            set {
                this.personClothingField = value;
            }
        }
        
        /// <remarks/>
        public PersonDentalType PersonDental {
            get {
                return this.personDentalField;
            }
            set {
                this.personDentalField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonDisguiseDescriptionText {
            get {
                return this.personDisguiseDescriptionTextField;
            }
            set {
                this.personDisguiseDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonEyewearDescriptionText {
            get {
                return this.personEyewearDescriptionTextField;
            }
            set {
                this.personEyewearDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonHairFacialText {
            get {
                return this.personHairFacialTextField;
            }
            set {
                this.personHairFacialTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonHairLengthText {
            get {
                return this.personHairLengthTextField;
            }
            set {
                this.personHairLengthTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonHairStyleText {
            get {
                return this.personHairStyleTextField;
            }
            set {
                this.personHairStyleTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonHairTypeText {
            get {
                return this.personHairTypeTextField;
            }
            set {
                this.personHairTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonHandednessText {
            get {
                return this.personHandednessTextField;
            }
            set {
                this.personHandednessTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonJewelryDescriptionText {
            get {
                return this.personJewelryDescriptionTextField;
            }
            set {
                this.personJewelryDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonPhysicalFeature")]
        public PhysicalFeatureType[] PersonPhysicalFeature {
            get {
                return this.personPhysicalFeatureField;
            }
            set {
                this.personPhysicalFeatureField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonSpeechDescriptionText {
            get {
                return this.personSpeechDescriptionTextField;
            }
            set {
                this.personSpeechDescriptionTextField = value;
            }
        }
    }
}

#pragma warning restore 1591
