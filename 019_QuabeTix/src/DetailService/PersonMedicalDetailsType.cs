#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PersonMedicalDetailsType : SuperType {
        
        private TextType personMedicalDescriptionTextField;
        
        private MedicalConditionType[] personMedicalConditionField;
        
        private TextType personMedicationRequiredTextField;
        
        private TextType personLearningDisabilityTextField;
        
        private TextType personPhysicalDisabilityTextField;
        
        private TextType personVisionPrescriptionTextField;
        
        private TextType personMentalStateTextField;
        
        private InjuryType[] personInjuryField;
        
        private IntoxicationType[] personIntoxicationField;
        
        private bool personMedicalFileIndicatorField;
        
        private bool personMedicalFileIndicatorFieldSpecified;
        
        private bool personOrganDonatorIndicatorField;
        
        private bool personOrganDonatorIndicatorFieldSpecified;
        
        private TextType personOrganDonorTextField;
        
        private string personOrganDonorCodeField;
        
        /// <remarks/>
        public TextType PersonMedicalDescriptionText {
            get {
                return this.personMedicalDescriptionTextField;
            }
            set {
                this.personMedicalDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonMedicalCondition")]
        public MedicalConditionType[] PersonMedicalCondition {
            get {
                return this.personMedicalConditionField;
            }
            set {
                this.personMedicalConditionField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonMedicationRequiredText {
            get {
                return this.personMedicationRequiredTextField;
            }
            set {
                this.personMedicationRequiredTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonLearningDisabilityText {
            get {
                return this.personLearningDisabilityTextField;
            }
            set {
                this.personLearningDisabilityTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonPhysicalDisabilityText {
            get {
                return this.personPhysicalDisabilityTextField;
            }
            set {
                this.personPhysicalDisabilityTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonVisionPrescriptionText {
            get {
                return this.personVisionPrescriptionTextField;
            }
            set {
                this.personVisionPrescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonMentalStateText {
            get {
                return this.personMentalStateTextField;
            }
            set {
                this.personMentalStateTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonInjury")]
        public InjuryType[] PersonInjury {
            get {
                return this.personInjuryField;
            }
            set {
                this.personInjuryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonIntoxication")]
        public IntoxicationType[] PersonIntoxication {
            get {
                return this.personIntoxicationField;
            }
            set {
                this.personIntoxicationField = value;
            }
        }
        
        /// <remarks/>
        public bool PersonMedicalFileIndicator {
            get {
                return this.personMedicalFileIndicatorField;
            }
            set {
                this.personMedicalFileIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonMedicalFileIndicatorSpecified {
            get {
                return this.personMedicalFileIndicatorFieldSpecified;
            }
            set {
                this.personMedicalFileIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool PersonOrganDonatorIndicator {
            get {
                return this.personOrganDonatorIndicatorField;
            }
            set {
                this.personOrganDonatorIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonOrganDonatorIndicatorSpecified {
            get {
                return this.personOrganDonatorIndicatorFieldSpecified;
            }
            set {
                this.personOrganDonatorIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonOrganDonorText {
            get {
                return this.personOrganDonorTextField;
            }
            set {
                this.personOrganDonorTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonOrganDonorCode {
            get {
                return this.personOrganDonorCodeField;
            }
            set {
                this.personOrganDonorCodeField = value;
            }
        }
    }
}

#pragma warning restore 1591
