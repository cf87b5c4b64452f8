namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Warrant", Namespace="http://acme.example/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class Warrant : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedToORIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssociatedCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssociatedNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssociatedNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssociatedNumberType1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssociatedNumberType2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantAttachment[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BeatCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BeatTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BondAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CJISNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantChargeInfo[] ChargesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityWarrantCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityWarrantDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplainantOrganizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplainantOrganizationORIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplainantPersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCancelledLocallyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateIssuedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReturnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateServedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStatesWarrantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateUnservableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateUpdatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateViolationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantDisposition DispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionStatusText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistrictJusticeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtraditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtraditionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileControlNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> FineAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowReceivedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowReceivedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowServedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowServedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantInvolvedPerson[] InvolvedPeopleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantInvolvedVehicle[] InvolvedVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IssuedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkingAgencyIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkingCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MNCISField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MNCISNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NCICFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantNarrative[] NarrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifyOriginatingAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerDivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OfficerInformationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PickupLimitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantServiceAttempt[] ServiceAttemptsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantSuspect SuspectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> TotalBailAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TransmitToStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WarrantInactiveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarrantLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WarrantServedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantTypeTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArrestFlag {
            get {
                return this.ArrestFlagField;
            }
            set {
                if ((this.ArrestFlagField.Equals(value) != true)) {
                    this.ArrestFlagField = value;
                    this.RaisePropertyChanged("ArrestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignedToORI {
            get {
                return this.AssignedToORIField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedToORIField, value) != true)) {
                    this.AssignedToORIField = value;
                    this.RaisePropertyChanged("AssignedToORI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedCaseNumber {
            get {
                return this.AssociatedCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedCaseNumberField, value) != true)) {
                    this.AssociatedCaseNumberField = value;
                    this.RaisePropertyChanged("AssociatedCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedNumber1 {
            get {
                return this.AssociatedNumber1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedNumber1Field, value) != true)) {
                    this.AssociatedNumber1Field = value;
                    this.RaisePropertyChanged("AssociatedNumber1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedNumber2 {
            get {
                return this.AssociatedNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedNumber2Field, value) != true)) {
                    this.AssociatedNumber2Field = value;
                    this.RaisePropertyChanged("AssociatedNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedNumberType1 {
            get {
                return this.AssociatedNumberType1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedNumberType1Field, value) != true)) {
                    this.AssociatedNumberType1Field = value;
                    this.RaisePropertyChanged("AssociatedNumberType1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedNumberType2 {
            get {
                return this.AssociatedNumberType2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedNumberType2Field, value) != true)) {
                    this.AssociatedNumberType2Field = value;
                    this.RaisePropertyChanged("AssociatedNumberType2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantAttachment[] Attachments {
            get {
                return this.AttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentsField, value) != true)) {
                    this.AttachmentsField = value;
                    this.RaisePropertyChanged("Attachments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BeatCode {
            get {
                return this.BeatCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BeatCodeField, value) != true)) {
                    this.BeatCodeField = value;
                    this.RaisePropertyChanged("BeatCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BeatText {
            get {
                return this.BeatTextField;
            }
            set {
                if ((object.ReferenceEquals(this.BeatTextField, value) != true)) {
                    this.BeatTextField = value;
                    this.RaisePropertyChanged("BeatText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> BondAmount {
            get {
                return this.BondAmountField;
            }
            set {
                if ((this.BondAmountField.Equals(value) != true)) {
                    this.BondAmountField = value;
                    this.RaisePropertyChanged("BondAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CJISNumber {
            get {
                return this.CJISNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CJISNumberField, value) != true)) {
                    this.CJISNumberField = value;
                    this.RaisePropertyChanged("CJISNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantChargeInfo[] Charges {
            get {
                return this.ChargesField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargesField, value) != true)) {
                    this.ChargesField = value;
                    this.RaisePropertyChanged("Charges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityWarrantCode {
            get {
                return this.CityWarrantCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CityWarrantCodeField, value) != true)) {
                    this.CityWarrantCodeField = value;
                    this.RaisePropertyChanged("CityWarrantCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityWarrantDescription {
            get {
                return this.CityWarrantDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CityWarrantDescriptionField, value) != true)) {
                    this.CityWarrantDescriptionField = value;
                    this.RaisePropertyChanged("CityWarrantDescription");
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
        public string ComplainantOrganization {
            get {
                return this.ComplainantOrganizationField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplainantOrganizationField, value) != true)) {
                    this.ComplainantOrganizationField = value;
                    this.RaisePropertyChanged("ComplainantOrganization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplainantOrganizationORI {
            get {
                return this.ComplainantOrganizationORIField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplainantOrganizationORIField, value) != true)) {
                    this.ComplainantOrganizationORIField = value;
                    this.RaisePropertyChanged("ComplainantOrganizationORI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplainantPerson {
            get {
                return this.ComplainantPersonField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplainantPersonField, value) != true)) {
                    this.ComplainantPersonField = value;
                    this.RaisePropertyChanged("ComplainantPerson");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCancelledLocally {
            get {
                return this.DateCancelledLocallyField;
            }
            set {
                if ((this.DateCancelledLocallyField.Equals(value) != true)) {
                    this.DateCancelledLocallyField = value;
                    this.RaisePropertyChanged("DateCancelledLocally");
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
        public System.Nullable<System.DateTime> DateIssued {
            get {
                return this.DateIssuedField;
            }
            set {
                if ((this.DateIssuedField.Equals(value) != true)) {
                    this.DateIssuedField = value;
                    this.RaisePropertyChanged("DateIssued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReceived {
            get {
                return this.DateReceivedField;
            }
            set {
                if ((this.DateReceivedField.Equals(value) != true)) {
                    this.DateReceivedField = value;
                    this.RaisePropertyChanged("DateReceived");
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
        public System.Nullable<System.DateTime> DateServed {
            get {
                return this.DateServedField;
            }
            set {
                if ((this.DateServedField.Equals(value) != true)) {
                    this.DateServedField = value;
                    this.RaisePropertyChanged("DateServed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateStatesWarrant {
            get {
                return this.DateStatesWarrantField;
            }
            set {
                if ((this.DateStatesWarrantField.Equals(value) != true)) {
                    this.DateStatesWarrantField = value;
                    this.RaisePropertyChanged("DateStatesWarrant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateUnservable {
            get {
                return this.DateUnservableField;
            }
            set {
                if ((this.DateUnservableField.Equals(value) != true)) {
                    this.DateUnservableField = value;
                    this.RaisePropertyChanged("DateUnservable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateUpdated {
            get {
                return this.DateUpdatedField;
            }
            set {
                if ((object.ReferenceEquals(this.DateUpdatedField, value) != true)) {
                    this.DateUpdatedField = value;
                    this.RaisePropertyChanged("DateUpdated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateViolation {
            get {
                return this.DateViolationField;
            }
            set {
                if ((this.DateViolationField.Equals(value) != true)) {
                    this.DateViolationField = value;
                    this.RaisePropertyChanged("DateViolation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantDisposition Disposition {
            get {
                return this.DispositionField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionField, value) != true)) {
                    this.DispositionField = value;
                    this.RaisePropertyChanged("Disposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionStatusCode {
            get {
                return this.DispositionStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionStatusCodeField, value) != true)) {
                    this.DispositionStatusCodeField = value;
                    this.RaisePropertyChanged("DispositionStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionStatusText1 {
            get {
                return this.DispositionStatusText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionStatusText1Field, value) != true)) {
                    this.DispositionStatusText1Field = value;
                    this.RaisePropertyChanged("DispositionStatusText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistrictJusticeNumber {
            get {
                return this.DistrictJusticeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictJusticeNumberField, value) != true)) {
                    this.DistrictJusticeNumberField = value;
                    this.RaisePropertyChanged("DistrictJusticeNumber");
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
        public string EntryLevel {
            get {
                return this.EntryLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryLevelField, value) != true)) {
                    this.EntryLevelField = value;
                    this.RaisePropertyChanged("EntryLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Extradition {
            get {
                return this.ExtraditionField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtraditionField, value) != true)) {
                    this.ExtraditionField = value;
                    this.RaisePropertyChanged("Extradition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtraditionStatus {
            get {
                return this.ExtraditionStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtraditionStatusField, value) != true)) {
                    this.ExtraditionStatusField = value;
                    this.RaisePropertyChanged("ExtraditionStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileControlNumber {
            get {
                return this.FileControlNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FileControlNumberField, value) != true)) {
                    this.FileControlNumberField = value;
                    this.RaisePropertyChanged("FileControlNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> FineAmount {
            get {
                return this.FineAmountField;
            }
            set {
                if ((this.FineAmountField.Equals(value) != true)) {
                    this.FineAmountField = value;
                    this.RaisePropertyChanged("FineAmount");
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
        public string HowReceivedCode {
            get {
                return this.HowReceivedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HowReceivedCodeField, value) != true)) {
                    this.HowReceivedCodeField = value;
                    this.RaisePropertyChanged("HowReceivedCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowReceivedText {
            get {
                return this.HowReceivedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HowReceivedTextField, value) != true)) {
                    this.HowReceivedTextField = value;
                    this.RaisePropertyChanged("HowReceivedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowServedCode {
            get {
                return this.HowServedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HowServedCodeField, value) != true)) {
                    this.HowServedCodeField = value;
                    this.RaisePropertyChanged("HowServedCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowServedText {
            get {
                return this.HowServedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HowServedTextField, value) != true)) {
                    this.HowServedTextField = value;
                    this.RaisePropertyChanged("HowServedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantInvolvedPerson[] InvolvedPeople {
            get {
                return this.InvolvedPeopleField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedPeopleField, value) != true)) {
                    this.InvolvedPeopleField = value;
                    this.RaisePropertyChanged("InvolvedPeople");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantInvolvedVehicle[] InvolvedVehicles {
            get {
                return this.InvolvedVehiclesField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedVehiclesField, value) != true)) {
                    this.InvolvedVehiclesField = value;
                    this.RaisePropertyChanged("InvolvedVehicles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IssuedBy {
            get {
                return this.IssuedByField;
            }
            set {
                if ((object.ReferenceEquals(this.IssuedByField, value) != true)) {
                    this.IssuedByField = value;
                    this.RaisePropertyChanged("IssuedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkingAgencyIdentification {
            get {
                return this.LinkingAgencyIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkingAgencyIdentificationField, value) != true)) {
                    this.LinkingAgencyIdentificationField = value;
                    this.RaisePropertyChanged("LinkingAgencyIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkingCaseNumber {
            get {
                return this.LinkingCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkingCaseNumberField, value) != true)) {
                    this.LinkingCaseNumberField = value;
                    this.RaisePropertyChanged("LinkingCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MNCIS {
            get {
                return this.MNCISField;
            }
            set {
                if ((object.ReferenceEquals(this.MNCISField, value) != true)) {
                    this.MNCISField = value;
                    this.RaisePropertyChanged("MNCIS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MNCISNumber {
            get {
                return this.MNCISNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MNCISNumberField, value) != true)) {
                    this.MNCISNumberField = value;
                    this.RaisePropertyChanged("MNCISNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NCICFlag {
            get {
                return this.NCICFlagField;
            }
            set {
                if ((this.NCICFlagField.Equals(value) != true)) {
                    this.NCICFlagField = value;
                    this.RaisePropertyChanged("NCICFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantNarrative[] Narratives {
            get {
                return this.NarrativesField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativesField, value) != true)) {
                    this.NarrativesField = value;
                    this.RaisePropertyChanged("Narratives");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifyOriginatingAgency {
            get {
                return this.NotifyOriginatingAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifyOriginatingAgencyField, value) != true)) {
                    this.NotifyOriginatingAgencyField = value;
                    this.RaisePropertyChanged("NotifyOriginatingAgency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerDivision {
            get {
                return this.OfficerDivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerDivisionField, value) != true)) {
                    this.OfficerDivisionField = value;
                    this.RaisePropertyChanged("OfficerDivision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerIdentification {
            get {
                return this.OfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdentificationField, value) != true)) {
                    this.OfficerIdentificationField = value;
                    this.RaisePropertyChanged("OfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OfficerInformationLink {
            get {
                return this.OfficerInformationLinkField;
            }
            set {
                if ((this.OfficerInformationLinkField.Equals(value) != true)) {
                    this.OfficerInformationLinkField = value;
                    this.RaisePropertyChanged("OfficerInformationLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerName {
            get {
                return this.OfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerNameField, value) != true)) {
                    this.OfficerNameField = value;
                    this.RaisePropertyChanged("OfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PickupLimits {
            get {
                return this.PickupLimitsField;
            }
            set {
                if ((object.ReferenceEquals(this.PickupLimitsField, value) != true)) {
                    this.PickupLimitsField = value;
                    this.RaisePropertyChanged("PickupLimits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SequenceNumber {
            get {
                return this.SequenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceNumberField, value) != true)) {
                    this.SequenceNumberField = value;
                    this.RaisePropertyChanged("SequenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantServiceAttempt[] ServiceAttempts {
            get {
                return this.ServiceAttemptsField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceAttemptsField, value) != true)) {
                    this.ServiceAttemptsField = value;
                    this.RaisePropertyChanged("ServiceAttempts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantSuspect Suspect {
            get {
                return this.SuspectField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectField, value) != true)) {
                    this.SuspectField = value;
                    this.RaisePropertyChanged("Suspect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TableID {
            get {
                return this.TableIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TableIDField, value) != true)) {
                    this.TableIDField = value;
                    this.RaisePropertyChanged("TableID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> TotalBailAmount {
            get {
                return this.TotalBailAmountField;
            }
            set {
                if ((this.TotalBailAmountField.Equals(value) != true)) {
                    this.TotalBailAmountField = value;
                    this.RaisePropertyChanged("TotalBailAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TransmitToState {
            get {
                return this.TransmitToStateField;
            }
            set {
                if ((this.TransmitToStateField.Equals(value) != true)) {
                    this.TransmitToStateField = value;
                    this.RaisePropertyChanged("TransmitToState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WarrantInactiveFlag {
            get {
                return this.WarrantInactiveFlagField;
            }
            set {
                if ((this.WarrantInactiveFlagField.Equals(value) != true)) {
                    this.WarrantInactiveFlagField = value;
                    this.RaisePropertyChanged("WarrantInactiveFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarrantLink {
            get {
                return this.WarrantLinkField;
            }
            set {
                if ((this.WarrantLinkField.Equals(value) != true)) {
                    this.WarrantLinkField = value;
                    this.RaisePropertyChanged("WarrantLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantNumber {
            get {
                return this.WarrantNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantNumberField, value) != true)) {
                    this.WarrantNumberField = value;
                    this.RaisePropertyChanged("WarrantNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WarrantServedFlag {
            get {
                return this.WarrantServedFlagField;
            }
            set {
                if ((this.WarrantServedFlagField.Equals(value) != true)) {
                    this.WarrantServedFlagField = value;
                    this.RaisePropertyChanged("WarrantServedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantTypeCode {
            get {
                return this.WarrantTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantTypeCodeField, value) != true)) {
                    this.WarrantTypeCodeField = value;
                    this.RaisePropertyChanged("WarrantTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantTypeText {
            get {
                return this.WarrantTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantTypeTextField, value) != true)) {
                    this.WarrantTypeTextField = value;
                    this.RaisePropertyChanged("WarrantTypeText");
                }
            }
        }
    }
}
