namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.records.example/ext/1.1")]
    public class PersonType : ComplexObjectType {
        
        private PersonNameType personNameField;
        
        private PersonNameType[] personAlternateNameField;
        
        private string personAgeField;
        
        private string[] personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personHispanicIndicatorField;
        
        private string personEthnicityCodeField;
        
        private string personPlaceOfBirthField;
        
        private string[] personCitizenshipCodeField;
        
        private PersonMiscNumberType[] personMiscNumberRecordField;
        
        private PersonProfessionalLicenseType[] personProfessionalLicenseField;
        
        private string personHeightMeasureField;
        
        private string personWeightMeasureField;
        
        private string personHairColorCodeField;
        
        private string personEyeColorCodeField;
        
        private string personSkinColorCodeField;
        
        private string fingerprintClassificationCodeField;
        
        private string[] personSSNIDField;
        
        private string[] physicalMarkingsCodeField;
        
        private string[] physicalMarkingsTextField;
        
        private string personDeathDateField;
        
        private string personBloodTypeCodeField;
        
        private string personCircumcisionIndicatorField;
        
        private string personFootPrintAvailableIndicatorField;
        
        private string personXRayImageAvailableIndicatorField;
        
        private string personEyewearDescriptionTextField;
        
        private string personVisionPrescriptionTextField;
        
        private string personJewelryTypeTextField;
        
        private string personJewelryTypeTextDescriptionField;
        
        private string personJewelryDescriptionTextField;
        
        private PersonDriverLicenseType[] personDriverLicenseField;
        
        private ContactMeansType[] contactMeansField;
        
        private ImageType[] imageField;
        
        private string[] employmentEmployerNameField;
        
        private string[] employmentOccupationTextField;
        
        private string[] schoolNameField;
        
        private string firearmsPermitField;
        
        private string relationshipTypeField;
        
        private string personWithInformationMiscellaneousField;
        
        private string[] protectionOrderConditionCodeField;
        
        private string[] protectionOrderConditionTextField;
        
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
        public PersonNameType[] PersonAlternateName {
            get {
                return this.personAlternateNameField;
            }
            set {
                this.personAlternateNameField = value;
            }
        }
        
        public string PersonAge {
            get {
                return this.personAgeField;
            }
            set {
                this.personAgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate")]
        public string[] PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        public string PersonHispanicIndicator {
            get {
                return this.personHispanicIndicatorField;
            }
            set {
                this.personHispanicIndicatorField = value;
            }
        }
        
        public string PersonEthnicityCode {
            get {
                return this.personEthnicityCodeField;
            }
            set {
                this.personEthnicityCodeField = value;
            }
        }
        
        public string PersonPlaceOfBirth {
            get {
                return this.personPlaceOfBirthField;
            }
            set {
                this.personPlaceOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PersonCitizenshipCode")]
        public string[] PersonCitizenshipCode {
            get {
                return this.personCitizenshipCodeField;
            }
            set {
                this.personCitizenshipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PersonMiscNumberRecord")]
        public PersonMiscNumberType[] PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PersonProfessionalLicense")]
        public PersonProfessionalLicenseType[] PersonProfessionalLicense {
            get {
                return this.personProfessionalLicenseField;
            }
            set {
                this.personProfessionalLicenseField = value;
            }
        }
        
        public string PersonHeightMeasure {
            get {
                return this.personHeightMeasureField;
            }
            set {
                this.personHeightMeasureField = value;
            }
        }
        
        public string PersonWeightMeasure {
            get {
                return this.personWeightMeasureField;
            }
            set {
                this.personWeightMeasureField = value;
            }
        }
        
        public string PersonHairColorCode {
            get {
                return this.personHairColorCodeField;
            }
            set {
                this.personHairColorCodeField = value;
            }
        }
        
        public string PersonEyeColorCode {
            get {
                return this.personEyeColorCodeField;
            }
            set {
                this.personEyeColorCodeField = value;
            }
        }
        
        public string PersonSkinColorCode {
            get {
                return this.personSkinColorCodeField;
            }
            set {
                this.personSkinColorCodeField = value;
            }
        }
        
        public string FingerprintClassificationCode {
            get {
                return this.fingerprintClassificationCodeField;
            }
            set {
                this.fingerprintClassificationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
        public string[] PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PhysicalMarkingsCode")]
        public string[] PhysicalMarkingsCode {
            get {
                return this.physicalMarkingsCodeField;
            }
            set {
                this.physicalMarkingsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PhysicalMarkingsText")]
        public string[] PhysicalMarkingsText {
            get {
                return this.physicalMarkingsTextField;
            }
            set {
                this.physicalMarkingsTextField = value;
            }
        }
        
        public string PersonDeathDate {
            get {
                return this.personDeathDateField;
            }
            set {
                this.personDeathDateField = value;
            }
        }
        
        public string PersonBloodTypeCode {
            get {
                return this.personBloodTypeCodeField;
            }
            set {
                this.personBloodTypeCodeField = value;
            }
        }
        
        public string PersonCircumcisionIndicator {
            get {
                return this.personCircumcisionIndicatorField;
            }
            set {
                this.personCircumcisionIndicatorField = value;
            }
        }
        
        public string PersonFootPrintAvailableIndicator {
            get {
                return this.personFootPrintAvailableIndicatorField;
            }
            set {
                this.personFootPrintAvailableIndicatorField = value;
            }
        }
        
        public string PersonXRayImageAvailableIndicator {
            get {
                return this.personXRayImageAvailableIndicatorField;
            }
            set {
                this.personXRayImageAvailableIndicatorField = value;
            }
        }
        
        public string PersonEyewearDescriptionText {
            get {
                return this.personEyewearDescriptionTextField;
            }
            set {
                this.personEyewearDescriptionTextField = value;
            }
        }
        
        public string PersonVisionPrescriptionText {
            get {
                return this.personVisionPrescriptionTextField;
            }
            set {
                this.personVisionPrescriptionTextField = value;
            }
        }
        
        public string PersonJewelryTypeText {
            get {
                return this.personJewelryTypeTextField;
            }
            set {
                this.personJewelryTypeTextField = value;
            }
        }
        
        public string PersonJewelryTypeTextDescription {
            get {
                return this.personJewelryTypeTextDescriptionField;
            }
            set {
                this.personJewelryTypeTextDescriptionField = value;
            }
        }
        
        public string PersonJewelryDescriptionText {
            get {
                return this.personJewelryDescriptionTextField;
            }
            set {
                this.personJewelryDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PersonDriverLicense")]
        public PersonDriverLicenseType[] PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ContactMeans")]
        public ContactMeansType[] ContactMeans {
            get {
                return this.contactMeansField;
            }
            set {
                this.contactMeansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Image")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmploymentEmployerName")]
        public string[] EmploymentEmployerName {
            get {
                return this.employmentEmployerNameField;
            }
            set {
                this.employmentEmployerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmploymentOccupationText")]
        public string[] EmploymentOccupationText {
            get {
                return this.employmentOccupationTextField;
            }
            set {
                this.employmentOccupationTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SchoolName")]
        public string[] SchoolName {
            get {
                return this.schoolNameField;
            }
            set {
                this.schoolNameField = value;
            }
        }
        
        public string FirearmsPermit {
            get {
                return this.firearmsPermitField;
            }
            set {
                this.firearmsPermitField = value;
            }
        }
        
        public string RelationshipType {
            get {
                return this.relationshipTypeField;
            }
            set {
                this.relationshipTypeField = value;
            }
        }
        
        public string PersonWithInformationMiscellaneous {
            get {
                return this.personWithInformationMiscellaneousField;
            }
            set {
                this.personWithInformationMiscellaneousField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode")]
        public string[] ProtectionOrderConditionCode {
            get {
                return this.protectionOrderConditionCodeField;
            }
            set {
                this.protectionOrderConditionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText")]
        public string[] ProtectionOrderConditionText {
            get {
                return this.protectionOrderConditionTextField;
            }
            set {
                this.protectionOrderConditionTextField = value;
            }
        }
    }
}
