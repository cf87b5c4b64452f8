namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy
  {
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class PersonDriverLicenseType : ComplexObjectType
   {
      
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
   
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class PersonMiscNumberType : ComplexObjectType
   {
      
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
   
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class PersonDentalType : ComplexObjectType
   {
      
      private PersonToothType[] personToothField;
      
      private string personDentalCharacteristicGeneralCodeField;
      
      private string dentalRemarksTextField;
      
      private string dentalXRayIndicatorField;
      
      private string dentalPhotoModelIndicatorField;
      
      private string dentalImageAvailableIndicatorField;
      
      [System.Xml.Serialization.XmlElementAttribute("PersonTooth")]
      public PersonToothType[] PersonTooth {
         get {
            return this.personToothField;
         }
         set {
            this.personToothField = value;
         }
      }
      
      public string PersonDentalCharacteristicGeneralCode {
         get {
            return this.personDentalCharacteristicGeneralCodeField;
         }
         set {
            this.personDentalCharacteristicGeneralCodeField = value;
         }
      }
      public string DentalRemarksText {
         get {
            return this.dentalRemarksTextField;
         }
         set {
            this.dentalRemarksTextField = value;
         }
      }
      public string DentalXRayIndicator {
         get {
            return this.dentalXRayIndicatorField;
         }
         set {
            this.dentalXRayIndicatorField = value;
         }
      }
      
      public string DentalPhotoModelIndicator {
         get {
            return this.dentalPhotoModelIndicatorField;
         }
         set {
            this.dentalPhotoModelIndicatorField = value;
         }
      }
      
      public string DentalImageAvailableIndicator {
         get {
            return this.dentalImageAvailableIndicatorField;
         }
         set {
            this.dentalImageAvailableIndicatorField = value;
         }
      }
   }
   
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class PersonToothType : ComplexObjectType
   {
      
      private string personToothIDCodeField;
      
      private string personDentalCharacteristicCodeField;
      
      private string personDentalCharacteristicTextField;
      
      public string PersonToothIDCode {
         get {
            return this.personToothIDCodeField;
         }
         set {
            this.personToothIDCodeField = value;
         }
      }
      
      public string PersonDentalCharacteristicCode {
         get {
            return this.personDentalCharacteristicCodeField;
         }
         set {
            this.personDentalCharacteristicCodeField = value;
         }
      }
      
      public string PersonDentalCharacteristicText {
         get {
            return this.personDentalCharacteristicTextField;
         }
         set {
            this.personDentalCharacteristicTextField = value;
         }
      }
   }
   
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class VictimType : ComplexObjectType
   {
      
      private ReferenceType roleOfPersonField;
      
      private string victimRelationshipCodeField;
      
      private string victimRelationshipTextField;
      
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
      
      public string VictimRelationshipText {
         get {
            return this.victimRelationshipTextField;
         }
         set {
            this.victimRelationshipTextField = value;
         }
      }
   }
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class SupervisedReleaseType : ComplexObjectType
   {
      
      private ReleaseSupervisorPersonType releaseSupervisorPersonField;
      
      private string releaseFromLocationField;
      
      private string placeOfIncarcerationField;
      
      private string warrantIssuingCourtORIIDField;
      
      private string sentencingCourtORIIDField;
      
      private string dateOfArrestField;
      
      private string arrestingAgencyORIIDField;
      
      public ReleaseSupervisorPersonType ReleaseSupervisorPerson {
         get {
            return this.releaseSupervisorPersonField;
         }
         set {
            this.releaseSupervisorPersonField = value;
         }
      }
      
      public string ReleaseFromLocation {
         get {
            return this.releaseFromLocationField;
         }
         set {
            this.releaseFromLocationField = value;
         }
      }
      
      public string PlaceOfIncarceration {
         get {
            return this.placeOfIncarcerationField;
         }
         set {
            this.placeOfIncarcerationField = value;
         }
      }
      
      public string WarrantIssuingCourtORIID {
         get {
            return this.warrantIssuingCourtORIIDField;
         }
         set {
            this.warrantIssuingCourtORIIDField = value;
         }
      }
      
      public string SentencingCourtORIID {
         get {
            return this.sentencingCourtORIIDField;
         }
         set {
            this.sentencingCourtORIIDField = value;
         }
      }
      public string DateOfArrest {
         get {
            return this.dateOfArrestField;
         }
         set {
            this.dateOfArrestField = value;
         }
      }
      public string ArrestingAgencyORIID {
         get {
            return this.arrestingAgencyORIIDField;
         }
         set {
            this.arrestingAgencyORIIDField = value;
         }
      }
   }
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class ReleaseSupervisorPersonType : ComplexObjectType
   {
      
      private PersonNameType personNameField;
      
      private ContactMeansType contactMeansField;
      
      public PersonNameType PersonName {
         get {
            return this.personNameField;
         }
         set {
            this.personNameField = value;
         }
      }
      
      public ContactMeansType ContactMeans {
         get {
            return this.contactMeansField;
         }
         set {
            this.contactMeansField = value;
         }
      }
   }
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(TypeName="PersonType", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class PersonType1 : ComplexObjectType
   {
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
      
      
      
      public PersonNameType PersonName
      {
         get
         {
            return this.personNameField;
         }
         set
         {
            this.personNameField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
      public PersonNameType[] PersonAlternateName
      {
         get
         {
            return this.personAlternateNameField;
         }
         set
         {
            this.personAlternateNameField = value;
         }
      }
      
      public string PersonAge
      {
         get
         {
            return this.personAgeField;
         }
         set
         {
            this.personAgeField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate")]
      public string[] PersonBirthDate
      {
         get
         {
            return this.personBirthDateField;
         }
         set
         {
            this.personBirthDateField = value;
         }
      }
      
      public string PersonSexCode
      {
         get
         {
            return this.personSexCodeField;
         }
         set
         {
            this.personSexCodeField = value;
         }
      }
      
      
      public string PersonRaceCode
      {
         get
         {
            return this.personRaceCodeField;
         }
         set
         {
            this.personRaceCodeField = value;
         }
      }
      
      public string PersonHispanicIndicator
      {
         get
         {
            return this.personHispanicIndicatorField;
         }
         set
         {
            this.personHispanicIndicatorField = value;
         }
      }
      
      public string PersonEthnicityCode
      {
         get
         {
            return this.personEthnicityCodeField;
         }
         set
         {
            this.personEthnicityCodeField = value;
         }
      }
      
      public string PersonPlaceOfBirth
      {
         get
         {
            return this.personPlaceOfBirthField;
         }
         set
         {
            this.personPlaceOfBirthField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PersonCitizenshipCode")]
      public string[] PersonCitizenshipCode
      {
         get
         {
            return this.personCitizenshipCodeField;
         }
         set
         {
            this.personCitizenshipCodeField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PersonMiscNumberRecord")]
      public PersonMiscNumberType[] PersonMiscNumberRecord
      {
         get
         {
            return this.personMiscNumberRecordField;
         }
         set
         {
            this.personMiscNumberRecordField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PersonProfessionalLicense")]
      public PersonProfessionalLicenseType[] PersonProfessionalLicense
      {
         get
         {
            return this.personProfessionalLicenseField;
         }
         set
         {
            this.personProfessionalLicenseField = value;
         }
      }
      
      public string PersonHeightMeasure
      {
         get
         {
            return this.personHeightMeasureField;
         }
         set
         {
            this.personHeightMeasureField = value;
         }
      }
      
      public string PersonWeightMeasure
      {
         get
         {
            return this.personWeightMeasureField;
         }
         set
         {
            this.personWeightMeasureField = value;
         }
      }
      
      public string PersonHairColorCode
      {
         get
         {
            return this.personHairColorCodeField;
         }
         set
         {
            this.personHairColorCodeField = value;
         }
      }
      
      public string PersonEyeColorCode
      {
         get
         {
            return this.personEyeColorCodeField;
         }
         set
         {
            this.personEyeColorCodeField = value;
         }
      }
      
      public string PersonSkinColorCode
      {
         get
         {
            return this.personSkinColorCodeField;
         }
         set
         {
            this.personSkinColorCodeField = value;
         }
      }
      
      public string FingerprintClassificationCode
      {
         get
         {
            return this.fingerprintClassificationCodeField;
         }
         set
         {
            this.fingerprintClassificationCodeField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
      public string[] PersonSSNID
      {
         get
         {
            return this.personSSNIDField;
         }
         set
         {
            this.personSSNIDField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PhysicalMarkingsCode")]
      public string[] PhysicalMarkingsCode
      {
         get
         {
            return this.physicalMarkingsCodeField;
         }
         set
         {
            this.physicalMarkingsCodeField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PhysicalMarkingsText")]
      public string[] PhysicalMarkingsText
      {
         get
         {
            return this.physicalMarkingsTextField;
         }
         set
         {
            this.physicalMarkingsTextField = value;
         }
      }
      
      public string PersonDeathDate
      {
         get
         {
            return this.personDeathDateField;
         }
         set
         {
            this.personDeathDateField = value;
         }
      }
      
      public string PersonBloodTypeCode
      {
         get
         {
            return this.personBloodTypeCodeField;
         }
         set
         {
            this.personBloodTypeCodeField = value;
         }
      }
      
      public string PersonCircumcisionIndicator
      {
         get
         {
            return this.personCircumcisionIndicatorField;
         }
         set
         {
            this.personCircumcisionIndicatorField = value;
         }
      }
      
      public string PersonFootPrintAvailableIndicator
      {
         get
         {
            return this.personFootPrintAvailableIndicatorField;
         }
         set
         {
            this.personFootPrintAvailableIndicatorField = value;
         }
      }
      
      public string PersonXRayImageAvailableIndicator
      {
         get
         {
            return this.personXRayImageAvailableIndicatorField;
         }
         set
         {
            this.personXRayImageAvailableIndicatorField = value;
         }
      }
      
      public string PersonEyewearDescriptionText
      {
         get
         {
            return this.personEyewearDescriptionTextField;
         }
         set
         {
            this.personEyewearDescriptionTextField = value;
         }
      }
      
      public string PersonVisionPrescriptionText
      {
         get
         {
            return this.personVisionPrescriptionTextField;
         }
         set
         {
            this.personVisionPrescriptionTextField = value;
         }
      }
      
      public string PersonJewelryTypeText
      {
         get
         {
            return this.personJewelryTypeTextField;
         }
         set
         {
            this.personJewelryTypeTextField = value;
         }
      }
      
      public string PersonJewelryTypeTextDescription
      {
         get
         {
            return this.personJewelryTypeTextDescriptionField;
         }
         set
         {
            this.personJewelryTypeTextDescriptionField = value;
         }
      }
      
      public string PersonJewelryDescriptionText
      {
         get
         {
            return this.personJewelryDescriptionTextField;
         }
         set
         {
            this.personJewelryDescriptionTextField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("PersonDriverLicense")]
      public PersonDriverLicenseType[] PersonDriverLicense
      {
         get
         {
            return this.personDriverLicenseField;
         }
         set
         {
            this.personDriverLicenseField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("ContactMeans")]
      public ContactMeansType[] ContactMeans
      {
         get
         {
            return this.contactMeansField;
         }
         set
         {
            this.contactMeansField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("Image")]
      public ImageType[] Image
      {
         get
         {
            return this.imageField;
         }
         set
         {
            this.imageField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("EmploymentEmployerName")]
      public string[] EmploymentEmployerName
      {
         get
         {
            return this.employmentEmployerNameField;
         }
         set
         {
            this.employmentEmployerNameField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("EmploymentOccupationText")]
      public string[] EmploymentOccupationText
      {
         get
         {
            return this.employmentOccupationTextField;
         }
         set
         {
            this.employmentOccupationTextField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("SchoolName")]
      public string[] SchoolName
      {
         get
         {
            return this.schoolNameField;
         }
         set
         {
            this.schoolNameField = value;
         }
      }
      
      public string FirearmsPermit
      {
         get
         {
            return this.firearmsPermitField;
         }
         set
         {
            this.firearmsPermitField = value;
         }
      }
      
      public string RelationshipType
      {
         get
         {
            return this.relationshipTypeField;
         }
         set
         {
            this.relationshipTypeField = value;
         }
      }
      
      public string PersonWithInformationMiscellaneous
      {
         get
         {
            return this.personWithInformationMiscellaneousField;
         }
         set
         {
            this.personWithInformationMiscellaneousField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode")]
      public string[] ProtectionOrderConditionCode
      {
         get
         {
            return this.protectionOrderConditionCodeField;
         }
         set
         {
            this.protectionOrderConditionCodeField = value;
         }
      }
      
      [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText")]
      public string[] ProtectionOrderConditionText
      {
         get
         {
            return this.protectionOrderConditionTextField;
         }
         set
         {
            this.protectionOrderConditionTextField = value;
         }
      }
   }
   
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class PersonProfessionalLicenseType : ComplexObjectType
   {
      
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
   
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class ImageType : ComplexObjectType
   {
      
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
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class VehicleType : ComplexObjectType
   {
      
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
      
      public string OwnerAppliedNumber {
         get {
            return this.ownerAppliedNumberField;
         }
         set {
            this.ownerAppliedNumberField = value;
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
      
      public string VehicleOwnershipCode {
         get {
            return this.vehicleOwnershipCodeField;
         }
         set {
            this.vehicleOwnershipCodeField = value;
         }
      }
      
      public string VehicleOwnershipText {
         get {
            return this.vehicleOwnershipTextField;
         }
         set {
            this.vehicleOwnershipTextField = value;
         }
      }
      
      public string PublicDisseminationDateText {
         get {
            return this.publicDisseminationDateTextField;
         }
         set {
            this.publicDisseminationDateTextField = value;
         }
      }
   }
   
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class RegistrationType : ComplexObjectType
   {
      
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
      
      public bool RegistrationExpired {
         get {
            return this.registrationExpiredField;
         }
         set {
            this.registrationExpiredField = value;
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
      
      public string Disposition {
         get {
            return this.dispositionField;
         }
         set {
            this.dispositionField = value;
         }
      }
      
      public string DispositionDate {
         get {
            return this.dispositionDateField;
         }
         set {
            this.dispositionDateField = value;
         }
      }
      
      public string PlateBackground {
         get {
            return this.plateBackgroundField;
         }
         set {
            this.plateBackgroundField = value;
         }
      }
      
      public string RegistrationExceptionReason {
         get {
            return this.registrationExceptionReasonField;
         }
         set {
            this.registrationExceptionReasonField = value;
         }
      }
      
      public string RegisteredOwner {
         get {
            return this.registeredOwnerField;
         }
         set {
            this.registeredOwnerField = value;
         }
      }
   }
   
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
   public class VesselType : ComplexObjectType
   {
      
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
      
      public string HullShapeCode {
         get {
            return this.hullShapeCodeField;
         }
         set {
            this.hullShapeCodeField = value;
         }
      }
      
      public string HullShapeText {
         get {
            return this.hullShapeTextField;
         }
         set {
            this.hullShapeTextField = value;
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
      
      public string HullMaterialText {
         get {
            return this.hullMaterialTextField;
         }
         set {
            this.hullMaterialTextField = value;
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
      
      public string PropulsionText {
         get {
            return this.propulsionTextField;
         }
         set {
            this.propulsionTextField = value;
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
      
      public string OwnerAppliedNumber {
         get {
            return this.ownerAppliedNumberField;
         }
         set {
            this.ownerAppliedNumberField = value;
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
      
      public string BoatTypeText {
         get {
            return this.boatTypeTextField;
         }
         set {
            this.boatTypeTextField = value;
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
      
      public string HomePort {
         get {
            return this.homePortField;
         }
         set {
            this.homePortField = value;
         }
      }
      
      public string BoatCoastGuardID {
         get {
            return this.boatCoastGuardIDField;
         }
         set {
            this.boatCoastGuardIDField = value;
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
}
