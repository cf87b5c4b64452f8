namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PersonType", Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public partial class PersonType1 : ComplexObjectType {
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personHispanicIndicatorField;
        
        private string personPlaceOfBirthField;
        
        private string personCitizenshipCodeField;
        
        private PersonMiscNumberType personMiscNumberRecordField;
        
        private string personHeightMeasureField;
        
        private string personWeightMeasureField;
        
        private string personHairColorCodeField;
        
        private string personEyeColorCodeField;
        
        private string personSkinColorCodeField;
        
        private string fingerprintClassificationCodeField;
        
        private string personSSNIDField;
        
        private string physicalMarkingsCodeField;
        
        private PersonDriverLicenseType personDriverLicenseField;
        
        private ContactMeansType[] contactMeansField;
        
        private string personBloodTypeCodeField;
        
        private string personCircumcisionIndicatorField;
        
        private string personFootPrintAvailableIndicatorField;
        
        private string personXRayImageAvailableIndicatorField;
        
        private string personEyewearDescriptionTextField;
        
        private string personVisionPrescriptionTextField;
        
        private string personJewelryTypeTextField;
        
        private string personJewelryDescriptionTextField;
        
        private ImageType[] imageField;
        
        private string firearmsPermitField;
        
        private string relationshipTypeField;
        
        private string[] protectionOrderConditionCodeField;
        
        private string[] protectionOrderConditionTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonHispanicIndicator {
            get {
                return this.personHispanicIndicatorField;
            }
            set {
                this.personHispanicIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonPlaceOfBirth {
            get {
                return this.personPlaceOfBirthField;
            }
            set {
                this.personPlaceOfBirthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonCitizenshipCode {
            get {
                return this.personCitizenshipCodeField;
            }
            set {
                this.personCitizenshipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonMiscNumberType PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonHeightMeasure {
            get {
                return this.personHeightMeasureField;
            }
            set {
                this.personHeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonWeightMeasure {
            get {
                return this.personWeightMeasureField;
            }
            set {
                this.personWeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonHairColorCode {
            get {
                return this.personHairColorCodeField;
            }
            set {
                this.personHairColorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonEyeColorCode {
            get {
                return this.personEyeColorCodeField;
            }
            set {
                this.personEyeColorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSkinColorCode {
            get {
                return this.personSkinColorCodeField;
            }
            set {
                this.personSkinColorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FingerprintClassificationCode {
            get {
                return this.fingerprintClassificationCodeField;
            }
            set {
                this.fingerprintClassificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PhysicalMarkingsCode {
            get {
                return this.physicalMarkingsCodeField;
            }
            set {
                this.physicalMarkingsCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactMeans", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ContactMeansType[] ContactMeans {
            get {
                return this.contactMeansField;
            }
            set {
                this.contactMeansField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonBloodTypeCode {
            get {
                return this.personBloodTypeCodeField;
            }
            set {
                this.personBloodTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonCircumcisionIndicator {
            get {
                return this.personCircumcisionIndicatorField;
            }
            set {
                this.personCircumcisionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonFootPrintAvailableIndicator {
            get {
                return this.personFootPrintAvailableIndicatorField;
            }
            set {
                this.personFootPrintAvailableIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonXRayImageAvailableIndicator {
            get {
                return this.personXRayImageAvailableIndicatorField;
            }
            set {
                this.personXRayImageAvailableIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonEyewearDescriptionText {
            get {
                return this.personEyewearDescriptionTextField;
            }
            set {
                this.personEyewearDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonVisionPrescriptionText {
            get {
                return this.personVisionPrescriptionTextField;
            }
            set {
                this.personVisionPrescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonJewelryTypeText {
            get {
                return this.personJewelryTypeTextField;
            }
            set {
                this.personJewelryTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonJewelryDescriptionText {
            get {
                return this.personJewelryDescriptionTextField;
            }
            set {
                this.personJewelryDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Image", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FirearmsPermit {
            get {
                return this.firearmsPermitField;
            }
            set {
                this.firearmsPermitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RelationshipType {
            get {
                return this.relationshipTypeField;
            }
            set {
                this.relationshipTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string[] ProtectionOrderConditionCode {
            get {
                return this.protectionOrderConditionCodeField;
            }
            set {
                this.protectionOrderConditionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public partial class FileCancelRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string caseTrackingIDField;
        
        private string organizationORIIDField;
        
        private string nCICRecordNumberField;
        
        private string recoveringAgencyCaseTrackingIDField;
        
        private string recoveringAgencyIdentifierField;
        
        private string recoveringLocationField;
        
        private string activityDateField;
        
        private string dateOfRecoveryField;
        
        private string locationHeldField;
        
        private string felonyIndicatorField;
        
        private CancellationReasonCodeType cancellationReasonCodeField;
        
        private string clearingReasonCodeField;
        
        private string clearingDateField;
        
        private string clearingTimeField;
        
        private string numberOfPeopleApprehendedField;
        
        private string valueOfOtherRecoveredPropertyField;
        
        private string valueOfRecoveredContrabandField;
        
        private string valueOfRecoveredPropertyField;
        
        private string numberOfMissingPersonsFoundField;
        
        private string reasonForPropertyRecordRemovalField;
        
        private string personArmedField;
        
        private string personHitResultsField;
        
        private string dateSupervisionStartField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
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
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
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
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecoveringAgencyCaseTrackingID {
            get {
                return this.recoveringAgencyCaseTrackingIDField;
            }
            set {
                this.recoveringAgencyCaseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecoveringAgencyIdentifier {
            get {
                return this.recoveringAgencyIdentifierField;
            }
            set {
                this.recoveringAgencyIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecoveringLocation {
            get {
                return this.recoveringLocationField;
            }
            set {
                this.recoveringLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DateOfRecovery {
            get {
                return this.dateOfRecoveryField;
            }
            set {
                this.dateOfRecoveryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string LocationHeld {
            get {
                return this.locationHeldField;
            }
            set {
                this.locationHeldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public CancellationReasonCodeType CancellationReasonCode {
            get {
                return this.cancellationReasonCodeField;
            }
            set {
                this.cancellationReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ClearingReasonCode {
            get {
                return this.clearingReasonCodeField;
            }
            set {
                this.clearingReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ClearingDate {
            get {
                return this.clearingDateField;
            }
            set {
                this.clearingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ClearingTime {
            get {
                return this.clearingTimeField;
            }
            set {
                this.clearingTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string NumberOfPeopleApprehended {
            get {
                return this.numberOfPeopleApprehendedField;
            }
            set {
                this.numberOfPeopleApprehendedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ValueOfOtherRecoveredProperty {
            get {
                return this.valueOfOtherRecoveredPropertyField;
            }
            set {
                this.valueOfOtherRecoveredPropertyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ValueOfRecoveredContraband {
            get {
                return this.valueOfRecoveredContrabandField;
            }
            set {
                this.valueOfRecoveredContrabandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ValueOfRecoveredProperty {
            get {
                return this.valueOfRecoveredPropertyField;
            }
            set {
                this.valueOfRecoveredPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string NumberOfMissingPersonsFound {
            get {
                return this.numberOfMissingPersonsFoundField;
            }
            set {
                this.numberOfMissingPersonsFoundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ReasonForPropertyRecordRemoval {
            get {
                return this.reasonForPropertyRecordRemovalField;
            }
            set {
                this.reasonForPropertyRecordRemovalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonArmed {
            get {
                return this.personArmedField;
            }
            set {
                this.personArmedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonHitResults {
            get {
                return this.personHitResultsField;
            }
            set {
                this.personHitResultsField = value;
            }
        }
        
        /// <remarks/>
        public string DateSupervisionStart {
            get {
                return this.dateSupervisionStartField;
            }
            set {
                this.dateSupervisionStartField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public partial class ActivityResponseType : ComplexObjectType {
        
        private OperationStatusType operationStatusField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public OperationStatusType OperationStatus {
            get {
                return this.operationStatusField;
            }
            set {
                this.operationStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public partial class ProtectiveOrderModifyRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private ProtectiveOrderRecordType protectiveOrderRecordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        public ProtectiveOrderRecordType ProtectiveOrderRecord {
            get {
                return this.protectiveOrderRecordField;
            }
            set {
                this.protectiveOrderRecordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public partial class ProtectiveOrderRecordType : ComplexObjectType {
        
        private CaseType caseInfoField;
        
        private SubjectType1 subjectField;
        
        private PersonType1 subjectPersonField;
        
        private VehicleType vehicleField;
        
        private PersonType1[] personField;
        
        /// <remarks/>
        public CaseType CaseInfo {
            get {
                return this.caseInfoField;
            }
            set {
                this.caseInfoField = value;
            }
        }
        
        /// <remarks/>
        public SubjectType1 Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public PersonType1 SubjectPerson {
            get {
                return this.subjectPersonField;
            }
            set {
                this.subjectPersonField = value;
            }
        }
        
        /// <remarks/>
        public VehicleType Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Person")]
        public PersonType1[] Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SubjectType", Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public partial class SubjectType1 : ComplexObjectType {
        
        private string personCautionInformationCodeField;
        
        private string cautionIndicatorField;
        
        private string inmateNumberField;
        
        private string subjectSPBINumberField;
        
        private string personFBIIDField;
        
        private ReferenceType roleOfPersonField;
        
        private string dNAImageIndicatorField;
        
        private string armedIndicatorField;
        
        private string biometricRepositoryOrganizationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonCautionInformationCode {
            get {
                return this.personCautionInformationCodeField;
            }
            set {
                this.personCautionInformationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CautionIndicator {
            get {
                return this.cautionIndicatorField;
            }
            set {
                this.cautionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string InmateNumber {
            get {
                return this.inmateNumberField;
            }
            set {
                this.inmateNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SubjectSPBINumber {
            get {
                return this.subjectSPBINumberField;
            }
            set {
                this.subjectSPBINumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ReferenceType RoleOfPerson {
            get {
                return this.roleOfPersonField;
            }
            set {
                this.roleOfPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DNAImageIndicator {
            get {
                return this.dNAImageIndicatorField;
            }
            set {
                this.dNAImageIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ArmedIndicator {
            get {
                return this.armedIndicatorField;
            }
            set {
                this.armedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string BiometricRepositoryOrganization {
            get {
                return this.biometricRepositoryOrganizationField;
            }
            set {
                this.biometricRepositoryOrganizationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public partial class ProtectiveOrderEntryRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private ProtectiveOrderRecordType protectiveOrderRecordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        public ProtectiveOrderRecordType ProtectiveOrderRecord {
            get {
                return this.protectiveOrderRecordField;
            }
            set {
                this.protectiveOrderRecordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NLETSRecentInquiryResponseType : ComplexObjectType {
        
        private NLETSInquiryResponseType[] nLETSInquiryResponseField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NLETSInquiryResponse")]
        public NLETSInquiryResponseType[] NLETSInquiryResponse {
            get {
                return this.nLETSInquiryResponseField;
            }
            set {
                this.nLETSInquiryResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NLETSInquiryResponseType : ComplexObjectType {
        
        private string messageIdField;
        
        private string messageTypeField;
        
        private string dateTimeField;
        
        private string fromORIField;
        
        private string toORIField;
        
        private string stateCodeField;
        
        private string messageDataField;
        
        /// <remarks/>
        public string MessageId {
            get {
                return this.messageIdField;
            }
            set {
                this.messageIdField = value;
            }
        }
        
        /// <remarks/>
        public string MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        /// <remarks/>
        public string DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string FromORI {
            get {
                return this.fromORIField;
            }
            set {
                this.fromORIField = value;
            }
        }
        
        /// <remarks/>
        public string ToORI {
            get {
                return this.toORIField;
            }
            set {
                this.toORIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MessageData {
            get {
                return this.messageDataField;
            }
            set {
                this.messageDataField = value;
            }
        }
    }
}
