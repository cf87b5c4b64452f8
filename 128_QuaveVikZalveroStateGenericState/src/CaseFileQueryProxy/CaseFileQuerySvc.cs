namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.SOAPLOGGER;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CaseFileQueryServiceBinding", Namespace="https://records.example/wsdl/queries/1.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComplexObjectType))]
    public class CaseFileQueryService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CaseFileQueryOperationOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public CaseFileQueryService() {
            this.Url = global::QuaveVik.Zalvero.State.Generic.StatesLibrary.Properties.Settings.Default.QuaveVik_Zalvero_State_Generic_StatesLibrary_CaseFileQueryProxy_CaseFileQueryService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event CaseFileQueryOperationCompletedEventHandler CaseFileQueryOperationCompleted;
        
        [ClientSoapLogger()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:CaseFileQueryService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CaseFileQueryResponse", Namespace="https://records.example/sp/queries/1.1")]
        public CaseFileQueryResponseType CaseFileQueryOperation([System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/queries/1.1")] CaseFileQueryRequestType CaseFileQueryRequest) {
            object[] results = this.Invoke("CaseFileQueryOperation", new object[] {
                        CaseFileQueryRequest});
            return ((CaseFileQueryResponseType)(results[0]));
        }
        
        public void CaseFileQueryOperationAsync(CaseFileQueryRequestType CaseFileQueryRequest) {
            this.CaseFileQueryOperationAsync(CaseFileQueryRequest, null);
        }
        
        public void CaseFileQueryOperationAsync(CaseFileQueryRequestType CaseFileQueryRequest, object userState) {
            if ((this.CaseFileQueryOperationOperationCompleted == null)) {
                this.CaseFileQueryOperationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCaseFileQueryOperationOperationCompleted);
            }
            this.InvokeAsync("CaseFileQueryOperation", new object[] {
                        CaseFileQueryRequest}, this.CaseFileQueryOperationOperationCompleted, userState);
        }
        
        private void OnCaseFileQueryOperationOperationCompleted(object arg) {
            if ((this.CaseFileQueryOperationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CaseFileQueryOperationCompleted(this, new CaseFileQueryOperationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/sp/queries/1.1")]
    public class CaseFileQueryRequestType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string organizationORIIDField;
        
        private string caseTrackingIDField;
        
        private string dateOfEntryField;
        
        private string collectORICountField;
        
        private string collectORIStartField;
        
        private string collectCaseORICountField;
        
        private string collectCaseORIStartField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string CollectORICount {
            get {
                return this.collectORICountField;
            }
            set {
                this.collectORICountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string CollectORIStart {
            get {
                return this.collectORIStartField;
            }
            set {
                this.collectORIStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string CollectCaseORICount {
            get {
                return this.collectCaseORICountField;
            }
            set {
                this.collectCaseORICountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string CollectCaseORIStart {
            get {
                return this.collectCaseORIStartField;
            }
            set {
                this.collectCaseORIStartField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/sp/ext/1.1")]
    public class ServiceHeaderType : ComplexObjectType {
        
        private string sourceORIField;
        
        private string userIDField;
        
        private string sendMessageToField;
        
        public string SourceORI {
            get {
                return this.sourceORIField;
            }
            set {
                this.sourceORIField = value;
            }
        }
        
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        public string SendMessageTo {
            get {
                return this.sendMessageToField;
            }
            set {
                this.sendMessageToField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/structures/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataSubmitResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataSubmitRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataSearchResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataSearchRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DetainerRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DentalRecordDeleteRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DentalRecordModifyRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DentalRecordEntryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteImagesOnFileRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SaveImagesToFileRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetImagesOnFileResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetImagesOnFileRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupplementalDataDeleteRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupplementalDataEntryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileCancelRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupplementalPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProtectiveOrderModifyRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProtectiveOrderRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProtectiveOrderEntryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonType1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubjectType1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NLETSRecentInquiryResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NLETSInquiryResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NLETSRecentInquiryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotificationMessageResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotificationMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotificationMessageRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FreeTextMessageEntryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyFileOperationRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecentFileOperationsResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecentFileOperationsRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileLocateRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HitConfirmationResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HitConfirmationRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileOperationMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConfirmRecordInfoType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileOperationResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GASSearchCountersType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchOptionsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AcknowledgeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModusOperandiRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FirearmType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecoveredRange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArticleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorInfoSectionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CoastGaurdRecord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleBoatPartType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VesselType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseSupervisorPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupervisedReleaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VictimType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonToothType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonDentalType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubjectType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvictionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OffenseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TattoDescriptionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DetainerRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProtectiveOrderInfoType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceHeaderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecipientType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FraudulentDataRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AFSQueryHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvaluationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleFBIIDHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleSSNHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DMVLicensePlateSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OperatorLicenseSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrationSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectGASCaseOriSearchCountersType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectPVCaseOriSearchCountersType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectArticleFirearmSecuritiesSearchResultsCountersType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectCertificateSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectBHNSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectBMASearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectREGSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectMNUSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectFBISearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectVYRSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectSOCSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectGASOriSearchCountersType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectPVOriSearchCountersType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectZipSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectOLNSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectVinSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectNameSearchResultsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleOwnerSocHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleOwnerCaseHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleOwnerTypeHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleIssuerHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleOwnerHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleCaseGasFileHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleOCAGasFileHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleModusOperandiHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleSecurityHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleFirearmHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleArticleHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiplePersonHitListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TelephoneNumberType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactMeansType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonProfessionalLicenseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonMiscNumberType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DmvRegistrationDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonDriverLicenseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DmvDriverDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DMVResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecentRegInquiry))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonNameType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecentPersonNameInquiry))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecentInquiriesType))]
    public abstract class ComplexObjectType {
        
        private string idField;
        
        private string metadataField;
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREFS")]
        public string metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CaseFileQueryOperationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CaseFileQueryOperationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CaseFileQueryResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CaseFileQueryResponseType)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/sp/queries/1.1")]
    public class MultipleCaseDocketFileHitListType {
        
        private string caseTrackingIDField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/sp/queries/1.1")]
    public class MultipleCasePVFileHitListType {
        
        private string dateOfEntryField;
        
        private string dateOfExpirationField;
        
        private string activityDateField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string DateOfExpiration {
            get {
                return this.dateOfExpirationField;
            }
            set {
                this.dateOfExpirationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/sp/queries/1.1")]
    public class CaseFileQueryResponseType {
        
        private FileDetailsType fileDetailsField;
        
        private CollectPVOriSearchCountersType collectPVOriSearchCountersField;
        
        private CollectPVCaseOriSearchCountersType collectPVCaseOriSearchCountersField;
        
        private CollectGASOriSearchCountersType collectGASOriSearchCountersField;
        
        private CollectGASCaseOriSearchCountersType collectGASCaseOriSearchCountersField;
        
        private MultipleCasePVFileHitListType[] casePVFileHitListField;
        
        private MultipleCaseDocketFileHitListType[] caseDocketFileHitListField;
        
        private MultipleOCAGasFileHitListType[] multipleOCAGasFileHitListField;
        
        private MultipleCaseGasFileHitListType[] multipleCaseGasFileHitListField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
        public FileDetailsType FileDetails {
            get {
                return this.fileDetailsField;
            }
            set {
                this.fileDetailsField = value;
            }
        }
        
        public CollectPVOriSearchCountersType CollectPVOriSearchCounters {
            get {
                return this.collectPVOriSearchCountersField;
            }
            set {
                this.collectPVOriSearchCountersField = value;
            }
        }
        
        public CollectPVCaseOriSearchCountersType CollectPVCaseOriSearchCounters {
            get {
                return this.collectPVCaseOriSearchCountersField;
            }
            set {
                this.collectPVCaseOriSearchCountersField = value;
            }
        }
        
        public CollectGASOriSearchCountersType CollectGASOriSearchCounters {
            get {
                return this.collectGASOriSearchCountersField;
            }
            set {
                this.collectGASOriSearchCountersField = value;
            }
        }
        
        public CollectGASCaseOriSearchCountersType CollectGASCaseOriSearchCounters {
            get {
                return this.collectGASCaseOriSearchCountersField;
            }
            set {
                this.collectGASCaseOriSearchCountersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CasePVFileHitList")]
        public MultipleCasePVFileHitListType[] CasePVFileHitList {
            get {
                return this.casePVFileHitListField;
            }
            set {
                this.casePVFileHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CaseDocketFileHitList")]
        public MultipleCaseDocketFileHitListType[] CaseDocketFileHitList {
            get {
                return this.caseDocketFileHitListField;
            }
            set {
                this.caseDocketFileHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleOCAGasFileHitList")]
        public MultipleOCAGasFileHitListType[] MultipleOCAGasFileHitList {
            get {
                return this.multipleOCAGasFileHitListField;
            }
            set {
                this.multipleOCAGasFileHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleCaseGasFileHitList")]
        public MultipleCaseGasFileHitListType[] MultipleCaseGasFileHitList {
            get {
                return this.multipleCaseGasFileHitListField;
            }
            set {
                this.multipleCaseGasFileHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/sp/ext/1.1")]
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
