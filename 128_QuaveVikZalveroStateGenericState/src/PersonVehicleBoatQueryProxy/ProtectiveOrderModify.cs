namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public class ProtectiveOrderModifyRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private ProtectiveOrderRecordType protectiveOrderRecordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        public ProtectiveOrderRecordType ProtectiveOrderRecord {
            get {
                return this.protectiveOrderRecordField;
            }
            set {
                this.protectiveOrderRecordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public class ProtectiveOrderRecordType : ComplexObjectType {
        
        private CaseType caseInfoField;
        
        private SubjectType1 subjectField;

        private PersonType1 subjectPersonField;
        
        private VehicleType vehicleField;
        
        private PersonType1[] personField;
        
        public CaseType CaseInfo {
            get {
                return this.caseInfoField;
            }
            set {
                this.caseInfoField = value;
            }
        }
        
        public SubjectType1 Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        public PersonType1 SubjectPerson {
            get {
                return this.subjectPersonField;
            }
            set {
                this.subjectPersonField = value;
            }
        }
        
        public VehicleType Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class CaseType : ComplexObjectType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class RecipientType : ComplexObjectType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ProtectiveOrderInfoType : ComplexObjectType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class DetainerRecordType : ComplexObjectType {
        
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
}
