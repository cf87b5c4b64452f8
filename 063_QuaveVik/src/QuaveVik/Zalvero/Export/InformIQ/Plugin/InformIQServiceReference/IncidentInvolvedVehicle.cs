namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IncidentInvolvedVehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    public class IncidentInvolvedVehicle : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AbandonedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaStolenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestsMadeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CJISORINumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClearedNCICByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DamageRecoveryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DamageToVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInventoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICEnteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRecoveredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReleasedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSecuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTowedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DecalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredNCICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredNCICByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> EstimatedDamageValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EvidenceObtainedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FCICNCICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoldForField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoldVehicleTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HowManyArrestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ImpoundedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentVehicleCurrentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceAgentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceCompanyNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsurancePhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsurancePolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InventoryByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InventoryFileFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JurisdictionRecoveredTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JurisdictionStolenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeysinVehicleTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienHolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MethodNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICClearanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifiedOwnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifierPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberStolenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OriginatingReportAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherOwnerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerLesseeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerNotifiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OwnerNotifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnershipVerifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParkingTicketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PotentialMatchIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropulsionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonAuthorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ReceivedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredByIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredByNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredByWhomField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RecoveredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RecoveredPartsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveryAddressSameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> RecoveryValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegistrationAuthorityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegistrationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegistrationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RelatedToLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ReleaseContentsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedByIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ReleasedToOwnerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReposessionAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RepossessionAgencyPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StolenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StolenLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoredAtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplementCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectsVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TabNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TabYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TagTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TeletypeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TheftFromVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TowedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TowedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TowedFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TowedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string USCoastGuardDocumentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnauthorizedUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ValueRecoveredPartsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Vehicle VehicleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleLockedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleMOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> VehicleNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleOwnershipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> VictimNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VictimsVehicleFlagField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AbandonedFlag {
            get {
                return this.AbandonedFlagField;
            }
            set {
                if ((this.AbandonedFlagField.Equals(value) != true)) {
                    this.AbandonedFlagField = value;
                    this.RaisePropertyChanged("AbandonedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalText {
            get {
                return this.AdditionalTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalTextField, value) != true)) {
                    this.AdditionalTextField = value;
                    this.RaisePropertyChanged("AdditionalText");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaStolen {
            get {
                return this.AreaStolenField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaStolenField, value) != true)) {
                    this.AreaStolenField = value;
                    this.RaisePropertyChanged("AreaStolen");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CJISORINumber {
            get {
                return this.CJISORINumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CJISORINumberField, value) != true)) {
                    this.CJISORINumberField = value;
                    this.RaisePropertyChanged("CJISORINumber");
                }
            }
        }
        
        /// <remarks/>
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

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClearedNCICBy {
            get {
                return this.ClearedNCICByField;
            }
            set {
                if ((object.ReferenceEquals(this.ClearedNCICByField, value) != true)) {
                    this.ClearedNCICByField = value;
                    this.RaisePropertyChanged("ClearedNCICBy");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Condition {
            get {
                return this.ConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.ConditionField, value) != true)) {
                    this.ConditionField = value;
                    this.RaisePropertyChanged("Condition");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageRecoveryText {
            get {
                return this.DamageRecoveryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageRecoveryTextField, value) != true)) {
                    this.DamageRecoveryTextField = value;
                    this.RaisePropertyChanged("DamageRecoveryText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageToVehicleFlag {
            get {
                return this.DamageToVehicleFlagField;
            }
            set {
                if ((this.DamageToVehicleFlagField.Equals(value) != true)) {
                    this.DamageToVehicleFlagField = value;
                    this.RaisePropertyChanged("DamageToVehicleFlag");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateInventory {
            get {
                return this.DateInventoryField;
            }
            set {
                if ((this.DateInventoryField.Equals(value) != true)) {
                    this.DateInventoryField = value;
                    this.RaisePropertyChanged("DateInventory");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLeft {
            get {
                return this.DateLeftField;
            }
            set {
                if ((this.DateLeftField.Equals(value) != true)) {
                    this.DateLeftField = value;
                    this.RaisePropertyChanged("DateLeft");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCICCleared {
            get {
                return this.DateNCICClearedField;
            }
            set {
                if ((this.DateNCICClearedField.Equals(value) != true)) {
                    this.DateNCICClearedField = value;
                    this.RaisePropertyChanged("DateNCICCleared");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCICEntered {
            get {
                return this.DateNCICEnteredField;
            }
            set {
                if ((this.DateNCICEnteredField.Equals(value) != true)) {
                    this.DateNCICEnteredField = value;
                    this.RaisePropertyChanged("DateNCICEntered");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateRecovered {
            get {
                return this.DateRecoveredField;
            }
            set {
                if ((this.DateRecoveredField.Equals(value) != true)) {
                    this.DateRecoveredField = value;
                    this.RaisePropertyChanged("DateRecovered");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSecured {
            get {
                return this.DateSecuredField;
            }
            set {
                if ((this.DateSecuredField.Equals(value) != true)) {
                    this.DateSecuredField = value;
                    this.RaisePropertyChanged("DateSecured");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTowed {
            get {
                return this.DateTowedField;
            }
            set {
                if ((this.DateTowedField.Equals(value) != true)) {
                    this.DateTowedField = value;
                    this.RaisePropertyChanged("DateTowed");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DecalNumber {
            get {
                return this.DecalNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DecalNumberField, value) != true)) {
                    this.DecalNumberField = value;
                    this.RaisePropertyChanged("DecalNumber");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredNCIC {
            get {
                return this.EnteredNCICField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredNCICField, value) != true)) {
                    this.EnteredNCICField = value;
                    this.RaisePropertyChanged("EnteredNCIC");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredNCICBy {
            get {
                return this.EnteredNCICByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredNCICByField, value) != true)) {
                    this.EnteredNCICByField = value;
                    this.RaisePropertyChanged("EnteredNCICBy");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntryTypeCode {
            get {
                return this.EntryTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryTypeCodeField, value) != true)) {
                    this.EntryTypeCodeField = value;
                    this.RaisePropertyChanged("EntryTypeCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> EstimatedDamageValue {
            get {
                return this.EstimatedDamageValueField;
            }
            set {
                if ((this.EstimatedDamageValueField.Equals(value) != true)) {
                    this.EstimatedDamageValueField = value;
                    this.RaisePropertyChanged("EstimatedDamageValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EvidenceObtainedFlag {
            get {
                return this.EvidenceObtainedFlagField;
            }
            set {
                if ((this.EvidenceObtainedFlagField.Equals(value) != true)) {
                    this.EvidenceObtainedFlagField = value;
                    this.RaisePropertyChanged("EvidenceObtainedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FCICNCIC {
            get {
                return this.FCICNCICField;
            }
            set {
                if ((object.ReferenceEquals(this.FCICNCICField, value) != true)) {
                    this.FCICNCICField = value;
                    this.RaisePropertyChanged("FCICNCIC");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoldFor {
            get {
                return this.HoldForField;
            }
            set {
                if ((object.ReferenceEquals(this.HoldForField, value) != true)) {
                    this.HoldForField = value;
                    this.RaisePropertyChanged("HoldFor");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoldVehicleText {
            get {
                return this.HoldVehicleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HoldVehicleTextField, value) != true)) {
                    this.HoldVehicleTextField = value;
                    this.RaisePropertyChanged("HoldVehicleText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> HowManyArrested {
            get {
                return this.HowManyArrestedField;
            }
            set {
                if ((this.HowManyArrestedField.Equals(value) != true)) {
                    this.HowManyArrestedField = value;
                    this.RaisePropertyChanged("HowManyArrested");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ImpoundedFlag {
            get {
                return this.ImpoundedFlagField;
            }
            set {
                if ((this.ImpoundedFlagField.Equals(value) != true)) {
                    this.ImpoundedFlagField = value;
                    this.RaisePropertyChanged("ImpoundedFlag");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentVehicleCurrentLink {
            get {
                return this.IncidentVehicleCurrentLinkField;
            }
            set {
                if ((this.IncidentVehicleCurrentLinkField.Equals(value) != true)) {
                    this.IncidentVehicleCurrentLinkField = value;
                    this.RaisePropertyChanged("IncidentVehicleCurrentLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentVehicleLink {
            get {
                return this.IncidentVehicleLinkField;
            }
            set {
                if ((this.IncidentVehicleLinkField.Equals(value) != true)) {
                    this.IncidentVehicleLinkField = value;
                    this.RaisePropertyChanged("IncidentVehicleLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceAgent {
            get {
                return this.InsuranceAgentField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceAgentField, value) != true)) {
                    this.InsuranceAgentField = value;
                    this.RaisePropertyChanged("InsuranceAgent");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceCompanyNotified {
            get {
                return this.InsuranceCompanyNotifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceCompanyNotifiedField, value) != true)) {
                    this.InsuranceCompanyNotifiedField = value;
                    this.RaisePropertyChanged("InsuranceCompanyNotified");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsurancePhone {
            get {
                return this.InsurancePhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.InsurancePhoneField, value) != true)) {
                    this.InsurancePhoneField = value;
                    this.RaisePropertyChanged("InsurancePhone");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsurancePolicyNumber {
            get {
                return this.InsurancePolicyNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InsurancePolicyNumberField, value) != true)) {
                    this.InsurancePolicyNumberField = value;
                    this.RaisePropertyChanged("InsurancePolicyNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceTypeCode {
            get {
                return this.InsuranceTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceTypeCodeField, value) != true)) {
                    this.InsuranceTypeCodeField = value;
                    this.RaisePropertyChanged("InsuranceTypeCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceTypeText {
            get {
                return this.InsuranceTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceTypeTextField, value) != true)) {
                    this.InsuranceTypeTextField = value;
                    this.RaisePropertyChanged("InsuranceTypeText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InventoryBy {
            get {
                return this.InventoryByField;
            }
            set {
                if ((object.ReferenceEquals(this.InventoryByField, value) != true)) {
                    this.InventoryByField = value;
                    this.RaisePropertyChanged("InventoryBy");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InventoryFileFlag {
            get {
                return this.InventoryFileFlagField;
            }
            set {
                if ((this.InventoryFileFlagField.Equals(value) != true)) {
                    this.InventoryFileFlagField = value;
                    this.RaisePropertyChanged("InventoryFileFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JurisdictionRecoveredText {
            get {
                return this.JurisdictionRecoveredTextField;
            }
            set {
                if ((object.ReferenceEquals(this.JurisdictionRecoveredTextField, value) != true)) {
                    this.JurisdictionRecoveredTextField = value;
                    this.RaisePropertyChanged("JurisdictionRecoveredText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JurisdictionStolen {
            get {
                return this.JurisdictionStolenField;
            }
            set {
                if ((object.ReferenceEquals(this.JurisdictionStolenField, value) != true)) {
                    this.JurisdictionStolenField = value;
                    this.RaisePropertyChanged("JurisdictionStolen");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeysinVehicleText {
            get {
                return this.KeysinVehicleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.KeysinVehicleTextField, value) != true)) {
                    this.KeysinVehicleTextField = value;
                    this.RaisePropertyChanged("KeysinVehicleText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LienHolder {
            get {
                return this.LienHolderField;
            }
            set {
                if ((object.ReferenceEquals(this.LienHolderField, value) != true)) {
                    this.LienHolderField = value;
                    this.RaisePropertyChanged("LienHolder");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterNameLink {
            get {
                return this.MasterNameLinkField;
            }
            set {
                if ((this.MasterNameLinkField.Equals(value) != true)) {
                    this.MasterNameLinkField = value;
                    this.RaisePropertyChanged("MasterNameLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterVehicleLink {
            get {
                return this.MasterVehicleLinkField;
            }
            set {
                if ((this.MasterVehicleLinkField.Equals(value) != true)) {
                    this.MasterVehicleLinkField = value;
                    this.RaisePropertyChanged("MasterVehicleLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodNotified {
            get {
                return this.MethodNotifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodNotifiedField, value) != true)) {
                    this.MethodNotifiedField = value;
                    this.RaisePropertyChanged("MethodNotified");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICClearance {
            get {
                return this.NCICClearanceField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICClearanceField, value) != true)) {
                    this.NCICClearanceField = value;
                    this.RaisePropertyChanged("NCICClearance");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICNumber {
            get {
                return this.NCICNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICNumberField, value) != true)) {
                    this.NCICNumberField = value;
                    this.RaisePropertyChanged("NCICNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifiedOwner {
            get {
                return this.NotifiedOwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifiedOwnerField, value) != true)) {
                    this.NotifiedOwnerField = value;
                    this.RaisePropertyChanged("NotifiedOwner");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Notifier {
            get {
                return this.NotifierField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifierField, value) != true)) {
                    this.NotifierField = value;
                    this.RaisePropertyChanged("Notifier");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifierPhone {
            get {
                return this.NotifierPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifierPhoneField, value) != true)) {
                    this.NotifierPhoneField = value;
                    this.RaisePropertyChanged("NotifierPhone");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberStolen {
            get {
                return this.NumberStolenField;
            }
            set {
                if ((this.NumberStolenField.Equals(value) != true)) {
                    this.NumberStolenField = value;
                    this.RaisePropertyChanged("NumberStolen");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginatingReportAgency {
            get {
                return this.OriginatingReportAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginatingReportAgencyField, value) != true)) {
                    this.OriginatingReportAgencyField = value;
                    this.RaisePropertyChanged("OriginatingReportAgency");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerLessee {
            get {
                return this.OwnerLesseeField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerLesseeField, value) != true)) {
                    this.OwnerLesseeField = value;
                    this.RaisePropertyChanged("OwnerLessee");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OwnerNotifiedFlag {
            get {
                return this.OwnerNotifiedFlagField;
            }
            set {
                if ((this.OwnerNotifiedFlagField.Equals(value) != true)) {
                    this.OwnerNotifiedFlagField = value;
                    this.RaisePropertyChanged("OwnerNotifiedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnershipVerified {
            get {
                return this.OwnershipVerifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnershipVerifiedField, value) != true)) {
                    this.OwnershipVerifiedField = value;
                    this.RaisePropertyChanged("OwnershipVerified");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParkingTicketNumber {
            get {
                return this.ParkingTicketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ParkingTicketNumberField, value) != true)) {
                    this.ParkingTicketNumberField = value;
                    this.RaisePropertyChanged("ParkingTicketNumber");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PotentialMatchIdentification {
            get {
                return this.PotentialMatchIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.PotentialMatchIdentificationField, value) != true)) {
                    this.PotentialMatchIdentificationField = value;
                    this.RaisePropertyChanged("PotentialMatchIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Propulsion {
            get {
                return this.PropulsionField;
            }
            set {
                if ((object.ReferenceEquals(this.PropulsionField, value) != true)) {
                    this.PropulsionField = value;
                    this.RaisePropertyChanged("Propulsion");
                }
            }
        }

        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonAuthority {
            get {
                return this.ReasonAuthorityField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonAuthorityField, value) != true)) {
                    this.ReasonAuthorityField = value;
                    this.RaisePropertyChanged("ReasonAuthority");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReceivedFlag {
            get {
                return this.ReceivedFlagField;
            }
            set {
                if ((this.ReceivedFlagField.Equals(value) != true)) {
                    this.ReceivedFlagField = value;
                    this.RaisePropertyChanged("ReceivedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveredByIdentification {
            get {
                return this.RecoveredByIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveredByIdentificationField, value) != true)) {
                    this.RecoveredByIdentificationField = value;
                    this.RaisePropertyChanged("RecoveredByIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveredByName {
            get {
                return this.RecoveredByNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveredByNameField, value) != true)) {
                    this.RecoveredByNameField = value;
                    this.RaisePropertyChanged("RecoveredByName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveredByWhom {
            get {
                return this.RecoveredByWhomField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveredByWhomField, value) != true)) {
                    this.RecoveredByWhomField = value;
                    this.RaisePropertyChanged("RecoveredByWhom");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RecoveredFlag {
            get {
                return this.RecoveredFlagField;
            }
            set {
                if ((this.RecoveredFlagField.Equals(value) != true)) {
                    this.RecoveredFlagField = value;
                    this.RaisePropertyChanged("RecoveredFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveredLocation {
            get {
                return this.RecoveredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveredLocationField, value) != true)) {
                    this.RecoveredLocationField = value;
                    this.RaisePropertyChanged("RecoveredLocation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RecoveredPartsFlag {
            get {
                return this.RecoveredPartsFlagField;
            }
            set {
                if ((this.RecoveredPartsFlagField.Equals(value) != true)) {
                    this.RecoveredPartsFlagField = value;
                    this.RaisePropertyChanged("RecoveredPartsFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveryAddressSame {
            get {
                return this.RecoveryAddressSameField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveryAddressSameField, value) != true)) {
                    this.RecoveryAddressSameField = value;
                    this.RaisePropertyChanged("RecoveryAddressSame");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveryCode {
            get {
                return this.RecoveryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveryCodeField, value) != true)) {
                    this.RecoveryCodeField = value;
                    this.RaisePropertyChanged("RecoveryCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RecoveryValue {
            get {
                return this.RecoveryValueField;
            }
            set {
                if ((this.RecoveryValueField.Equals(value) != true)) {
                    this.RecoveryValueField = value;
                    this.RaisePropertyChanged("RecoveryValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationAuthorityText {
            get {
                return this.RegistrationAuthorityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RegistrationAuthorityTextField, value) != true)) {
                    this.RegistrationAuthorityTextField = value;
                    this.RaisePropertyChanged("RegistrationAuthorityText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationNumber {
            get {
                return this.RegistrationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RegistrationNumberField, value) != true)) {
                    this.RegistrationNumberField = value;
                    this.RaisePropertyChanged("RegistrationNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationType {
            get {
                return this.RegistrationTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RegistrationTypeField, value) != true)) {
                    this.RegistrationTypeField = value;
                    this.RaisePropertyChanged("RegistrationType");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReleaseContentsFlag {
            get {
                return this.ReleaseContentsFlagField;
            }
            set {
                if ((this.ReleaseContentsFlagField.Equals(value) != true)) {
                    this.ReleaseContentsFlagField = value;
                    this.RaisePropertyChanged("ReleaseContentsFlag");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedByIdentification {
            get {
                return this.ReleasedByIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedByIdentificationField, value) != true)) {
                    this.ReleasedByIdentificationField = value;
                    this.RaisePropertyChanged("ReleasedByIdentification");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedToLocation {
            get {
                return this.ReleasedToLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedToLocationField, value) != true)) {
                    this.ReleasedToLocationField = value;
                    this.RaisePropertyChanged("ReleasedToLocation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedToOther {
            get {
                return this.ReleasedToOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedToOtherField, value) != true)) {
                    this.ReleasedToOtherField = value;
                    this.RaisePropertyChanged("ReleasedToOther");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReleasedToOwnerFlag {
            get {
                return this.ReleasedToOwnerFlagField;
            }
            set {
                if ((this.ReleasedToOwnerFlagField.Equals(value) != true)) {
                    this.ReleasedToOwnerFlagField = value;
                    this.RaisePropertyChanged("ReleasedToOwnerFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportNumberText {
            get {
                return this.ReportNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportNumberTextField, value) != true)) {
                    this.ReportNumberTextField = value;
                    this.RaisePropertyChanged("ReportNumberText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReposessionAgency {
            get {
                return this.ReposessionAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.ReposessionAgencyField, value) != true)) {
                    this.ReposessionAgencyField = value;
                    this.RaisePropertyChanged("ReposessionAgency");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RepossessionAgencyPhone {
            get {
                return this.RepossessionAgencyPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.RepossessionAgencyPhoneField, value) != true)) {
                    this.RepossessionAgencyPhoneField = value;
                    this.RaisePropertyChanged("RepossessionAgencyPhone");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Secured {
            get {
                return this.SecuredField;
            }
            set {
                if ((object.ReferenceEquals(this.SecuredField, value) != true)) {
                    this.SecuredField = value;
                    this.RaisePropertyChanged("Secured");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusUser {
            get {
                return this.StatusUserField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusUserField, value) != true)) {
                    this.StatusUserField = value;
                    this.RaisePropertyChanged("StatusUser");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StolenFlag {
            get {
                return this.StolenFlagField;
            }
            set {
                if ((this.StolenFlagField.Equals(value) != true)) {
                    this.StolenFlagField = value;
                    this.RaisePropertyChanged("StolenFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StolenLocation {
            get {
                return this.StolenLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenLocationField, value) != true)) {
                    this.StolenLocationField = value;
                    this.RaisePropertyChanged("StolenLocation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StoredAt {
            get {
                return this.StoredAtField;
            }
            set {
                if ((object.ReferenceEquals(this.StoredAtField, value) != true)) {
                    this.StoredAtField = value;
                    this.RaisePropertyChanged("StoredAt");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectVehicleFlag {
            get {
                return this.SuspectVehicleFlagField;
            }
            set {
                if ((this.SuspectVehicleFlagField.Equals(value) != true)) {
                    this.SuspectVehicleFlagField = value;
                    this.RaisePropertyChanged("SuspectVehicleFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectsVehicleFlag {
            get {
                return this.SuspectsVehicleFlagField;
            }
            set {
                if ((this.SuspectsVehicleFlagField.Equals(value) != true)) {
                    this.SuspectsVehicleFlagField = value;
                    this.RaisePropertyChanged("SuspectsVehicleFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TabNumber {
            get {
                return this.TabNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TabNumberField, value) != true)) {
                    this.TabNumberField = value;
                    this.RaisePropertyChanged("TabNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TabYear {
            get {
                return this.TabYearField;
            }
            set {
                if ((object.ReferenceEquals(this.TabYearField, value) != true)) {
                    this.TabYearField = value;
                    this.RaisePropertyChanged("TabYear");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TagType {
            get {
                return this.TagTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TagTypeField, value) != true)) {
                    this.TagTypeField = value;
                    this.RaisePropertyChanged("TagType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TeletypeNumber {
            get {
                return this.TeletypeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TeletypeNumberField, value) != true)) {
                    this.TeletypeNumberField = value;
                    this.RaisePropertyChanged("TeletypeNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TheftFromVehicleFlag {
            get {
                return this.TheftFromVehicleFlagField;
            }
            set {
                if ((this.TheftFromVehicleFlagField.Equals(value) != true)) {
                    this.TheftFromVehicleFlagField = value;
                    this.RaisePropertyChanged("TheftFromVehicleFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedBy {
            get {
                return this.TowedByField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedByField, value) != true)) {
                    this.TowedByField = value;
                    this.RaisePropertyChanged("TowedBy");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TowedFlag {
            get {
                return this.TowedFlagField;
            }
            set {
                if ((this.TowedFlagField.Equals(value) != true)) {
                    this.TowedFlagField = value;
                    this.RaisePropertyChanged("TowedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedFrom {
            get {
                return this.TowedFromField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedFromField, value) != true)) {
                    this.TowedFromField = value;
                    this.RaisePropertyChanged("TowedFrom");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedTo {
            get {
                return this.TowedToField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedToField, value) != true)) {
                    this.TowedToField = value;
                    this.RaisePropertyChanged("TowedTo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfLoss {
            get {
                return this.TypeOfLossField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfLossField, value) != true)) {
                    this.TypeOfLossField = value;
                    this.RaisePropertyChanged("TypeOfLoss");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOther {
            get {
                return this.TypeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOtherField, value) != true)) {
                    this.TypeOtherField = value;
                    this.RaisePropertyChanged("TypeOther");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText {
            get {
                return this.UCRTextField;
            }
            set {
                if ((object.ReferenceEquals(this.UCRTextField, value) != true)) {
                    this.UCRTextField = value;
                    this.RaisePropertyChanged("UCRText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string USCoastGuardDocumentNumber {
            get {
                return this.USCoastGuardDocumentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.USCoastGuardDocumentNumberField, value) != true)) {
                    this.USCoastGuardDocumentNumberField = value;
                    this.RaisePropertyChanged("USCoastGuardDocumentNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnauthorizedUseFlag {
            get {
                return this.UnauthorizedUseFlagField;
            }
            set {
                if ((this.UnauthorizedUseFlagField.Equals(value) != true)) {
                    this.UnauthorizedUseFlagField = value;
                    this.RaisePropertyChanged("UnauthorizedUseFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ValueRecoveredParts {
            get {
                return this.ValueRecoveredPartsField;
            }
            set {
                if ((this.ValueRecoveredPartsField.Equals(value) != true)) {
                    this.ValueRecoveredPartsField = value;
                    this.RaisePropertyChanged("ValueRecoveredParts");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Vehicle Vehicle {
            get {
                return this.VehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleField, value) != true)) {
                    this.VehicleField = value;
                    this.RaisePropertyChanged("Vehicle");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleCondition {
            get {
                return this.VehicleConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleConditionField, value) != true)) {
                    this.VehicleConditionField = value;
                    this.RaisePropertyChanged("VehicleCondition");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDispositionCode {
            get {
                return this.VehicleDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDispositionCodeField, value) != true)) {
                    this.VehicleDispositionCodeField = value;
                    this.RaisePropertyChanged("VehicleDispositionCode");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleLockedText {
            get {
                return this.VehicleLockedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleLockedTextField, value) != true)) {
                    this.VehicleLockedTextField = value;
                    this.RaisePropertyChanged("VehicleLockedText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleMO {
            get {
                return this.VehicleMOField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleMOField, value) != true)) {
                    this.VehicleMOField = value;
                    this.RaisePropertyChanged("VehicleMO");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleOwnership {
            get {
                return this.VehicleOwnershipField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleOwnershipField, value) != true)) {
                    this.VehicleOwnershipField = value;
                    this.RaisePropertyChanged("VehicleOwnership");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VictimsVehicleFlag {
            get {
                return this.VictimsVehicleFlagField;
            }
            set {
                if ((this.VictimsVehicleFlagField.Equals(value) != true)) {
                    this.VictimsVehicleFlagField = value;
                    this.RaisePropertyChanged("VictimsVehicleFlag");
                }
            }
        }
    }
}
