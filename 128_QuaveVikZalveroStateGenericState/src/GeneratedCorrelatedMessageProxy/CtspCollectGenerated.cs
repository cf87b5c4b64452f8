namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCorrelatedMessageProxy {
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class CaseType : ComplexObjectType {
        
        private string caseTrackingIDField;
        
        private string messageNumberField;
        
        private string organizationORIIDField;
        
        private string courtORIIDField;
        
        private string fileNumberField;
        
        private string fileDescriptionField;
        
        private string oriDescriptionField;
        
        private string dateOfEntryField;
        
        private string recordExpirationDateField;
        
        private string fileSubField;
        
        private string nCICRecordNumberField;
        
        private string agencyNotificationIndicatorField;
        
        private string miscCaseInfoTextField;
        
        private string dateOfRecoveryField;
        
        private string recoveringAgencyCaseTrackingIDField;
        
        private string recoveringAgencyIdentifierField;
        
        private string recoveringLocationField;
        
        private string locationHeldField;
        
        private string linkageAgencyTextField;
        
        private string linkageAgencyIDField;
        
        private string linkageRecordIDField;
        
        private string caseRelationInfoField;
        
        private ActivityType activityDetailsField;
        
        private RecipientType recipientsField;
        
        private string notifiedORIIDsField;
        
        private CaveatTextType[] caveatTextField;
        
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
        public string CourtORIID {
            get {
                return this.courtORIIDField;
            }
            set {
                this.courtORIIDField = value;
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
        public string FileDescription {
            get {
                return this.fileDescriptionField;
            }
            set {
                this.fileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string OriDescription {
            get {
                return this.oriDescriptionField;
            }
            set {
                this.oriDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
        
        /// <remarks/>
        public string RecordExpirationDate {
            get {
                return this.recordExpirationDateField;
            }
            set {
                this.recordExpirationDateField = value;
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
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        public string AgencyNotificationIndicator {
            get {
                return this.agencyNotificationIndicatorField;
            }
            set {
                this.agencyNotificationIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string MiscCaseInfoText {
            get {
                return this.miscCaseInfoTextField;
            }
            set {
                this.miscCaseInfoTextField = value;
            }
        }
        
        /// <remarks/>
        public string DateOfRecovery {
            get {
                return this.dateOfRecoveryField;
            }
            set {
                this.dateOfRecoveryField = value;
            }
        }
        
        /// <remarks/>
        public string RecoveringAgencyCaseTrackingID {
            get {
                return this.recoveringAgencyCaseTrackingIDField;
            }
            set {
                this.recoveringAgencyCaseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        public string RecoveringAgencyIdentifier {
            get {
                return this.recoveringAgencyIdentifierField;
            }
            set {
                this.recoveringAgencyIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public string RecoveringLocation {
            get {
                return this.recoveringLocationField;
            }
            set {
                this.recoveringLocationField = value;
            }
        }
        
        /// <remarks/>
        public string LocationHeld {
            get {
                return this.locationHeldField;
            }
            set {
                this.locationHeldField = value;
            }
        }
        
        /// <remarks/>
        public string LinkageAgencyText {
            get {
                return this.linkageAgencyTextField;
            }
            set {
                this.linkageAgencyTextField = value;
            }
        }
        
        /// <remarks/>
        public string LinkageAgencyID {
            get {
                return this.linkageAgencyIDField;
            }
            set {
                this.linkageAgencyIDField = value;
            }
        }
        
        /// <remarks/>
        public string LinkageRecordID {
            get {
                return this.linkageRecordIDField;
            }
            set {
                this.linkageRecordIDField = value;
            }
        }
        
        /// <remarks/>
        public string CaseRelationInfo {
            get {
                return this.caseRelationInfoField;
            }
            set {
                this.caseRelationInfoField = value;
            }
        }
        
        /// <remarks/>
        public ActivityType ActivityDetails {
            get {
                return this.activityDetailsField;
            }
            set {
                this.activityDetailsField = value;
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
        
        /// <remarks/>
        public string NotifiedORIIDs {
            get {
                return this.notifiedORIIDsField;
            }
            set {
                this.notifiedORIIDsField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [System.Xml.Serialization.XmlInclude(typeof(EvaluationType))]
    public partial class ActivityType : ComplexObjectType {
        
        private string activityType1Field;
        
        private string activityDateField;
        
        private string activityDateTextField;
        
        private string activityTypeCodeField;
        
        private string activityTypeTextField;
        
        private string activityDescriptionField;
        
        private string activityTimeField;
        
        private string expirationDateField;
        
        private string activityValidationDateField;
        
        private string activityValidationTextField;
        
        private string activityPasswordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActivityType")]
        public string ActivityType1 {
            get {
                return this.activityType1Field;
            }
            set {
                this.activityType1Field = value;
            }
        }
        
        /// <remarks/>
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        /// <remarks/>
        public string ActivityDateText {
            get {
                return this.activityDateTextField;
            }
            set {
                this.activityDateTextField = value;
            }
        }
        
        /// <remarks/>
        public string ActivityTypeCode {
            get {
                return this.activityTypeCodeField;
            }
            set {
                this.activityTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ActivityTypeText {
            get {
                return this.activityTypeTextField;
            }
            set {
                this.activityTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ActivityDescription {
            get {
                return this.activityDescriptionField;
            }
            set {
                this.activityDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string ActivityTime {
            get {
                return this.activityTimeField;
            }
            set {
                this.activityTimeField = value;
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
        public string ActivityValidationDate {
            get {
                return this.activityValidationDateField;
            }
            set {
                this.activityValidationDateField = value;
            }
        }
        
        /// <remarks/>
        public string ActivityValidationText {
            get {
                return this.activityValidationTextField;
            }
            set {
                this.activityValidationTextField = value;
            }
        }
        
        /// <remarks/>
        public string ActivityPassword {
            get {
                return this.activityPasswordField;
            }
            set {
                this.activityPasswordField = value;
            }
        }
    }
    
    
}
