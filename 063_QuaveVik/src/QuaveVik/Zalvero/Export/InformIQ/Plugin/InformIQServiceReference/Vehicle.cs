namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Vehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    public class Vehicle : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CarrierFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CharacteristicsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorBottomCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorBottomTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorInteriorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorInteriorTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorOverallCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorOverallTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorSecondaryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorSecondaryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorSideCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorSideTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorTopCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorTopTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePlateExpireField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRecoveredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRegistrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DeletedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Description2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Description3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EngineQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> EstimatedValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExteriorFeature1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExteriorFeature2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullVehicleTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GrossVehicleWeightRatingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GrossVehicleWeightRatingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightUnitTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HullNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationCategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleInsuranceAddress InsuranceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InteriorFeature1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InteriorFeature2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LeasedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LengthUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LengthUnitTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicensedJurisdictionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicensedJurisdictionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicensedJurisdictionTextOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleLienHolderAddress LienHolderAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeBrandCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeBrandTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelYearEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelYearStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameOfWatercraftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleNotifierAddress NotifierAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOfAxlesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleOwner OwnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleOwnerAddress OwnerAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerAppliedIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleOwnerBusiness OwnerBusinessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnershipTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateIssuingAuthorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateState2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RFIDNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleRecoveryAddress RecoveryAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RegisteredGrossVehicleWeightFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RegistrationExpiresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegistrationStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegistrationYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleRepoAgencyAddress RepoAgencyAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StyleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StyleTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalTrailersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleTowCompanyAddress TowCompanyAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerClass1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerClass2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerClass3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerIdentificationNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerIdentificationNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> TrailerLengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> TrailerWidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmissionSpeedsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmissionTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmissionTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string USDOTNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDamageTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleIdentificationNumberVINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleTowOrganization VehicleOrganizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WantedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightUnitTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthTextField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryCode {
            get {
                return this.CategoryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryCodeField, value) != true)) {
                    this.CategoryCodeField = value;
                    this.RaisePropertyChanged("CategoryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacteristicsField, value) != true)) {
                    this.CharacteristicsField = value;
                    this.RaisePropertyChanged("Characteristics");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Classification {
            get {
                return this.ClassificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationField, value) != true)) {
                    this.ClassificationField = value;
                    this.RaisePropertyChanged("Classification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorBottomCode {
            get {
                return this.ColorBottomCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorBottomCodeField, value) != true)) {
                    this.ColorBottomCodeField = value;
                    this.RaisePropertyChanged("ColorBottomCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorBottomText {
            get {
                return this.ColorBottomTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorBottomTextField, value) != true)) {
                    this.ColorBottomTextField = value;
                    this.RaisePropertyChanged("ColorBottomText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorInteriorCode {
            get {
                return this.ColorInteriorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorInteriorCodeField, value) != true)) {
                    this.ColorInteriorCodeField = value;
                    this.RaisePropertyChanged("ColorInteriorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorInteriorText {
            get {
                return this.ColorInteriorTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorInteriorTextField, value) != true)) {
                    this.ColorInteriorTextField = value;
                    this.RaisePropertyChanged("ColorInteriorText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorOverallCode {
            get {
                return this.ColorOverallCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorOverallCodeField, value) != true)) {
                    this.ColorOverallCodeField = value;
                    this.RaisePropertyChanged("ColorOverallCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorOverallText {
            get {
                return this.ColorOverallTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorOverallTextField, value) != true)) {
                    this.ColorOverallTextField = value;
                    this.RaisePropertyChanged("ColorOverallText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorSecondaryCode {
            get {
                return this.ColorSecondaryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorSecondaryCodeField, value) != true)) {
                    this.ColorSecondaryCodeField = value;
                    this.RaisePropertyChanged("ColorSecondaryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorSecondaryText {
            get {
                return this.ColorSecondaryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorSecondaryTextField, value) != true)) {
                    this.ColorSecondaryTextField = value;
                    this.RaisePropertyChanged("ColorSecondaryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorSideCode {
            get {
                return this.ColorSideCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorSideCodeField, value) != true)) {
                    this.ColorSideCodeField = value;
                    this.RaisePropertyChanged("ColorSideCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorSideText {
            get {
                return this.ColorSideTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorSideTextField, value) != true)) {
                    this.ColorSideTextField = value;
                    this.RaisePropertyChanged("ColorSideText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorTopCode {
            get {
                return this.ColorTopCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorTopCodeField, value) != true)) {
                    this.ColorTopCodeField = value;
                    this.RaisePropertyChanged("ColorTopCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorTopText {
            get {
                return this.ColorTopTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorTopTextField, value) != true)) {
                    this.ColorTopTextField = value;
                    this.RaisePropertyChanged("ColorTopText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialFlag {
            get {
                return this.CommercialFlagField;
            }
            set {
                if ((this.CommercialFlagField.Equals(value) != true)) {
                    this.CommercialFlagField = value;
                    this.RaisePropertyChanged("CommercialFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatePlateExpire {
            get {
                return this.DatePlateExpireField;
            }
            set {
                if ((this.DatePlateExpireField.Equals(value) != true)) {
                    this.DatePlateExpireField = value;
                    this.RaisePropertyChanged("DatePlateExpire");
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
        public System.Nullable<System.DateTime> DateRegistration {
            get {
                return this.DateRegistrationField;
            }
            set {
                if ((this.DateRegistrationField.Equals(value) != true)) {
                    this.DateRegistrationField = value;
                    this.RaisePropertyChanged("DateRegistration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateStatus {
            get {
                return this.DateStatusField;
            }
            set {
                if ((this.DateStatusField.Equals(value) != true)) {
                    this.DateStatusField = value;
                    this.RaisePropertyChanged("DateStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DeletedFlag {
            get {
                return this.DeletedFlagField;
            }
            set {
                if ((this.DeletedFlagField.Equals(value) != true)) {
                    this.DeletedFlagField = value;
                    this.RaisePropertyChanged("DeletedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description2 {
            get {
                return this.Description2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Description2Field, value) != true)) {
                    this.Description2Field = value;
                    this.RaisePropertyChanged("Description2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description3 {
            get {
                return this.Description3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Description3Field, value) != true)) {
                    this.Description3Field = value;
                    this.RaisePropertyChanged("Description3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Doors {
            get {
                return this.DoorsField;
            }
            set {
                if ((object.ReferenceEquals(this.DoorsField, value) != true)) {
                    this.DoorsField = value;
                    this.RaisePropertyChanged("Doors");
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
        public string EngineQuantity {
            get {
                return this.EngineQuantityField;
            }
            set {
                if ((object.ReferenceEquals(this.EngineQuantityField, value) != true)) {
                    this.EngineQuantityField = value;
                    this.RaisePropertyChanged("EngineQuantity");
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
        public System.Nullable<decimal> EstimatedValue {
            get {
                return this.EstimatedValueField;
            }
            set {
                if ((this.EstimatedValueField.Equals(value) != true)) {
                    this.EstimatedValueField = value;
                    this.RaisePropertyChanged("EstimatedValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExteriorFeature1 {
            get {
                return this.ExteriorFeature1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ExteriorFeature1Field, value) != true)) {
                    this.ExteriorFeature1Field = value;
                    this.RaisePropertyChanged("ExteriorFeature1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExteriorFeature2 {
            get {
                return this.ExteriorFeature2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ExteriorFeature2Field, value) != true)) {
                    this.ExteriorFeature2Field = value;
                    this.RaisePropertyChanged("ExteriorFeature2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelTypeCode {
            get {
                return this.FuelTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FuelTypeCodeField, value) != true)) {
                    this.FuelTypeCodeField = value;
                    this.RaisePropertyChanged("FuelTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelTypeText {
            get {
                return this.FuelTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FuelTypeTextField, value) != true)) {
                    this.FuelTypeTextField = value;
                    this.RaisePropertyChanged("FuelTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullVehicleText {
            get {
                return this.FullVehicleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FullVehicleTextField, value) != true)) {
                    this.FullVehicleTextField = value;
                    this.RaisePropertyChanged("FullVehicleText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrossVehicleWeightRating {
            get {
                return this.GrossVehicleWeightRatingField;
            }
            set {
                if ((object.ReferenceEquals(this.GrossVehicleWeightRatingField, value) != true)) {
                    this.GrossVehicleWeightRatingField = value;
                    this.RaisePropertyChanged("GrossVehicleWeightRating");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GrossVehicleWeightRatingFlag {
            get {
                return this.GrossVehicleWeightRatingFlagField;
            }
            set {
                if ((this.GrossVehicleWeightRatingFlagField.Equals(value) != true)) {
                    this.GrossVehicleWeightRatingFlagField = value;
                    this.RaisePropertyChanged("GrossVehicleWeightRatingFlag");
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
        public string Height {
            get {
                return this.HeightField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightField, value) != true)) {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeightUnitCode {
            get {
                return this.HeightUnitCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightUnitCodeField, value) != true)) {
                    this.HeightUnitCodeField = value;
                    this.RaisePropertyChanged("HeightUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeightUnitText {
            get {
                return this.HeightUnitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightUnitTextField, value) != true)) {
                    this.HeightUnitTextField = value;
                    this.RaisePropertyChanged("HeightUnitText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HullNumber {
            get {
                return this.HullNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.HullNumberField, value) != true)) {
                    this.HullNumberField = value;
                    this.RaisePropertyChanged("HullNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationCategoryText {
            get {
                return this.IdentificationCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationCategoryTextField, value) != true)) {
                    this.IdentificationCategoryTextField = value;
                    this.RaisePropertyChanged("IdentificationCategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationID {
            get {
                return this.IdentificationIDField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationIDField, value) != true)) {
                    this.IdentificationIDField = value;
                    this.RaisePropertyChanged("IdentificationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleInsuranceAddress InsuranceAddress {
            get {
                return this.InsuranceAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceAddressField, value) != true)) {
                    this.InsuranceAddressField = value;
                    this.RaisePropertyChanged("InsuranceAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuredBy {
            get {
                return this.InsuredByField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuredByField, value) != true)) {
                    this.InsuredByField = value;
                    this.RaisePropertyChanged("InsuredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InteriorFeature1 {
            get {
                return this.InteriorFeature1Field;
            }
            set {
                if ((object.ReferenceEquals(this.InteriorFeature1Field, value) != true)) {
                    this.InteriorFeature1Field = value;
                    this.RaisePropertyChanged("InteriorFeature1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InteriorFeature2 {
            get {
                return this.InteriorFeature2Field;
            }
            set {
                if ((object.ReferenceEquals(this.InteriorFeature2Field, value) != true)) {
                    this.InteriorFeature2Field = value;
                    this.RaisePropertyChanged("InteriorFeature2");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Length {
            get {
                return this.LengthField;
            }
            set {
                if ((this.LengthField.Equals(value) != true)) {
                    this.LengthField = value;
                    this.RaisePropertyChanged("Length");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LengthUnitCode {
            get {
                return this.LengthUnitCodeField;
            }
            set {
                if ((this.LengthUnitCodeField.Equals(value) != true)) {
                    this.LengthUnitCodeField = value;
                    this.RaisePropertyChanged("LengthUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LengthUnitText {
            get {
                return this.LengthUnitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LengthUnitTextField, value) != true)) {
                    this.LengthUnitTextField = value;
                    this.RaisePropertyChanged("LengthUnitText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicensedJurisdictionCode {
            get {
                return this.LicensedJurisdictionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LicensedJurisdictionCodeField, value) != true)) {
                    this.LicensedJurisdictionCodeField = value;
                    this.RaisePropertyChanged("LicensedJurisdictionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicensedJurisdictionText {
            get {
                return this.LicensedJurisdictionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LicensedJurisdictionTextField, value) != true)) {
                    this.LicensedJurisdictionTextField = value;
                    this.RaisePropertyChanged("LicensedJurisdictionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicensedJurisdictionTextOther {
            get {
                return this.LicensedJurisdictionTextOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.LicensedJurisdictionTextOtherField, value) != true)) {
                    this.LicensedJurisdictionTextOtherField = value;
                    this.RaisePropertyChanged("LicensedJurisdictionTextOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleLienHolderAddress LienHolderAddress {
            get {
                return this.LienHolderAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.LienHolderAddressField, value) != true)) {
                    this.LienHolderAddressField = value;
                    this.RaisePropertyChanged("LienHolderAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MakeBrandCode {
            get {
                return this.MakeBrandCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MakeBrandCodeField, value) != true)) {
                    this.MakeBrandCodeField = value;
                    this.RaisePropertyChanged("MakeBrandCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MakeBrandText {
            get {
                return this.MakeBrandTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MakeBrandTextField, value) != true)) {
                    this.MakeBrandTextField = value;
                    this.RaisePropertyChanged("MakeBrandText");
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
        public string ModelCode {
            get {
                return this.ModelCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelCodeField, value) != true)) {
                    this.ModelCodeField = value;
                    this.RaisePropertyChanged("ModelCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelText {
            get {
                return this.ModelTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelTextField, value) != true)) {
                    this.ModelTextField = value;
                    this.RaisePropertyChanged("ModelText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelYear {
            get {
                return this.ModelYearField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelYearField, value) != true)) {
                    this.ModelYearField = value;
                    this.RaisePropertyChanged("ModelYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelYearEnd {
            get {
                return this.ModelYearEndField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelYearEndField, value) != true)) {
                    this.ModelYearEndField = value;
                    this.RaisePropertyChanged("ModelYearEnd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelYearStart {
            get {
                return this.ModelYearStartField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelYearStartField, value) != true)) {
                    this.ModelYearStartField = value;
                    this.RaisePropertyChanged("ModelYearStart");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameOfWatercraft {
            get {
                return this.NameOfWatercraftField;
            }
            set {
                if ((object.ReferenceEquals(this.NameOfWatercraftField, value) != true)) {
                    this.NameOfWatercraftField = value;
                    this.RaisePropertyChanged("NameOfWatercraft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleNotifierAddress NotifierAddress {
            get {
                return this.NotifierAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifierAddressField, value) != true)) {
                    this.NotifierAddressField = value;
                    this.RaisePropertyChanged("NotifierAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfAxles {
            get {
                return this.NumberOfAxlesField;
            }
            set {
                if ((this.NumberOfAxlesField.Equals(value) != true)) {
                    this.NumberOfAxlesField = value;
                    this.RaisePropertyChanged("NumberOfAxles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleOwner Owner {
            get {
                return this.OwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerField, value) != true)) {
                    this.OwnerField = value;
                    this.RaisePropertyChanged("Owner");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleOwnerAddress OwnerAddress {
            get {
                return this.OwnerAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerAddressField, value) != true)) {
                    this.OwnerAddressField = value;
                    this.RaisePropertyChanged("OwnerAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerAppliedIdentificationNumber {
            get {
                return this.OwnerAppliedIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerAppliedIdentificationNumberField, value) != true)) {
                    this.OwnerAppliedIdentificationNumberField = value;
                    this.RaisePropertyChanged("OwnerAppliedIdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleOwnerBusiness OwnerBusiness {
            get {
                return this.OwnerBusinessField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerBusinessField, value) != true)) {
                    this.OwnerBusinessField = value;
                    this.RaisePropertyChanged("OwnerBusiness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnershipText {
            get {
                return this.OwnershipTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnershipTextField, value) != true)) {
                    this.OwnershipTextField = value;
                    this.RaisePropertyChanged("OwnershipText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateIssuingAuthority {
            get {
                return this.PlateIssuingAuthorityField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateIssuingAuthorityField, value) != true)) {
                    this.PlateIssuingAuthorityField = value;
                    this.RaisePropertyChanged("PlateIssuingAuthority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateNumber {
            get {
                return this.PlateNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateNumberField, value) != true)) {
                    this.PlateNumberField = value;
                    this.RaisePropertyChanged("PlateNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateNumber2 {
            get {
                return this.PlateNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PlateNumber2Field, value) != true)) {
                    this.PlateNumber2Field = value;
                    this.RaisePropertyChanged("PlateNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateState {
            get {
                return this.PlateStateField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateStateField, value) != true)) {
                    this.PlateStateField = value;
                    this.RaisePropertyChanged("PlateState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateState2 {
            get {
                return this.PlateState2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PlateState2Field, value) != true)) {
                    this.PlateState2Field = value;
                    this.RaisePropertyChanged("PlateState2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateTypeCode {
            get {
                return this.PlateTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateTypeCodeField, value) != true)) {
                    this.PlateTypeCodeField = value;
                    this.RaisePropertyChanged("PlateTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateTypeText {
            get {
                return this.PlateTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateTypeTextField, value) != true)) {
                    this.PlateTypeTextField = value;
                    this.RaisePropertyChanged("PlateTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateYear {
            get {
                return this.PlateYearField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateYearField, value) != true)) {
                    this.PlateYearField = value;
                    this.RaisePropertyChanged("PlateYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RFIDNumber {
            get {
                return this.RFIDNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RFIDNumberField, value) != true)) {
                    this.RFIDNumberField = value;
                    this.RaisePropertyChanged("RFIDNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleRecoveryAddress RecoveryAddress {
            get {
                return this.RecoveryAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveryAddressField, value) != true)) {
                    this.RecoveryAddressField = value;
                    this.RaisePropertyChanged("RecoveryAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RegisteredGrossVehicleWeightFlag {
            get {
                return this.RegisteredGrossVehicleWeightFlagField;
            }
            set {
                if ((this.RegisteredGrossVehicleWeightFlagField.Equals(value) != true)) {
                    this.RegisteredGrossVehicleWeightFlagField = value;
                    this.RaisePropertyChanged("RegisteredGrossVehicleWeightFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RegistrationExpires {
            get {
                return this.RegistrationExpiresField;
            }
            set {
                if ((this.RegistrationExpiresField.Equals(value) != true)) {
                    this.RegistrationExpiresField = value;
                    this.RaisePropertyChanged("RegistrationExpires");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationState {
            get {
                return this.RegistrationStateField;
            }
            set {
                if ((object.ReferenceEquals(this.RegistrationStateField, value) != true)) {
                    this.RegistrationStateField = value;
                    this.RaisePropertyChanged("RegistrationState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationYear {
            get {
                return this.RegistrationYearField;
            }
            set {
                if ((object.ReferenceEquals(this.RegistrationYearField, value) != true)) {
                    this.RegistrationYearField = value;
                    this.RaisePropertyChanged("RegistrationYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleRepoAgencyAddress RepoAgencyAddress {
            get {
                return this.RepoAgencyAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.RepoAgencyAddressField, value) != true)) {
                    this.RepoAgencyAddressField = value;
                    this.RaisePropertyChanged("RepoAgencyAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNumberField, value) != true)) {
                    this.SerialNumberField = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusCode {
            get {
                return this.StatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusCodeField, value) != true)) {
                    this.StatusCodeField = value;
                    this.RaisePropertyChanged("StatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StyleCode {
            get {
                return this.StyleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StyleCodeField, value) != true)) {
                    this.StyleCodeField = value;
                    this.RaisePropertyChanged("StyleCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StyleText {
            get {
                return this.StyleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StyleTextField, value) != true)) {
                    this.StyleTextField = value;
                    this.RaisePropertyChanged("StyleText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalTrailers {
            get {
                return this.TotalTrailersField;
            }
            set {
                if ((this.TotalTrailersField.Equals(value) != true)) {
                    this.TotalTrailersField = value;
                    this.RaisePropertyChanged("TotalTrailers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleTowCompanyAddress TowCompanyAddress {
            get {
                return this.TowCompanyAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.TowCompanyAddressField, value) != true)) {
                    this.TowCompanyAddressField = value;
                    this.RaisePropertyChanged("TowCompanyAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerClass1 {
            get {
                return this.TrailerClass1Field;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerClass1Field, value) != true)) {
                    this.TrailerClass1Field = value;
                    this.RaisePropertyChanged("TrailerClass1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerClass2 {
            get {
                return this.TrailerClass2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerClass2Field, value) != true)) {
                    this.TrailerClass2Field = value;
                    this.RaisePropertyChanged("TrailerClass2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerClass3 {
            get {
                return this.TrailerClass3Field;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerClass3Field, value) != true)) {
                    this.TrailerClass3Field = value;
                    this.RaisePropertyChanged("TrailerClass3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerIdentificationNumber1 {
            get {
                return this.TrailerIdentificationNumber1Field;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerIdentificationNumber1Field, value) != true)) {
                    this.TrailerIdentificationNumber1Field = value;
                    this.RaisePropertyChanged("TrailerIdentificationNumber1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerIdentificationNumber2 {
            get {
                return this.TrailerIdentificationNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerIdentificationNumber2Field, value) != true)) {
                    this.TrailerIdentificationNumber2Field = value;
                    this.RaisePropertyChanged("TrailerIdentificationNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> TrailerLength {
            get {
                return this.TrailerLengthField;
            }
            set {
                if ((this.TrailerLengthField.Equals(value) != true)) {
                    this.TrailerLengthField = value;
                    this.RaisePropertyChanged("TrailerLength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> TrailerWidth {
            get {
                return this.TrailerWidthField;
            }
            set {
                if ((this.TrailerWidthField.Equals(value) != true)) {
                    this.TrailerWidthField = value;
                    this.RaisePropertyChanged("TrailerWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmissionSpeeds {
            get {
                return this.TransmissionSpeedsField;
            }
            set {
                if ((object.ReferenceEquals(this.TransmissionSpeedsField, value) != true)) {
                    this.TransmissionSpeedsField = value;
                    this.RaisePropertyChanged("TransmissionSpeeds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmissionTypeCode {
            get {
                return this.TransmissionTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TransmissionTypeCodeField, value) != true)) {
                    this.TransmissionTypeCodeField = value;
                    this.RaisePropertyChanged("TransmissionTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmissionTypeText {
            get {
                return this.TransmissionTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TransmissionTypeTextField, value) != true)) {
                    this.TransmissionTypeTextField = value;
                    this.RaisePropertyChanged("TransmissionTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string USDOTNumber {
            get {
                return this.USDOTNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.USDOTNumberField, value) != true)) {
                    this.USDOTNumberField = value;
                    this.RaisePropertyChanged("USDOTNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDamageText {
            get {
                return this.VehicleDamageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDamageTextField, value) != true)) {
                    this.VehicleDamageTextField = value;
                    this.RaisePropertyChanged("VehicleDamageText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleIdentificationNumberVIN {
            get {
                return this.VehicleIdentificationNumberVINField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleIdentificationNumberVINField, value) != true)) {
                    this.VehicleIdentificationNumberVINField = value;
                    this.RaisePropertyChanged("VehicleIdentificationNumberVIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleTowOrganization VehicleOrganization {
            get {
                return this.VehicleOrganizationField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleOrganizationField, value) != true)) {
                    this.VehicleOrganizationField = value;
                    this.RaisePropertyChanged("VehicleOrganization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleStatusText {
            get {
                return this.VehicleStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleStatusTextField, value) != true)) {
                    this.VehicleStatusTextField = value;
                    this.RaisePropertyChanged("VehicleStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleTypeCode {
            get {
                return this.VehicleTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleTypeCodeField, value) != true)) {
                    this.VehicleTypeCodeField = value;
                    this.RaisePropertyChanged("VehicleTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleTypeText {
            get {
                return this.VehicleTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleTypeTextField, value) != true)) {
                    this.VehicleTypeTextField = value;
                    this.RaisePropertyChanged("VehicleTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WantedFlag {
            get {
                return this.WantedFlagField;
            }
            set {
                if ((this.WantedFlagField.Equals(value) != true)) {
                    this.WantedFlagField = value;
                    this.RaisePropertyChanged("WantedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeightUnitCode {
            get {
                return this.WeightUnitCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WeightUnitCodeField, value) != true)) {
                    this.WeightUnitCodeField = value;
                    this.RaisePropertyChanged("WeightUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeightUnitText {
            get {
                return this.WeightUnitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WeightUnitTextField, value) != true)) {
                    this.WeightUnitTextField = value;
                    this.RaisePropertyChanged("WeightUnitText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WidthCode {
            get {
                return this.WidthCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthCodeField, value) != true)) {
                    this.WidthCodeField = value;
                    this.RaisePropertyChanged("WidthCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WidthText {
            get {
                return this.WidthTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthTextField, value) != true)) {
                    this.WidthTextField = value;
                    this.RaisePropertyChanged("WidthText");
                }
            }
        }
    }
}
