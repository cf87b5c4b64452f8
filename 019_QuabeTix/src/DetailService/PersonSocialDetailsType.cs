#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PersonSocialDetailsType : SuperType {
        
        private TextType personEthnicityTextField;
        
        private string personEthnicityCodeField;
        
        private TextType personAccentTextField;
        
        private TextType personCitizenshipTextField;
        
        private string personCitizenshipCodefips104Field;
        
        private TextType personDrivingInsuranceStatusTextField;
        
        private TextType personDrivingInsuranceCoverageTypeTextField;
        
        private bool personUSCitizenIndicatorField;
        
        private bool personUSCitizenIndicatorFieldSpecified;
        
        private TextType personNationalityTextField;
        
        private string personNationalityCodefips104Field;
        
        private TextType personMaritalStatusTextField;
        
        private TextType personEducationLevelTextField;
        
        private CapabilityType personCapabilityField;
        
        private TextType personResidentTextField;
        
        private string personResidentCodeField;
        
        /// <remarks/>
        public TextType PersonEthnicityText {
            get {
                return this.personEthnicityTextField;
            }
            set {
                this.personEthnicityTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonEthnicityCode {
            get {
                return this.personEthnicityCodeField;
            }
            set {
                this.personEthnicityCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonAccentText {
            get {
                return this.personAccentTextField;
            }
            set {
                this.personAccentTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonCitizenshipText {
            get {
                return this.personCitizenshipTextField;
            }
            set {
                this.personCitizenshipTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonCitizenshipCode.fips10-4")]
        public string PersonCitizenshipCodefips104 {
            get {
                return this.personCitizenshipCodefips104Field;
            }
            set {
                this.personCitizenshipCodefips104Field = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonDrivingInsuranceStatusText {
            get {
                return this.personDrivingInsuranceStatusTextField;
            }
            set {
                this.personDrivingInsuranceStatusTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonDrivingInsuranceCoverageTypeText {
            get {
                return this.personDrivingInsuranceCoverageTypeTextField;
            }
            set {
                this.personDrivingInsuranceCoverageTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public bool PersonUSCitizenIndicator {
            get {
                return this.personUSCitizenIndicatorField;
            }
            set {
                this.personUSCitizenIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonUSCitizenIndicatorSpecified {
            get {
                return this.personUSCitizenIndicatorFieldSpecified;
            }
            set {
                this.personUSCitizenIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonNationalityText {
            get {
                return this.personNationalityTextField;
            }
            set {
                this.personNationalityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonNationalityCode.fips10-4")]
        public string PersonNationalityCodefips104 {
            get {
                return this.personNationalityCodefips104Field;
            }
            set {
                this.personNationalityCodefips104Field = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonMaritalStatusText {
            get {
                return this.personMaritalStatusTextField;
            }
            set {
                this.personMaritalStatusTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonEducationLevelText {
            get {
                return this.personEducationLevelTextField;
            }
            set {
                this.personEducationLevelTextField = value;
            }
        }
        
        /// <remarks/>
        public CapabilityType PersonCapability {
            get {
                return this.personCapabilityField;
            }
            set {
                this.personCapabilityField = value;
            }
        }
        
        /// <remarks/>
        public TextType PersonResidentText {
            get {
                return this.personResidentTextField;
            }
            set {
                this.personResidentTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonResidentCode {
            get {
                return this.personResidentCodeField;
            }
            set {
                this.personResidentCodeField = value;
            }
        }
    }
}

#pragma warning restore 1591
