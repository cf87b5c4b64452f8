namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class NLETSRecentInquiryRequestType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType serviceHeaderField;
        
        private string messageIdField;
        
        private string searchKeywordsField;
        
        private string fromDateField;
        
        private string toDateField;
        
        private string stateCodeField;
        
        private string responsesToQueryCodeField;
        
        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        public string MessageId {
            get {
                return this.messageIdField;
            }
            set {
                this.messageIdField = value;
            }
        }
        
        public string SearchKeywords {
            get {
                return this.searchKeywordsField;
            }
            set {
                this.searchKeywordsField = value;
            }
        }
        
        public string FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
            }
        }
        
        public string ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        public string ResponsesToQueryCode {
            get {
                return this.responsesToQueryCodeField;
            }
            set {
                this.responsesToQueryCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class NotificationMessageResponseType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.NotificationMessageType[] messagesField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Messages")]
        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.NotificationMessageType[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://messaging.portal.example/ctsp/messages/1.1")]
    public class NotificationMessageType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private string unsolicitedMessageNumberField;
        
        private string correlationIDField;
         
        private string messageTypeField;
         
        private string actionStatusField;
         
        private string dateTimeField;
         
        private string fromORIField;
         
        private string toORIField;
         
        private string messagePriorityField;
         
        private string messagePriorityDescriptionField;
         
        private string messageFormatField;
         
        private string messageDataField;
         
        public string UnsolicitedMessageNumber {
            get {
                return this.unsolicitedMessageNumberField;
            }
            set {
                this.unsolicitedMessageNumberField = value;
            }
        }
        
        public string CorrelationID {
            get {
                return this.correlationIDField;
            }
            set {
                this.correlationIDField = value;
            }
        }
        
        public string MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        public string ActionStatus {
            get {
                return this.actionStatusField;
            }
            set {
                this.actionStatusField = value;
            }
        }
        
        public string DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        public string FromORI {
            get {
                return this.fromORIField;
            }
            set {
                this.fromORIField = value;
            }
        }
        
        public string ToORI {
            get {
                return this.toORIField;
            }
            set {
                this.toORIField = value;
            }
        }
        
        public string MessagePriority {
            get {
                return this.messagePriorityField;
            }
            set {
                this.messagePriorityField = value;
            }
        }
        
        public string MessagePriorityDescription {
            get {
                return this.messagePriorityDescriptionField;
            }
            set {
                this.messagePriorityDescriptionField = value;
            }
        }
        
        public string MessageFormat {
            get {
                return this.messageFormatField;
            }
            set {
                this.messageFormatField = value;
            }
        }
        
        public string MessageData {
            get {
                return this.messageDataField;
            }
            set {
                this.messageDataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class NotificationMessageRequestType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType serviceHeaderField;
        
        private string[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class FreeTextMessageEntryRequestType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType serviceHeaderField;
        
        private string fileNumberField;
        
        private string messageAttentionToField;
        
        private string authorizedByField;
        
        private string messageTextField;
        
        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MessageAttentionTo {
            get {
                return this.messageAttentionToField;
            }
            set {
                this.messageAttentionToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string AuthorizedBy {
            get {
                return this.authorizedByField;
            }
            set {
                this.authorizedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MessageText {
            get {
                return this.messageTextField;
            }
            set {
                this.messageTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class CopyFileOperationRequestType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType serviceHeaderField;
        
        private FileOperationMessageType fileOperationMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        public FileOperationMessageType FileOperationMessage {
            get {
                return this.fileOperationMessageField;
            }
            set {
                this.fileOperationMessageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class FileOperationMessageType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://messaging.portal.example/ctsp/ext/1.1")]
        public string RouteID {
            get {
                return this.routeIDField;
            }
            set {
                this.routeIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string ActivityTime {
            get {
                return this.activityTimeField;
            }
            set {
                this.activityTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string OriDescription {
            get {
                return this.oriDescriptionField;
            }
            set {
                this.oriDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FileNumber
        {
            get
            {
                return this.fileNumberField;
            }
            set
            {
                this.fileNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FileDescription {
            get {
                return this.fileDescriptionField;
            }
            set {
                this.fileDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FileUpdateCounter {
            get {
                return this.fileUpdateCounterField;
            }
            set {
                this.fileUpdateCounterField = value;
            }
        }
        
        public string FileMessageDetailsText {
            get {
                return this.fileMessageDetailsTextField;
            }
            set {
                this.fileMessageDetailsTextField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class RecentFileOperationsResponseType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.FileOperationMessageType[] fileOperationMessagesField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("FileOperationMessages")]
        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.FileOperationMessageType[] FileOperationMessages {
            get {
                return this.fileOperationMessagesField;
            }
            set {
                this.fileOperationMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class RecentFileOperationsRequestType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType serviceHeaderField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string RouteID {
            get {
                return this.routeIDField;
            }
            set {
                this.routeIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string ResponseLimit {
            get {
                return this.responseLimitField;
            }
            set {
                this.responseLimitField = value;
            }
        }
        
        public RecentFileOperationsRequestTypeDirection Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirectionSpecified {
            get {
                return this.directionFieldSpecified;
            }
            set {
                this.directionFieldSpecified = value;
            }
        }
        
        public RecentFileOperationsRequestTypeFunction Function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FunctionSpecified {
            get {
                return this.functionFieldSpecified;
            }
            set {
                this.functionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class FileLocateRequestType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType serviceHeaderField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        private string nCICRecordNumberField;
        
        private string caseTrackingIDField;
        
        private string originalCaseAgencyField;
        
        private string recoveringAgencyCaseTrackingIDField;
        
        private string recoveringLocationField;
        
        private string locationHeldField;
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.PersonNameType personNameField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string OriginalCaseAgency {
            get {
                return this.originalCaseAgencyField;
            }
            set {
                this.originalCaseAgencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string RecoveringAgencyCaseTrackingID {
            get {
                return this.recoveringAgencyCaseTrackingIDField;
            }
            set {
                this.recoveringAgencyCaseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string RecoveringLocation {
            get {
                return this.recoveringLocationField;
            }
            set {
                this.recoveringLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string LocationHeld {
            get {
                return this.locationHeldField;
            }
            set {
                this.locationHeldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        public string OutOfStateLocateIndicator {
            get {
                return this.outOfStateLocateIndicatorField;
            }
            set {
                this.outOfStateLocateIndicatorField = value;
            }
        }
        
        public string TemporarilyWantedIndicator {
            get {
                return this.temporarilyWantedIndicatorField;
            }
            set {
                this.temporarilyWantedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string VehicleUsedInCrimeTypeIndicator {
            get {
                return this.vehicleUsedInCrimeTypeIndicatorField;
            }
            set {
                this.vehicleUsedInCrimeTypeIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string VehicleArrestTypeIndicator {
            get {
                return this.vehicleArrestTypeIndicatorField;
            }
            set {
                this.vehicleArrestTypeIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string NumberOfPeopleApprehended {
            get {
                return this.numberOfPeopleApprehendedField;
            }
            set {
                this.numberOfPeopleApprehendedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string ValueOfOtherRecoveredProperty {
            get {
                return this.valueOfOtherRecoveredPropertyField;
            }
            set {
                this.valueOfOtherRecoveredPropertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string ValueOfRecoveredContraband {
            get {
                return this.valueOfRecoveredContrabandField;
            }
            set {
                this.valueOfRecoveredContrabandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string ValueOfRecoveredProperty {
            get {
                return this.valueOfRecoveredPropertyField;
            }
            set {
                this.valueOfRecoveredPropertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string NumberOfMissingPersonsFound {
            get {
                return this.numberOfMissingPersonsFoundField;
            }
            set {
                this.numberOfMissingPersonsFoundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MissingPersonDisposition {
            get {
                return this.missingPersonDispositionField;
            }
            set {
                this.missingPersonDispositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string ReasonForPropertyRecordRemoval {
            get {
                return this.reasonForPropertyRecordRemovalField;
            }
            set {
                this.reasonForPropertyRecordRemovalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string PersonArmed {
            get {
                return this.personArmedField;
            }
            set {
                this.personArmedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string PersonHitResults {
            get {
                return this.personHitResultsField;
            }
            set {
                this.personHitResultsField = value;
            }
        }
        
        public string ExtraditableIndicator {
            get {
                return this.extraditableIndicatorField;
            }
            set {
                this.extraditableIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messaging.portal.example/ctsp/messages/1.1")]
    public class HitConfirmationResponseType : QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ComplexObjectType {
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType serviceHeaderField;
        
        private string caseTrackingIDField;
        
        private string fileNumberField;
        
        private string nCICRecordNumberField;
        
        private string messageNumberField;
        
        private string requestControlNumberField;
        
        private ConfirmationCode confirmationCodeField;

        private string confirmationDelayedByHoursField;
        
        private string extraditionDecisionInHoursField;
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ConfirmRecordInfoType confirmRecordInfoField;
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.PersonNameType confirmedByField;
        
        private QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ContactMeansType confirmerContactInfomationField;
        
        private string remarksField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        public string RequestControlNumber {
            get {
                return this.requestControlNumberField;
            }
            set {
                this.requestControlNumberField = value;
            }
        }
        
        public ConfirmationCode ConfirmationCode {
            get {
                return this.confirmationCodeField;
            }
            set {
                this.confirmationCodeField = value;
            }
        }

        public string ConfirmationDelayedByHours {
            get {
                return this.confirmationDelayedByHoursField;
            }
            set {
                this.confirmationDelayedByHoursField = value;
            }
        }
        
        public string ExtraditionDecisionInHours {
            get {
                return this.extraditionDecisionInHoursField;
            }
            set {
                this.extraditionDecisionInHoursField = value;
            }
        }
        
        public ConfirmRecordInfoType ConfirmRecordInfo {
            get {
                return this.confirmRecordInfoField;
            }
            set {
                this.confirmRecordInfoField = value;
            }
        }
        
        public PersonNameType ConfirmedBy {
            get {
                return this.confirmedByField;
            }
            set {
                this.confirmedByField = value;
            }
        }
        
        public ContactMeansType ConfirmerContactInfomation {
            get {
                return this.confirmerContactInfomationField;
            }
            set {
                this.confirmerContactInfomationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messaging.portal.example/ctsp/ext/1.1")]
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
}
