namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class DMVResponseType : ComplexObjectType {
        private DmvDriverDetailsType[] driverDetailsField;
        private DmvRegistrationDetailsType[] registrationDetailsField;
        [System.Xml.Serialization.XmlElementAttribute("DriverDetails")]
        public DmvDriverDetailsType[] DriverDetails {
            get {
                return this.driverDetailsField;
            }
            set {
                this.driverDetailsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("RegistrationDetails")]
        public DmvRegistrationDetailsType[] RegistrationDetails {
            get {
                return this.registrationDetailsField;
            }
            set {
                this.registrationDetailsField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class MultipleOCAGasFileHitListType : ComplexObjectType {
        private string recordClassField;
        private string originalCaseAgencyField;
        private string organizationORIIDField;
        private string fileNumberField;
        private string fileSubField;
        private string messageNumberField;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string OriginalCaseAgency {
            get {
                return this.originalCaseAgencyField;
            }
            set {
                this.originalCaseAgencyField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class RecentRegInquiry : ComplexObjectType {
        private RegistrationType registrationRecordField;
        private string operatorField;
        private string organizationORIIDField;
        private System.DateTime inquiryDateField;
        private string inquiryTimeField;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InquiryDate {
            get {
                return this.inquiryDateField;
            }
            set {
                this.inquiryDateField = value;
            }
        }
        public string InquiryTime {
            get {
                return this.inquiryTimeField;
            }
            set {
                this.inquiryTimeField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class CollectGASOriSearchCountersType : ComplexObjectType {
        private string totalORIHitCountField;
        private string startingORIHitCountField;
        private string endingORIHitCountField;
        public string TotalORIHitCount {
            get {
                return this.totalORIHitCountField;
            }
            set {
                this.totalORIHitCountField = value;
            }
        }
        public string StartingORIHitCount {
            get {
                return this.startingORIHitCountField;
            }
            set {
                this.startingORIHitCountField = value;
            }
        }
        public string EndingORIHitCount {
            get {
                return this.endingORIHitCountField;
            }
            set {
                this.endingORIHitCountField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string OriginalCaseAgency {
            get {
                return this.originalCaseAgencyField;
            }
            set {
                this.originalCaseAgencyField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string FirearmMakeCode {
            get {
                return this.firearmMakeCodeField;
            }
            set {
                this.firearmMakeCodeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string FirearmCaliberText {
            get {
                return this.firearmCaliberTextField;
            }
            set {
                this.firearmCaliberTextField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string PropertyDetail {
            get {
                return this.propertyDetailField;
            }
            set {
                this.propertyDetailField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string FileSubText {
            get {
                return this.fileSubTextField;
            }
            set {
                this.fileSubTextField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class RecentPersonNameInquiry : ComplexObjectType {
        private PersonNameType personNameField;
        private string personBirthDateField;
        private string personSexCodeField;
        private string operatorField;
        private string organizationORIIDField;
        private System.DateTime inquiryDateField;
        private string inquiryTimeField;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InquiryDate {
            get {
                return this.inquiryDateField;
            }
            set {
                this.inquiryDateField = value;
            }
        }
        public string InquiryTime {
            get {
                return this.inquiryTimeField;
            }
            set {
                this.inquiryTimeField = value;
            }
        }
    }
}
