namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PersonVehicleBoatQueryServiceBinding", Namespace="https://records.justice.example/wsdl/queries/1.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComplexObjectType))]
    public partial class PersonVehicleBoatQueryService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback PersonVehicleBoatQueryOperationOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public PersonVehicleBoatQueryService() {
            this.Url = QuaveVik.Zalvero.State.Generic.StatesLibrary.Properties.Settings.Default.QuaveVik_Zalvero_State_Generic_StatesLibrary_PersonVehicleBoatQueryProxy_PersonVehicleBoatQueryService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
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
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event PersonVehicleBoatQueryOperationCompletedEventHandler PersonVehicleBoatQueryOperationCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:PersonVehicleBoatQueryService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PersonVehicleBoatQueryResponse", Namespace="https://records.justice.example/ctsp/queries/1.1")]
        [QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.SOAPLOGGER.ClientSoapLogger()]
        public PersonVehicleBoatQueryResponseType PersonVehicleBoatQueryOperation([System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.justice.example/ctsp/queries/1.1")] PersonVehicleBoatQueryRequestType PersonVehicleBoatQueryRequest) {
            object[] results = this.Invoke("PersonVehicleBoatQueryOperation", new object[] {
                        PersonVehicleBoatQueryRequest});
            return ((PersonVehicleBoatQueryResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void PersonVehicleBoatQueryOperationAsync(PersonVehicleBoatQueryRequestType PersonVehicleBoatQueryRequest) {
            this.PersonVehicleBoatQueryOperationAsync(PersonVehicleBoatQueryRequest, null);
        }
        
        /// <remarks/>
        public void PersonVehicleBoatQueryOperationAsync(PersonVehicleBoatQueryRequestType PersonVehicleBoatQueryRequest, object userState) {
            if ((this.PersonVehicleBoatQueryOperationOperationCompleted == null)) {
                this.PersonVehicleBoatQueryOperationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPersonVehicleBoatQueryOperationOperationCompleted);
            }
            this.InvokeAsync("PersonVehicleBoatQueryOperation", new object[] {
                        PersonVehicleBoatQueryRequest}, this.PersonVehicleBoatQueryOperationOperationCompleted, userState);
        }
        
        private void OnPersonVehicleBoatQueryOperationOperationCompleted(object arg) {
            if ((this.PersonVehicleBoatQueryOperationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PersonVehicleBoatQueryOperationCompleted(this, new PersonVehicleBoatQueryOperationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.justice.example/ctsp/queries/1.1")]
    public partial class PersonVehicleBoatQueryRequestType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private PersonSearchParmsType personSearchParmsField;
        
        private VehicleSearchParmsType vehicleSearchParmsField;
        
        private BoatSearchParmsType boatSearchParmsField;
        
        private SearchOptionsType searchOptionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.justice.example/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        public PersonSearchParmsType PersonSearchParms {
            get {
                return this.personSearchParmsField;
            }
            set {
                this.personSearchParmsField = value;
            }
        }
        
        /// <remarks/>
        public VehicleSearchParmsType VehicleSearchParms {
            get {
                return this.vehicleSearchParmsField;
            }
            set {
                this.vehicleSearchParmsField = value;
            }
        }
        
        /// <remarks/>
        public BoatSearchParmsType BoatSearchParms {
            get {
                return this.boatSearchParmsField;
            }
            set {
                this.boatSearchParmsField = value;
            }
        }
        
        /// <remarks/>
        public SearchOptionsType SearchOptions {
            get {
                return this.searchOptionsField;
            }
            set {
                this.searchOptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.justice.example/ctsp/ext/1.1")]
    public partial class ServiceHeaderType : ComplexObjectType {
        
        private string sourceORIField;
        
        private string userIDField;
        
        private string sendMessageToField;
        
        /// <remarks/>
        public string SourceORI {
            get {
                return this.sourceORIField;
            }
            set {
                this.sourceORIField = value;
            }
        }
        
        /// <remarks/>
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        public string SendMessageTo {
            get {
                return this.sendMessageToField;
            }
            set {
                this.sendMessageToField = value;
            }
        }
    }

    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProtectiveOrderModifyRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProtectiveOrderRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProtectiveOrderEntryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubjectType1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileOperationResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GASSearchCountersType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchOptionsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AcknowledgeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModusOperandiRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileDetailsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CoastGaurdRecord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseSupervisorPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupervisedReleaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VictimType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubjectType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvictionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OffenseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TattoDescriptionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProtectiveOrderInfoType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FraudulentDataRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataSubmitResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataSubmitRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataSearchResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataSearchRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrafficStopDataRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DetainerRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DetainerRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DentalRecordDeleteRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DentalRecordModifyRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonToothType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonDentalType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DentalRecordEntryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteImagesOnFileRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SaveImagesToFileRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetImagesOnFileResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetImagesOnFileRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupplementalDataDeleteRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonType1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupplementalDataEntryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileCancelRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupplementalPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NLETSRecentInquiryResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NLETSInquiryResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NLETSRecentInquiryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotificationMessageResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotificationMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotificationMessageRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FreeTextMessageEntryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyFileOperationRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorInfoSectionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecentFileOperationsResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecentFileOperationsRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileLocateRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HitConfirmationResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceHeaderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HitConfirmationRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecipientType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileOperationMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleBoatPartType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VesselType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecoveredRange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArticleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FirearmType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConfirmRecordInfoType))]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/structures/2.0")]
    public abstract partial class ComplexObjectType {
        
        private string idField;
        
        private string metadataField;
        
        private string linkMetadataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREFS")]
        public string metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.justice.example/ctsp/queries/1.1")]
    public partial class PersonVehicleBoatQueryResponseType {
        
        private QueryHitListType queryHitListField;
        
        private RecentInquiriesType recentInquiriesField;
        
        private DMVResponseType dMVResponseField;
        
        private NotificationMessageResponseType notificationSearchHitsField;
        
        private string nCICResponseCorrelIDField;
        
        private string nLETSResponseCorrelIDField;
        
        private int nLETSQueryCountField;
        
        private string[] nLETSQueriesField;
        
        private string pRAWNResponseCorrelIDField;
        
        private string weaponsResponseCorrelIDField;
        
        private string interpolResponseCorrelIDField;
        
        private string[] infoMessagesField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        private CollectNameSearchResultsType collectNameSearchResultsField;
        
        private CollectVinSearchResultsType collectVinSearchResultsField;
        
        private CollectOLNSearchResultsType collectOLNSearchResultsField;
        
        private CollectZipSearchResultsType collectZipSearchResultsField;
        
        private CollectPVOriSearchCountersType collectORISearchResultsField;
        
        private CollectSOCSearchResultsType collectSOCSearchResultsField;
        
        private CollectVYRSearchResultsType collectVYRSearchResultsField;
        
        private CollectFBISearchResultsType collectFBISearchResultsField;
        
        private CollectMNUSearchResultsType collectMNUSearchResultsField;
        
        private RegistrationSearchResultsType registrationSearchResultsField;
        
        private OperatorLicenseSearchResultsType operatorLicenseSearchResultsField;
        
        private DMVLicensePlateSearchResultsType dMVLicensePlateSearchResultsField;
        
        private CollectREGSearchResultsType collectREGSearchResultsField;
        
        private CollectBMASearchResultsType collectBMASearchResultsField;
        
        private CollectBHNSearchResultsType collectBHNSearchResultsField;
        
        private CollectCertificateSearchResultsType collectCertificateSearchResultsField;

        /// <remarks/>
        public QueryHitListType QueryHitList {
            get {
                return this.queryHitListField;
            }
            set {
                this.queryHitListField = value;
            }
        }
        
        /// <remarks/>
        public RecentInquiriesType RecentInquiries {
            get {
                return this.recentInquiriesField;
            }
            set {
                this.recentInquiriesField = value;
            }
        }
        
        /// <remarks/>
        public DMVResponseType DMVResponse {
            get {
                return this.dMVResponseField;
            }
            set {
                this.dMVResponseField = value;
            }
        }
        
        /// <remarks/>
        public NotificationMessageResponseType NotificationSearchHits {
            get {
                return this.notificationSearchHitsField;
            }
            set {
                this.notificationSearchHitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.justice.example/ctsp/ext/1.1")]
        public string NCICResponseCorrelID {
            get {
                return this.nCICResponseCorrelIDField;
            }
            set {
                this.nCICResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.justice.example/ctsp/ext/1.1")]
        public string NLETSResponseCorrelID {
            get {
                return this.nLETSResponseCorrelIDField;
            }
            set {
                this.nLETSResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        public int NLETSQueryCount {
            get {
                return this.nLETSQueryCountField;
            }
            set {
                this.nLETSQueryCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NLETSQueries")]
        public string[] NLETSQueries {
            get {
                return this.nLETSQueriesField;
            }
            set {
                this.nLETSQueriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.justice.example/ctsp/ext/1.1")]
        public string PRAWNResponseCorrelID {
            get {
                return this.pRAWNResponseCorrelIDField;
            }
            set {
                this.pRAWNResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.justice.example/ctsp/ext/1.1")]
        public string WeaponsResponseCorrelID {
            get {
                return this.weaponsResponseCorrelIDField;
            }
            set {
                this.weaponsResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.justice.example/ctsp/ext/1.1")]
        public string InterpolResponseCorrelID {
            get {
                return this.interpolResponseCorrelIDField;
            }
            set {
                this.interpolResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InfoMessages", Namespace="https://records.justice.example/ctsp/ext/1.1")]
        public string[] InfoMessages {
            get {
                return this.infoMessagesField;
            }
            set {
                this.infoMessagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.justice.example/ctsp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
        
        /// <remarks/>
        public CollectNameSearchResultsType CollectNameSearchResults {
            get {
                return this.collectNameSearchResultsField;
            }
            set {
                this.collectNameSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectVinSearchResultsType CollectVinSearchResults {
            get {
                return this.collectVinSearchResultsField;
            }
            set {
                this.collectVinSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectOLNSearchResultsType CollectOLNSearchResults {
            get {
                return this.collectOLNSearchResultsField;
            }
            set {
                this.collectOLNSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectZipSearchResultsType CollectZipSearchResults {
            get {
                return this.collectZipSearchResultsField;
            }
            set {
                this.collectZipSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectPVOriSearchCountersType CollectORISearchResults {
            get {
                return this.collectORISearchResultsField;
            }
            set {
                this.collectORISearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectSOCSearchResultsType CollectSOCSearchResults {
            get {
                return this.collectSOCSearchResultsField;
            }
            set {
                this.collectSOCSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectVYRSearchResultsType CollectVYRSearchResults {
            get {
                return this.collectVYRSearchResultsField;
            }
            set {
                this.collectVYRSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectFBISearchResultsType CollectFBISearchResults {
            get {
                return this.collectFBISearchResultsField;
            }
            set {
                this.collectFBISearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectMNUSearchResultsType CollectMNUSearchResults {
            get {
                return this.collectMNUSearchResultsField;
            }
            set {
                this.collectMNUSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public RegistrationSearchResultsType RegistrationSearchResults {
            get {
                return this.registrationSearchResultsField;
            }
            set {
                this.registrationSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public OperatorLicenseSearchResultsType OperatorLicenseSearchResults {
            get {
                return this.operatorLicenseSearchResultsField;
            }
            set {
                this.operatorLicenseSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public DMVLicensePlateSearchResultsType DMVLicensePlateSearchResults {
            get {
                return this.dMVLicensePlateSearchResultsField;
            }
            set {
                this.dMVLicensePlateSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectREGSearchResultsType CollectREGSearchResults {
            get {
                return this.collectREGSearchResultsField;
            }
            set {
                this.collectREGSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectBMASearchResultsType CollectBMASearchResults {
            get {
                return this.collectBMASearchResultsField;
            }
            set {
                this.collectBMASearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectBHNSearchResultsType CollectBHNSearchResults {
            get {
                return this.collectBHNSearchResultsField;
            }
            set {
                this.collectBHNSearchResultsField = value;
            }
        }
        
        /// <remarks/>
        public CollectCertificateSearchResultsType CollectCertificateSearchResults {
            get {
                return this.collectCertificateSearchResultsField;
            }
            set {
                this.collectCertificateSearchResultsField = value;
            }
        }
    }
}
