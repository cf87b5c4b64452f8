namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitationInvolvedVehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CitationInvolvedVehicle : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AddressSameFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BoatFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CarrierFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialDriversLicenseRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CubicInchDimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInventoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePleaAnswerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverRegisteredOwnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndorsementCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndorsementTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EvidenceFinancialResponsibilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeType1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeType2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsPlacardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsPlacardedVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeadlightsDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HornDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICCNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InventoryByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InventoryFileFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LeasedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeasingAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MotorcycleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatingAsClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatingAsClassTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherVehicleTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OverweightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OwnedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OwnerSameAsDefendantFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParentsNotifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParkingBrakeDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PercentOverweightViolationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PoundsOverweightViolationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RelatedToLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Release_To_OtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SameAsDriverFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SearchConductedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceBrakeDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StopLightsDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoredAtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TailLightsDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TiresBrakeDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerTagNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Vehicle VehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleOwnershipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindshieldWiperDefectField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentFlag {
            get {
                return this.AccidentFlagField;
            }
            set {
                if ((this.AccidentFlagField.Equals(value) != true)) {
                    this.AccidentFlagField = value;
                    this.RaisePropertyChanged("AccidentFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddressSameFlag {
            get {
                return this.AddressSameFlagField;
            }
            set {
                if ((this.AddressSameFlagField.Equals(value) != true)) {
                    this.AddressSameFlagField = value;
                    this.RaisePropertyChanged("AddressSameFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyPhone {
            get {
                return this.AgencyPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyPhoneField, value) != true)) {
                    this.AgencyPhoneField = value;
                    this.RaisePropertyChanged("AgencyPhone");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BoatFlag {
            get {
                return this.BoatFlagField;
            }
            set {
                if ((this.BoatFlagField.Equals(value) != true)) {
                    this.BoatFlagField = value;
                    this.RaisePropertyChanged("BoatFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CarrierFlag {
            get {
                return this.CarrierFlagField;
            }
            set {
                if ((this.CarrierFlagField.Equals(value) != true)) {
                    this.CarrierFlagField = value;
                    this.RaisePropertyChanged("CarrierFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CitationLink {
            get {
                return this.CitationLinkField;
            }
            set {
                if ((this.CitationLinkField.Equals(value) != true)) {
                    this.CitationLinkField = value;
                    this.RaisePropertyChanged("CitationLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationNumber {
            get {
                return this.CitationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumberField, value) != true)) {
                    this.CitationNumberField = value;
                    this.RaisePropertyChanged("CitationNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CitationVehicleLink {
            get {
                return this.CitationVehicleLinkField;
            }
            set {
                if ((this.CitationVehicleLinkField.Equals(value) != true)) {
                    this.CitationVehicleLinkField = value;
                    this.RaisePropertyChanged("CitationVehicleLink");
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
        public System.Nullable<bool> CommercialDriversLicenseRequiredFlag {
            get {
                return this.CommercialDriversLicenseRequiredFlagField;
            }
            set {
                if ((this.CommercialDriversLicenseRequiredFlagField.Equals(value) != true)) {
                    this.CommercialDriversLicenseRequiredFlagField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseRequiredFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CubicInchDimension {
            get {
                return this.CubicInchDimensionField;
            }
            set {
                if ((object.ReferenceEquals(this.CubicInchDimensionField, value) != true)) {
                    this.CubicInchDimensionField = value;
                    this.RaisePropertyChanged("CubicInchDimension");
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
        public System.Nullable<System.DateTime> DatePleaAnswer {
            get {
                return this.DatePleaAnswerField;
            }
            set {
                if ((this.DatePleaAnswerField.Equals(value) != true)) {
                    this.DatePleaAnswerField = value;
                    this.RaisePropertyChanged("DatePleaAnswer");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverRegisteredOwner {
            get {
                return this.DriverRegisteredOwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverRegisteredOwnerField, value) != true)) {
                    this.DriverRegisteredOwnerField = value;
                    this.RaisePropertyChanged("DriverRegisteredOwner");
                }
            }
        }
        
        /// <remarks/>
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
        public string EndorsementCode {
            get {
                return this.EndorsementCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EndorsementCodeField, value) != true)) {
                    this.EndorsementCodeField = value;
                    this.RaisePropertyChanged("EndorsementCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndorsementText {
            get {
                return this.EndorsementTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EndorsementTextField, value) != true)) {
                    this.EndorsementTextField = value;
                    this.RaisePropertyChanged("EndorsementText");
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
        public string EntryTypeText {
            get {
                return this.EntryTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryTypeTextField, value) != true)) {
                    this.EntryTypeTextField = value;
                    this.RaisePropertyChanged("EntryTypeText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EvidenceFinancialResponsibility {
            get {
                return this.EvidenceFinancialResponsibilityField;
            }
            set {
                if ((object.ReferenceEquals(this.EvidenceFinancialResponsibilityField, value) != true)) {
                    this.EvidenceFinancialResponsibilityField = value;
                    this.RaisePropertyChanged("EvidenceFinancialResponsibility");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeeType1Text {
            get {
                return this.FeeType1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeType1TextField, value) != true)) {
                    this.FeeType1TextField = value;
                    this.RaisePropertyChanged("FeeType1Text");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeeType2Text {
            get {
                return this.FeeType2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeType2TextField, value) != true)) {
                    this.FeeType2TextField = value;
                    this.RaisePropertyChanged("FeeType2Text");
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
        public System.Nullable<bool> HazardousMaterialsFlag {
            get {
                return this.HazardousMaterialsFlagField;
            }
            set {
                if ((this.HazardousMaterialsFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsPlacardNumber {
            get {
                return this.HazardousMaterialsPlacardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsPlacardNumberField, value) != true)) {
                    this.HazardousMaterialsPlacardNumberField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsPlacardedVehicleFlag {
            get {
                return this.HazardousMaterialsPlacardedVehicleFlagField;
            }
            set {
                if ((this.HazardousMaterialsPlacardedVehicleFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsPlacardedVehicleFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardedVehicleFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeadlightsDefect {
            get {
                return this.HeadlightsDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.HeadlightsDefectField, value) != true)) {
                    this.HeadlightsDefectField = value;
                    this.RaisePropertyChanged("HeadlightsDefect");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HornDefect {
            get {
                return this.HornDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.HornDefectField, value) != true)) {
                    this.HornDefectField = value;
                    this.RaisePropertyChanged("HornDefect");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ICCNumber {
            get {
                return this.ICCNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ICCNumberField, value) != true)) {
                    this.ICCNumberField = value;
                    this.RaisePropertyChanged("ICCNumber");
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
        public System.Nullable<bool> LeasedFlag {
            get {
                return this.LeasedFlagField;
            }
            set {
                if ((this.LeasedFlagField.Equals(value) != true)) {
                    this.LeasedFlagField = value;
                    this.RaisePropertyChanged("LeasedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeasingAgency {
            get {
                return this.LeasingAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.LeasingAgencyField, value) != true)) {
                    this.LeasingAgencyField = value;
                    this.RaisePropertyChanged("LeasingAgency");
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
        public System.Nullable<bool> MotorcycleFlag {
            get {
                return this.MotorcycleFlagField;
            }
            set {
                if ((this.MotorcycleFlagField.Equals(value) != true)) {
                    this.MotorcycleFlagField = value;
                    this.RaisePropertyChanged("MotorcycleFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotRequiredFlag {
            get {
                return this.NotRequiredFlagField;
            }
            set {
                if ((this.NotRequiredFlagField.Equals(value) != true)) {
                    this.NotRequiredFlagField = value;
                    this.RaisePropertyChanged("NotRequiredFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatingAsClassCode {
            get {
                return this.OperatingAsClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OperatingAsClassCodeField, value) != true)) {
                    this.OperatingAsClassCodeField = value;
                    this.RaisePropertyChanged("OperatingAsClassCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatingAsClassText {
            get {
                return this.OperatingAsClassTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OperatingAsClassTextField, value) != true)) {
                    this.OperatingAsClassTextField = value;
                    this.RaisePropertyChanged("OperatingAsClassText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherDefect {
            get {
                return this.OtherDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherDefectField, value) != true)) {
                    this.OtherDefectField = value;
                    this.RaisePropertyChanged("OtherDefect");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherVehicleText {
            get {
                return this.OtherVehicleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherVehicleTextField, value) != true)) {
                    this.OtherVehicleTextField = value;
                    this.RaisePropertyChanged("OtherVehicleText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Overweight {
            get {
                return this.OverweightField;
            }
            set {
                if ((object.ReferenceEquals(this.OverweightField, value) != true)) {
                    this.OverweightField = value;
                    this.RaisePropertyChanged("Overweight");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OwnedFlag {
            get {
                return this.OwnedFlagField;
            }
            set {
                if ((this.OwnedFlagField.Equals(value) != true)) {
                    this.OwnedFlagField = value;
                    this.RaisePropertyChanged("OwnedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OwnerSameAsDefendantFlag {
            get {
                return this.OwnerSameAsDefendantFlagField;
            }
            set {
                if ((this.OwnerSameAsDefendantFlagField.Equals(value) != true)) {
                    this.OwnerSameAsDefendantFlagField = value;
                    this.RaisePropertyChanged("OwnerSameAsDefendantFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ParentsNotifiedFlag {
            get {
                return this.ParentsNotifiedFlagField;
            }
            set {
                if ((this.ParentsNotifiedFlagField.Equals(value) != true)) {
                    this.ParentsNotifiedFlagField = value;
                    this.RaisePropertyChanged("ParentsNotifiedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParkingBrakeDefect {
            get {
                return this.ParkingBrakeDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.ParkingBrakeDefectField, value) != true)) {
                    this.ParkingBrakeDefectField = value;
                    this.RaisePropertyChanged("ParkingBrakeDefect");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PercentOverweightViolationFlag {
            get {
                return this.PercentOverweightViolationFlagField;
            }
            set {
                if ((this.PercentOverweightViolationFlagField.Equals(value) != true)) {
                    this.PercentOverweightViolationFlagField = value;
                    this.RaisePropertyChanged("PercentOverweightViolationFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PoundsOverweightViolationFlag {
            get {
                return this.PoundsOverweightViolationFlagField;
            }
            set {
                if ((this.PoundsOverweightViolationFlagField.Equals(value) != true)) {
                    this.PoundsOverweightViolationFlagField = value;
                    this.RaisePropertyChanged("PoundsOverweightViolationFlag");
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
        public string Release_To_Other {
            get {
                return this.Release_To_OtherField;
            }
            set {
                if ((object.ReferenceEquals(this.Release_To_OtherField, value) != true)) {
                    this.Release_To_OtherField = value;
                    this.RaisePropertyChanged("Release_To_Other");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SameAsDriverFlag {
            get {
                return this.SameAsDriverFlagField;
            }
            set {
                if ((this.SameAsDriverFlagField.Equals(value) != true)) {
                    this.SameAsDriverFlagField = value;
                    this.RaisePropertyChanged("SameAsDriverFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SearchConductedFlag {
            get {
                return this.SearchConductedFlagField;
            }
            set {
                if ((this.SearchConductedFlagField.Equals(value) != true)) {
                    this.SearchConductedFlagField = value;
                    this.RaisePropertyChanged("SearchConductedFlag");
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
        public string ServiceBrakeDefect {
            get {
                return this.ServiceBrakeDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceBrakeDefectField, value) != true)) {
                    this.ServiceBrakeDefectField = value;
                    this.RaisePropertyChanged("ServiceBrakeDefect");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StopLightsDefect {
            get {
                return this.StopLightsDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.StopLightsDefectField, value) != true)) {
                    this.StopLightsDefectField = value;
                    this.RaisePropertyChanged("StopLightsDefect");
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
        public string TailLightsDefect {
            get {
                return this.TailLightsDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.TailLightsDefectField, value) != true)) {
                    this.TailLightsDefectField = value;
                    this.RaisePropertyChanged("TailLightsDefect");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TiresBrakeDefect {
            get {
                return this.TiresBrakeDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.TiresBrakeDefectField, value) != true)) {
                    this.TiresBrakeDefectField = value;
                    this.RaisePropertyChanged("TiresBrakeDefect");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerTagNumber {
            get {
                return this.TrailerTagNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerTagNumberField, value) != true)) {
                    this.TrailerTagNumberField = value;
                    this.RaisePropertyChanged("TrailerTagNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerTypeCode {
            get {
                return this.TrailerTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerTypeCodeField, value) != true)) {
                    this.TrailerTypeCodeField = value;
                    this.RaisePropertyChanged("TrailerTypeCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerTypeText {
            get {
                return this.TrailerTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerTypeTextField, value) != true)) {
                    this.TrailerTypeTextField = value;
                    this.RaisePropertyChanged("TrailerTypeText");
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
        public Vehicle Vehicle {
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
        public string WindshieldWiperDefect {
            get {
                return this.WindshieldWiperDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.WindshieldWiperDefectField, value) != true)) {
                    this.WindshieldWiperDefectField = value;
                    this.RaisePropertyChanged("WindshieldWiperDefect");
                }
            }
        }
    }
}

#pragma warning restore 1591
