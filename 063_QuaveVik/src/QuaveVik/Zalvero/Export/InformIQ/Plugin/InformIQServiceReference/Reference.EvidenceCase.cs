namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvidenceCase", Namespace="http://quavevik.com/IQ/2012/8")]
    public class EvidenceCase : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BC128Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseLockPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseLockedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CaseLockedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CaseLockedOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCourtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCodeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCourtTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DivisionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DivisionTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryOfficerField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EntryTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EvidenceCasesLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EvidenceLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExternalSystemKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HasSuppTableField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabCaseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabCaseKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotificationMessageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseCityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OffenseTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseZipField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SectionCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SectionTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TransferBatchField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User4Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User5Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User6Field;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficerIdentification {
            get {
                return this.AssistingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficerIdentificationField, value) != true)) {
                    this.AssistingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("AssistingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficerName {
            get {
                return this.AssistingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficerNameField, value) != true)) {
                    this.AssistingOfficerNameField = value;
                    this.RaisePropertyChanged("AssistingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BC128 {
            get {
                return this.BC128Field;
            }
            set {
                if ((object.ReferenceEquals(this.BC128Field, value) != true)) {
                    this.BC128Field = value;
                    this.RaisePropertyChanged("BC128");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Barcode {
            get {
                return this.BarcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BarcodeField, value) != true)) {
                    this.BarcodeField = value;
                    this.RaisePropertyChanged("Barcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseLockPassword {
            get {
                return this.CaseLockPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseLockPasswordField, value) != true)) {
                    this.CaseLockPasswordField = value;
                    this.RaisePropertyChanged("CaseLockPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseLockedBy {
            get {
                return this.CaseLockedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseLockedByField, value) != true)) {
                    this.CaseLockedByField = value;
                    this.RaisePropertyChanged("CaseLockedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CaseLockedFlag {
            get {
                return this.CaseLockedFlagField;
            }
            set {
                if ((this.CaseLockedFlagField.Equals(value) != true)) {
                    this.CaseLockedFlagField = value;
                    this.RaisePropertyChanged("CaseLockedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CaseLockedOn {
            get {
                return this.CaseLockedOnField;
            }
            set {
                if ((this.CaseLockedOnField.Equals(value) != true)) {
                    this.CaseLockedOnField = value;
                    this.RaisePropertyChanged("CaseLockedOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseNumber {
            get {
                return this.CaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseNumberField, value) != true)) {
                    this.CaseNumberField = value;
                    this.RaisePropertyChanged("CaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseText {
            get {
                return this.CaseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseTextField, value) != true)) {
                    this.CaseTextField = value;
                    this.RaisePropertyChanged("CaseText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentsField, value) != true)) {
                    this.CommentsField = value;
                    this.RaisePropertyChanged("Comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCourt {
            get {
                return this.DateCourtField;
            }
            set {
                if ((this.DateCourtField.Equals(value) != true)) {
                    this.DateCourtField = value;
                    this.RaisePropertyChanged("DateCourt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDisposition {
            get {
                return this.DateDispositionField;
            }
            set {
                if ((this.DateDispositionField.Equals(value) != true)) {
                    this.DateDispositionField = value;
                    this.RaisePropertyChanged("DateDisposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateExpiration {
            get {
                return this.DateExpirationField;
            }
            set {
                if ((this.DateExpirationField.Equals(value) != true)) {
                    this.DateExpirationField = value;
                    this.RaisePropertyChanged("DateExpiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode1 {
            get {
                return this.DepartmentCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode1Field, value) != true)) {
                    this.DepartmentCode1Field = value;
                    this.RaisePropertyChanged("DepartmentCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCode {
            get {
                return this.DispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCodeField, value) != true)) {
                    this.DispositionCodeField = value;
                    this.RaisePropertyChanged("DispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCodeText {
            get {
                return this.DispositionCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCodeTextField, value) != true)) {
                    this.DispositionCodeTextField = value;
                    this.RaisePropertyChanged("DispositionCodeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCourtText {
            get {
                return this.DispositionCourtTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCourtTextField, value) != true)) {
                    this.DispositionCourtTextField = value;
                    this.RaisePropertyChanged("DispositionCourtText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Division {
            get {
                return this.DivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.DivisionField, value) != true)) {
                    this.DivisionField = value;
                    this.RaisePropertyChanged("Division");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DivisionText {
            get {
                return this.DivisionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DivisionTextField, value) != true)) {
                    this.DivisionTextField = value;
                    this.RaisePropertyChanged("DivisionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedBy {
            get {
                return this.EditedByField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedByField, value) != true)) {
                    this.EditedByField = value;
                    this.RaisePropertyChanged("EditedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedLocation {
            get {
                return this.EditedLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedLocationField, value) != true)) {
                    this.EditedLocationField = value;
                    this.RaisePropertyChanged("EditedLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredBy {
            get {
                return this.EnteredByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredByField, value) != true)) {
                    this.EnteredByField = value;
                    this.RaisePropertyChanged("EnteredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredLocation {
            get {
                return this.EnteredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredLocationField, value) != true)) {
                    this.EnteredLocationField = value;
                    this.RaisePropertyChanged("EnteredLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntryOfficer {
            get {
                return this.EntryOfficerField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryOfficerField, value) != true)) {
                    this.EntryOfficerField = value;
                    this.RaisePropertyChanged("EntryOfficer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EntryTime {
            get {
                return this.EntryTimeField;
            }
            set {
                if ((this.EntryTimeField.Equals(value) != true)) {
                    this.EntryTimeField = value;
                    this.RaisePropertyChanged("EntryTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EvidenceCasesLink {
            get {
                return this.EvidenceCasesLinkField;
            }
            set {
                if ((this.EvidenceCasesLinkField.Equals(value) != true)) {
                    this.EvidenceCasesLinkField = value;
                    this.RaisePropertyChanged("EvidenceCasesLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EvidenceLink {
            get {
                return this.EvidenceLinkField;
            }
            set {
                if ((this.EvidenceLinkField.Equals(value) != true)) {
                    this.EvidenceLinkField = value;
                    this.RaisePropertyChanged("EvidenceLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalSystemKey {
            get {
                return this.ExternalSystemKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.ExternalSystemKeyField, value) != true)) {
                    this.ExternalSystemKeyField = value;
                    this.RaisePropertyChanged("ExternalSystemKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FolderLink {
            get {
                return this.FolderLinkField;
            }
            set {
                if ((this.FolderLinkField.Equals(value) != true)) {
                    this.FolderLinkField = value;
                    this.RaisePropertyChanged("FolderLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderNumber {
            get {
                return this.FolderNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderNumberField, value) != true)) {
                    this.FolderNumberField = value;
                    this.RaisePropertyChanged("FolderNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HasSuppTable {
            get {
                return this.HasSuppTableField;
            }
            set {
                if ((object.ReferenceEquals(this.HasSuppTableField, value) != true)) {
                    this.HasSuppTableField = value;
                    this.RaisePropertyChanged("HasSuppTable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabCase {
            get {
                return this.LabCaseField;
            }
            set {
                if ((object.ReferenceEquals(this.LabCaseField, value) != true)) {
                    this.LabCaseField = value;
                    this.RaisePropertyChanged("LabCase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabCaseKey {
            get {
                return this.LabCaseKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.LabCaseKeyField, value) != true)) {
                    this.LabCaseKeyField = value;
                    this.RaisePropertyChanged("LabCaseKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICCode {
            get {
                return this.NCICCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICCodeField, value) != true)) {
                    this.NCICCodeField = value;
                    this.RaisePropertyChanged("NCICCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotificationMessage {
            get {
                return this.NotificationMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.NotificationMessageField, value) != true)) {
                    this.NotificationMessageField = value;
                    this.RaisePropertyChanged("NotificationMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseCity {
            get {
                return this.OffenseCityField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseCityField, value) != true)) {
                    this.OffenseCityField = value;
                    this.RaisePropertyChanged("OffenseCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseLocation {
            get {
                return this.OffenseLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseLocationField, value) != true)) {
                    this.OffenseLocationField = value;
                    this.RaisePropertyChanged("OffenseLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseState {
            get {
                return this.OffenseStateField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseStateField, value) != true)) {
                    this.OffenseStateField = value;
                    this.RaisePropertyChanged("OffenseState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> OffenseTime {
            get {
                return this.OffenseTimeField;
            }
            set {
                if ((this.OffenseTimeField.Equals(value) != true)) {
                    this.OffenseTimeField = value;
                    this.RaisePropertyChanged("OffenseTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseZip {
            get {
                return this.OffenseZipField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseZipField, value) != true)) {
                    this.OffenseZipField = value;
                    this.RaisePropertyChanged("OffenseZip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RMSCaseLink {
            get {
                return this.RMSCaseLinkField;
            }
            set {
                if ((this.RMSCaseLinkField.Equals(value) != true)) {
                    this.RMSCaseLinkField = value;
                    this.RaisePropertyChanged("RMSCaseLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionCode {
            get {
                return this.SectionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionCodeField, value) != true)) {
                    this.SectionCodeField = value;
                    this.RaisePropertyChanged("SectionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionText {
            get {
                return this.SectionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionTextField, value) != true)) {
                    this.SectionTextField = value;
                    this.RaisePropertyChanged("SectionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TransferBatch {
            get {
                return this.TransferBatchField;
            }
            set {
                if ((this.TransferBatchField.Equals(value) != true)) {
                    this.TransferBatchField = value;
                    this.RaisePropertyChanged("TransferBatch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User1 {
            get {
                return this.User1Field;
            }
            set {
                if ((object.ReferenceEquals(this.User1Field, value) != true)) {
                    this.User1Field = value;
                    this.RaisePropertyChanged("User1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User2 {
            get {
                return this.User2Field;
            }
            set {
                if ((object.ReferenceEquals(this.User2Field, value) != true)) {
                    this.User2Field = value;
                    this.RaisePropertyChanged("User2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User3 {
            get {
                return this.User3Field;
            }
            set {
                if ((object.ReferenceEquals(this.User3Field, value) != true)) {
                    this.User3Field = value;
                    this.RaisePropertyChanged("User3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User4 {
            get {
                return this.User4Field;
            }
            set {
                if ((object.ReferenceEquals(this.User4Field, value) != true)) {
                    this.User4Field = value;
                    this.RaisePropertyChanged("User4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User5 {
            get {
                return this.User5Field;
            }
            set {
                if ((object.ReferenceEquals(this.User5Field, value) != true)) {
                    this.User5Field = value;
                    this.RaisePropertyChanged("User5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User6 {
            get {
                return this.User6Field;
            }
            set {
                if ((object.ReferenceEquals(this.User6Field, value) != true)) {
                    this.User6Field = value;
                    this.RaisePropertyChanged("User6");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvidenceCustody", Namespace="http://quavevik.com/IQ/2012/8")]
    public class EvidenceCustody : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReleasedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReturnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EvidenceCustodyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EvidenceLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EvidenceLocationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EvidenceTagNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntelligenceCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IntelligenceMasterLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonReleasedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StorageIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StorageTextField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ActiveFlag {
            get {
                return this.ActiveFlagField;
            }
            set {
                if ((this.ActiveFlagField.Equals(value) != true)) {
                    this.ActiveFlagField = value;
                    this.RaisePropertyChanged("ActiveFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReleased {
            get {
                return this.DateReleasedField;
            }
            set {
                if ((this.DateReleasedField.Equals(value) != true)) {
                    this.DateReleasedField = value;
                    this.RaisePropertyChanged("DateReleased");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReturned {
            get {
                return this.DateReturnedField;
            }
            set {
                if ((this.DateReturnedField.Equals(value) != true)) {
                    this.DateReturnedField = value;
                    this.RaisePropertyChanged("DateReturned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedBy {
            get {
                return this.EditedByField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedByField, value) != true)) {
                    this.EditedByField = value;
                    this.RaisePropertyChanged("EditedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedLocation {
            get {
                return this.EditedLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedLocationField, value) != true)) {
                    this.EditedLocationField = value;
                    this.RaisePropertyChanged("EditedLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredBy {
            get {
                return this.EnteredByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredByField, value) != true)) {
                    this.EnteredByField = value;
                    this.RaisePropertyChanged("EnteredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredLocation {
            get {
                return this.EnteredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredLocationField, value) != true)) {
                    this.EnteredLocationField = value;
                    this.RaisePropertyChanged("EnteredLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EvidenceCustodyLink {
            get {
                return this.EvidenceCustodyLinkField;
            }
            set {
                if ((this.EvidenceCustodyLinkField.Equals(value) != true)) {
                    this.EvidenceCustodyLinkField = value;
                    this.RaisePropertyChanged("EvidenceCustodyLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EvidenceLink {
            get {
                return this.EvidenceLinkField;
            }
            set {
                if ((this.EvidenceLinkField.Equals(value) != true)) {
                    this.EvidenceLinkField = value;
                    this.RaisePropertyChanged("EvidenceLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EvidenceLocationLink {
            get {
                return this.EvidenceLocationLinkField;
            }
            set {
                if ((this.EvidenceLocationLinkField.Equals(value) != true)) {
                    this.EvidenceLocationLinkField = value;
                    this.RaisePropertyChanged("EvidenceLocationLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EvidenceTagNumber {
            get {
                return this.EvidenceTagNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.EvidenceTagNumberField, value) != true)) {
                    this.EvidenceTagNumberField = value;
                    this.RaisePropertyChanged("EvidenceTagNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntelligenceCaseNumber {
            get {
                return this.IntelligenceCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IntelligenceCaseNumberField, value) != true)) {
                    this.IntelligenceCaseNumberField = value;
                    this.RaisePropertyChanged("IntelligenceCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IntelligenceMasterLink {
            get {
                return this.IntelligenceMasterLinkField;
            }
            set {
                if ((this.IntelligenceMasterLinkField.Equals(value) != true)) {
                    this.IntelligenceMasterLinkField = value;
                    this.RaisePropertyChanged("IntelligenceMasterLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentIdentification {
            get {
                return this.ParentIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentIdentificationField, value) != true)) {
                    this.ParentIdentificationField = value;
                    this.RaisePropertyChanged("ParentIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonReleasedCode {
            get {
                return this.ReasonReleasedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonReleasedCodeField, value) != true)) {
                    this.ReasonReleasedCodeField = value;
                    this.RaisePropertyChanged("ReasonReleasedCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedBy {
            get {
                return this.ReleasedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedByField, value) != true)) {
                    this.ReleasedByField = value;
                    this.RaisePropertyChanged("ReleasedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedTo {
            get {
                return this.ReleasedToField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedToField, value) != true)) {
                    this.ReleasedToField = value;
                    this.RaisePropertyChanged("ReleasedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StorageIdentification {
            get {
                return this.StorageIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.StorageIdentificationField, value) != true)) {
                    this.StorageIdentificationField = value;
                    this.RaisePropertyChanged("StorageIdentification");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StorageText {
            get {
                return this.StorageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StorageTextField, value) != true)) {
                    this.StorageTextField = value;
                    this.RaisePropertyChanged("StorageText");
                }
            }
        }
    }
}
