#pragma warning disable 1591

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class VehicleBoatPartType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string propertyOwnerAppliedNumberField;
        
        private string partCategoryCodeField;
        
        private string partCategoryTextField;
        
        private string partBrandNameField;
        
        private string partBrandCodeField;
        
        private string engineDisplacementField;
        
        private string engineDisplacementUnitCodeField;
        
        private string engineDisplacementUnitTextField;
        
        private string modelYearField;
        
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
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
        
        public string PartCategoryCode {
            get {
                return this.partCategoryCodeField;
            }
            set {
                this.partCategoryCodeField = value;
            }
        }
        
        public string PartCategoryText {
            get {
                return this.partCategoryTextField;
            }
            set {
                this.partCategoryTextField = value;
            }
        }
        
        public string PartBrandName {
            get {
                return this.partBrandNameField;
            }
            set {
                this.partBrandNameField = value;
            }
        }
        
        public string PartBrandCode {
            get {
                return this.partBrandCodeField;
            }
            set {
                this.partBrandCodeField = value;
            }
        }
        
        public string EngineDisplacement {
            get {
                return this.engineDisplacementField;
            }
            set {
                this.engineDisplacementField = value;
            }
        }
        
        public string EngineDisplacementUnitCode {
            get {
                return this.engineDisplacementUnitCodeField;
            }
            set {
                this.engineDisplacementUnitCodeField = value;
            }
        }
        
        public string EngineDisplacementUnitText {
            get {
                return this.engineDisplacementUnitTextField;
            }
            set {
                this.engineDisplacementUnitTextField = value;
            }
        }
        
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
    }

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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        public string AttemptNumber {
            get {
                return this.attemptNumberField;
            }
            set {
                this.attemptNumberField = value;
            }
        }
        
        public RequestPriorityCode RequestPriorityCode {
            get {
                return this.requestPriorityCodeField;
            }
            set {
                this.requestPriorityCodeField = value;
            }
        }
        
        public PersonNameType RequestedBy {
            get {
                return this.requestedByField;
            }
            set {
                this.requestedByField = value;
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
        
        public ContactMeansType RequestorContactInfomation {
            get {
                return this.requestorContactInfomationField;
            }
            set {
                this.requestorContactInfomationField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class FileOperationResponseType : ComplexObjectType {
        
        private AcknowledgeType[] acknowledgementField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Acknowledgement")]
        public AcknowledgeType[] Acknowledgement {
            get {
                return this.acknowledgementField;
            }
            set {
                this.acknowledgementField = value;
            }
        }
        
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
        
        public string AgencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
            }
        }
        
        public OperationStatusType OperationStatus {
            get {
                return this.operationStatusField;
            }
            set {
                this.operationStatusField = value;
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
        
        public string OperationDate {
            get {
                return this.operationDateField;
            }
            set {
                this.operationDateField = value;
            }
        }
        
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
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
        
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        public string OperationResponseText {
            get {
                return this.operationResponseTextField;
            }
            set {
                this.operationResponseTextField = value;
            }
        }
        
        public string RelatedCaseInfoXML {
            get {
                return this.relatedCaseInfoXMLField;
            }
            set {
                this.relatedCaseInfoXMLField = value;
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
    }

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
        
        public string CollectArticleStart {
            get {
                return this.collectArticleStartField;
            }
            set {
                this.collectArticleStartField = value;
            }
        }
        
        public string CollectArticleCount {
            get {
                return this.collectArticleCountField;
            }
            set {
                this.collectArticleCountField = value;
            }
        }
        
        public string CollectFirearmStart {
            get {
                return this.collectFirearmStartField;
            }
            set {
                this.collectFirearmStartField = value;
            }
        }
        
        public string CollectFirearmCount {
            get {
                return this.collectFirearmCountField;
            }
            set {
                this.collectFirearmCountField = value;
            }
        }
        
        public string CollectSecuritiesCount {
            get {
                return this.collectSecuritiesCountField;
            }
            set {
                this.collectSecuritiesCountField = value;
            }
        }
        
        public string CollectSecuritiesStart {
            get {
                return this.collectSecuritiesStartField;
            }
            set {
                this.collectSecuritiesStartField = value;
            }
        }
        
        public string CollectModusCount {
            get {
                return this.collectModusCountField;
            }
            set {
                this.collectModusCountField = value;
            }
        }
        
        public string CollectModusStart {
            get {
                return this.collectModusStartField;
            }
            set {
                this.collectModusStartField = value;
            }
        }
        
        public string CollectOCACount {
            get {
                return this.collectOCACountField;
            }
            set {
                this.collectOCACountField = value;
            }
        }
        
        public string CollectOCAStart {
            get {
                return this.collectOCAStartField;
            }
            set {
                this.collectOCAStartField = value;
            }
        }
    }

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
        
        public bool SearchCOLLECTIndicator {
            get {
                return this.searchCOLLECTIndicatorField;
            }
            set {
                this.searchCOLLECTIndicatorField = value;
            }
        }
        
        public bool SearchDEPIndicator {
            get {
                return this.searchDEPIndicatorField;
            }
            set {
                this.searchDEPIndicatorField = value;
            }
        }
        
        public bool SearchDMVIndicator {
            get {
                return this.searchDMVIndicatorField;
            }
            set {
                this.searchDMVIndicatorField = value;
            }
        }
        
        public bool SearchInterpolIndicator {
            get {
                return this.searchInterpolIndicatorField;
            }
            set {
                this.searchInterpolIndicatorField = value;
            }
        }
        
        public bool SearchNCICIndicator {
            get {
                return this.searchNCICIndicatorField;
            }
            set {
                this.searchNCICIndicatorField = value;
            }
        }
        
        public bool SearchNLETSIndicator {
            get {
                return this.searchNLETSIndicatorField;
            }
            set {
                this.searchNLETSIndicatorField = value;
            }
        }
        
        public bool SearchPRAWNIndicator {
            get {
                return this.searchPRAWNIndicatorField;
            }
            set {
                this.searchPRAWNIndicatorField = value;
            }
        }
        
        public bool SearchWeaponsIndicator {
            get {
                return this.searchWeaponsIndicatorField;
            }
            set {
                this.searchWeaponsIndicatorField = value;
            }
        }
        
        public bool RelatedSearchHitIndicator {
            get {
                return this.relatedSearchHitIndicatorField;
            }
            set {
                this.relatedSearchHitIndicatorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ModusOperandiRecordType : ComplexObjectType {
        
        private string areaOfTheftField;
        
        private string methodOfEntryField;
        
        private string pointOfEntryField;
        
        private string instrumentUsedForEntryField;
        
        private string timeOfEntryField;
        
        public string AreaOfTheft {
            get {
                return this.areaOfTheftField;
            }
            set {
                this.areaOfTheftField = value;
            }
        }
        
        public string MethodOfEntry {
            get {
                return this.methodOfEntryField;
            }
            set {
                this.methodOfEntryField = value;
            }
        }
        
        public string PointOfEntry {
            get {
                return this.pointOfEntryField;
            }
            set {
                this.pointOfEntryField = value;
            }
        }
        
        public string InstrumentUsedForEntry {
            get {
                return this.instrumentUsedForEntryField;
            }
            set {
                this.instrumentUsedForEntryField = value;
            }
        }
        
        public string TimeOfEntry {
            get {
                return this.timeOfEntryField;
            }
            set {
                this.timeOfEntryField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ChargeType : ComplexObjectType {
        
        private string felonyIndicatorField;
        
        private string connecticutStatuteNumberField;
        
        private string connecticutStatuteTextField;
        
        private OffenseType offenseField;
        
        private ConvictionType convictionField;
        
        private string warrantTypeCodeField;
        
        private string warrantTypeDescriptionField;
        
        private string warrantExtraditionLimitationCodeField;
        
        private string warrantExtraditionLimitationTextField;
        
        private string warrantNumberField;
        
        private string[] chargeDispositionField;
        
        private string welvanixLitField;
        
        private string welvanixLit2Field;
        
        private string domesticViolTextField;
        
        private string origSubWordField;
        
        private string origSubWord2Field;
        
        private string registryDateField;
        
        private string registryRestrictedField;
        
        private string registryTermField;
        
        private string registryTextField;
        
        private string seqLparenField;
        
        private string seqRparenField;
        
        private string seqLparen2Field;
        
        private string seqRparen2Field;
        
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }
        
        public string ConnecticutStatuteNumber {
            get {
                return this.connecticutStatuteNumberField;
            }
            set {
                this.connecticutStatuteNumberField = value;
            }
        }
        
        public string ConnecticutStatuteText {
            get {
                return this.connecticutStatuteTextField;
            }
            set {
                this.connecticutStatuteTextField = value;
            }
        }
        
        public OffenseType Offense {
            get {
                return this.offenseField;
            }
            set {
                this.offenseField = value;
            }
        }
        
        public ConvictionType Conviction {
            get {
                return this.convictionField;
            }
            set {
                this.convictionField = value;
            }
        }
        
        public string WarrantTypeCode {
            get {
                return this.warrantTypeCodeField;
            }
            set {
                this.warrantTypeCodeField = value;
            }
        }
        
        public string WarrantTypeDescription {
            get {
                return this.warrantTypeDescriptionField;
            }
            set {
                this.warrantTypeDescriptionField = value;
            }
        }
        
        public string WarrantExtraditionLimitationCode {
            get {
                return this.warrantExtraditionLimitationCodeField;
            }
            set {
                this.warrantExtraditionLimitationCodeField = value;
            }
        }
        
        public string WarrantExtraditionLimitationText {
            get {
                return this.warrantExtraditionLimitationTextField;
            }
            set {
                this.warrantExtraditionLimitationTextField = value;
            }
        }
        
        public string WarrantNumber {
            get {
                return this.warrantNumberField;
            }
            set {
                this.warrantNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeDisposition")]
        public string[] ChargeDisposition {
            get {
                return this.chargeDispositionField;
            }
            set {
                this.chargeDispositionField = value;
            }
        }
        
        public string WelvanixLit {
            get {
                return this.welvanixLitField;
            }
            set {
                this.welvanixLitField = value;
            }
        }
        
        public string WelvanixLit2 {
            get {
                return this.welvanixLit2Field;
            }
            set {
                this.welvanixLit2Field = value;
            }
        }
        
        public string DomesticViolText {
            get {
                return this.domesticViolTextField;
            }
            set {
                this.domesticViolTextField = value;
            }
        }
        
        public string OrigSubWord {
            get {
                return this.origSubWordField;
            }
            set {
                this.origSubWordField = value;
            }
        }
        
        public string OrigSubWord2 {
            get {
                return this.origSubWord2Field;
            }
            set {
                this.origSubWord2Field = value;
            }
        }
        
        public string RegistryDate {
            get {
                return this.registryDateField;
            }
            set {
                this.registryDateField = value;
            }
        }
        
        public string RegistryRestricted {
            get {
                return this.registryRestrictedField;
            }
            set {
                this.registryRestrictedField = value;
            }
        }
        
        public string RegistryTerm {
            get {
                return this.registryTermField;
            }
            set {
                this.registryTermField = value;
            }
        }
        
        public string RegistryText {
            get {
                return this.registryTextField;
            }
            set {
                this.registryTextField = value;
            }
        }
        
        public string SeqLparen {
            get {
                return this.seqLparenField;
            }
            set {
                this.seqLparenField = value;
            }
        }
        
        public string SeqRparen {
            get {
                return this.seqRparenField;
            }
            set {
                this.seqRparenField = value;
            }
        }
        
        public string SeqLparen2 {
            get {
                return this.seqLparen2Field;
            }
            set {
                this.seqLparen2Field = value;
            }
        }
        
        public string SeqRparen2 {
            get {
                return this.seqRparen2Field;
            }
            set {
                this.seqRparen2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class OffenseType : ComplexObjectType {
        
        private string nCICOffenseCodeField;
        
        private string nCICOffenseCodeDescField;
        
        private string nCICOffenseTextField;
        
        private string originalOffenseCodeField;
        
        private string originalOffenseCodeDescField;
        
        private string originalOffenseTextField;
        
        private string originalStatuteNumberField;
        
        private string offenseOccurrenceDateField;
        
        private string origionalCountsField;
        
        private string substitutedCountsField;

        private string origionalOffenseTypeField;
        
        private string substitutedOffenseTypeField;
        
        private string substitutedStatuteNumberField;
        
        private string substitutedOffenseTextField;
        
        private string bondAmountField;
        
        private string origionalRemarksField;
        
        private string substitutedRemarksField;
        
        private string currentOffenderStatusField;
        
        public string NCICOffenseCode {
            get {
                return this.nCICOffenseCodeField;
            }
            set {
                this.nCICOffenseCodeField = value;
            }
        }
        
        public string NCICOffenseCodeDesc {
            get {
                return this.nCICOffenseCodeDescField;
            }
            set {
                this.nCICOffenseCodeDescField = value;
            }
        }
        
        public string NCICOffenseText {
            get {
                return this.nCICOffenseTextField;
            }
            set {
                this.nCICOffenseTextField = value;
            }
        }
        
        public string OriginalOffenseCode {
            get {
                return this.originalOffenseCodeField;
            }
            set {
                this.originalOffenseCodeField = value;
            }
        }
        
        public string OriginalOffenseCodeDesc {
            get {
                return this.originalOffenseCodeDescField;
            }
            set {
                this.originalOffenseCodeDescField = value;
            }
        }
        
        public string OriginalOffenseText {
            get {
                return this.originalOffenseTextField;
            }
            set {
                this.originalOffenseTextField = value;
            }
        }
        
        public string OriginalStatuteNumber {
            get {
                return this.originalStatuteNumberField;
            }
            set {
                this.originalStatuteNumberField = value;
            }
        }
        
        public string OffenseOccurrenceDate {
            get {
                return this.offenseOccurrenceDateField;
            }
            set {
                this.offenseOccurrenceDateField = value;
            }
        }
        
        public string OrigionalCounts {
            get {
                return this.origionalCountsField;
            }
            set {
                this.origionalCountsField = value;
            }
        }
        
        public string SubstitutedCounts {
            get {
                return this.substitutedCountsField;
            }
            set {
                this.substitutedCountsField = value;
            }
        }
        
        public string OrigionalOffenseType {
            get {
                return this.origionalOffenseTypeField;
            }
            set {
                this.origionalOffenseTypeField = value;
            }
        }
        
        public string SubstitutedOffenseType {
            get {
                return this.substitutedOffenseTypeField;
            }
            set {
                this.substitutedOffenseTypeField = value;
            }
        }
        
        public string SubstitutedStatuteNumber {
            get {
                return this.substitutedStatuteNumberField;
            }
            set {
                this.substitutedStatuteNumberField = value;
            }
        }
        
        public string SubstitutedOffenseText {
            get {
                return this.substitutedOffenseTextField;
            }
            set {
                this.substitutedOffenseTextField = value;
            }
        }
        
        public string BondAmount {
            get {
                return this.bondAmountField;
            }
            set {
                this.bondAmountField = value;
            }
        }
        
        public string OrigionalRemarks {
            get {
                return this.origionalRemarksField;
            }
            set {
                this.origionalRemarksField = value;
            }
        }
        
        public string SubstitutedRemarks {
            get {
                return this.substitutedRemarksField;
            }
            set {
                this.substitutedRemarksField = value;
            }
        }
        
        public string CurrentOffenderStatus {
            get {
                return this.currentOffenderStatusField;
            }
            set {
                this.currentOffenderStatusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ConvictionType : ComplexObjectType {
        
        private string convictionResultingInCodeField;
        
        private string convictionResultingInCodeDescField;
        
        private string verdictField;
        
        private string dateofConvictionField;
        
        private string placeOfCrimeField;
        
        private string weaponUsageField;
        
        private string arrestingAgencyNameField;
        
        private string arrestingAgencyCaseIDField;
        
        private string dateofIncarcerationStartField;
        
        private string custodyReleaseDateField;
        
        private string probationRevocationDateField;
        
        public string ConvictionResultingInCode {
            get {
                return this.convictionResultingInCodeField;
            }
            set {
                this.convictionResultingInCodeField = value;
            }
        }
        
        public string ConvictionResultingInCodeDesc {
            get {
                return this.convictionResultingInCodeDescField;
            }
            set {
                this.convictionResultingInCodeDescField = value;
            }
        }
        
        public string Verdict {
            get {
                return this.verdictField;
            }
            set {
                this.verdictField = value;
            }
        }
        
        public string DateofConviction {
            get {
                return this.dateofConvictionField;
            }
            set {
                this.dateofConvictionField = value;
            }
        }
        
        public string PlaceOfCrime {
            get {
                return this.placeOfCrimeField;
            }
            set {
                this.placeOfCrimeField = value;
            }
        }
        
        public string WeaponUsage {
            get {
                return this.weaponUsageField;
            }
            set {
                this.weaponUsageField = value;
            }
        }
        
        public string ArrestingAgencyName {
            get {
                return this.arrestingAgencyNameField;
            }
            set {
                this.arrestingAgencyNameField = value;
            }
        }
        
        public string ArrestingAgencyCaseID {
            get {
                return this.arrestingAgencyCaseIDField;
            }
            set {
                this.arrestingAgencyCaseIDField = value;
            }
        }
        
        public string DateofIncarcerationStart {
            get {
                return this.dateofIncarcerationStartField;
            }
            set {
                this.dateofIncarcerationStartField = value;
            }
        }
        
        public string CustodyReleaseDate {
            get {
                return this.custodyReleaseDateField;
            }
            set {
                this.custodyReleaseDateField = value;
            }
        }
        
        public string ProbationRevocationDate {
            get {
                return this.probationRevocationDateField;
            }
            set {
                this.probationRevocationDateField = value;
            }
        }
    }
}

#pragma warning restore 1591
