namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class VehicleType : ComplexObjectType {
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelCodeField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string styleCodeField;
        
        private string modelYearField;
        
        private string vINNumberField;
        
        private string ownerAppliedNumberField;
        
        private ImageType[] imageField;
        
        private string keyInVehicleIndicatorField;
        
        private string locationStolenField;
        
        private RegistrationType vehicleRegistrationField;
        
        private string vehicleOwnershipCodeField;
        
        private string vehicleOwnershipTextField;
        
        private string publicDisseminationDateTextField;
        
        /// <remarks/>
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        public string VINNumber {
            get {
                return this.vINNumberField;
            }
            set {
                this.vINNumberField = value;
            }
        }
        
        /// <remarks/>
        public string OwnerAppliedNumber {
            get {
                return this.ownerAppliedNumberField;
            }
            set {
                this.ownerAppliedNumberField = value;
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
        public string KeyInVehicleIndicator {
            get {
                return this.keyInVehicleIndicatorField;
            }
            set {
                this.keyInVehicleIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string LocationStolen {
            get {
                return this.locationStolenField;
            }
            set {
                this.locationStolenField = value;
            }
        }
        
        /// <remarks/>
        public RegistrationType VehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }
        
        /// <remarks/>
        public string VehicleOwnershipCode {
            get {
                return this.vehicleOwnershipCodeField;
            }
            set {
                this.vehicleOwnershipCodeField = value;
            }
        }
        
        /// <remarks/>
        public string VehicleOwnershipText {
            get {
                return this.vehicleOwnershipTextField;
            }
            set {
                this.vehicleOwnershipTextField = value;
            }
        }
        
        /// <remarks/>
        public string PublicDisseminationDateText {
            get {
                return this.publicDisseminationDateTextField;
            }
            set {
                this.publicDisseminationDateTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class RegistrationType : ComplexObjectType {
        
        private string registrationPlateIDField;
        
        private string registrationPlateStateCodeField;
        
        private string registrationPlateTypeCodeField;
        
        private string registrationExpirationDateField;
        
        private bool registrationExpiredField;
        
        private string registrationClassField;
        
        private string dispositionField;
        
        private string dispositionDateField;
        
        private string plateBackgroundField;
        
        private string registrationExceptionReasonField;
        
        private string registeredOwnerField;
        
        /// <remarks/>
        public string RegistrationPlateID {
            get {
                return this.registrationPlateIDField;
            }
            set {
                this.registrationPlateIDField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationPlateStateCode {
            get {
                return this.registrationPlateStateCodeField;
            }
            set {
                this.registrationPlateStateCodeField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationPlateTypeCode {
            get {
                return this.registrationPlateTypeCodeField;
            }
            set {
                this.registrationPlateTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationExpirationDate {
            get {
                return this.registrationExpirationDateField;
            }
            set {
                this.registrationExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        public bool RegistrationExpired {
            get {
                return this.registrationExpiredField;
            }
            set {
                this.registrationExpiredField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationClass {
            get {
                return this.registrationClassField;
            }
            set {
                this.registrationClassField = value;
            }
        }
        
        /// <remarks/>
        public string Disposition {
            get {
                return this.dispositionField;
            }
            set {
                this.dispositionField = value;
            }
        }
        
        /// <remarks/>
        public string DispositionDate {
            get {
                return this.dispositionDateField;
            }
            set {
                this.dispositionDateField = value;
            }
        }
        
        /// <remarks/>
        public string PlateBackground {
            get {
                return this.plateBackgroundField;
            }
            set {
                this.plateBackgroundField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationExceptionReason {
            get {
                return this.registrationExceptionReasonField;
            }
            set {
                this.registrationExceptionReasonField = value;
            }
        }
        
        /// <remarks/>
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class VesselType : ComplexObjectType {
        
        private string hullShapeCodeField;
        
        private string hullShapeTextField;
        
        private string hullMaterialCodeField;
        
        private string hullMaterialTextField;
        
        private string propulsionCodeField;
        
        private string propulsionTextField;
        
        private string nameField;
        
        private string lengthMeasureField;
        
        private string hullIDField;
        
        private string ownerAppliedNumberField;
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelTextField;
        
        private string boatTypeCodeField;
        
        private string boatTypeTextField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string modelYearField;
        
        private string homePortField;
        
        private string boatCoastGuardIDField;
        
        private RegistrationType boatRegistrationField;
        
        private ImageType[] imageField;
        
        /// <remarks/>
        public string HullShapeCode {
            get {
                return this.hullShapeCodeField;
            }
            set {
                this.hullShapeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string HullShapeText {
            get {
                return this.hullShapeTextField;
            }
            set {
                this.hullShapeTextField = value;
            }
        }
        
        /// <remarks/>
        public string HullMaterialCode {
            get {
                return this.hullMaterialCodeField;
            }
            set {
                this.hullMaterialCodeField = value;
            }
        }
        
        /// <remarks/>
        public string HullMaterialText {
            get {
                return this.hullMaterialTextField;
            }
            set {
                this.hullMaterialTextField = value;
            }
        }
        
        /// <remarks/>
        public string PropulsionCode {
            get {
                return this.propulsionCodeField;
            }
            set {
                this.propulsionCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PropulsionText {
            get {
                return this.propulsionTextField;
            }
            set {
                this.propulsionTextField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string LengthMeasure {
            get {
                return this.lengthMeasureField;
            }
            set {
                this.lengthMeasureField = value;
            }
        }
        
        /// <remarks/>
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
            }
        }
        
        /// <remarks/>
        public string OwnerAppliedNumber {
            get {
                return this.ownerAppliedNumberField;
            }
            set {
                this.ownerAppliedNumberField = value;
            }
        }
        
        /// <remarks/>
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ModelText {
            get {
                return this.modelTextField;
            }
            set {
                this.modelTextField = value;
            }
        }
        
        /// <remarks/>
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string BoatTypeText {
            get {
                return this.boatTypeTextField;
            }
            set {
                this.boatTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        public string HomePort {
            get {
                return this.homePortField;
            }
            set {
                this.homePortField = value;
            }
        }
        
        /// <remarks/>
        public string BoatCoastGuardID {
            get {
                return this.boatCoastGuardIDField;
            }
            set {
                this.boatCoastGuardIDField = value;
            }
        }
        
        /// <remarks/>
        public RegistrationType BoatRegistration {
            get {
                return this.boatRegistrationField;
            }
            set {
                this.boatRegistrationField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class VehicleBoatPartType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string propertyOwnerAppliedNumberField;
        
        private string partCategoryCodeField;
        
        private string partCategoryTextField;
        
        private string partBrandNameField;
        
        private string partBrandCodeField;
        
        private string engineDisplacementField;
        
        private string engineDisplacementUnitCodeField;
        
        private string engineDisplacementUnitTextField;
        
        private string modelYearField;
        
        /// <remarks/>
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        public string PropertyOwnerAppliedNumber {
            get {
                return this.propertyOwnerAppliedNumberField;
            }
            set {
                this.propertyOwnerAppliedNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PartCategoryCode {
            get {
                return this.partCategoryCodeField;
            }
            set {
                this.partCategoryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PartCategoryText {
            get {
                return this.partCategoryTextField;
            }
            set {
                this.partCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        public string PartBrandName {
            get {
                return this.partBrandNameField;
            }
            set {
                this.partBrandNameField = value;
            }
        }
        
        /// <remarks/>
        public string PartBrandCode {
            get {
                return this.partBrandCodeField;
            }
            set {
                this.partBrandCodeField = value;
            }
        }
        
        /// <remarks/>
        public string EngineDisplacement {
            get {
                return this.engineDisplacementField;
            }
            set {
                this.engineDisplacementField = value;
            }
        }
        
        /// <remarks/>
        public string EngineDisplacementUnitCode {
            get {
                return this.engineDisplacementUnitCodeField;
            }
            set {
                this.engineDisplacementUnitCodeField = value;
            }
        }
        
        /// <remarks/>
        public string EngineDisplacementUnitText {
            get {
                return this.engineDisplacementUnitTextField;
            }
            set {
                this.engineDisplacementUnitTextField = value;
            }
        }
        
        /// <remarks/>
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class CoastGaurdRecord : ComplexObjectType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class DmvRegistrationDetailsType : ComplexObjectType {
        
        private string registrationStatusField;
        
        private bool registrationStatusIndicatorField;
        
        private string lastTransactionField;
        
        private string dmvClassCodeField;
        
        private string dmvIssuedTitleIndicatorField;
        
        private string taxTownCodeField;
        
        private PersonType primaryOwnerField;
        
        private PersonType secondaryOwnerField;
        
        private AddressType domicileAddressField;
        
        private VehicleType registeredVehicleField;
        
        private string vehicleWeightField;
        
        private string declaredWeightField;
        
        private string vehicleMaxLoadField;
        
        private bool stolenVehicleIndicatorField;
        
        private string lesseeField;
        
        private string lesseeAddressField;
        
        private string lienHolderField;
        
        private string secIntNameField;
        
        private string secIntAddressField;
        
        private PermitType permitField;
        
        private string propertyTaxComplianceField;
        
        private string parkingTicketComplianceField;
        
        private string emissionsTestDueField;
        
        private string insuranceComplianceField;
        
        private string cGS14140Field;
        
        private string cGS14213BField;
        
        private string cGS14213B2Field;
        
        private string cVSDOutofStateExceptionField;
        
        /// <remarks/>
        public string RegistrationStatus {
            get {
                return this.registrationStatusField;
            }
            set {
                this.registrationStatusField = value;
            }
        }
        
        /// <remarks/>
        public bool RegistrationStatusIndicator {
            get {
                return this.registrationStatusIndicatorField;
            }
            set {
                this.registrationStatusIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string LastTransaction {
            get {
                return this.lastTransactionField;
            }
            set {
                this.lastTransactionField = value;
            }
        }
        
        /// <remarks/>
        public string DmvClassCode {
            get {
                return this.dmvClassCodeField;
            }
            set {
                this.dmvClassCodeField = value;
            }
        }
        
        /// <remarks/>
        public string DmvIssuedTitleIndicator {
            get {
                return this.dmvIssuedTitleIndicatorField;
            }
            set {
                this.dmvIssuedTitleIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string TaxTownCode {
            get {
                return this.taxTownCodeField;
            }
            set {
                this.taxTownCodeField = value;
            }
        }
        
        /// <remarks/>
        public PersonType PrimaryOwner {
            get {
                return this.primaryOwnerField;
            }
            set {
                this.primaryOwnerField = value;
            }
        }
        
        /// <remarks/>
        public PersonType SecondaryOwner {
            get {
                return this.secondaryOwnerField;
            }
            set {
                this.secondaryOwnerField = value;
            }
        }
        
        /// <remarks/>
        public AddressType DomicileAddress {
            get {
                return this.domicileAddressField;
            }
            set {
                this.domicileAddressField = value;
            }
        }
        
        /// <remarks/>
        public VehicleType RegisteredVehicle {
            get {
                return this.registeredVehicleField;
            }
            set {
                this.registeredVehicleField = value;
            }
        }
        
        /// <remarks/>
        public string VehicleWeight {
            get {
                return this.vehicleWeightField;
            }
            set {
                this.vehicleWeightField = value;
            }
        }
        
        /// <remarks/>
        public string DeclaredWeight {
            get {
                return this.declaredWeightField;
            }
            set {
                this.declaredWeightField = value;
            }
        }
        
        /// <remarks/>
        public string VehicleMaxLoad {
            get {
                return this.vehicleMaxLoadField;
            }
            set {
                this.vehicleMaxLoadField = value;
            }
        }
        
        /// <remarks/>
        public bool StolenVehicleIndicator {
            get {
                return this.stolenVehicleIndicatorField;
            }
            set {
                this.stolenVehicleIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string Lessee {
            get {
                return this.lesseeField;
            }
            set {
                this.lesseeField = value;
            }
        }
        
        /// <remarks/>
        public string LesseeAddress {
            get {
                return this.lesseeAddressField;
            }
            set {
                this.lesseeAddressField = value;
            }
        }
        
        /// <remarks/>
        public string LienHolder {
            get {
                return this.lienHolderField;
            }
            set {
                this.lienHolderField = value;
            }
        }
        
        /// <remarks/>
        public string SecIntName {
            get {
                return this.secIntNameField;
            }
            set {
                this.secIntNameField = value;
            }
        }
        
        /// <remarks/>
        public string SecIntAddress {
            get {
                return this.secIntAddressField;
            }
            set {
                this.secIntAddressField = value;
            }
        }
        
        /// <remarks/>
        public PermitType Permit {
            get {
                return this.permitField;
            }
            set {
                this.permitField = value;
            }
        }
        
        /// <remarks/>
        public string PropertyTaxCompliance {
            get {
                return this.propertyTaxComplianceField;
            }
            set {
                this.propertyTaxComplianceField = value;
            }
        }
        
        /// <remarks/>
        public string ParkingTicketCompliance {
            get {
                return this.parkingTicketComplianceField;
            }
            set {
                this.parkingTicketComplianceField = value;
            }
        }
        
        /// <remarks/>
        public string EmissionsTestDue {
            get {
                return this.emissionsTestDueField;
            }
            set {
                this.emissionsTestDueField = value;
            }
        }
        
        /// <remarks/>
        public string InsuranceCompliance {
            get {
                return this.insuranceComplianceField;
            }
            set {
                this.insuranceComplianceField = value;
            }
        }
        
        /// <remarks/>
        public string CGS14140 {
            get {
                return this.cGS14140Field;
            }
            set {
                this.cGS14140Field = value;
            }
        }
        
        /// <remarks/>
        public string CGS14213B {
            get {
                return this.cGS14213BField;
            }
            set {
                this.cGS14213BField = value;
            }
        }
        
        /// <remarks/>
        public string CGS14213B2 {
            get {
                return this.cGS14213B2Field;
            }
            set {
                this.cGS14213B2Field = value;
            }
        }
        
        /// <remarks/>
        public string CVSDOutofStateException {
            get {
                return this.cVSDOutofStateExceptionField;
            }
            set {
                this.cVSDOutofStateExceptionField = value;
            }
        }
    }
}
