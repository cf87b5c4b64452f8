namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DMVCommercial", Namespace="http://quavevik.com/IQ/2012/8")]
    public class DMVCommercial : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessControlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AddressSameAsOwnerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CargoBodyStyleOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CargoBodyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CargoLossOrShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CargoTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CargoTypeOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommercialDriversLicenseIssedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommercialDriversLicenseSuspendedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVCommercialLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVLocationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DMVNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVSubNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVUnitLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateAccidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverConditionField;
        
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
        private string EventSequence1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EventSequence2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EventSequence3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EventSequence4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FR10NumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FederalEmployeeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FederalReportableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FleetNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GrossVehicleWeightRatingTrailer1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GrossVehicleWeightRatingTrailer1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GrossVehicleWeightRatingTrailer2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GrossVehicleWeightRatingTrailer2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsCargoReleasedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsClassificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsNotificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsPlacardFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsPlacardTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsReleasedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsTransportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICCMCNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationNumber3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuredTakenAwayFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InternationalFuelTaxAgreementNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsBusFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsTruckFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LiabilityInsuranceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LightingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberFatalitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberInjuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberTrailersTowingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberVehInvolvedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberVehiclesTowedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Over10001LbsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OwnDriverFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerLesseeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PersonsInjuredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PersonsSentForMedicalCareField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlacardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlacardSubNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RanOffRoadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RegisteredGrossVehicleWeightTrailer1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RegisteredGrossVehicleWeightTrailer2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemovedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemovedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingOfficerDepartmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadSurfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SeatingCapacityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeperationOfUnitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TiresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TowedDueToDamageFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TowedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Trailer1CargoBodyStyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Trailer1CargoBodyStyleOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Trailer1CargoTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Trailer1CargoTypeOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Trailer1HazardousCargoReleaseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Trailer1HazardousMaterialsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Trailer2CargoBodyStyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Trailer2CargoBodyStyleOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Trailer2CargoTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Trailer2CargoTypeOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Trailer2HazardousCargoReleaseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Trailer2HazardousMaterialFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TruckNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleConfigurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDamageRatingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleOperationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehiclePlacardedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeatherConditionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessControl {
            get {
                return this.AccessControlField;
            }
            set {
                if ((object.ReferenceEquals(this.AccessControlField, value) != true)) {
                    this.AccessControlField = value;
                    this.RaisePropertyChanged("AccessControl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddressSameAsOwnerFlag {
            get {
                return this.AddressSameAsOwnerFlagField;
            }
            set {
                if ((this.AddressSameAsOwnerFlagField.Equals(value) != true)) {
                    this.AddressSameAsOwnerFlagField = value;
                    this.RaisePropertyChanged("AddressSameAsOwnerFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CargoBodyStyleOther {
            get {
                return this.CargoBodyStyleOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.CargoBodyStyleOtherField, value) != true)) {
                    this.CargoBodyStyleOtherField = value;
                    this.RaisePropertyChanged("CargoBodyStyleOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CargoBodyType {
            get {
                return this.CargoBodyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CargoBodyTypeField, value) != true)) {
                    this.CargoBodyTypeField = value;
                    this.RaisePropertyChanged("CargoBodyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CargoLossOrShift {
            get {
                return this.CargoLossOrShiftField;
            }
            set {
                if ((object.ReferenceEquals(this.CargoLossOrShiftField, value) != true)) {
                    this.CargoLossOrShiftField = value;
                    this.RaisePropertyChanged("CargoLossOrShift");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CargoType {
            get {
                return this.CargoTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CargoTypeField, value) != true)) {
                    this.CargoTypeField = value;
                    this.RaisePropertyChanged("CargoType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CargoTypeOther {
            get {
                return this.CargoTypeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.CargoTypeOtherField, value) != true)) {
                    this.CargoTypeOtherField = value;
                    this.RaisePropertyChanged("CargoTypeOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarrierIdentificationNumber {
            get {
                return this.CarrierIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierIdentificationNumberField, value) != true)) {
                    this.CarrierIdentificationNumberField = value;
                    this.RaisePropertyChanged("CarrierIdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarrierPhone {
            get {
                return this.CarrierPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierPhoneField, value) != true)) {
                    this.CarrierPhoneField = value;
                    this.RaisePropertyChanged("CarrierPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarrierSource {
            get {
                return this.CarrierSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierSourceField, value) != true)) {
                    this.CarrierSourceField = value;
                    this.RaisePropertyChanged("CarrierSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialDriversLicenseIssed {
            get {
                return this.CommercialDriversLicenseIssedField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialDriversLicenseIssedField, value) != true)) {
                    this.CommercialDriversLicenseIssedField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseIssed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialDriversLicenseSuspended {
            get {
                return this.CommercialDriversLicenseSuspendedField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialDriversLicenseSuspendedField, value) != true)) {
                    this.CommercialDriversLicenseSuspendedField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseSuspended");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVCommercialLink {
            get {
                return this.DMVCommercialLinkField;
            }
            set {
                if ((this.DMVCommercialLinkField.Equals(value) != true)) {
                    this.DMVCommercialLinkField = value;
                    this.RaisePropertyChanged("DMVCommercialLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVLocationLink {
            get {
                return this.DMVLocationLinkField;
            }
            set {
                if ((this.DMVLocationLinkField.Equals(value) != true)) {
                    this.DMVLocationLinkField = value;
                    this.RaisePropertyChanged("DMVLocationLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DMVNumber {
            get {
                return this.DMVNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DMVNumberField, value) != true)) {
                    this.DMVNumberField = value;
                    this.RaisePropertyChanged("DMVNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVSubNumber {
            get {
                return this.DMVSubNumberField;
            }
            set {
                if ((this.DMVSubNumberField.Equals(value) != true)) {
                    this.DMVSubNumberField = value;
                    this.RaisePropertyChanged("DMVSubNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVUnitLink {
            get {
                return this.DMVUnitLinkField;
            }
            set {
                if ((this.DMVUnitLinkField.Equals(value) != true)) {
                    this.DMVUnitLinkField = value;
                    this.RaisePropertyChanged("DMVUnitLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateAccident {
            get {
                return this.DateAccidentField;
            }
            set {
                if ((this.DateAccidentField.Equals(value) != true)) {
                    this.DateAccidentField = value;
                    this.RaisePropertyChanged("DateAccident");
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
        public string DriverCondition {
            get {
                return this.DriverConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverConditionField, value) != true)) {
                    this.DriverConditionField = value;
                    this.RaisePropertyChanged("DriverCondition");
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
        public string EventSequence1 {
            get {
                return this.EventSequence1Field;
            }
            set {
                if ((object.ReferenceEquals(this.EventSequence1Field, value) != true)) {
                    this.EventSequence1Field = value;
                    this.RaisePropertyChanged("EventSequence1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSequence2 {
            get {
                return this.EventSequence2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EventSequence2Field, value) != true)) {
                    this.EventSequence2Field = value;
                    this.RaisePropertyChanged("EventSequence2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSequence3 {
            get {
                return this.EventSequence3Field;
            }
            set {
                if ((object.ReferenceEquals(this.EventSequence3Field, value) != true)) {
                    this.EventSequence3Field = value;
                    this.RaisePropertyChanged("EventSequence3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSequence4 {
            get {
                return this.EventSequence4Field;
            }
            set {
                if ((object.ReferenceEquals(this.EventSequence4Field, value) != true)) {
                    this.EventSequence4Field = value;
                    this.RaisePropertyChanged("EventSequence4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FR10Number {
            get {
                return this.FR10NumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FR10NumberField, value) != true)) {
                    this.FR10NumberField = value;
                    this.RaisePropertyChanged("FR10Number");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FederalEmployeeNumber {
            get {
                return this.FederalEmployeeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FederalEmployeeNumberField, value) != true)) {
                    this.FederalEmployeeNumberField = value;
                    this.RaisePropertyChanged("FederalEmployeeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FederalReportable {
            get {
                return this.FederalReportableField;
            }
            set {
                if ((object.ReferenceEquals(this.FederalReportableField, value) != true)) {
                    this.FederalReportableField = value;
                    this.RaisePropertyChanged("FederalReportable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FleetNumber {
            get {
                return this.FleetNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FleetNumberField, value) != true)) {
                    this.FleetNumberField = value;
                    this.RaisePropertyChanged("FleetNumber");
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
        public System.Nullable<int> GrossVehicleWeightRatingTrailer1 {
            get {
                return this.GrossVehicleWeightRatingTrailer1Field;
            }
            set {
                if ((this.GrossVehicleWeightRatingTrailer1Field.Equals(value) != true)) {
                    this.GrossVehicleWeightRatingTrailer1Field = value;
                    this.RaisePropertyChanged("GrossVehicleWeightRatingTrailer1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GrossVehicleWeightRatingTrailer1Flag {
            get {
                return this.GrossVehicleWeightRatingTrailer1FlagField;
            }
            set {
                if ((this.GrossVehicleWeightRatingTrailer1FlagField.Equals(value) != true)) {
                    this.GrossVehicleWeightRatingTrailer1FlagField = value;
                    this.RaisePropertyChanged("GrossVehicleWeightRatingTrailer1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrossVehicleWeightRatingTrailer2 {
            get {
                return this.GrossVehicleWeightRatingTrailer2Field;
            }
            set {
                if ((object.ReferenceEquals(this.GrossVehicleWeightRatingTrailer2Field, value) != true)) {
                    this.GrossVehicleWeightRatingTrailer2Field = value;
                    this.RaisePropertyChanged("GrossVehicleWeightRatingTrailer2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GrossVehicleWeightRatingTrailer2Flag {
            get {
                return this.GrossVehicleWeightRatingTrailer2FlagField;
            }
            set {
                if ((this.GrossVehicleWeightRatingTrailer2FlagField.Equals(value) != true)) {
                    this.GrossVehicleWeightRatingTrailer2FlagField = value;
                    this.RaisePropertyChanged("GrossVehicleWeightRatingTrailer2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsCargoReleasedFlag {
            get {
                return this.HazardousMaterialsCargoReleasedFlagField;
            }
            set {
                if ((this.HazardousMaterialsCargoReleasedFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsCargoReleasedFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsCargoReleasedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsClassification {
            get {
                return this.HazardousMaterialsClassificationField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsClassificationField, value) != true)) {
                    this.HazardousMaterialsClassificationField = value;
                    this.RaisePropertyChanged("HazardousMaterialsClassification");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsName {
            get {
                return this.HazardousMaterialsNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsNameField, value) != true)) {
                    this.HazardousMaterialsNameField = value;
                    this.RaisePropertyChanged("HazardousMaterialsName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsNotification {
            get {
                return this.HazardousMaterialsNotificationField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsNotificationField, value) != true)) {
                    this.HazardousMaterialsNotificationField = value;
                    this.RaisePropertyChanged("HazardousMaterialsNotification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsPlacardFlag {
            get {
                return this.HazardousMaterialsPlacardFlagField;
            }
            set {
                if ((this.HazardousMaterialsPlacardFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsPlacardFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsPlacardText {
            get {
                return this.HazardousMaterialsPlacardTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsPlacardTextField, value) != true)) {
                    this.HazardousMaterialsPlacardTextField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsReleased {
            get {
                return this.HazardousMaterialsReleasedField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsReleasedField, value) != true)) {
                    this.HazardousMaterialsReleasedField = value;
                    this.RaisePropertyChanged("HazardousMaterialsReleased");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsTransported {
            get {
                return this.HazardousMaterialsTransportedField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsTransportedField, value) != true)) {
                    this.HazardousMaterialsTransportedField = value;
                    this.RaisePropertyChanged("HazardousMaterialsTransported");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ICCMCNumber {
            get {
                return this.ICCMCNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ICCMCNumberField, value) != true)) {
                    this.ICCMCNumberField = value;
                    this.RaisePropertyChanged("ICCMCNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationNumber1 {
            get {
                return this.IdentificationNumber1Field;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationNumber1Field, value) != true)) {
                    this.IdentificationNumber1Field = value;
                    this.RaisePropertyChanged("IdentificationNumber1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationNumber2 {
            get {
                return this.IdentificationNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationNumber2Field, value) != true)) {
                    this.IdentificationNumber2Field = value;
                    this.RaisePropertyChanged("IdentificationNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationNumber3 {
            get {
                return this.IdentificationNumber3Field;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationNumber3Field, value) != true)) {
                    this.IdentificationNumber3Field = value;
                    this.RaisePropertyChanged("IdentificationNumber3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuredTakenAwayFlag {
            get {
                return this.InjuredTakenAwayFlagField;
            }
            set {
                if ((this.InjuredTakenAwayFlagField.Equals(value) != true)) {
                    this.InjuredTakenAwayFlagField = value;
                    this.RaisePropertyChanged("InjuredTakenAwayFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternationalFuelTaxAgreementNumber {
            get {
                return this.InternationalFuelTaxAgreementNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InternationalFuelTaxAgreementNumberField, value) != true)) {
                    this.InternationalFuelTaxAgreementNumberField = value;
                    this.RaisePropertyChanged("InternationalFuelTaxAgreementNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsBusFlag {
            get {
                return this.IsBusFlagField;
            }
            set {
                if ((this.IsBusFlagField.Equals(value) != true)) {
                    this.IsBusFlagField = value;
                    this.RaisePropertyChanged("IsBusFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsTruckFlag {
            get {
                return this.IsTruckFlagField;
            }
            set {
                if ((this.IsTruckFlagField.Equals(value) != true)) {
                    this.IsTruckFlagField = value;
                    this.RaisePropertyChanged("IsTruckFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiabilityInsuranceFlag {
            get {
                return this.LiabilityInsuranceFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.LiabilityInsuranceFlagField, value) != true)) {
                    this.LiabilityInsuranceFlagField = value;
                    this.RaisePropertyChanged("LiabilityInsuranceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lighting {
            get {
                return this.LightingField;
            }
            set {
                if ((object.ReferenceEquals(this.LightingField, value) != true)) {
                    this.LightingField = value;
                    this.RaisePropertyChanged("Lighting");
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
        public System.Nullable<int> NumberFatalities {
            get {
                return this.NumberFatalitiesField;
            }
            set {
                if ((this.NumberFatalitiesField.Equals(value) != true)) {
                    this.NumberFatalitiesField = value;
                    this.RaisePropertyChanged("NumberFatalities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberInjured {
            get {
                return this.NumberInjuredField;
            }
            set {
                if ((this.NumberInjuredField.Equals(value) != true)) {
                    this.NumberInjuredField = value;
                    this.RaisePropertyChanged("NumberInjured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberTrailersTowing {
            get {
                return this.NumberTrailersTowingField;
            }
            set {
                if ((this.NumberTrailersTowingField.Equals(value) != true)) {
                    this.NumberTrailersTowingField = value;
                    this.RaisePropertyChanged("NumberTrailersTowing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberVehInvolved {
            get {
                return this.NumberVehInvolvedField;
            }
            set {
                if ((this.NumberVehInvolvedField.Equals(value) != true)) {
                    this.NumberVehInvolvedField = value;
                    this.RaisePropertyChanged("NumberVehInvolved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberVehiclesTowed {
            get {
                return this.NumberVehiclesTowedField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberVehiclesTowedField, value) != true)) {
                    this.NumberVehiclesTowedField = value;
                    this.RaisePropertyChanged("NumberVehiclesTowed");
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
        public string OfficerTitle {
            get {
                return this.OfficerTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerTitleField, value) != true)) {
                    this.OfficerTitleField = value;
                    this.RaisePropertyChanged("OfficerTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Over10001LbsFlag {
            get {
                return this.Over10001LbsFlagField;
            }
            set {
                if ((this.Over10001LbsFlagField.Equals(value) != true)) {
                    this.Over10001LbsFlagField = value;
                    this.RaisePropertyChanged("Over10001LbsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OwnDriverFlag {
            get {
                return this.OwnDriverFlagField;
            }
            set {
                if ((this.OwnDriverFlagField.Equals(value) != true)) {
                    this.OwnDriverFlagField = value;
                    this.RaisePropertyChanged("OwnDriverFlag");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PersonsInjuredFlag {
            get {
                return this.PersonsInjuredFlagField;
            }
            set {
                if ((this.PersonsInjuredFlagField.Equals(value) != true)) {
                    this.PersonsInjuredFlagField = value;
                    this.RaisePropertyChanged("PersonsInjuredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PersonsSentForMedicalCare {
            get {
                return this.PersonsSentForMedicalCareField;
            }
            set {
                if ((this.PersonsSentForMedicalCareField.Equals(value) != true)) {
                    this.PersonsSentForMedicalCareField = value;
                    this.RaisePropertyChanged("PersonsSentForMedicalCare");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlacardNumber {
            get {
                return this.PlacardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PlacardNumberField, value) != true)) {
                    this.PlacardNumberField = value;
                    this.RaisePropertyChanged("PlacardNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlacardSubNumber {
            get {
                return this.PlacardSubNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PlacardSubNumberField, value) != true)) {
                    this.PlacardSubNumberField = value;
                    this.RaisePropertyChanged("PlacardSubNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyNumber {
            get {
                return this.PolicyNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyNumberField, value) != true)) {
                    this.PolicyNumberField = value;
                    this.RaisePropertyChanged("PolicyNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RanOffRoad {
            get {
                return this.RanOffRoadField;
            }
            set {
                if ((object.ReferenceEquals(this.RanOffRoadField, value) != true)) {
                    this.RanOffRoadField = value;
                    this.RaisePropertyChanged("RanOffRoad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RegisteredGrossVehicleWeightTrailer1 {
            get {
                return this.RegisteredGrossVehicleWeightTrailer1Field;
            }
            set {
                if ((this.RegisteredGrossVehicleWeightTrailer1Field.Equals(value) != true)) {
                    this.RegisteredGrossVehicleWeightTrailer1Field = value;
                    this.RaisePropertyChanged("RegisteredGrossVehicleWeightTrailer1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RegisteredGrossVehicleWeightTrailer2 {
            get {
                return this.RegisteredGrossVehicleWeightTrailer2Field;
            }
            set {
                if ((this.RegisteredGrossVehicleWeightTrailer2Field.Equals(value) != true)) {
                    this.RegisteredGrossVehicleWeightTrailer2Field = value;
                    this.RaisePropertyChanged("RegisteredGrossVehicleWeightTrailer2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemovedBy {
            get {
                return this.RemovedByField;
            }
            set {
                if ((object.ReferenceEquals(this.RemovedByField, value) != true)) {
                    this.RemovedByField = value;
                    this.RaisePropertyChanged("RemovedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemovedTo {
            get {
                return this.RemovedToField;
            }
            set {
                if ((object.ReferenceEquals(this.RemovedToField, value) != true)) {
                    this.RemovedToField = value;
                    this.RaisePropertyChanged("RemovedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingOfficerDepartment {
            get {
                return this.ReportingOfficerDepartmentField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingOfficerDepartmentField, value) != true)) {
                    this.ReportingOfficerDepartmentField = value;
                    this.RaisePropertyChanged("ReportingOfficerDepartment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadSurface {
            get {
                return this.RoadSurfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadSurfaceField, value) != true)) {
                    this.RoadSurfaceField = value;
                    this.RaisePropertyChanged("RoadSurface");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SeatingCapacity {
            get {
                return this.SeatingCapacityField;
            }
            set {
                if ((this.SeatingCapacityField.Equals(value) != true)) {
                    this.SeatingCapacityField = value;
                    this.RaisePropertyChanged("SeatingCapacity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeperationOfUnits {
            get {
                return this.SeperationOfUnitsField;
            }
            set {
                if ((object.ReferenceEquals(this.SeperationOfUnitsField, value) != true)) {
                    this.SeperationOfUnitsField = value;
                    this.RaisePropertyChanged("SeperationOfUnits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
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
        public System.Nullable<int> Tires {
            get {
                return this.TiresField;
            }
            set {
                if ((this.TiresField.Equals(value) != true)) {
                    this.TiresField = value;
                    this.RaisePropertyChanged("Tires");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalVehicles {
            get {
                return this.TotalVehiclesField;
            }
            set {
                if ((this.TotalVehiclesField.Equals(value) != true)) {
                    this.TotalVehiclesField = value;
                    this.RaisePropertyChanged("TotalVehicles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TowedDueToDamageFlag {
            get {
                return this.TowedDueToDamageFlagField;
            }
            set {
                if ((this.TowedDueToDamageFlagField.Equals(value) != true)) {
                    this.TowedDueToDamageFlagField = value;
                    this.RaisePropertyChanged("TowedDueToDamageFlag");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trafficway {
            get {
                return this.TrafficwayField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficwayField, value) != true)) {
                    this.TrafficwayField = value;
                    this.RaisePropertyChanged("Trafficway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trailer1CargoBodyStyle {
            get {
                return this.Trailer1CargoBodyStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.Trailer1CargoBodyStyleField, value) != true)) {
                    this.Trailer1CargoBodyStyleField = value;
                    this.RaisePropertyChanged("Trailer1CargoBodyStyle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trailer1CargoBodyStyleOther {
            get {
                return this.Trailer1CargoBodyStyleOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.Trailer1CargoBodyStyleOtherField, value) != true)) {
                    this.Trailer1CargoBodyStyleOtherField = value;
                    this.RaisePropertyChanged("Trailer1CargoBodyStyleOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trailer1CargoType {
            get {
                return this.Trailer1CargoTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Trailer1CargoTypeField, value) != true)) {
                    this.Trailer1CargoTypeField = value;
                    this.RaisePropertyChanged("Trailer1CargoType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trailer1CargoTypeOther {
            get {
                return this.Trailer1CargoTypeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.Trailer1CargoTypeOtherField, value) != true)) {
                    this.Trailer1CargoTypeOtherField = value;
                    this.RaisePropertyChanged("Trailer1CargoTypeOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Trailer1HazardousCargoReleaseFlag {
            get {
                return this.Trailer1HazardousCargoReleaseFlagField;
            }
            set {
                if ((this.Trailer1HazardousCargoReleaseFlagField.Equals(value) != true)) {
                    this.Trailer1HazardousCargoReleaseFlagField = value;
                    this.RaisePropertyChanged("Trailer1HazardousCargoReleaseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Trailer1HazardousMaterialsFlag {
            get {
                return this.Trailer1HazardousMaterialsFlagField;
            }
            set {
                if ((this.Trailer1HazardousMaterialsFlagField.Equals(value) != true)) {
                    this.Trailer1HazardousMaterialsFlagField = value;
                    this.RaisePropertyChanged("Trailer1HazardousMaterialsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trailer2CargoBodyStyle {
            get {
                return this.Trailer2CargoBodyStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.Trailer2CargoBodyStyleField, value) != true)) {
                    this.Trailer2CargoBodyStyleField = value;
                    this.RaisePropertyChanged("Trailer2CargoBodyStyle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trailer2CargoBodyStyleOther {
            get {
                return this.Trailer2CargoBodyStyleOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.Trailer2CargoBodyStyleOtherField, value) != true)) {
                    this.Trailer2CargoBodyStyleOtherField = value;
                    this.RaisePropertyChanged("Trailer2CargoBodyStyleOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trailer2CargoType {
            get {
                return this.Trailer2CargoTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Trailer2CargoTypeField, value) != true)) {
                    this.Trailer2CargoTypeField = value;
                    this.RaisePropertyChanged("Trailer2CargoType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trailer2CargoTypeOther {
            get {
                return this.Trailer2CargoTypeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.Trailer2CargoTypeOtherField, value) != true)) {
                    this.Trailer2CargoTypeOtherField = value;
                    this.RaisePropertyChanged("Trailer2CargoTypeOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Trailer2HazardousCargoReleaseFlag {
            get {
                return this.Trailer2HazardousCargoReleaseFlagField;
            }
            set {
                if ((this.Trailer2HazardousCargoReleaseFlagField.Equals(value) != true)) {
                    this.Trailer2HazardousCargoReleaseFlagField = value;
                    this.RaisePropertyChanged("Trailer2HazardousCargoReleaseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Trailer2HazardousMaterialFlag {
            get {
                return this.Trailer2HazardousMaterialFlagField;
            }
            set {
                if ((this.Trailer2HazardousMaterialFlagField.Equals(value) != true)) {
                    this.Trailer2HazardousMaterialFlagField = value;
                    this.RaisePropertyChanged("Trailer2HazardousMaterialFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TruckNumber {
            get {
                return this.TruckNumberField;
            }
            set {
                if ((this.TruckNumberField.Equals(value) != true)) {
                    this.TruckNumberField = value;
                    this.RaisePropertyChanged("TruckNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitNumberText {
            get {
                return this.UnitNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitNumberTextField, value) != true)) {
                    this.UnitNumberTextField = value;
                    this.RaisePropertyChanged("UnitNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleConfiguration {
            get {
                return this.VehicleConfigurationField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleConfigurationField, value) != true)) {
                    this.VehicleConfigurationField = value;
                    this.RaisePropertyChanged("VehicleConfiguration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDamageRating {
            get {
                return this.VehicleDamageRatingField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDamageRatingField, value) != true)) {
                    this.VehicleDamageRatingField = value;
                    this.RaisePropertyChanged("VehicleDamageRating");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleOperation {
            get {
                return this.VehicleOperationField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleOperationField, value) != true)) {
                    this.VehicleOperationField = value;
                    this.RaisePropertyChanged("VehicleOperation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehiclePlacarded {
            get {
                return this.VehiclePlacardedField;
            }
            set {
                if ((object.ReferenceEquals(this.VehiclePlacardedField, value) != true)) {
                    this.VehiclePlacardedField = value;
                    this.RaisePropertyChanged("VehiclePlacarded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleUse {
            get {
                return this.VehicleUseField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleUseField, value) != true)) {
                    this.VehicleUseField = value;
                    this.RaisePropertyChanged("VehicleUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeatherConditions {
            get {
                return this.WeatherConditionsField;
            }
            set {
                if ((object.ReferenceEquals(this.WeatherConditionsField, value) != true)) {
                    this.WeatherConditionsField = value;
                    this.RaisePropertyChanged("WeatherConditions");
                }
            }
        }
    }
}
