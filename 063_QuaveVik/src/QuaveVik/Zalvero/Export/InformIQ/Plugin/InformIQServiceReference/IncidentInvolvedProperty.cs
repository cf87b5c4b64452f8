namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IncidentInvolvedProperty", Namespace="http://quavevik.example/IQ/2012/8")]
    public class IncidentInvolvedProperty : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestsMadeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutomaticWeaponField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DamageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DamageTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReceiptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReleasedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentPropertyCurrentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LinkageLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICEnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NonReportableFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifiedInsuranceCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OffenseCompletedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherJurisdictionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherOwnerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerNotifiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PersonNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PrimaryOffenseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Property PropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RecoveredQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RelatedToLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplementCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> VehicleNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> VictimNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovingOfficerName {
            get {
                return this.ApprovingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ApprovingOfficerNameField, value) != true)) {
                    this.ApprovingOfficerNameField = value;
                    this.RaisePropertyChanged("ApprovingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestsMade {
            get {
                return this.ArrestsMadeField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestsMadeField, value) != true)) {
                    this.ArrestsMadeField = value;
                    this.RaisePropertyChanged("ArrestsMade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AutomaticWeapon {
            get {
                return this.AutomaticWeaponField;
            }
            set {
                if ((object.ReferenceEquals(this.AutomaticWeaponField, value) != true)) {
                    this.AutomaticWeaponField = value;
                    this.RaisePropertyChanged("AutomaticWeapon");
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
        public string Damage {
            get {
                return this.DamageField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageField, value) != true)) {
                    this.DamageField = value;
                    this.RaisePropertyChanged("Damage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageText {
            get {
                return this.DamageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageTextField, value) != true)) {
                    this.DamageTextField = value;
                    this.RaisePropertyChanged("DamageText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateApproved {
            get {
                return this.DateApprovedField;
            }
            set {
                if ((this.DateApprovedField.Equals(value) != true)) {
                    this.DateApprovedField = value;
                    this.RaisePropertyChanged("DateApproved");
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
        public System.Nullable<System.DateTime> DateReceipt {
            get {
                return this.DateReceiptField;
            }
            set {
                if ((this.DateReceiptField.Equals(value) != true)) {
                    this.DateReceiptField = value;
                    this.RaisePropertyChanged("DateReceipt");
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
        public System.Nullable<System.DateTime> DateTimeNotified {
            get {
                return this.DateTimeNotifiedField;
            }
            set {
                if ((this.DateTimeNotifiedField.Equals(value) != true)) {
                    this.DateTimeNotifiedField = value;
                    this.RaisePropertyChanged("DateTimeNotified");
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
        public string FirearmColor {
            get {
                return this.FirearmColorField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmColorField, value) != true)) {
                    this.FirearmColorField = value;
                    this.RaisePropertyChanged("FirearmColor");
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
        public System.Nullable<int> IncidentLink {
            get {
                return this.IncidentLinkField;
            }
            set {
                if ((this.IncidentLinkField.Equals(value) != true)) {
                    this.IncidentLinkField = value;
                    this.RaisePropertyChanged("IncidentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink {
            get {
                return this.IncidentOffenseLinkField;
            }
            set {
                if ((this.IncidentOffenseLinkField.Equals(value) != true)) {
                    this.IncidentOffenseLinkField = value;
                    this.RaisePropertyChanged("IncidentOffenseLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentPropertyCurrentLink {
            get {
                return this.IncidentPropertyCurrentLinkField;
            }
            set {
                if ((this.IncidentPropertyCurrentLinkField.Equals(value) != true)) {
                    this.IncidentPropertyCurrentLinkField = value;
                    this.RaisePropertyChanged("IncidentPropertyCurrentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentPropertyLink {
            get {
                return this.IncidentPropertyLinkField;
            }
            set {
                if ((this.IncidentPropertyLinkField.Equals(value) != true)) {
                    this.IncidentPropertyLinkField = value;
                    this.RaisePropertyChanged("IncidentPropertyLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LinkageLink {
            get {
                return this.LinkageLinkField;
            }
            set {
                if ((this.LinkageLinkField.Equals(value) != true)) {
                    this.LinkageLinkField = value;
                    this.RaisePropertyChanged("LinkageLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterAddressLink {
            get {
                return this.MasterAddressLinkField;
            }
            set {
                if ((this.MasterAddressLinkField.Equals(value) != true)) {
                    this.MasterAddressLinkField = value;
                    this.RaisePropertyChanged("MasterAddressLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterPropertyLink {
            get {
                return this.MasterPropertyLinkField;
            }
            set {
                if ((this.MasterPropertyLinkField.Equals(value) != true)) {
                    this.MasterPropertyLinkField = value;
                    this.RaisePropertyChanged("MasterPropertyLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICEnteredBy {
            get {
                return this.NCICEnteredByField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICEnteredByField, value) != true)) {
                    this.NCICEnteredByField = value;
                    this.RaisePropertyChanged("NCICEnteredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NonReportableFlag {
            get {
                return this.NonReportableFlagField;
            }
            set {
                if ((this.NonReportableFlagField.Equals(value) != true)) {
                    this.NonReportableFlagField = value;
                    this.RaisePropertyChanged("NonReportableFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifiedInsuranceCompany {
            get {
                return this.NotifiedInsuranceCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifiedInsuranceCompanyField, value) != true)) {
                    this.NotifiedInsuranceCompanyField = value;
                    this.RaisePropertyChanged("NotifiedInsuranceCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass {
            get {
                return this.OffenseClassField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClassField, value) != true)) {
                    this.OffenseClassField = value;
                    this.RaisePropertyChanged("OffenseClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OffenseCompletedFlag {
            get {
                return this.OffenseCompletedFlagField;
            }
            set {
                if ((this.OffenseCompletedFlagField.Equals(value) != true)) {
                    this.OffenseCompletedFlagField = value;
                    this.RaisePropertyChanged("OffenseCompletedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTractCode {
            get {
                return this.OffenseTractCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTractCodeField, value) != true)) {
                    this.OffenseTractCodeField = value;
                    this.RaisePropertyChanged("OffenseTractCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherJurisdictionFlag {
            get {
                return this.OtherJurisdictionFlagField;
            }
            set {
                if ((this.OtherJurisdictionFlagField.Equals(value) != true)) {
                    this.OtherJurisdictionFlagField = value;
                    this.RaisePropertyChanged("OtherJurisdictionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherOwnerFlag {
            get {
                return this.OtherOwnerFlagField;
            }
            set {
                if ((this.OtherOwnerFlagField.Equals(value) != true)) {
                    this.OtherOwnerFlagField = value;
                    this.RaisePropertyChanged("OtherOwnerFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerNotifiedBy {
            get {
                return this.OwnerNotifiedByField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerNotifiedByField, value) != true)) {
                    this.OwnerNotifiedByField = value;
                    this.RaisePropertyChanged("OwnerNotifiedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonCode {
            get {
                return this.PersonCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonCodeField, value) != true)) {
                    this.PersonCodeField = value;
                    this.RaisePropertyChanged("PersonCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PersonNumber {
            get {
                return this.PersonNumberField;
            }
            set {
                if ((this.PersonNumberField.Equals(value) != true)) {
                    this.PersonNumberField = value;
                    this.RaisePropertyChanged("PersonNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonText {
            get {
                return this.PersonTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonTextField, value) != true)) {
                    this.PersonTextField = value;
                    this.RaisePropertyChanged("PersonText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PrimaryOffenseFlag {
            get {
                return this.PrimaryOffenseFlagField;
            }
            set {
                if ((this.PrimaryOffenseFlagField.Equals(value) != true)) {
                    this.PrimaryOffenseFlagField = value;
                    this.RaisePropertyChanged("PrimaryOffenseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Property Property {
            get {
                return this.PropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyField, value) != true)) {
                    this.PropertyField = value;
                    this.RaisePropertyChanged("Property");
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
        public System.Nullable<int> RecoveredQuantity {
            get {
                return this.RecoveredQuantityField;
            }
            set {
                if ((this.RecoveredQuantityField.Equals(value) != true)) {
                    this.RecoveredQuantityField = value;
                    this.RaisePropertyChanged("RecoveredQuantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveryText {
            get {
                return this.RecoveryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveryTextField, value) != true)) {
                    this.RecoveryTextField = value;
                    this.RaisePropertyChanged("RecoveryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedTo {
            get {
                return this.RelatedToField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedToField, value) != true)) {
                    this.RelatedToField = value;
                    this.RaisePropertyChanged("RelatedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RelatedToLink {
            get {
                return this.RelatedToLinkField;
            }
            set {
                if ((this.RelatedToLinkField.Equals(value) != true)) {
                    this.RelatedToLinkField = value;
                    this.RaisePropertyChanged("RelatedToLink");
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
        public string StatuteCode1 {
            get {
                return this.StatuteCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode1Field, value) != true)) {
                    this.StatuteCode1Field = value;
                    this.RaisePropertyChanged("StatuteCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText1 {
            get {
                return this.StatuteText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText1Field, value) != true)) {
                    this.StatuteText1Field = value;
                    this.RaisePropertyChanged("StatuteText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupplementCaseNumber {
            get {
                return this.SupplementCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplementCaseNumberField, value) != true)) {
                    this.SupplementCaseNumberField = value;
                    this.RaisePropertyChanged("SupplementCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SupplementFlag {
            get {
                return this.SupplementFlagField;
            }
            set {
                if ((this.SupplementFlagField.Equals(value) != true)) {
                    this.SupplementFlagField = value;
                    this.RaisePropertyChanged("SupplementFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber {
            get {
                return this.SuspectNumberField;
            }
            set {
                if ((this.SuspectNumberField.Equals(value) != true)) {
                    this.SuspectNumberField = value;
                    this.RaisePropertyChanged("SuspectNumber");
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
        public string UCRCode1 {
            get {
                return this.UCRCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode1Field, value) != true)) {
                    this.UCRCode1Field = value;
                    this.RaisePropertyChanged("UCRCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText1 {
            get {
                return this.UCRText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText1Field, value) != true)) {
                    this.UCRText1Field = value;
                    this.RaisePropertyChanged("UCRText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDispositionText {
            get {
                return this.VehicleDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDispositionTextField, value) != true)) {
                    this.VehicleDispositionTextField = value;
                    this.RaisePropertyChanged("VehicleDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> VehicleNumber {
            get {
                return this.VehicleNumberField;
            }
            set {
                if ((this.VehicleNumberField.Equals(value) != true)) {
                    this.VehicleNumberField = value;
                    this.RaisePropertyChanged("VehicleNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> VictimNumber {
            get {
                return this.VictimNumberField;
            }
            set {
                if ((this.VictimNumberField.Equals(value) != true)) {
                    this.VictimNumberField = value;
                    this.RaisePropertyChanged("VictimNumber");
                }
            }
        }
    }
}
