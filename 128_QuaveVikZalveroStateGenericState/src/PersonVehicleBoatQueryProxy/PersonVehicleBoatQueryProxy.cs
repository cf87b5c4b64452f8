namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleVehicleMakeHitListType {
        
        private string makeCodeField;

        private string makeTextField;

        private string modelYearField;

        private string modelCodeField;

        private string styleCodeField;

        private string colorPrimaryCodeField;

        private string colorSecondaryCodeField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleVehicleVINHitListType {
        
        private string vINNumberField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string VINNumber {
            get {
                return this.vINNumberField;
            }
            set {
                this.vINNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleBoatRegHitListType {
        
        private RegistrationType registrationRecordField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleBoatMakeHitListType {
        
        private string makeCodeField;

        private string modelYearField;

        private string modelCodeField;

        private string boatTypeCodeField;

        private string lengthMeasureField;

        private string colorPrimaryCodeField;

        private string colorSecondaryCodeField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string LengthMeasure {
            get {
                return this.lengthMeasureField;
            }
            set {
                this.lengthMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleBoatHullIDHitListType {
        
        private string hullIDField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleBoatCertificateHitListType {
        
        private string certificateNumberField;

        private string conservationNumberField;

        private string issueDateField;

        private string expirationDateField;

        private string certificateStatusField;

        private PersonType personField;

        private ActivityType suspensionField;

        private ActivityType interimField;
        
        /// <remarks/>
        public string CertificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ConservationNumber {
            get {
                return this.conservationNumberField;
            }
            set {
                this.conservationNumberField = value;
            }
        }
        
        /// <remarks/>
        public string IssueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        /// <remarks/>
        public string ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        public string CertificateStatus {
            get {
                return this.certificateStatusField;
            }
            set {
                this.certificateStatusField = value;
            }
        }
        
        /// <remarks/>
        public PersonType Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        /// <remarks/>
        public ActivityType Suspension {
            get {
                return this.suspensionField;
            }
            set {
                this.suspensionField = value;
            }
        }
        
        /// <remarks/>
        public ActivityType Interim {
            get {
                return this.interimField;
            }
            set {
                this.interimField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class PersonType : ComplexObjectType {
        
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

        /// <remarks/>
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
        public PersonNameType[] PersonAlternateName {
            get {
                return this.personAlternateNameField;
            }
            set {
                this.personAlternateNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonAge {
            get {
                return this.personAgeField;
            }
            set {
                this.personAgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate")]
        public string[] PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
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
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonHispanicIndicator {
            get {
                return this.personHispanicIndicatorField;
            }
            set {
                this.personHispanicIndicatorField = value;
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
        public string PersonPlaceOfBirth {
            get {
                return this.personPlaceOfBirthField;
            }
            set {
                this.personPlaceOfBirthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonCitizenshipCode")]
        public string[] PersonCitizenshipCode {
            get {
                return this.personCitizenshipCodeField;
            }
            set {
                this.personCitizenshipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonMiscNumberRecord")]
        public PersonMiscNumberType[] PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonProfessionalLicense")]
        public PersonProfessionalLicenseType[] PersonProfessionalLicense {
            get {
                return this.personProfessionalLicenseField;
            }
            set {
                this.personProfessionalLicenseField = value;
            }
        }
        
        /// <remarks/>
        public string PersonHeightMeasure {
            get {
                return this.personHeightMeasureField;
            }
            set {
                this.personHeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        public string PersonWeightMeasure {
            get {
                return this.personWeightMeasureField;
            }
            set {
                this.personWeightMeasureField = value;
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
        public string PersonEyeColorCode {
            get {
                return this.personEyeColorCodeField;
            }
            set {
                this.personEyeColorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonSkinColorCode {
            get {
                return this.personSkinColorCodeField;
            }
            set {
                this.personSkinColorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string FingerprintClassificationCode {
            get {
                return this.fingerprintClassificationCodeField;
            }
            set {
                this.fingerprintClassificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
        public string[] PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PhysicalMarkingsCode")]
        public string[] PhysicalMarkingsCode {
            get {
                return this.physicalMarkingsCodeField;
            }
            set {
                this.physicalMarkingsCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PhysicalMarkingsText")]
        public string[] PhysicalMarkingsText {
            get {
                return this.physicalMarkingsTextField;
            }
            set {
                this.physicalMarkingsTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonDeathDate {
            get {
                return this.personDeathDateField;
            }
            set {
                this.personDeathDateField = value;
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
        public string PersonCircumcisionIndicator {
            get {
                return this.personCircumcisionIndicatorField;
            }
            set {
                this.personCircumcisionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string PersonFootPrintAvailableIndicator {
            get {
                return this.personFootPrintAvailableIndicatorField;
            }
            set {
                this.personFootPrintAvailableIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string PersonXRayImageAvailableIndicator {
            get {
                return this.personXRayImageAvailableIndicatorField;
            }
            set {
                this.personXRayImageAvailableIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string PersonEyewearDescriptionText {
            get {
                return this.personEyewearDescriptionTextField;
            }
            set {
                this.personEyewearDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonVisionPrescriptionText {
            get {
                return this.personVisionPrescriptionTextField;
            }
            set {
                this.personVisionPrescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonJewelryTypeText {
            get {
                return this.personJewelryTypeTextField;
            }
            set {
                this.personJewelryTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonJewelryTypeTextDescription {
            get {
                return this.personJewelryTypeTextDescriptionField;
            }
            set {
                this.personJewelryTypeTextDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string PersonJewelryDescriptionText {
            get {
                return this.personJewelryDescriptionTextField;
            }
            set {
                this.personJewelryDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonDriverLicense")]
        public PersonDriverLicenseType[] PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactMeans")]
        public ContactMeansType[] ContactMeans {
            get {
                return this.contactMeansField;
            }
            set {
                this.contactMeansField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Image")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmploymentEmployerName")]
        public string[] EmploymentEmployerName {
            get {
                return this.employmentEmployerNameField;
            }
            set {
                this.employmentEmployerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmploymentOccupationText")]
        public string[] EmploymentOccupationText {
            get {
                return this.employmentOccupationTextField;
            }
            set {
                this.employmentOccupationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SchoolName")]
        public string[] SchoolName {
            get {
                return this.schoolNameField;
            }
            set {
                this.schoolNameField = value;
            }
        }
        
        /// <remarks/>
        public string FirearmsPermit {
            get {
                return this.firearmsPermitField;
            }
            set {
                this.firearmsPermitField = value;
            }
        }
        
        /// <remarks/>
        public string RelationshipType {
            get {
                return this.relationshipTypeField;
            }
            set {
                this.relationshipTypeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonWithInformationMiscellaneous {
            get {
                return this.personWithInformationMiscellaneousField;
            }
            set {
                this.personWithInformationMiscellaneousField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode")]
        public string[] ProtectionOrderConditionCode {
            get {
                return this.protectionOrderConditionCodeField;
            }
            set {
                this.protectionOrderConditionCodeField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class PersonProfessionalLicenseType : ComplexObjectType {
        
        private string professionalLicenseIDField;

        private string professionalLicenseTypeField;

        /// <remarks/>
        public string ProfessionalLicenseID {
            get {
                return this.professionalLicenseIDField;
            }
            set {
                this.professionalLicenseIDField = value;
            }
        }
        
        /// <remarks/>
        public string ProfessionalLicenseType {
            get {
                return this.professionalLicenseTypeField;
            }
            set {
                this.professionalLicenseTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ContactMeansType : ComplexObjectType {
        
        private TelephoneNumberType telephoneNumberField;

        private string faxNumberField;

        private string addressFullTextField;

        private AddressType addressField;

        private string contactEmailIDField;

        private string contactInternetIDField;

        /// <remarks/>
        public TelephoneNumberType TelephoneNumber {
            get {
                return this.telephoneNumberField;
            }
            set {
                this.telephoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }
        
        /// <remarks/>
        public string AddressFullText {
            get {
                return this.addressFullTextField;
            }
            set {
                this.addressFullTextField = value;
            }
        }
        
        /// <remarks/>
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string ContactEmailID {
            get {
                return this.contactEmailIDField;
            }
            set {
                this.contactEmailIDField = value;
            }
        }
        
        /// <remarks/>
        public string ContactInternetID {
            get {
                return this.contactInternetIDField;
            }
            set {
                this.contactInternetIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class TelephoneNumberType : ComplexObjectType {
        
        private string areaCodeField;

        private string numberField;

        private string extensionField;

        private string telephoneNumberTypeCodeField;

        private string telephoneNumberTypeTextField;

        /// <remarks/>
        public string AreaCode {
            get {
                return this.areaCodeField;
            }
            set {
                this.areaCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        /// <remarks/>
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        /// <remarks/>
        public string TelephoneNumberTypeCode {
            get {
                return this.telephoneNumberTypeCodeField;
            }
            set {
                this.telephoneNumberTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string TelephoneNumberTypeText {
            get {
                return this.telephoneNumberTypeTextField;
            }
            set {
                this.telephoneNumberTypeTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ImageType : ComplexObjectType {
        
        private string imageIDField;

        private string imageCaptureDateField;

        private string imageFormatField;

        private string imageSizeField;

        private string imageCategoryTextField;

        private string imageCategoryCodeField;

        private string imageDescriptionField;

        private byte[] imageBinaryDataField;

        /// <remarks/>
        public string ImageID {
            get {
                return this.imageIDField;
            }
            set {
                this.imageIDField = value;
            }
        }
        
        /// <remarks/>
        public string ImageCaptureDate {
            get {
                return this.imageCaptureDateField;
            }
            set {
                this.imageCaptureDateField = value;
            }
        }
        
        /// <remarks/>
        public string ImageFormat {
            get {
                return this.imageFormatField;
            }
            set {
                this.imageFormatField = value;
            }
        }
        
        /// <remarks/>
        public string ImageSize {
            get {
                return this.imageSizeField;
            }
            set {
                this.imageSizeField = value;
            }
        }
        
        /// <remarks/>
        public string ImageCategoryText {
            get {
                return this.imageCategoryTextField;
            }
            set {
                this.imageCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        public string ImageCategoryCode {
            get {
                return this.imageCategoryCodeField;
            }
            set {
                this.imageCategoryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ImageDescription {
            get {
                return this.imageDescriptionField;
            }
            set {
                this.imageDescriptionField = value;
            }
        }
        
        /// <remarks/>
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
