namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class ConfirmRecordInfoType : ComplexObjectType {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class HitConfirmationRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string caseTrackingIDField;
        
        private string nCICRecordNumberField;
        
        private string messageNumberField;
        
        private string fileNumberField;
        
        private string attemptNumberField;
        
        private RequestPriorityCode requestPriorityCodeField;
        
        private PersonNameType requestedByField;
        
        private ConfirmRecordInfoType confirmRecordInfoField;
        
        private ContactMeansType requestorContactInfomationField;
        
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
        public string AttemptNumber {
            get {
                return this.attemptNumberField;
            }
            set {
                this.attemptNumberField = value;
            }
        }
        
        /// <remarks/>
        public RequestPriorityCode RequestPriorityCode {
            get {
                return this.requestPriorityCodeField;
            }
            set {
                this.requestPriorityCodeField = value;
            }
        }
        
        /// <remarks/>
        public PersonNameType RequestedBy {
            get {
                return this.requestedByField;
            }
            set {
                this.requestedByField = value;
            }
        }
        
        /// <remarks/>
        public ConfirmRecordInfoType ConfirmRecordInfo {
            get {
                return this.confirmRecordInfoField;
            }
            set {
                this.confirmRecordInfoField = value;
            }
        }
        
        /// <remarks/>
        public ContactMeansType RequestorContactInfomation {
            get {
                return this.requestorContactInfomationField;
            }
            set {
                this.requestorContactInfomationField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class FileOperationResponseType : ComplexObjectType {
        
        private AcknowledgeType[] acknowledgementField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Acknowledgement")]
        public AcknowledgeType[] Acknowledgement {
            get {
                return this.acknowledgementField;
            }
            set {
                this.acknowledgementField = value;
            }
        }
        
        /// <remarks/>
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class AcknowledgeType : ComplexObjectType {
        
        private string agencyNameField;
        
        private OperationStatusType operationStatusField;
        
        private string messageNumberField;
        
        private string organizationORIIDField;
        
        private string operationDateField;
        
        private string operatorField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string caseTrackingIDField;
        
        private string operationResponseTextField;
        
        private string relatedCaseInfoXMLField;
        
        private CaveatTextType[] caveatTextField;
        
        /// <remarks/>
        public string AgencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
            }
        }
        
        /// <remarks/>
        public OperationStatusType OperationStatus {
            get {
                return this.operationStatusField;
            }
            set {
                this.operationStatusField = value;
            }
        }
        
        /// <remarks/>
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        public string OperationDate {
            get {
                return this.operationDateField;
            }
            set {
                this.operationDateField = value;
            }
        }
        
        /// <remarks/>
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        /// <remarks/>
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        public string OperationResponseText {
            get {
                return this.operationResponseTextField;
            }
            set {
                this.operationResponseTextField = value;
            }
        }
        
        /// <remarks/>
        public string RelatedCaseInfoXML {
            get {
                return this.relatedCaseInfoXMLField;
            }
            set {
                this.relatedCaseInfoXMLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaveatText")]
        public CaveatTextType[] CaveatText {
            get {
                return this.caveatTextField;
            }
            set {
                this.caveatTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class GASSearchCountersType : ComplexObjectType {
        
        private string collectArticleStartField;
        
        private string collectArticleCountField;
        
        private string collectFirearmStartField;
        
        private string collectFirearmCountField;
        
        private string collectSecuritiesCountField;
        
        private string collectSecuritiesStartField;
        
        private string collectModusCountField;
        
        private string collectModusStartField;
        
        private string collectOCACountField;
        
        private string collectOCAStartField;
        
        /// <remarks/>
        public string CollectArticleStart {
            get {
                return this.collectArticleStartField;
            }
            set {
                this.collectArticleStartField = value;
            }
        }
        
        /// <remarks/>
        public string CollectArticleCount {
            get {
                return this.collectArticleCountField;
            }
            set {
                this.collectArticleCountField = value;
            }
        }
        
        /// <remarks/>
        public string CollectFirearmStart {
            get {
                return this.collectFirearmStartField;
            }
            set {
                this.collectFirearmStartField = value;
            }
        }
        
        /// <remarks/>
        public string CollectFirearmCount {
            get {
                return this.collectFirearmCountField;
            }
            set {
                this.collectFirearmCountField = value;
            }
        }
        
        /// <remarks/>
        public string CollectSecuritiesCount {
            get {
                return this.collectSecuritiesCountField;
            }
            set {
                this.collectSecuritiesCountField = value;
            }
        }
        
        /// <remarks/>
        public string CollectSecuritiesStart {
            get {
                return this.collectSecuritiesStartField;
            }
            set {
                this.collectSecuritiesStartField = value;
            }
        }
        
        /// <remarks/>
        public string CollectModusCount {
            get {
                return this.collectModusCountField;
            }
            set {
                this.collectModusCountField = value;
            }
        }
        
        /// <remarks/>
        public string CollectModusStart {
            get {
                return this.collectModusStartField;
            }
            set {
                this.collectModusStartField = value;
            }
        }
        
        /// <remarks/>
        public string CollectOCACount {
            get {
                return this.collectOCACountField;
            }
            set {
                this.collectOCACountField = value;
            }
        }
        
        /// <remarks/>
        public string CollectOCAStart {
            get {
                return this.collectOCAStartField;
            }
            set {
                this.collectOCAStartField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class SearchOptionsType : ComplexObjectType {
        
        private bool searchCOLLECTIndicatorField;
        
        private bool searchDEPIndicatorField;
        
        private bool searchDMVIndicatorField;
        
        private bool searchInterpolIndicatorField;
        
        private bool searchNCICIndicatorField;
        
        private bool searchNLETSIndicatorField;
        
        private bool searchPRAWNIndicatorField;
        
        private bool searchWeaponsIndicatorField;
        
        private bool relatedSearchHitIndicatorField;
        
        /// <remarks/>
        public bool SearchCOLLECTIndicator {
            get {
                return this.searchCOLLECTIndicatorField;
            }
            set {
                this.searchCOLLECTIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool SearchDEPIndicator {
            get {
                return this.searchDEPIndicatorField;
            }
            set {
                this.searchDEPIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool SearchDMVIndicator {
            get {
                return this.searchDMVIndicatorField;
            }
            set {
                this.searchDMVIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool SearchInterpolIndicator {
            get {
                return this.searchInterpolIndicatorField;
            }
            set {
                this.searchInterpolIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool SearchNCICIndicator {
            get {
                return this.searchNCICIndicatorField;
            }
            set {
                this.searchNCICIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool SearchNLETSIndicator {
            get {
                return this.searchNLETSIndicatorField;
            }
            set {
                this.searchNLETSIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool SearchPRAWNIndicator {
            get {
                return this.searchPRAWNIndicatorField;
            }
            set {
                this.searchPRAWNIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool SearchWeaponsIndicator {
            get {
                return this.searchWeaponsIndicatorField;
            }
            set {
                this.searchWeaponsIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public bool RelatedSearchHitIndicator {
            get {
                return this.relatedSearchHitIndicatorField;
            }
            set {
                this.relatedSearchHitIndicatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class CoastGaurdRecord : ComplexObjectType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class AFSQueryHitListType : ComplexObjectType {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleArticleHitListType : ComplexObjectType {
        
        private string recordClassField;

        private string propertySerialIDField;

        private string propertyDetailField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PropertyDetail {
            get {
                return this.propertyDetailField;
            }
            set {
                this.propertyDetailField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleFirearmHitListType : ComplexObjectType {
        
        private string recordClassField;

        private string firearmSerialNumberField;

        private string firearmMakeTextField;

        private string firearmCaliberTextField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FirearmSerialNumber {
            get {
                return this.firearmSerialNumberField;
            }
            set {
                this.firearmSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FirearmMakeText {
            get {
                return this.firearmMakeTextField;
            }
            set {
                this.firearmMakeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FirearmCaliberText {
            get {
                return this.firearmCaliberTextField;
            }
            set {
                this.firearmCaliberTextField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleSecurityHitListType : ComplexObjectType {
        
        private string recordClassField;

        private string propertySerialIDField;

        private string securityTypeCodeField;

        private string securityDenominationCodeField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleModusOperandiHitListType : ComplexObjectType {
        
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string AreaOfTheft {
            get {
                return this.areaOfTheftField;
            }
            set {
                this.areaOfTheftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MethodOfEntry {
            get {
                return this.methodOfEntryField;
            }
            set {
                this.methodOfEntryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PointOfEntry {
            get {
                return this.pointOfEntryField;
            }
            set {
                this.pointOfEntryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string InstrumentUsedForEntry {
            get {
                return this.instrumentUsedForEntryField;
            }
            set {
                this.instrumentUsedForEntryField = value;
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
    }
}
