namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/common/1.1")]
    public class FileCancelRequestType : ComplexObjectType {
        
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RecoveringAgencyCaseTrackingID {
            get {
                return this.recoveringAgencyCaseTrackingIDField;
            }
            set {
                this.recoveringAgencyCaseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RecoveringAgencyIdentifier {
            get {
                return this.recoveringAgencyIdentifierField;
            }
            set {
                this.recoveringAgencyIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RecoveringLocation {
            get {
                return this.recoveringLocationField;
            }
            set {
                this.recoveringLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string DateOfRecovery {
            get {
                return this.dateOfRecoveryField;
            }
            set {
                this.dateOfRecoveryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string LocationHeld {
            get {
                return this.locationHeldField;
            }
            set {
                this.locationHeldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public CancellationReasonCodeType CancellationReasonCode {
            get {
                return this.cancellationReasonCodeField;
            }
            set {
                this.cancellationReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string ClearingReasonCode {
            get {
                return this.clearingReasonCodeField;
            }
            set {
                this.clearingReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string ClearingDate {
            get {
                return this.clearingDateField;
            }
            set {
                this.clearingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string ClearingTime {
            get {
                return this.clearingTimeField;
            }
            set {
                this.clearingTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string NumberOfPeopleApprehended {
            get {
                return this.numberOfPeopleApprehendedField;
            }
            set {
                this.numberOfPeopleApprehendedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string ValueOfOtherRecoveredProperty {
            get {
                return this.valueOfOtherRecoveredPropertyField;
            }
            set {
                this.valueOfOtherRecoveredPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string ValueOfRecoveredContraband {
            get {
                return this.valueOfRecoveredContrabandField;
            }
            set {
                this.valueOfRecoveredContrabandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string ValueOfRecoveredProperty {
            get {
                return this.valueOfRecoveredPropertyField;
            }
            set {
                this.valueOfRecoveredPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string NumberOfMissingPersonsFound {
            get {
                return this.numberOfMissingPersonsFoundField;
            }
            set {
                this.numberOfMissingPersonsFoundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string ReasonForPropertyRecordRemoval {
            get {
                return this.reasonForPropertyRecordRemovalField;
            }
            set {
                this.reasonForPropertyRecordRemovalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string PersonArmed {
            get {
                return this.personArmedField;
            }
            set {
                this.personArmedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/common/1.1")]
    public class ActivityResponseType : ComplexObjectType {
        
        private OperationStatusType operationStatusField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public OperationStatusType OperationStatus {
            get {
                return this.operationStatusField;
            }
            set {
                this.operationStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class AFSQueryHitListType : ComplexObjectType {
        
        private MultipleArticleHitListType[] multipleArticleHitListField;
        
        private MultipleFirearmHitListType[] multipleFirearmHitListField;
        
        private MultipleSecurityHitListType[] multipleSecurityHitListField;
        
        private MultipleModusOperandiHitListType[] multipleModusOperandiHitListField;
        
        private MultipleOwnerHitListType[] multipleOwnerHitListField;
        
        private MultipleOwnerTypeHitListType[] multipleOwnerTypeHitListField;
        
        private MultipleOwnerCaseHitListType[] multipleOwnerCaseHitListField;
        
        private MultipleIssuerHitListType[] multipleIssuerHitListField;
        
        private MultipleOwnerSocHitListType[] multipleOwnerSocHitListField;
        
        private MultipleSSNHitListType[] multipleSSNHitListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleArticleHitList")]
        public MultipleArticleHitListType[] MultipleArticleHitList {
            get {
                return this.multipleArticleHitListField;
            }
            set {
                this.multipleArticleHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleFirearmHitList")]
        public MultipleFirearmHitListType[] MultipleFirearmHitList {
            get {
                return this.multipleFirearmHitListField;
            }
            set {
                this.multipleFirearmHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleSecurityHitList")]
        public MultipleSecurityHitListType[] MultipleSecurityHitList {
            get {
                return this.multipleSecurityHitListField;
            }
            set {
                this.multipleSecurityHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleModusOperandiHitList")]
        public MultipleModusOperandiHitListType[] MultipleModusOperandiHitList {
            get {
                return this.multipleModusOperandiHitListField;
            }
            set {
                this.multipleModusOperandiHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleOwnerHitList")]
        public MultipleOwnerHitListType[] MultipleOwnerHitList {
            get {
                return this.multipleOwnerHitListField;
            }
            set {
                this.multipleOwnerHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleOwnerTypeHitList")]
        public MultipleOwnerTypeHitListType[] MultipleOwnerTypeHitList {
            get {
                return this.multipleOwnerTypeHitListField;
            }
            set {
                this.multipleOwnerTypeHitListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleOwnerCaseHitList")]
        public MultipleOwnerCaseHitListType[] MultipleOwnerCaseHitList {
            get {
                return this.multipleOwnerCaseHitListField;
            }
            set {
                this.multipleOwnerCaseHitListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleIssuerHitList")]
        public MultipleIssuerHitListType[] MultipleIssuerHitList {
            get {
                return this.multipleIssuerHitListField;
            }
            set {
                this.multipleIssuerHitListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleOwnerSocHitList")]
        public MultipleOwnerSocHitListType[] MultipleOwnerSocHitList {
            get {
                return this.multipleOwnerSocHitListField;
            }
            set {
                this.multipleOwnerSocHitListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleSSNHitList")]
        public MultipleSSNHitListType[] MultipleSSNHitList {
            get {
                return this.multipleSSNHitListField;
            }
            set {
                this.multipleSSNHitListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class MultipleArticleHitListType : ComplexObjectType {
        
        private string recordClassField;
        
        private string propertySerialIDField;
        
        private string propertyDetailField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string PropertyDetail {
            get {
                return this.propertyDetailField;
            }
            set {
                this.propertyDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class MultipleFirearmHitListType : ComplexObjectType {
        
        private string recordClassField;
        
        private string firearmSerialNumberField;
        
        private string firearmMakeTextField;
        
        private string firearmCaliberTextField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FirearmSerialNumber {
            get {
                return this.firearmSerialNumberField;
            }
            set {
                this.firearmSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FirearmMakeText {
            get {
                return this.firearmMakeTextField;
            }
            set {
                this.firearmMakeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FirearmCaliberText {
            get {
                return this.firearmCaliberTextField;
            }
            set {
                this.firearmCaliberTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class MultipleSecurityHitListType : ComplexObjectType {
        
        private string recordClassField;
        
        private string propertySerialIDField;
        
        private string securityTypeCodeField;
        
        private string securityDenominationCodeField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class MultipleModusOperandiHitListType : ComplexObjectType {
        
        private string recordClassField;
        
        private string areaOfTheftField;
        
        private string methodOfEntryField;
        
        private string pointOfEntryField;
        
        private string instrumentUsedForEntryField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string AreaOfTheft {
            get {
                return this.areaOfTheftField;
            }
            set {
                this.areaOfTheftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string MethodOfEntry {
            get {
                return this.methodOfEntryField;
            }
            set {
                this.methodOfEntryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string PointOfEntry {
            get {
                return this.pointOfEntryField;
            }
            set {
                this.pointOfEntryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string InstrumentUsedForEntry {
            get {
                return this.instrumentUsedForEntryField;
            }
            set {
                this.instrumentUsedForEntryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class MultipleOwnerHitListType : ComplexObjectType {
        
        private string registeredOwnerField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class MultipleOwnerTypeHitListType : ComplexObjectType {
        
        private string registeredOwnerField;
        
        private string securityTypeCodeField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class MultipleOwnerCaseHitListType : ComplexObjectType {
        
        private string registeredOwnerField;
        
        private string originalCaseAgencyField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string OriginalCaseAgency {
            get {
                return this.originalCaseAgencyField;
            }
            set {
                this.originalCaseAgencyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/svc/queries/1.1")]
    public class MultipleIssuerHitListType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string securityTypeCodeField;
        
        private string securityDenominationCodeField;
        
        private string securityIssuerField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
        public string SecurityIssuer {
            get {
                return this.securityIssuerField;
            }
            set {
                this.securityIssuerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/svc/ext/1.1")]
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
