namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedPersonVehicleBoatProxy
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public class ProtectiveOrderInfoType : ComplexObjectType {
        
        private string protectionOrderTypeCodeField;
        
        private string protectionOrderTypeTextField;
        
        private string protectionOrderBradyCodeField;
        
        private string[] protectionOrderConditionCodeField;
        
        private string[] protectionOrderConditionTextField;
        
        private ReferenceType[] personAsProtecteeReferenceField;
        
        public string ProtectionOrderTypeCode {
            get {
                return this.protectionOrderTypeCodeField;
            }
            set {
                this.protectionOrderTypeCodeField = value;
            }
        }
        
        public string ProtectionOrderTypeText {
            get {
                return this.protectionOrderTypeTextField;
            }
            set {
                this.protectionOrderTypeTextField = value;
            }
        }
        
        public string ProtectionOrderBradyCode {
            get {
                return this.protectionOrderBradyCodeField;
            }
            set {
                this.protectionOrderBradyCodeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("PersonAsProtecteeReference")]
        public ReferenceType[] PersonAsProtecteeReference {
            get {
                return this.personAsProtecteeReferenceField;
            }
            set {
                this.personAsProtecteeReferenceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public class VictimType : ComplexObjectType {
        
        private ReferenceType roleOfPersonField;
        
        private string victimRelationshipCodeField;
        
        public ReferenceType RoleOfPerson {
            get {
                return this.roleOfPersonField;
            }
            set {
                this.roleOfPersonField = value;
            }
        }
        
        public string VictimRelationshipCode {
            get {
                return this.victimRelationshipCodeField;
            }
            set {
                this.victimRelationshipCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public class PersonType : ComplexObjectType {
        
        private PersonNameType personNameField;
        
        private PersonNameType[] personAlternateNameField;
        
        private string personAgeField;
        
        private string[] personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personHispanicIndicatorField;
        
        private string personPlaceOfBirthField;
        
        private string[] personCitizenshipCodeField;
        
        private PersonMiscNumberType[] personMiscNumberRecordField;
        
        private string personHeightMeasureField;
        
        private string personWeightMeasureField;
        
        private string personHairColorCodeField;
        
        private string personEyeColorCodeField;
        
        private string personSkinColorCodeField;
        
        private string fingerprintClassificationCodeField;
        
        private string[] personSSNIDField;
        
        private string[] physicalMarkingsCodeField;
        
        private string personDeathDateField;
        
        private string personBloodTypeCodeField;
        
        private string personCircumcisionIndicatorField;
        
        private string personFootPrintAvailableIndicatorField;
        
        private string personXRayImageAvailableIndicatorField;
        
        private string personEyewearDescriptionTextField;
        
        private string personVisionPrescriptionTextField;
        
        private string personJewelryTypeTextField;
        
        private string personJewelryDescriptionTextField;
        
        private PersonDriverLicenseType[] personDriverLicenseField;
        
        private AddressType[] addressField;
        
        private ContactMeansType[] contactMeansField;
        
        private ImageType[] imageField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        public AddressType[] Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public class AddressType : ComplexObjectType {
        
        private string streetNameField;
        
        private string streetNumberField;
        
        private string zipCodeField;
        
        private string zipCodeExtensionField;
        
        private string cityField;
        
        private string stateCodeField;
        
        private string countyField;
        
        private string addressCategoryCodeField;
        
        private string addressCategoryTextField;
        
        private string documentedAddressDateField;
        
        public string StreetName {
            get {
                return this.streetNameField;
            }
            set {
                this.streetNameField = value;
            }
        }
        
        public string StreetNumber {
            get {
                return this.streetNumberField;
            }
            set {
                this.streetNumberField = value;
            }
        }
        
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        public string ZipCodeExtension {
            get {
                return this.zipCodeExtensionField;
            }
            set {
                this.zipCodeExtensionField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        public string County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        public string AddressCategoryCode {
            get {
                return this.addressCategoryCodeField;
            }
            set {
                this.addressCategoryCodeField = value;
            }
        }
        
        public string AddressCategoryText {
            get {
                return this.addressCategoryTextField;
            }
            set {
                this.addressCategoryTextField = value;
            }
        }
        
        public string DocumentedAddressDate {
            get {
                return this.documentedAddressDateField;
            }
            set {
                this.documentedAddressDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public class VehicleType : ComplexObjectType {
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelCodeField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string styleCodeField;
        
        private string modelYearField;
        
        private string vINNumberField;
        
        private ImageType[] imageField;
        
        private string keyInVehicleIndicatorField;
        
        private string locationStolenField;
        
        private RegistrationType vehicleRegistrationField;
        
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        public string VINNumber {
            get {
                return this.vINNumberField;
            }
            set {
                this.vINNumberField = value;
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
        
        public string KeyInVehicleIndicator {
            get {
                return this.keyInVehicleIndicatorField;
            }
            set {
                this.keyInVehicleIndicatorField = value;
            }
        }
        
        public string LocationStolen {
            get {
                return this.locationStolenField;
            }
            set {
                this.locationStolenField = value;
            }
        }
        
        public RegistrationType VehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public class RegistrationType : ComplexObjectType {
        
        private string registrationPlateIDField;
        
        private string registrationPlateStateCodeField;
        
        private string registrationPlateTypeCodeField;
        
        private string registrationExpirationDateField;
        
        private string registrationClassField;
        
        public string RegistrationPlateID {
            get {
                return this.registrationPlateIDField;
            }
            set {
                this.registrationPlateIDField = value;
            }
        }
        
        public string RegistrationPlateStateCode {
            get {
                return this.registrationPlateStateCodeField;
            }
            set {
                this.registrationPlateStateCodeField = value;
            }
        }
        
        public string RegistrationPlateTypeCode {
            get {
                return this.registrationPlateTypeCodeField;
            }
            set {
                this.registrationPlateTypeCodeField = value;
            }
        }
        
        public string RegistrationExpirationDate {
            get {
                return this.registrationExpirationDateField;
            }
            set {
                this.registrationExpirationDateField = value;
            }
        }
        
        public string RegistrationClass {
            get {
                return this.registrationClassField;
            }
            set {
                this.registrationClassField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public class VesselType : ComplexObjectType {
        
        private string hullShapeCodeField;
        
        private string hullMaterialCodeField;
        
        private string propulsionCodeField;
        
        private string nameField;
        
        private string lengthMeasureField;
        
        private string hullIDField;
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelTextField;
        
        private string boatTypeCodeField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string modelYearField;
        
        private RegistrationType boatRegistrationField;
        
        private ImageType[] imageField;
        
        public string HullShapeCode {
            get {
                return this.hullShapeCodeField;
            }
            set {
                this.hullShapeCodeField = value;
            }
        }
        
        public string HullMaterialCode {
            get {
                return this.hullMaterialCodeField;
            }
            set {
                this.hullMaterialCodeField = value;
            }
        }
        
        public string PropulsionCode {
            get {
                return this.propulsionCodeField;
            }
            set {
                this.propulsionCodeField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string LengthMeasure {
            get {
                return this.lengthMeasureField;
            }
            set {
                this.lengthMeasureField = value;
            }
        }
        
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
            }
        }
        
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        public string ModelText {
            get {
                return this.modelTextField;
            }
            set {
                this.modelTextField = value;
            }
        }
        
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        public RegistrationType BoatRegistration {
            get {
                return this.boatRegistrationField;
            }
            set {
                this.boatRegistrationField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public class MultipleCaseFileHitListType {
        
        private string dateOfEntryField;
        
        private string dateOfExpirationField;
        
        private string activityDateField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string DateOfExpiration {
            get {
                return this.dateOfExpirationField;
            }
            set {
                this.dateOfExpirationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public class CaseFileQueryRequestType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string organizationORIIDField;
        
        private string caseTrackingIDField;
        
        private string dateOfEntryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public class PersonVehicleBoatQueryResponseType {
        
        private QueryHitListType queryHitListField;
        
        private RecentInquiriesType recentInquiriesField;
        
        private DMVResponseType dMVResponseField;
        
        private string nCICResponseCorrelIDField;
        
        private string nLETSResponseCorrelIDField;
        
        private string pRAWNResponseCorrelIDField;
        
        private string weaponsResponseCorrelIDField;
        
        private string[] infoMessagesField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        public QueryHitListType QueryHitList {
            get {
                return this.queryHitListField;
            }
            set {
                this.queryHitListField = value;
            }
        }
        
        public RecentInquiriesType RecentInquiries {
            get {
                return this.recentInquiriesField;
            }
            set {
                this.recentInquiriesField = value;
            }
        }
        
        public DMVResponseType DMVResponse {
            get {
                return this.dMVResponseField;
            }
            set {
                this.dMVResponseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string NCICResponseCorrelID {
            get {
                return this.nCICResponseCorrelIDField;
            }
            set {
                this.nCICResponseCorrelIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string NLETSResponseCorrelID {
            get {
                return this.nLETSResponseCorrelIDField;
            }
            set {
                this.nLETSResponseCorrelIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PRAWNResponseCorrelID {
            get {
                return this.pRAWNResponseCorrelIDField;
            }
            set {
                this.pRAWNResponseCorrelIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string WeaponsResponseCorrelID {
            get {
                return this.weaponsResponseCorrelIDField;
            }
            set {
                this.weaponsResponseCorrelIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InfoMessages", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string[] InfoMessages {
            get {
                return this.infoMessagesField;
            }
            set {
                this.infoMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
}
