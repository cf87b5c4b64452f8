namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class ErrorInfoSectionType : ComplexObjectType {
        
        private ErrorType[] errorsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Errors")]
        public ErrorType[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class ErrorType : ComplexObjectType {
        
        private string errorOnFieldField;
        
        private string errorMessageField;
        
        private string errorFixTipField;
        
        public string ErrorOnField {
            get {
                return this.errorOnFieldField;
            }
            set {
                this.errorOnFieldField = value;
            }
        }
        
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public string ErrorFixTip {
            get {
                return this.errorFixTipField;
            }
            set {
                this.errorFixTipField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class CaveatTextType {
        
        private CaveatTextTypeAlertStyleCode alertStyleCodeField;
        
        private string valueField;
        
        public CaveatTextType() {
            this.alertStyleCodeField = CaveatTextTypeAlertStyleCode.INFO;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(CaveatTextTypeAlertStyleCode.INFO)]
        public CaveatTextTypeAlertStyleCode AlertStyleCode {
            get {
                return this.alertStyleCodeField;
            }
            set {
                this.alertStyleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/structures/2.0")]
    public partial class ReferenceType {
        
        private string idField;
        
        private string refField;
        
        private string linkMetadataField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string @ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREFS")]
        public string linkMetadata {
            get {
                return this.linkMetadataField;
            }
            set {
                this.linkMetadataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/queries/1.1")]
    public partial class MultipleBoatCertificateHitListType {
        
        private string certificateNumberField;
        
        private string conservationNumberField;
        
        private string issueDateField;
        
        private string expirationDateField;
        
        private string certificateStatusField;
        
        private PersonType personField;
        
        private ActivityType suspensionField;
        
        private ActivityType interimField;
        
        public string CertificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        public string ConservationNumber {
            get {
                return this.conservationNumberField;
            }
            set {
                this.conservationNumberField = value;
            }
        }
        
        public string IssueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        public string ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public string CertificateStatus {
            get {
                return this.certificateStatusField;
            }
            set {
                this.certificateStatusField = value;
            }
        }
        
        public PersonType Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        public ActivityType Suspension {
            get {
                return this.suspensionField;
            }
            set {
                this.suspensionField = value;
            }
        }
        
        public ActivityType Interim {
            get {
                return this.interimField;
            }
            set {
                this.interimField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class PersonNameType : ComplexObjectType {
        
        private string personGivenNameField;
        
        private string personMiddleNameField;
        
        private string personLastNameField;
        
        public string PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
            }
        }
        
        public string PersonMiddleName {
            get {
                return this.personMiddleNameField;
            }
            set {
                this.personMiddleNameField = value;
            }
        }
        
        public string PersonLastName {
            get {
                return this.personLastNameField;
            }
            set {
                this.personLastNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class PersonMiscNumberType : ComplexObjectType {
        
        private string personMiscNumberCodeField;
        
        private string personMiscNumberTextField;
        
        public string PersonMiscNumberCode {
            get {
                return this.personMiscNumberCodeField;
            }
            set {
                this.personMiscNumberCodeField = value;
            }
        }
        
        public string PersonMiscNumberText {
            get {
                return this.personMiscNumberTextField;
            }
            set {
                this.personMiscNumberTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class PersonProfessionalLicenseType : ComplexObjectType {
        
        private string professionalLicenseIDField;
        
        private string professionalLicenseTypeField;
        
        public string ProfessionalLicenseID {
            get {
                return this.professionalLicenseIDField;
            }
            set {
                this.professionalLicenseIDField = value;
            }
        }
        
        public string ProfessionalLicenseType {
            get {
                return this.professionalLicenseTypeField;
            }
            set {
                this.professionalLicenseTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class PersonDriverLicenseType : ComplexObjectType {
        
        private string driverLicenseNumberField;
        
        private string driverLicenseStateField;
        
        private string driverLicenseExpirationDateField;
        
        private bool driverLicenseExpiredIndicatorField;
        
        private string driverLicenseClassField;
        
        private string driverLicenseIssuedDateField;
        
        public string DriverLicenseNumber {
            get {
                return this.driverLicenseNumberField;
            }
            set {
                this.driverLicenseNumberField = value;
            }
        }
        
        public string DriverLicenseState {
            get {
                return this.driverLicenseStateField;
            }
            set {
                this.driverLicenseStateField = value;
            }
        }
        
        public string DriverLicenseExpirationDate {
            get {
                return this.driverLicenseExpirationDateField;
            }
            set {
                this.driverLicenseExpirationDateField = value;
            }
        }
        
        public bool DriverLicenseExpiredIndicator {
            get {
                return this.driverLicenseExpiredIndicatorField;
            }
            set {
                this.driverLicenseExpiredIndicatorField = value;
            }
        }
        
        public string DriverLicenseClass {
            get {
                return this.driverLicenseClassField;
            }
            set {
                this.driverLicenseClassField = value;
            }
        }
        
        public string DriverLicenseIssuedDate {
            get {
                return this.driverLicenseIssuedDateField;
            }
            set {
                this.driverLicenseIssuedDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class ContactMeansType : ComplexObjectType {
        
        private TelephoneNumberType telephoneNumberField;
        
        private string faxNumberField;
        
        private string addressFullTextField;
        
        private AddressType addressField;
        
        private string contactEmailIDField;
        
        private string contactInternetIDField;
        
        public TelephoneNumberType TelephoneNumber {
            get {
                return this.telephoneNumberField;
            }
            set {
                this.telephoneNumberField = value;
            }
        }
        
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }
        
        public string AddressFullText {
            get {
                return this.addressFullTextField;
            }
            set {
                this.addressFullTextField = value;
            }
        }
        
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string ContactEmailID {
            get {
                return this.contactEmailIDField;
            }
            set {
                this.contactEmailIDField = value;
            }
        }
        
        public string ContactInternetID {
            get {
                return this.contactInternetIDField;
            }
            set {
                this.contactInternetIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class TelephoneNumberType : ComplexObjectType {
        
        private string areaCodeField;
        
        private string numberField;
        
        private string extensionField;
        
        private string telephoneNumberTypeCodeField;
        
        private string telephoneNumberTypeTextField;
        
        public string AreaCode {
            get {
                return this.areaCodeField;
            }
            set {
                this.areaCodeField = value;
            }
        }
        
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public string TelephoneNumberTypeCode {
            get {
                return this.telephoneNumberTypeCodeField;
            }
            set {
                this.telephoneNumberTypeCodeField = value;
            }
        }
        
        public string TelephoneNumberTypeText {
            get {
                return this.telephoneNumberTypeTextField;
            }
            set {
                this.telephoneNumberTypeTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class AddressType : ComplexObjectType {
        
        private string streetNameField;
        
        private string streetNumberField;
        
        private string zipCodeField;
        
        private string zipCodeExtensionField;
        
        private string cityField;
        
        private string stateCodeField;
        
        private string countyField;
        
        private string countryField;
        
        private string secondaryStreetAddressField;
        
        private string addressCategoryCodeField;
        
        private string addressCategoryTextField;
        
        private string documentedAddressDateField;
        
        private string addressStartDateField;
        
        private string addressEndDateField;
        
        private string addressSuppressTextField;
        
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
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string SecondaryStreetAddress {
            get {
                return this.secondaryStreetAddressField;
            }
            set {
                this.secondaryStreetAddressField = value;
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
        
        public string AddressStartDate {
            get {
                return this.addressStartDateField;
            }
            set {
                this.addressStartDateField = value;
            }
        }
        
        public string AddressEndDate {
            get {
                return this.addressEndDateField;
            }
            set {
                this.addressEndDateField = value;
            }
        }
        
        public string AddressSuppressText {
            get {
                return this.addressSuppressTextField;
            }
            set {
                this.addressSuppressTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class ImageType : ComplexObjectType {
        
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

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvaluationType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class ActivityType : ComplexObjectType {
        
        private string activityType1Field;
        
        private string activityDateField;
        
        private string activityDateTextField;
        
        private string activityTypeCodeField;
        
        private string activityTypeTextField;
        
        private string activityDescriptionField;
        
        private string activityTimeField;
        
        private string expirationDateField;
        
        private string activityValidationDateField;
        
        private string activityValidationTextField;
        
        private string activityPasswordField;
        
        [System.Xml.Serialization.XmlElementAttribute("ActivityType")]
        public string ActivityType1 {
            get {
                return this.activityType1Field;
            }
            set {
                this.activityType1Field = value;
            }
        }
        
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        public string ActivityDateText {
            get {
                return this.activityDateTextField;
            }
            set {
                this.activityDateTextField = value;
            }
        }
        
        public string ActivityTypeCode {
            get {
                return this.activityTypeCodeField;
            }
            set {
                this.activityTypeCodeField = value;
            }
        }
        
        public string ActivityTypeText {
            get {
                return this.activityTypeTextField;
            }
            set {
                this.activityTypeTextField = value;
            }
        }
        
        public string ActivityDescription {
            get {
                return this.activityDescriptionField;
            }
            set {
                this.activityDescriptionField = value;
            }
        }
        
        public string ActivityTime {
            get {
                return this.activityTimeField;
            }
            set {
                this.activityTimeField = value;
            }
        }
        
        public string ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public string ActivityValidationDate {
            get {
                return this.activityValidationDateField;
            }
            set {
                this.activityValidationDateField = value;
            }
        }
        
        public string ActivityValidationText {
            get {
                return this.activityValidationTextField;
            }
            set {
                this.activityValidationTextField = value;
            }
        }
        
        public string ActivityPassword {
            get {
                return this.activityPasswordField;
            }
            set {
                this.activityPasswordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/ext/1.1")]
    public partial class EvaluationType : ActivityType {
        
        private string evaluatorNameField;
        
        private ContactMeansType entityContactInfoField;
        
        public string EvaluatorName {
            get {
                return this.evaluatorNameField;
            }
            set {
                this.evaluatorNameField = value;
            }
        }
        
        public ContactMeansType EntityContactInfo {
            get {
                return this.entityContactInfoField;
            }
            set {
                this.entityContactInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://queries.example/sp/queries/1.1")]
    public partial class MultipleBoatHullIDHitListType {
        
        private string hullIDField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://queries.example/sp/ext/1.1")]
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://queries.example/sp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://queries.example/sp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://queries.example/sp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://queries.example/sp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
}
