namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public class FileLocateRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        private string nCICRecordNumberField;
        
        private string caseTrackingIDField;
        
        private string originalCaseAgencyField;
        
        private string recoveringAgencyCaseTrackingIDField;
        
        private string recoveringLocationField;
        
        private string locationHeldField;
        
        private PersonNameType personNameField;
        
        private string outOfStateLocateIndicatorField;
        
        private string temporarilyWantedIndicatorField;
        
        private string felonyIndicatorField;
        
        private string vehicleUsedInCrimeTypeIndicatorField;
        
        private string vehicleArrestTypeIndicatorField;
        
        private string numberOfPeopleApprehendedField;
        
        private string valueOfOtherRecoveredPropertyField;
        
        private string valueOfRecoveredContrabandField;
        
        private string valueOfRecoveredPropertyField;
        
        private string numberOfMissingPersonsFoundField;
        
        private string missingPersonDispositionField;
        
        private string reasonForPropertyRecordRemovalField;
        
        private string personArmedField;
        
        private string personHitResultsField;
        
        private string extraditableIndicatorField;
        
        private string minimumRangeIDField;
        
        private string maximumRangeIDField;
        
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
        public string OriginalCaseAgency {
            get {
                return this.originalCaseAgencyField;
            }
            set {
                this.originalCaseAgencyField = value;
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
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string OutOfStateLocateIndicator {
            get {
                return this.outOfStateLocateIndicatorField;
            }
            set {
                this.outOfStateLocateIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string TemporarilyWantedIndicator {
            get {
                return this.temporarilyWantedIndicatorField;
            }
            set {
                this.temporarilyWantedIndicatorField = value;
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
        public string VehicleUsedInCrimeTypeIndicator {
            get {
                return this.vehicleUsedInCrimeTypeIndicatorField;
            }
            set {
                this.vehicleUsedInCrimeTypeIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string VehicleArrestTypeIndicator {
            get {
                return this.vehicleArrestTypeIndicatorField;
            }
            set {
                this.vehicleArrestTypeIndicatorField = value;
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
        public string MissingPersonDisposition {
            get {
                return this.missingPersonDispositionField;
            }
            set {
                this.missingPersonDispositionField = value;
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
        [System.Xml.Serialization.XmlElementAttribute()]
        public string ExtraditableIndicator {
            get {
                return this.extraditableIndicatorField;
            }
            set {
                this.extraditableIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public class HitConfirmationResponseType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string caseTrackingIDField;
        
        private string fileNumberField;
        
        private string nCICRecordNumberField;
        
        private string messageNumberField;
        
        private string requestControlNumberField;
        
        private ConfirmationCode confirmationCodeField;
        
        private string confirmationDelayedByHoursField;
        
        private string extraditionDecisionInHoursField;
        
        private ConfirmRecordInfoType confirmRecordInfoField;
        
        private PersonNameType confirmedByField;
        
        private ContactMeansType confirmerContactInfomationField;
        
        private string remarksField;
        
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
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string RequestControlNumber {
            get {
                return this.requestControlNumberField;
            }
            set {
                this.requestControlNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ConfirmationCode ConfirmationCode {
            get {
                return this.confirmationCodeField;
            }
            set {
                this.confirmationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string ConfirmationDelayedByHours {
            get {
                return this.confirmationDelayedByHoursField;
            }
            set {
                this.confirmationDelayedByHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string ExtraditionDecisionInHours {
            get {
                return this.extraditionDecisionInHoursField;
            }
            set {
                this.extraditionDecisionInHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ConfirmRecordInfoType ConfirmRecordInfo {
            get {
                return this.confirmRecordInfoField;
            }
            set {
                this.confirmRecordInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PersonNameType ConfirmedBy {
            get {
                return this.confirmedByField;
            }
            set {
                this.confirmedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ContactMeansType ConfirmerContactInfomation {
            get {
                return this.confirmerContactInfomationField;
            }
            set {
                this.confirmerContactInfomationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public class ConfirmRecordInfoType : ComplexObjectType {
        
        private string courtORIIDField;
        
        private string warrantNumberField;
        
        private string courtOrderNumberField;
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private RegistrationType registrationRecordField;
        
        private string vINNumberField;
        
        private string makeCodeField;
        
        private string modelYearField;
        
        private FirearmType firearmField;
        
        private ArticleType articleField;
        
        private SecurityType securityField;
        
        private VesselType boatField;
        
        private VehicleBoatPartType partField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CourtORIID {
            get {
                return this.courtORIIDField;
            }
            set {
                this.courtORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string WarrantNumber {
            get {
                return this.warrantNumberField;
            }
            set {
                this.warrantNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CourtOrderNumber {
            get {
                return this.courtOrderNumberField;
            }
            set {
                this.courtOrderNumberField = value;
            }
        }
        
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
        public FirearmType Firearm {
            get {
                return this.firearmField;
            }
            set {
                this.firearmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ArticleType Article {
            get {
                return this.articleField;
            }
            set {
                this.articleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public SecurityType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public VesselType Boat {
            get {
                return this.boatField;
            }
            set {
                this.boatField = value;
            }
        }
        
        /// <remarks/>
        public VehicleBoatPartType part {
            get {
                return this.partField;
            }
            set {
                this.partField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class FirearmType : ComplexObjectType {
        
        private string firearmSerialNumberField;
        
        private string firearmModelField;
        
        private string firearmMakeCodeField;
        
        private string firearmMakeTextField;
        
        private string firearmTypeTextField;
        
        private string firearmCaliberTextField;
        
        private string propertyOwnershipTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string FirearmSerialNumber {
            get {
                return this.firearmSerialNumberField;
            }
            set {
                this.firearmSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string FirearmModel {
            get {
                return this.firearmModelField;
            }
            set {
                this.firearmModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string FirearmMakeCode {
            get {
                return this.firearmMakeCodeField;
            }
            set {
                this.firearmMakeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string FirearmMakeText {
            get {
                return this.firearmMakeTextField;
            }
            set {
                this.firearmMakeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string FirearmTypeText {
            get {
                return this.firearmTypeTextField;
            }
            set {
                this.firearmTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string FirearmCaliberText {
            get {
                return this.firearmCaliberTextField;
            }
            set {
                this.firearmCaliberTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string PropertyOwnershipText {
            get {
                return this.propertyOwnershipTextField;
            }
            set {
                this.propertyOwnershipTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ArticleType : ComplexObjectType {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyOwnershipText {
            get {
                return this.propertyOwnershipTextField;
            }
            set {
                this.propertyOwnershipTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyFederalID {
            get {
                return this.propertyFederalIDField;
            }
            set {
                this.propertyFederalIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyOwnerAppliedNumber {
            get {
                return this.propertyOwnerAppliedNumberField;
            }
            set {
                this.propertyOwnerAppliedNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertySerialRangeID {
            get {
                return this.propertySerialRangeIDField;
            }
            set {
                this.propertySerialRangeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyLotID {
            get {
                return this.propertyLotIDField;
            }
            set {
                this.propertyLotIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyModelName {
            get {
                return this.propertyModelNameField;
            }
            set {
                this.propertyModelNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyBrandName {
            get {
                return this.propertyBrandNameField;
            }
            set {
                this.propertyBrandNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyDetail {
            get {
                return this.propertyDetailField;
            }
            set {
                this.propertyDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyHazardousMaterialsContainerText {
            get {
                return this.propertyHazardousMaterialsContainerTextField;
            }
            set {
                this.propertyHazardousMaterialsContainerTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
        public string PropertyPartialLotCode {
            get {
                return this.propertyPartialLotCodeField;
            }
            set {
                this.propertyPartialLotCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RecoveredRanges")]
        public RecoveredRange[] RecoveredRanges {
            get {
                return this.recoveredRangesField;
            }
            set {
                this.recoveredRangesField = value;
            }
        }
        
        /// <remarks/>
        public bool CompletelyRecovered {
            get {
                return this.completelyRecoveredField;
            }
            set {
                this.completelyRecoveredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class RecoveredRange : ComplexObjectType {
        
        private string minimumRangeIDField;
        
        private string maximumRangeIDField;
        
        private string caseTrackingIDField;
        
        private string caseAgencyORIIDField;
        
        private string dateOfRecoveryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string CaseAgencyORIID {
            get {
                return this.caseAgencyORIIDField;
            }
            set {
                this.caseAgencyORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string DateOfRecovery {
            get {
                return this.dateOfRecoveryField;
            }
            set {
                this.dateOfRecoveryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class SecurityType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string propertyOwnershipTextField;
        
        private string minimumRangeIDField;
        
        private string maximumRangeIDField;
        
        private PersonNameType personNameField;
        
        private string personSSNIDField;
        
        private string securityTypeCodeField;
        
        private string securityIssuerField;
        
        private string securityDenominationCodeField;
        
        private string securityDateSeriesTextField;
        
        private string ransomMoneyCodeField;
        
        private RecoveredRange[] recoveredRangesField;
        
        private bool completelyRecoveredField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string PropertyOwnershipText {
            get {
                return this.propertyOwnershipTextField;
            }
            set {
                this.propertyOwnershipTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string SecurityIssuer {
            get {
                return this.securityIssuerField;
            }
            set {
                this.securityIssuerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string SecurityDateSeriesText {
            get {
                return this.securityDateSeriesTextField;
            }
            set {
                this.securityDateSeriesTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string RansomMoneyCode {
            get {
                return this.ransomMoneyCodeField;
            }
            set {
                this.ransomMoneyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RecoveredRanges")]
        public RecoveredRange[] RecoveredRanges {
            get {
                return this.recoveredRangesField;
            }
            set {
                this.recoveredRangesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public bool CompletelyRecovered {
            get {
                return this.completelyRecoveredField;
            }
            set {
                this.completelyRecoveredField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class VesselType : ComplexObjectType {
        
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
        [System.Xml.Serialization.XmlElementAttribute()]
        public string HullShapeCode {
            get {
                return this.hullShapeCodeField;
            }
            set {
                this.hullShapeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string HullShapeText {
            get {
                return this.hullShapeTextField;
            }
            set {
                this.hullShapeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string HullMaterialCode {
            get {
                return this.hullMaterialCodeField;
            }
            set {
                this.hullMaterialCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string HullMaterialText {
            get {
                return this.hullMaterialTextField;
            }
            set {
                this.hullMaterialTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string PropulsionCode {
            get {
                return this.propulsionCodeField;
            }
            set {
                this.propulsionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string PropulsionText {
            get {
                return this.propulsionTextField;
            }
            set {
                this.propulsionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string LengthMeasure {
            get {
                return this.lengthMeasureField;
            }
            set {
                this.lengthMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string OwnerAppliedNumber {
            get {
                return this.ownerAppliedNumberField;
            }
            set {
                this.ownerAppliedNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string ModelText {
            get {
                return this.modelTextField;
            }
            set {
                this.modelTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string BoatTypeText {
            get {
                return this.boatTypeTextField;
            }
            set {
                this.boatTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string HomePort {
            get {
                return this.homePortField;
            }
            set {
                this.homePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string BoatCoastGuardID {
            get {
                return this.boatCoastGuardIDField;
            }
            set {
                this.boatCoastGuardIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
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
}
