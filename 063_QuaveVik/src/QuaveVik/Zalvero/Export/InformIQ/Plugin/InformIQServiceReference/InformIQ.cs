namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrestInvolvedProperty", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestInvolvedProperty : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyPropertyLinkField;
        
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
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoInformationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Property PropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyForfeitedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyTurnedInFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoredAtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TakenByOfficerNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArrestLink {
            get {
                return this.ArrestLinkField;
            }
            set {
                if ((this.ArrestLinkField.Equals(value) != true)) {
                    this.ArrestLinkField = value;
                    this.RaisePropertyChanged("ArrestLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArrestPropertyLink {
            get {
                return this.ArrestPropertyLinkField;
            }
            set {
                if ((this.ArrestPropertyLinkField.Equals(value) != true)) {
                    this.ArrestPropertyLinkField = value;
                    this.RaisePropertyChanged("ArrestPropertyLink");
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
        public System.Nullable<int> CustodyLink {
            get {
                return this.CustodyLinkField;
            }
            set {
                if ((this.CustodyLinkField.Equals(value) != true)) {
                    this.CustodyLinkField = value;
                    this.RaisePropertyChanged("CustodyLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CustodyPropertyLink {
            get {
                return this.CustodyPropertyLinkField;
            }
            set {
                if ((this.CustodyPropertyLinkField.Equals(value) != true)) {
                    this.CustodyPropertyLinkField = value;
                    this.RaisePropertyChanged("CustodyPropertyLink");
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
        public System.Nullable<bool> NoInformationFlag {
            get {
                return this.NoInformationFlagField;
            }
            set {
                if ((this.NoInformationFlagField.Equals(value) != true)) {
                    this.NoInformationFlagField = value;
                    this.RaisePropertyChanged("NoInformationFlag");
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
        public System.Nullable<bool> PropertyForfeitedFlag {
            get {
                return this.PropertyForfeitedFlagField;
            }
            set {
                if ((this.PropertyForfeitedFlagField.Equals(value) != true)) {
                    this.PropertyForfeitedFlagField = value;
                    this.RaisePropertyChanged("PropertyForfeitedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyTurnedInFlag {
            get {
                return this.PropertyTurnedInFlagField;
            }
            set {
                if ((this.PropertyTurnedInFlagField.Equals(value) != true)) {
                    this.PropertyTurnedInFlagField = value;
                    this.RaisePropertyChanged("PropertyTurnedInFlag");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakenByOfficerName {
            get {
                return this.TakenByOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TakenByOfficerNameField, value) != true)) {
                    this.TakenByOfficerNameField = value;
                    this.RaisePropertyChanged("TakenByOfficerName");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrestInvolvedVehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestInvolvedVehicle : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BureauHeldForField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInventoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRecoveredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSecuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSwornField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ImpoundedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InventoryByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InventoryFileFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MerchandiseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotAccidentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParkingTicketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredByWhomField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> RecoveryValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoredAtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisorIdentificationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TabNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TabYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TeletypeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TowedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrafficAccidentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Vehicle VehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleMOField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArrestLink {
            get {
                return this.ArrestLinkField;
            }
            set {
                if ((this.ArrestLinkField.Equals(value) != true)) {
                    this.ArrestLinkField = value;
                    this.RaisePropertyChanged("ArrestLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArrestVehicleLink {
            get {
                return this.ArrestVehicleLinkField;
            }
            set {
                if ((this.ArrestVehicleLinkField.Equals(value) != true)) {
                    this.ArrestVehicleLinkField = value;
                    this.RaisePropertyChanged("ArrestVehicleLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BureauHeldFor {
            get {
                return this.BureauHeldForField;
            }
            set {
                if ((object.ReferenceEquals(this.BureauHeldForField, value) != true)) {
                    this.BureauHeldForField = value;
                    this.RaisePropertyChanged("BureauHeldFor");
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
        public System.Nullable<int> CustodyLink {
            get {
                return this.CustodyLinkField;
            }
            set {
                if ((this.CustodyLinkField.Equals(value) != true)) {
                    this.CustodyLinkField = value;
                    this.RaisePropertyChanged("CustodyLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CustodyVehicleLink {
            get {
                return this.CustodyVehicleLinkField;
            }
            set {
                if ((this.CustodyVehicleLinkField.Equals(value) != true)) {
                    this.CustodyVehicleLinkField = value;
                    this.RaisePropertyChanged("CustodyVehicleLink");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReported {
            get {
                return this.DateReportedField;
            }
            set {
                if ((this.DateReportedField.Equals(value) != true)) {
                    this.DateReportedField = value;
                    this.RaisePropertyChanged("DateReported");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSworn {
            get {
                return this.DateSwornField;
            }
            set {
                if ((this.DateSwornField.Equals(value) != true)) {
                    this.DateSwornField = value;
                    this.RaisePropertyChanged("DateSworn");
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
        public System.Nullable<bool> Impounded {
            get {
                return this.ImpoundedField;
            }
            set {
                if ((this.ImpoundedField.Equals(value) != true)) {
                    this.ImpoundedField = value;
                    this.RaisePropertyChanged("Impounded");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MerchandiseFlag {
            get {
                return this.MerchandiseFlagField;
            }
            set {
                if ((this.MerchandiseFlagField.Equals(value) != true)) {
                    this.MerchandiseFlagField = value;
                    this.RaisePropertyChanged("MerchandiseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotAccidentFlag {
            get {
                return this.NotAccidentFlagField;
            }
            set {
                if ((this.NotAccidentFlagField.Equals(value) != true)) {
                    this.NotAccidentFlagField = value;
                    this.RaisePropertyChanged("NotAccidentFlag");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisorIdentification {
            get {
                return this.SupervisorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorIdentificationField, value) != true)) {
                    this.SupervisorIdentificationField = value;
                    this.RaisePropertyChanged("SupervisorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisorIdentificationText {
            get {
                return this.SupervisorIdentificationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorIdentificationTextField, value) != true)) {
                    this.SupervisorIdentificationTextField = value;
                    this.RaisePropertyChanged("SupervisorIdentificationText");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrafficAccidentFlag {
            get {
                return this.TrafficAccidentFlagField;
            }
            set {
                if ((this.TrafficAccidentFlagField.Equals(value) != true)) {
                    this.TrafficAccidentFlagField = value;
                    this.RaisePropertyChanged("TrafficAccidentFlag");
                }
            }
        }
        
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrestLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestLocation : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Location Location {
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
    }
}
