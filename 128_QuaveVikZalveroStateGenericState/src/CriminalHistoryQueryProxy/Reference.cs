namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class FirearmType : ComplexObjectType {
        
        private string firearmSerialNumberField;
        
        private string firearmModelField;
        
        private string firearmMakeCodeField;
        
        private string firearmMakeTextField;
        
        private string firearmTypeTextField;
        
        private string firearmCaliberTextField;
        
        private string propertyOwnershipTextField;
        
        public string FirearmSerialNumber {
            get {
                return this.firearmSerialNumberField;
            }
            set {
                this.firearmSerialNumberField = value;
            }
        }
        
        public string FirearmModel {
            get {
                return this.firearmModelField;
            }
            set {
                this.firearmModelField = value;
            }
        }
        
        public string FirearmMakeCode {
            get {
                return this.firearmMakeCodeField;
            }
            set {
                this.firearmMakeCodeField = value;
            }
        }
        
        public string FirearmMakeText {
            get {
                return this.firearmMakeTextField;
            }
            set {
                this.firearmMakeTextField = value;
            }
        }
        
        public string FirearmTypeText {
            get {
                return this.firearmTypeTextField;
            }
            set {
                this.firearmTypeTextField = value;
            }
        }
        
        public string FirearmCaliberText {
            get {
                return this.firearmCaliberTextField;
            }
            set {
                this.firearmCaliberTextField = value;
            }
        }
        
        public string PropertyOwnershipText {
            get {
                return this.propertyOwnershipTextField;
            }
            set {
                this.propertyOwnershipTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ArticleType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string propertyOwnershipTextField;
        
        private string minimumRangeIDField;
        
        private string maximumRangeIDField;
        
        private string propertyFederalIDField;
        
        private string propertyOwnerAppliedNumberField;
        
        private string propertySerialRangeIDField;
        
        private string propertyLotIDField;
        
        private string propertyModelNameField;
        
        private string propertyBrandNameField;
        
        private string propertyDetailField;
        
        private string propertyHazardousMaterialsContainerTextField;
        
        private string propertyPartialLotCodeField;
        
        private RecoveredRange[] recoveredRangesField;
        
        private bool completelyRecoveredField;
        
        private string publicDisseminationDateTextField;
        
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        public string PropertyOwnershipText {
            get {
                return this.propertyOwnershipTextField;
            }
            set {
                this.propertyOwnershipTextField = value;
            }
        }
        
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }
        
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }
        
        public string PropertyFederalID {
            get {
                return this.propertyFederalIDField;
            }
            set {
                this.propertyFederalIDField = value;
            }
        }
        
        public string PropertyOwnerAppliedNumber {
            get {
                return this.propertyOwnerAppliedNumberField;
            }
            set {
                this.propertyOwnerAppliedNumberField = value;
            }
        }
        
        public string PropertySerialRangeID {
            get {
                return this.propertySerialRangeIDField;
            }
            set {
                this.propertySerialRangeIDField = value;
            }
        }
        
        public string PropertyLotID {
            get {
                return this.propertyLotIDField;
            }
            set {
                this.propertyLotIDField = value;
            }
        }
        
        public string PropertyModelName {
            get {
                return this.propertyModelNameField;
            }
            set {
                this.propertyModelNameField = value;
            }
        }
        
        public string PropertyBrandName {
            get {
                return this.propertyBrandNameField;
            }
            set {
                this.propertyBrandNameField = value;
            }
        }
        
        public string PropertyDetail {
            get {
                return this.propertyDetailField;
            }
            set {
                this.propertyDetailField = value;
            }
        }
        
        public string PropertyHazardousMaterialsContainerText {
            get {
                return this.propertyHazardousMaterialsContainerTextField;
            }
            set {
                this.propertyHazardousMaterialsContainerTextField = value;
            }
        }
        
        public string PropertyPartialLotCode {
            get {
                return this.propertyPartialLotCodeField;
            }
            set {
                this.propertyPartialLotCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RecoveredRanges")]
        public RecoveredRange[] RecoveredRanges {
            get {
                return this.recoveredRangesField;
            }
            set {
                this.recoveredRangesField = value;
            }
        }
        
        public bool CompletelyRecovered {
            get {
                return this.completelyRecoveredField;
            }
            set {
                this.completelyRecoveredField = value;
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
    public partial class FileDetailsType : ComplexObjectType {
        
        private CaseType caseInfoField;
        
        private ChargeType[] chargeField;
        
        private SubjectType[] subjectField;
        
        private PersonType[] personField;
        
        private VehicleType[] vehicleField;
        
        private VesselType[] boatField;
        
        private VehicleBoatPartType vehicleBoatPartField;
        
        private ArticleType articleField;
        
        private FirearmType firearmField;
        
        private SecurityType securityField;
        
        private ModusOperandiRecordType modusOperandiField;
        
        public CaseType CaseInfo {
            get {
                return this.caseInfoField;
            }
            set {
                this.caseInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Charge")]
        public ChargeType[] Charge {
            get {
                return this.chargeField;
            }
            set {
                this.chargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Subject")]
        public SubjectType[] Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Person")]
        public PersonType[] Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vehicle")]
        public VehicleType[] Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Boat")]
        public VesselType[] Boat {
            get {
                return this.boatField;
            }
            set {
                this.boatField = value;
            }
        }
        
        public VehicleBoatPartType VehicleBoatPart {
            get {
                return this.vehicleBoatPartField;
            }
            set {
                this.vehicleBoatPartField = value;
            }
        }
        
        public ArticleType Article {
            get {
                return this.articleField;
            }
            set {
                this.articleField = value;
            }
        }
        
        public FirearmType Firearm {
            get {
                return this.firearmField;
            }
            set {
                this.firearmField = value;
            }
        }
        
        public SecurityType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        public ModusOperandiRecordType ModusOperandi {
            get {
                return this.modusOperandiField;
            }
            set {
                this.modusOperandiField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class CaseType : ComplexObjectType {
        
        private string caseTrackingIDField;
        
        private string messageNumberField;
        
        private string organizationORIIDField;
        
        private string courtORIIDField;
        
        private string fileNumberField;
        
        private string fileDescriptionField;
        
        private string oriDescriptionField;
        
        private string dateOfEntryField;
        
        private string recordExpirationDateField;
        
        private string fileSubField;
        
        private string fileSubTextField;
        
        private string nCICRecordNumberField;
        
        private string agencyNotificationIndicatorField;
        
        private string miscCaseInfoTextField;
        
        private string dateOfRecoveryField;
        
        private string recoveringAgencyCaseTrackingIDField;
        
        private string recoveringAgencyIdentifierField;
        
        private string recoveringLocationField;
        
        private string locationHeldField;
        
        private string locationStolenField;
        
        private string timeStolenField;
        
        private string linkageAgencyTextField;
        
        private string linkageAgencyIDField;
        
        private string linkageRecordIDField;
        
        private string caseRelationInfoField;
        
        private ActivityType activityDetailsField;
        
        private string iDTheftTypeField;
        
        private string iDTheftTypeDescField;
        
        private RecipientType recipientsField;
        
        private string notifiedORIIDsField;

        private string armedIndicatorField;

        private string latentPrintExamIndicatorField;
        
        private ProtectiveOrderInfoType protectiveOrderInfoField;
        
        private DetainerRecordType detainerRecordField;
        
        private CaveatTextType[] caveatTextField;
        
        private string violentPersonCodeField;
        
        private string dateOfPurgeField;
        
        private string criteriaForEntryField;
        
        private string groupNameField;
        
        private string subGroupNameField;
        
        private string identifyingDressField;
        
        private string grafittiDescriptionField;
        
        private string identifyingHandSignalsField;
        
        private string agencyPointofContactField;
        
        private TattoDescriptionType tattoDescriptionRecordField;
        
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        public string CourtORIID {
            get {
                return this.courtORIIDField;
            }
            set {
                this.courtORIIDField = value;
            }
        }
        
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        public string FileDescription {
            get {
                return this.fileDescriptionField;
            }
            set {
                this.fileDescriptionField = value;
            }
        }
        
        public string OriDescription {
            get {
                return this.oriDescriptionField;
            }
            set {
                this.oriDescriptionField = value;
            }
        }
        
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
        
        public string RecordExpirationDate {
            get {
                return this.recordExpirationDateField;
            }
            set {
                this.recordExpirationDateField = value;
            }
        }
        
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        public string FileSubText {
            get {
                return this.fileSubTextField;
            }
            set {
                this.fileSubTextField = value;
            }
        }
        
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        public string AgencyNotificationIndicator {
            get {
                return this.agencyNotificationIndicatorField;
            }
            set {
                this.agencyNotificationIndicatorField = value;
            }
        }
        
        public string MiscCaseInfoText {
            get {
                return this.miscCaseInfoTextField;
            }
            set {
                this.miscCaseInfoTextField = value;
            }
        }
        
        public string DateOfRecovery {
            get {
                return this.dateOfRecoveryField;
            }
            set {
                this.dateOfRecoveryField = value;
            }
        }
        
        public string RecoveringAgencyCaseTrackingID {
            get {
                return this.recoveringAgencyCaseTrackingIDField;
            }
            set {
                this.recoveringAgencyCaseTrackingIDField = value;
            }
        }
        
        public string RecoveringAgencyIdentifier {
            get {
                return this.recoveringAgencyIdentifierField;
            }
            set {
                this.recoveringAgencyIdentifierField = value;
            }
        }
        
        public string RecoveringLocation {
            get {
                return this.recoveringLocationField;
            }
            set {
                this.recoveringLocationField = value;
            }
        }
        
        public string LocationHeld {
            get {
                return this.locationHeldField;
            }
            set {
                this.locationHeldField = value;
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
        
        public string TimeStolen {
            get {
                return this.timeStolenField;
            }
            set {
                this.timeStolenField = value;
            }
        }
        
        public string LinkageAgencyText {
            get {
                return this.linkageAgencyTextField;
            }
            set {
                this.linkageAgencyTextField = value;
            }
        }
        
        public string LinkageAgencyID {
            get {
                return this.linkageAgencyIDField;
            }
            set {
                this.linkageAgencyIDField = value;
            }
        }
        
        public string LinkageRecordID {
            get {
                return this.linkageRecordIDField;
            }
            set {
                this.linkageRecordIDField = value;
            }
        }
        
        public string CaseRelationInfo {
            get {
                return this.caseRelationInfoField;
            }
            set {
                this.caseRelationInfoField = value;
            }
        }
        
        public ActivityType ActivityDetails {
            get {
                return this.activityDetailsField;
            }
            set {
                this.activityDetailsField = value;
            }
        }
        
        public string IDTheftType {
            get {
                return this.iDTheftTypeField;
            }
            set {
                this.iDTheftTypeField = value;
            }
        }
        
        public string IDTheftTypeDesc {
            get {
                return this.iDTheftTypeDescField;
            }
            set {
                this.iDTheftTypeDescField = value;
            }
        }
        
        public RecipientType Recipients {
            get {
                return this.recipientsField;
            }
            set {
                this.recipientsField = value;
            }
        }
        
        public string NotifiedORIIDs {
            get {
                return this.notifiedORIIDsField;
            }
            set {
                this.notifiedORIIDsField = value;
            }
        }
        
        public string ArmedIndicator {
            get {
                return this.armedIndicatorField;
            }
            set {
                this.armedIndicatorField = value;
            }
        }
        
        public string LatentPrintExamIndicator {
            get {
                return this.latentPrintExamIndicatorField;
            }
            set {
                this.latentPrintExamIndicatorField = value;
            }
        }
        
        public ProtectiveOrderInfoType ProtectiveOrderInfo {
            get {
                return this.protectiveOrderInfoField;
            }
            set {
                this.protectiveOrderInfoField = value;
            }
        }
        
        public DetainerRecordType DetainerRecord {
            get {
                return this.detainerRecordField;
            }
            set {
                this.detainerRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CaveatText")]
        public CaveatTextType[] CaveatText {
            get {
                return this.caveatTextField;
            }
            set {
                this.caveatTextField = value;
            }
        }
        
        public string ViolentPersonCode {
            get {
                return this.violentPersonCodeField;
            }
            set {
                this.violentPersonCodeField = value;
            }
        }
        
        public string DateOfPurge {
            get {
                return this.dateOfPurgeField;
            }
            set {
                this.dateOfPurgeField = value;
            }
        }
        
        public string CriteriaForEntry {
            get {
                return this.criteriaForEntryField;
            }
            set {
                this.criteriaForEntryField = value;
            }
        }
        
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        public string SubGroupName {
            get {
                return this.subGroupNameField;
            }
            set {
                this.subGroupNameField = value;
            }
        }
        
        public string IdentifyingDress {
            get {
                return this.identifyingDressField;
            }
            set {
                this.identifyingDressField = value;
            }
        }
        
        public string GrafittiDescription {
            get {
                return this.grafittiDescriptionField;
            }
            set {
                this.grafittiDescriptionField = value;
            }
        }
        
        public string IdentifyingHandSignals {
            get {
                return this.identifyingHandSignalsField;
            }
            set {
                this.identifyingHandSignalsField = value;
            }
        }
        
        public string AgencyPointofContact {
            get {
                return this.agencyPointofContactField;
            }
            set {
                this.agencyPointofContactField = value;
            }
        }
        
        public TattoDescriptionType TattoDescriptionRecord {
            get {
                return this.tattoDescriptionRecordField;
            }
            set {
                this.tattoDescriptionRecordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvaluationType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class RecipientType : ComplexObjectType {
        
        private string[] destinationORIField;
        
        private string[] routeIDField;
        
        [System.Xml.Serialization.XmlElementAttribute("DestinationORI")]
        public string[] DestinationORI {
            get {
                return this.destinationORIField;
            }
            set {
                this.destinationORIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RouteID")]
        public string[] RouteID {
            get {
                return this.routeIDField;
            }
            set {
                this.routeIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ProtectiveOrderInfoType : ComplexObjectType {
        
        private string protectiveOrderNumberField;
        
        private string protectionOrderTypeCodeField;
        
        private string protectionOrderTypeTextField;
        
        private string protectionOrderBradyCodeField;
        
        private string protectionOrderSealedField;
        
        private string protectionOrderConfidentialField;
        
        private string protectionOrderDisclosableField;
        
        private string[] protectionOrderConditionCodeField;
        
        private string[] protectionOrderConditionTextField;
        
        private ReferenceType[] personAsProtecteeReferenceField;
        
        private string protectionOrderServiceInformationCodeField;
        
        private string protectionOrderServiceDateField;
        
        private string protectionOrderServiceTypeField;
        
        private string serviceInformationField;
        
        private string serviceDateField;
        
        public string ProtectiveOrderNumber {
            get {
                return this.protectiveOrderNumberField;
            }
            set {
                this.protectiveOrderNumberField = value;
            }
        }
        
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
        
        public string ProtectionOrderSealed {
            get {
                return this.protectionOrderSealedField;
            }
            set {
                this.protectionOrderSealedField = value;
            }
        }
        
        public string ProtectionOrderConfidential {
            get {
                return this.protectionOrderConfidentialField;
            }
            set {
                this.protectionOrderConfidentialField = value;
            }
        }
        
        public string ProtectionOrderDisclosable {
            get {
                return this.protectionOrderDisclosableField;
            }
            set {
                this.protectionOrderDisclosableField = value;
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
        
        public string ProtectionOrderServiceInformationCode {
            get {
                return this.protectionOrderServiceInformationCodeField;
            }
            set {
                this.protectionOrderServiceInformationCodeField = value;
            }
        }
        
        public string ProtectionOrderServiceDate {
            get {
                return this.protectionOrderServiceDateField;
            }
            set {
                this.protectionOrderServiceDateField = value;
            }
        }
        
        public string ProtectionOrderServiceType {
            get {
                return this.protectionOrderServiceTypeField;
            }
            set {
                this.protectionOrderServiceTypeField = value;
            }
        }
        
        public string ServiceInformation {
            get {
                return this.serviceInformationField;
            }
            set {
                this.serviceInformationField = value;
            }
        }
        
        public string ServiceDate {
            get {
                return this.serviceDateField;
            }
            set {
                this.serviceDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class DetainerRecordType : ComplexObjectType {
        
        private string dateOfDetainerField;
        
        private string detainerCaseNumberField;
        
        private string incarceratingAgencyIdentifierField;
        
        private string incarcerationStartDateField;
        
        private string sentenceExpirationDateField;
        
        private string placeOfIncarcerationField;
        
        public string DateOfDetainer {
            get {
                return this.dateOfDetainerField;
            }
            set {
                this.dateOfDetainerField = value;
            }
        }
        
        public string DetainerCaseNumber {
            get {
                return this.detainerCaseNumberField;
            }
            set {
                this.detainerCaseNumberField = value;
            }
        }
        
        public string IncarceratingAgencyIdentifier {
            get {
                return this.incarceratingAgencyIdentifierField;
            }
            set {
                this.incarceratingAgencyIdentifierField = value;
            }
        }
        
        public string IncarcerationStartDate {
            get {
                return this.incarcerationStartDateField;
            }
            set {
                this.incarcerationStartDateField = value;
            }
        }
        
        public string SentenceExpirationDate {
            get {
                return this.sentenceExpirationDateField;
            }
            set {
                this.sentenceExpirationDateField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class TattoDescriptionType : ComplexObjectType {
        
        private string tattoDescriptionCodeField;
        
        private string tattoDescriptionTextField;
        
        public string TattoDescriptionCode {
            get {
                return this.tattoDescriptionCodeField;
            }
            set {
                this.tattoDescriptionCodeField = value;
            }
        }
        
        public string TattoDescriptionText {
            get {
                return this.tattoDescriptionTextField;
            }
            set {
                this.tattoDescriptionTextField = value;
            }
        }
    }
}
