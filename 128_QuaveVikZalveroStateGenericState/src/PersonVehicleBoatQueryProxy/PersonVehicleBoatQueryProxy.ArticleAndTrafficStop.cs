namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class VehicleBoatPartType : ComplexObjectType {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]

    public class ArticleType : ComplexObjectType
    {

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

        public string PropertySerialID
        {
            get
            {
                return this.propertySerialIDField;
            }
            set
            {
                this.propertySerialIDField = value;
            }
        }

        public string PropertyOwnershipText
        {
            get
            {
                return this.propertyOwnershipTextField;
            }
            set
            {
                this.propertyOwnershipTextField = value;
            }
        }

        public string MinimumRangeID
        {
            get
            {
                return this.minimumRangeIDField;
            }
            set
            {
                this.minimumRangeIDField = value;
            }
        }

        public string MaximumRangeID
        {
            get
            {
                return this.maximumRangeIDField;
            }
            set
            {
                this.maximumRangeIDField = value;
            }
        }

        public string PropertyFederalID
        {
            get
            {
                return this.propertyFederalIDField;
            }
            set
            {
                this.propertyFederalIDField = value;
            }
        }

        public string PropertyOwnerAppliedNumber
        {
            get
            {
                return this.propertyOwnerAppliedNumberField;
            }
            set
            {
                this.propertyOwnerAppliedNumberField = value;
            }
        }

        public string PropertySerialRangeID
        {
            get
            {
                return this.propertySerialRangeIDField;
            }
            set
            {
                this.propertySerialRangeIDField = value;
            }
        }

        public string PropertyLotID
        {
            get
            {
                return this.propertyLotIDField;
            }
            set
            {
                this.propertyLotIDField = value;
            }
        }

        public string PropertyModelName
        {
            get
            {
                return this.propertyModelNameField;
            }
            set
            {
                this.propertyModelNameField = value;
            }
        }

        public string PropertyBrandName
        {
            get
            {
                return this.propertyBrandNameField;
            }
            set
            {
                this.propertyBrandNameField = value;
            }
        }

        public string PropertyDetail
        {
            get
            {
                return this.propertyDetailField;
            }
            set
            {
                this.propertyDetailField = value;
            }
        }

        public string PropertyHazardousMaterialsContainerText
        {
            get
            {
                return this.propertyHazardousMaterialsContainerTextField;
            }
            set
            {
                this.propertyHazardousMaterialsContainerTextField = value;
            }
        }

        public string PropertyPartialLotCode
        {
            get
            {
                return this.propertyPartialLotCodeField;
            }
            set
            {
                this.propertyPartialLotCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RecoveredRanges")]
        public RecoveredRange[] RecoveredRanges
        {
            get
            {
                return this.recoveredRangesField;
            }
            set
            {
                this.recoveredRangesField = value;
            }
        }

        public bool CompletelyRecovered
        {
            get
            {
                return this.completelyRecoveredField;
            }
            set
            {
                this.completelyRecoveredField = value;
            }
        }

        public string PublicDisseminationDateText
        {
            get
            {
                return this.publicDisseminationDateTextField;
            }
            set
            {
                this.publicDisseminationDateTextField = value;
            }
        }
    }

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
        
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        public string CaseAgencyORIID {
            get {
                return this.caseAgencyORIIDField;
            }
            set {
                this.caseAgencyORIIDField = value;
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
    }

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
        
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        public string SecurityIssuer {
            get {
                return this.securityIssuerField;
            }
            set {
                this.securityIssuerField = value;
            }
        }
        
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        
        public string SecurityDateSeriesText {
            get {
                return this.securityDateSeriesTextField;
            }
            set {
                this.securityDateSeriesTextField = value;
            }
        }
        
        public string RansomMoneyCode {
            get {
                return this.ransomMoneyCodeField;
            }
            set {
                this.ransomMoneyCodeField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class CoastGaurdRecord : ComplexObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class TrafficStopDataSubmitResponseType : ComplexObjectType {
        
        private string statusField;
        
        private string statusTextField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string StatusText {
            get {
                return this.statusTextField;
            }
            set {
                this.statusTextField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class TrafficStopDataSubmitRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class TrafficStopDataSearchResponseType : ComplexObjectType {
        
        private string[] infoMessagesField;
        
        private TrafficStopDataRecordType[] trafficStopDataSearchResponseField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("InfoMessages", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string[] InfoMessages {
            get {
                return this.infoMessagesField;
            }
            set {
                this.infoMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TrafficStopDataSearchResponse")]
        public TrafficStopDataRecordType[] TrafficStopDataSearchResponse {
            get {
                return this.trafficStopDataSearchResponseField;
            }
            set {
                this.trafficStopDataSearchResponseField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class TrafficStopDataRecordType : ComplexObjectType {
        
        private string recordIdField;
        
        private string locationField;
        
        private string cityField;
        
        private System.DateTime interventionDateField;
        
        private string timeField;
        
        private string officerBadgeIdField;
        
        private string sourceORIField;
        
        private string driverRaceCodeField;
        
        private string driverEthnicityCodeField;
        
        private string ageField;
        
        private string driverGenderField;
        
        private string natureOfStopField;
        
        private string statuteField;
        
        private string citationForStopField;
        
        private string residentOfMunicipalityField;
        
        private string connecticutResidentField;
        
        private string enforcementMethodCodeField;
        
        private string resultOfStopCodeField;
        
        private string durationOfStopCodeField;
        
        private string searchAsAResultFromStopIndicatorField;
        
        private string vehicleTowedIndicatorField;
        
        private string driverArrestedIndicatorField;
        
        private string searchAuthorizationCodesField;
        
        private string contrabandOrEvidenceFoundField;
        
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InterventionDate {
            get {
                return this.interventionDateField;
            }
            set {
                this.interventionDateField = value;
            }
        }
        
        public string Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        public string OfficerBadgeId {
            get {
                return this.officerBadgeIdField;
            }
            set {
                this.officerBadgeIdField = value;
            }
        }
        
        public string SourceORI {
            get {
                return this.sourceORIField;
            }
            set {
                this.sourceORIField = value;
            }
        }
        
        public string DriverRaceCode {
            get {
                return this.driverRaceCodeField;
            }
            set {
                this.driverRaceCodeField = value;
            }
        }
        
        public string DriverEthnicityCode {
            get {
                return this.driverEthnicityCodeField;
            }
            set {
                this.driverEthnicityCodeField = value;
            }
        }
        
        public string Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        public string DriverGender {
            get {
                return this.driverGenderField;
            }
            set {
                this.driverGenderField = value;
            }
        }
        
        public string NatureOfStop {
            get {
                return this.natureOfStopField;
            }
            set {
                this.natureOfStopField = value;
            }
        }
        
        public string Statute {
            get {
                return this.statuteField;
            }
            set {
                this.statuteField = value;
            }
        }
        
        public string CitationForStop {
            get {
                return this.citationForStopField;
            }
            set {
                this.citationForStopField = value;
            }
        }
        
        public string ResidentOfMunicipality {
            get {
                return this.residentOfMunicipalityField;
            }
            set {
                this.residentOfMunicipalityField = value;
            }
        }
        
        public string ConnecticutResident {
            get {
                return this.connecticutResidentField;
            }
            set {
                this.connecticutResidentField = value;
            }
        }
        
        public string EnforcementMethodCode {
            get {
                return this.enforcementMethodCodeField;
            }
            set {
                this.enforcementMethodCodeField = value;
            }
        }
        
        public string ResultOfStopCode {
            get {
                return this.resultOfStopCodeField;
            }
            set {
                this.resultOfStopCodeField = value;
            }
        }
        
        public string DurationOfStopCode {
            get {
                return this.durationOfStopCodeField;
            }
            set {
                this.durationOfStopCodeField = value;
            }
        }
        
        public string SearchAsAResultFromStopIndicator {
            get {
                return this.searchAsAResultFromStopIndicatorField;
            }
            set {
                this.searchAsAResultFromStopIndicatorField = value;
            }
        }
        
        public string VehicleTowedIndicator {
            get {
                return this.vehicleTowedIndicatorField;
            }
            set {
                this.vehicleTowedIndicatorField = value;
            }
        }
        
        public string DriverArrestedIndicator {
            get {
                return this.driverArrestedIndicatorField;
            }
            set {
                this.driverArrestedIndicatorField = value;
            }
        }
        
        public string SearchAuthorizationCodes {
            get {
                return this.searchAuthorizationCodesField;
            }
            set {
                this.searchAuthorizationCodesField = value;
            }
        }
        
        public string ContrabandOrEvidenceFound {
            get {
                return this.contrabandOrEvidenceFoundField;
            }
            set {
                this.contrabandOrEvidenceFoundField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class TrafficStopDataSearchRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private int recordIdField;
        
        private string agencyCodeField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private string officerBadgeIdField;
        
        private string eventNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        public int RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string AgencyCode {
            get {
                return this.agencyCodeField;
            }
            set {
                this.agencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string OfficerBadgeId {
            get {
                return this.officerBadgeIdField;
            }
            set {
                this.officerBadgeIdField = value;
            }
        }
        
        public string EventNumber {
            get {
                return this.eventNumberField;
            }
            set {
                this.eventNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class TrafficStopDataRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private TrafficStopDataRecordType trafficStopDataRecordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        public TrafficStopDataRecordType TrafficStopDataRecord {
            get {
                return this.trafficStopDataRecordField;
            }
            set {
                this.trafficStopDataRecordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class DetainerRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private DetainerRecordType detainerRecordField;
        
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
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class DentalRecordDeleteRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string caseTrackingIDField;
        
        private string nCICRecordNumberField;
        
        private string fileNumberField;
        
        private string caseAgencyORIIDField;
        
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
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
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
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CaseAgencyORIID {
            get {
                return this.caseAgencyORIIDField;
            }
            set {
                this.caseAgencyORIIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public class DentalRecordModifyRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string caseTrackingIDField;
        
        private string nCICRecordNumberField;
        
        private string fileNumberField;
        
        private string caseAgencyORIIDField;
        
        private PersonDentalType subjectDentalRecordField;
        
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
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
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
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CaseAgencyORIID {
            get {
                return this.caseAgencyORIIDField;
            }
            set {
                this.caseAgencyORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonDentalType SubjectDentalRecord {
            get {
                return this.subjectDentalRecordField;
            }
            set {
                this.subjectDentalRecordField = value;
            }
        }
    }
}
