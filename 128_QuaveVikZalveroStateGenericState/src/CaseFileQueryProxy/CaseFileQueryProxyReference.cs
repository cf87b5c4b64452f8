namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class SecurityType : ComplexObjectType {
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
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }

        /// <remarks/>
        public string PropertyOwnershipText {
            get {
                return this.propertyOwnershipTextField;
            }
            set {
                this.propertyOwnershipTextField = value;
            }
        }

        /// <remarks/>
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }

        /// <remarks/>
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }

        /// <remarks/>
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }

        /// <remarks/>
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }

        /// <remarks/>
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }

        /// <remarks/>
        public string SecurityIssuer {
            get {
                return this.securityIssuerField;
            }
            set {
                this.securityIssuerField = value;
            }
        }

        /// <remarks/>
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }

        /// <remarks/>
        public string SecurityDateSeriesText {
            get {
                return this.securityDateSeriesTextField;
            }
            set {
                this.securityDateSeriesTextField = value;
            }
        }

        /// <remarks/>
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
    public partial class ModusOperandiRecordType : ComplexObjectType {
        private string areaOfTheftField;

        private string methodOfEntryField;

        private string pointOfEntryField;

        private string instrumentUsedForEntryField;

        private string timeOfEntryField;

        /// <remarks/>
        public string AreaOfTheft {
            get {
                return this.areaOfTheftField;
            }
            set {
                this.areaOfTheftField = value;
            }
        }

        /// <remarks/>
        public string MethodOfEntry {
            get {
                return this.methodOfEntryField;
            }
            set {
                this.methodOfEntryField = value;
            }
        }

        /// <remarks/>
        public string PointOfEntry {
            get {
                return this.pointOfEntryField;
            }
            set {
                this.pointOfEntryField = value;
            }
        }

        /// <remarks/>
        public string InstrumentUsedForEntry {
            get {
                return this.instrumentUsedForEntryField;
            }
            set {
                this.instrumentUsedForEntryField = value;
            }
        }

        /// <remarks/>
        public string TimeOfEntry {
            get {
                return this.timeOfEntryField;
            }
            set {
                this.timeOfEntryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectPVOriSearchCountersType : ComplexObjectType {
        private string totalORIHitCountField;

        private string startingORIHitCountField;

        private string endingORIHitCountField;

        /// <remarks/>
        public string TotalORIHitCount {
            get {
                return this.totalORIHitCountField;
            }
            set {
                this.totalORIHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingORIHitCount {
            get {
                return this.startingORIHitCountField;
            }
            set {
                this.startingORIHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingORIHitCount {
            get {
                return this.endingORIHitCountField;
            }
            set {
                this.endingORIHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectPVCaseOriSearchCountersType : ComplexObjectType {
        private string totalOCACountField;

        private string startingOCACountField;

        private string endingOCACountField;

        /// <remarks/>
        public string TotalOCACount {
            get {
                return this.totalOCACountField;
            }
            set {
                this.totalOCACountField = value;
            }
        }

        /// <remarks/>
        public string StartingOCACount {
            get {
                return this.startingOCACountField;
            }
            set {
                this.startingOCACountField = value;
            }
        }

        /// <remarks/>
        public string EndingOCACount {
            get {
                return this.endingOCACountField;
            }
            set {
                this.endingOCACountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectGASOriSearchCountersType : ComplexObjectType {
        private string totalORIHitCountField;

        private string startingORIHitCountField;

        private string endingORIHitCountField;

        /// <remarks/>
        public string TotalORIHitCount {
            get {
                return this.totalORIHitCountField;
            }
            set {
                this.totalORIHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingORIHitCount {
            get {
                return this.startingORIHitCountField;
            }
            set {
                this.startingORIHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingORIHitCount {
            get {
                return this.endingORIHitCountField;
            }
            set {
                this.endingORIHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectGASCaseOriSearchCountersType : ComplexObjectType {
        private string totalOCACountField;

        private string startingOCACountField;

        private string endingOCACountField;

        /// <remarks/>
        public string TotalOCACount {
            get {
                return this.totalOCACountField;
            }
            set {
                this.totalOCACountField = value;
            }
        }

        /// <remarks/>
        public string StartingOCACount {
            get {
                return this.startingOCACountField;
            }
            set {
                this.startingOCACountField = value;
            }
        }

        /// <remarks/>
        public string EndingOCACount {
            get {
                return this.endingOCACountField;
            }
            set {
                this.endingOCACountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleOCAGasFileHitListType : ComplexObjectType {
        private string recordClassField;

        private string originalCaseAgencyField;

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
    public partial class MultipleCaseGasFileHitListType : ComplexObjectType {
        private string originalCaseAgencyField;

        private string recordClassField;

        private string propertySerialIDField;

        private string firearmMakeCodeField;

        private string firearmCaliberTextField;

        private string propertyDetailField;

        private string securityTypeCodeField;

        private string securityDenominationCodeField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string fileSubTextField;

        private string messageNumberField;

        private string dateOfEntryField;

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
        public string FirearmMakeCode {
            get {
                return this.firearmMakeCodeField;
            }
            set {
                this.firearmMakeCodeField = value;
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
        public string FileSubText {
            get {
                return this.fileSubTextField;
            }
            set {
                this.fileSubTextField = value;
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
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ErrorInfoSectionType : ComplexObjectType {
        private ErrorType[] errorsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Errors")]
        public ErrorType[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class ErrorType : ComplexObjectType {
        private string errorOnFieldField;

        private string errorMessageField;

        private string errorFixTipField;

        /// <remarks/>
        public string ErrorOnField {
            get {
                return this.errorOnFieldField;
            }
            set {
                this.errorOnFieldField = value;
            }
        }

        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        /// <remarks/>
        public string ErrorFixTip {
            get {
                return this.errorFixTipField;
            }
            set {
                this.errorFixTipField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleBoatCertificateHitListType {
        private string certificateNumberField;

        private string conservationNumberField;

        private string issueDateField;

        private string expirationDateField;

        private string certificateStatusField;

        private PersonType personField;

        private ActivityType suspensionField;

        private ActivityType interimField;

        /// <remarks/>
        public string CertificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }

        /// <remarks/>
        public string ConservationNumber {
            get {
                return this.conservationNumberField;
            }
            set {
                this.conservationNumberField = value;
            }
        }

        /// <remarks/>
        public string IssueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }

        /// <remarks/>
        public string ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }

        /// <remarks/>
        public string CertificateStatus {
            get {
                return this.certificateStatusField;
            }
            set {
                this.certificateStatusField = value;
            }
        }

        /// <remarks/>
        public PersonType Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }

        /// <remarks/>
        public ActivityType Suspension {
            get {
                return this.suspensionField;
            }
            set {
                this.suspensionField = value;
            }
        }

        /// <remarks/>
        public ActivityType Interim {
            get {
                return this.interimField;
            }
            set {
                this.interimField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class MultipleBoatHullIDHitListType {
        private string hullIDField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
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
    public partial class MultipleBoatMakeHitListType {
        private string makeCodeField;

        private string modelYearField;

        private string modelCodeField;

        private string boatTypeCodeField;

        private string lengthMeasureField;

        private string colorPrimaryCodeField;

        private string colorSecondaryCodeField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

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
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string LengthMeasure {
            get {
                return this.lengthMeasureField;
            }
            set {
                this.lengthMeasureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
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
    public partial class MultipleBoatRegHitListType {
        private RegistrationType registrationRecordField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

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
    public partial class MultipleVehicleVINHitListType {
        private string vINNumberField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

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
    public partial class MultipleVehicleMakeHitListType {
        private string makeCodeField;

        private string makeTextField;

        private string modelYearField;

        private string modelCodeField;

        private string styleCodeField;

        private string colorPrimaryCodeField;

        private string colorSecondaryCodeField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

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
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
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
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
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
