namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NLETSRecentInquiryRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageIdField;
        
        private string searchKeywordsField;
        
        private string fromDateField;
        
        private string toDateField;
        
        private string stateCodeField;
        
        private string responsesToQueryCodeField;
        
        /// <remarks/>
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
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
        public string SearchKeywords {
            get {
                return this.searchKeywordsField;
            }
            set {
                this.searchKeywordsField = value;
            }
        }
        
        /// <remarks/>
        public string FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
            }
        }
        
        /// <remarks/>
        public string ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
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
        public string ResponsesToQueryCode {
            get {
                return this.responsesToQueryCodeField;
            }
            set {
                this.responsesToQueryCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NotificationMessageRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        /// <remarks/>
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DaysBack", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("FromDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("MessageType", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("SearchKeywords", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ToDate", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class FreeTextMessageEntryRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string fileNumberField;
        
        private string messageAttentionToField;
        
        private string authorizedByField;
        
        private string messageTextField;
        
        /// <remarks/>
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
        public string MessageAttentionTo {
            get {
                return this.messageAttentionToField;
            }
            set {
                this.messageAttentionToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string AuthorizedBy {
            get {
                return this.authorizedByField;
            }
            set {
                this.authorizedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageText {
            get {
                return this.messageTextField;
            }
            set {
                this.messageTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class CopyFileOperationRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private FileOperationMessageType fileOperationMessageField;
        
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
        public FileOperationMessageType FileOperationMessage {
            get {
                return this.fileOperationMessageField;
            }
            set {
                this.fileOperationMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class FileOperationMessageType : ComplexObjectType {
        
        private string messageNumberField;
        
        private string routeIDField;
        
        private string caseTrackingIDField;
        
        private string activityDateField;
        
        private string activityTimeField;
        
        private string operatorField;
        
        private string organizationORIIDField;
        
        private string oriDescriptionField;
        
        private string fileNumberField;
        
        private string fileDescriptionField;
        
        private string fileUpdateCounterField;
        
        private string fileMessageDetailsTextField;
        
        private RecipientType recipientsField;
        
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
        public string RouteID {
            get {
                return this.routeIDField;
            }
            set {
                this.routeIDField = value;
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
        public string ActivityTime {
            get {
                return this.activityTimeField;
            }
            set {
                this.activityTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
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
        public string OriDescription {
            get {
                return this.oriDescriptionField;
            }
            set {
                this.oriDescriptionField = value;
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
        public string FileDescription {
            get {
                return this.fileDescriptionField;
            }
            set {
                this.fileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileUpdateCounter {
            get {
                return this.fileUpdateCounterField;
            }
            set {
                this.fileUpdateCounterField = value;
            }
        }
        
        /// <remarks/>
        public string FileMessageDetailsText {
            get {
                return this.fileMessageDetailsTextField;
            }
            set {
                this.fileMessageDetailsTextField = value;
            }
        }
        
        /// <remarks/>
        public RecipientType Recipients {
            get {
                return this.recipientsField;
            }
            set {
                this.recipientsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class RecentFileOperationsResponseType : ComplexObjectType {
        
        private FileOperationMessageType[] fileOperationMessagesField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FileOperationMessages")]
        public FileOperationMessageType[] FileOperationMessages {
            get {
                return this.fileOperationMessagesField;
            }
            set {
                this.fileOperationMessagesField = value;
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
    public partial class RecentFileOperationsRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string caseTrackingIDField;
        
        private string messageNumberField;
        
        private string routeIDField;
        
        private string responseLimitField;
        
        private RecentFileOperationsRequestTypeDirection directionField;
        
        private bool directionFieldSpecified;
        
        private RecentFileOperationsRequestTypeFunction functionField;
        
        private bool functionFieldSpecified;
        
        private string fileNumberField;
        
        private string organizationORIIDField;
        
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
        public string RouteID {
            get {
                return this.routeIDField;
            }
            set {
                this.routeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ResponseLimit {
            get {
                return this.responseLimitField;
            }
            set {
                this.responseLimitField = value;
            }
        }
        
        /// <remarks/>
        public RecentFileOperationsRequestTypeDirection Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirectionSpecified {
            get {
                return this.directionFieldSpecified;
            }
            set {
                this.directionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public RecentFileOperationsRequestTypeFunction Function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FunctionSpecified {
            get {
                return this.functionFieldSpecified;
            }
            set {
                this.functionFieldSpecified = value;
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
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
    }
}
