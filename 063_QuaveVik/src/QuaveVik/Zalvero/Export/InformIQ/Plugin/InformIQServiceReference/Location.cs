namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Location", Namespace="http://quavevik.example/IQ/2012/8")]
    public class Location : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AltitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AltitudeReferencePointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AltitudeUnitOfMeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApartmentComplexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApartmentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BeatCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlockNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildingDesignationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildingUsageTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellSectorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommonPlaceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommunityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CouncilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrossStreetTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateValidatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispatchZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistrictCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistrictTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSReportingDistrictField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ESNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ESNLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ESNRightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ESNTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FireZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullAddressTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeoArea1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GridField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HouseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HouseNumberSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IndianNationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IndianNationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandmarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandmarkPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatitudeDegreesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatitudeMinutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatitudeSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongitudeDegreesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongitudeMinutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongitudeSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LotNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LowerCrossStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MSAGCommunityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MSAGCommunityNameLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MSAGCommunityNameRightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MSAGStreetNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MSAGSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MatchCodesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MileMarkerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MunicipalityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MunicipalityLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MunicipalityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MunicipalityRightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NeighborhoodCommunityLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NeighborhoodCommunityRightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OneWayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POBoxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParityLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParityRightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phone1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneExtensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostalCommunityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostalCommunityNameLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostalCommunityNameRightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuadrantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseAreaInternalESNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoomNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityLevelTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetPostDirectionalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetPreDirectionalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubdivisionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UncertaintyDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnincorporatedCommunityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnincorporatedCommunityLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnincorporatedCommunityRightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpperCrossStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ValidatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityLocation {
            get {
                return this.ActivityLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityLocationField, value) != true)) {
                    this.ActivityLocationField = value;
                    this.RaisePropertyChanged("ActivityLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressType {
            get {
                return this.AddressTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressTypeField, value) != true)) {
                    this.AddressTypeField = value;
                    this.RaisePropertyChanged("AddressType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Altitude {
            get {
                return this.AltitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.AltitudeField, value) != true)) {
                    this.AltitudeField = value;
                    this.RaisePropertyChanged("Altitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AltitudeReferencePoint {
            get {
                return this.AltitudeReferencePointField;
            }
            set {
                if ((object.ReferenceEquals(this.AltitudeReferencePointField, value) != true)) {
                    this.AltitudeReferencePointField = value;
                    this.RaisePropertyChanged("AltitudeReferencePoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AltitudeUnitOfMeasure {
            get {
                return this.AltitudeUnitOfMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.AltitudeUnitOfMeasureField, value) != true)) {
                    this.AltitudeUnitOfMeasureField = value;
                    this.RaisePropertyChanged("AltitudeUnitOfMeasure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApartmentComplex {
            get {
                return this.ApartmentComplexField;
            }
            set {
                if ((object.ReferenceEquals(this.ApartmentComplexField, value) != true)) {
                    this.ApartmentComplexField = value;
                    this.RaisePropertyChanged("ApartmentComplex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApartmentNumber {
            get {
                return this.ApartmentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ApartmentNumberField, value) != true)) {
                    this.ApartmentNumberField = value;
                    this.RaisePropertyChanged("ApartmentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaCodeField, value) != true)) {
                    this.AreaCodeField = value;
                    this.RaisePropertyChanged("AreaCode");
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
        public string BlockNumber {
            get {
                return this.BlockNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BlockNumberField, value) != true)) {
                    this.BlockNumberField = value;
                    this.RaisePropertyChanged("BlockNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildingDesignation {
            get {
                return this.BuildingDesignationField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildingDesignationField, value) != true)) {
                    this.BuildingDesignationField = value;
                    this.RaisePropertyChanged("BuildingDesignation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildingUsageText {
            get {
                return this.BuildingUsageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildingUsageTextField, value) != true)) {
                    this.BuildingUsageTextField = value;
                    this.RaisePropertyChanged("BuildingUsageText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellIdentification {
            get {
                return this.CellIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.CellIdentificationField, value) != true)) {
                    this.CellIdentificationField = value;
                    this.RaisePropertyChanged("CellIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellSectorIdentification {
            get {
                return this.CellSectorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.CellSectorIdentificationField, value) != true)) {
                    this.CellSectorIdentificationField = value;
                    this.RaisePropertyChanged("CellSectorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityCode {
            get {
                return this.CityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CityCodeField, value) != true)) {
                    this.CityCodeField = value;
                    this.RaisePropertyChanged("CityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommonPlaceName {
            get {
                return this.CommonPlaceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CommonPlaceNameField, value) != true)) {
                    this.CommonPlaceNameField = value;
                    this.RaisePropertyChanged("CommonPlaceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommunityName {
            get {
                return this.CommunityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CommunityNameField, value) != true)) {
                    this.CommunityNameField = value;
                    this.RaisePropertyChanged("CommunityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Council {
            get {
                return this.CouncilField;
            }
            set {
                if ((object.ReferenceEquals(this.CouncilField, value) != true)) {
                    this.CouncilField = value;
                    this.RaisePropertyChanged("Council");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryCode {
            get {
                return this.CountryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryCodeField, value) != true)) {
                    this.CountryCodeField = value;
                    this.RaisePropertyChanged("CountryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryText {
            get {
                return this.CountryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryTextField, value) != true)) {
                    this.CountryTextField = value;
                    this.RaisePropertyChanged("CountryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountyCode {
            get {
                return this.CountyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CountyCodeField, value) != true)) {
                    this.CountyCodeField = value;
                    this.RaisePropertyChanged("CountyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountyText {
            get {
                return this.CountyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CountyTextField, value) != true)) {
                    this.CountyTextField = value;
                    this.RaisePropertyChanged("CountyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrossStreetText {
            get {
                return this.CrossStreetTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CrossStreetTextField, value) != true)) {
                    this.CrossStreetTextField = value;
                    this.RaisePropertyChanged("CrossStreetText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeCoordinate {
            get {
                return this.DateTimeCoordinateField;
            }
            set {
                if ((this.DateTimeCoordinateField.Equals(value) != true)) {
                    this.DateTimeCoordinateField = value;
                    this.RaisePropertyChanged("DateTimeCoordinate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateValidated {
            get {
                return this.DateValidatedField;
            }
            set {
                if ((this.DateValidatedField.Equals(value) != true)) {
                    this.DateValidatedField = value;
                    this.RaisePropertyChanged("DateValidated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispatchZone {
            get {
                return this.DispatchZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.DispatchZoneField, value) != true)) {
                    this.DispatchZoneField = value;
                    this.RaisePropertyChanged("DispatchZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistrictCode {
            get {
                return this.DistrictCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictCodeField, value) != true)) {
                    this.DistrictCodeField = value;
                    this.RaisePropertyChanged("DistrictCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistrictText {
            get {
                return this.DistrictTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictTextField, value) != true)) {
                    this.DistrictTextField = value;
                    this.RaisePropertyChanged("DistrictText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSReportingDistrict {
            get {
                return this.EMSReportingDistrictField;
            }
            set {
                if ((object.ReferenceEquals(this.EMSReportingDistrictField, value) != true)) {
                    this.EMSReportingDistrictField = value;
                    this.RaisePropertyChanged("EMSReportingDistrict");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSZone {
            get {
                return this.EMSZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.EMSZoneField, value) != true)) {
                    this.EMSZoneField = value;
                    this.RaisePropertyChanged("EMSZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ESN {
            get {
                return this.ESNField;
            }
            set {
                if ((object.ReferenceEquals(this.ESNField, value) != true)) {
                    this.ESNField = value;
                    this.RaisePropertyChanged("ESN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ESNLeft {
            get {
                return this.ESNLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.ESNLeftField, value) != true)) {
                    this.ESNLeftField = value;
                    this.RaisePropertyChanged("ESNLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ESNRight {
            get {
                return this.ESNRightField;
            }
            set {
                if ((object.ReferenceEquals(this.ESNRightField, value) != true)) {
                    this.ESNRightField = value;
                    this.RaisePropertyChanged("ESNRight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ESNText {
            get {
                return this.ESNTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ESNTextField, value) != true)) {
                    this.ESNTextField = value;
                    this.RaisePropertyChanged("ESNText");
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
        public string FireZone {
            get {
                return this.FireZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.FireZoneField, value) != true)) {
                    this.FireZoneField = value;
                    this.RaisePropertyChanged("FireZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Floor {
            get {
                return this.FloorField;
            }
            set {
                if ((object.ReferenceEquals(this.FloorField, value) != true)) {
                    this.FloorField = value;
                    this.RaisePropertyChanged("Floor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullAddressText {
            get {
                return this.FullAddressTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FullAddressTextField, value) != true)) {
                    this.FullAddressTextField = value;
                    this.RaisePropertyChanged("FullAddressText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeoArea1 {
            get {
                return this.GeoArea1Field;
            }
            set {
                if ((object.ReferenceEquals(this.GeoArea1Field, value) != true)) {
                    this.GeoArea1Field = value;
                    this.RaisePropertyChanged("GeoArea1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Grid {
            get {
                return this.GridField;
            }
            set {
                if ((object.ReferenceEquals(this.GridField, value) != true)) {
                    this.GridField = value;
                    this.RaisePropertyChanged("Grid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Highway {
            get {
                return this.HighwayField;
            }
            set {
                if ((object.ReferenceEquals(this.HighwayField, value) != true)) {
                    this.HighwayField = value;
                    this.RaisePropertyChanged("Highway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HouseNumber {
            get {
                return this.HouseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.HouseNumberField, value) != true)) {
                    this.HouseNumberField = value;
                    this.RaisePropertyChanged("HouseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HouseNumberSuffix {
            get {
                return this.HouseNumberSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.HouseNumberSuffixField, value) != true)) {
                    this.HouseNumberSuffixField = value;
                    this.RaisePropertyChanged("HouseNumberSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IndianNationCode {
            get {
                return this.IndianNationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.IndianNationCodeField, value) != true)) {
                    this.IndianNationCodeField = value;
                    this.RaisePropertyChanged("IndianNationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IndianNationText {
            get {
                return this.IndianNationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IndianNationTextField, value) != true)) {
                    this.IndianNationTextField = value;
                    this.RaisePropertyChanged("IndianNationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Landmark {
            get {
                return this.LandmarkField;
            }
            set {
                if ((object.ReferenceEquals(this.LandmarkField, value) != true)) {
                    this.LandmarkField = value;
                    this.RaisePropertyChanged("Landmark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LandmarkPhoneNumber {
            get {
                return this.LandmarkPhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LandmarkPhoneNumberField, value) != true)) {
                    this.LandmarkPhoneNumberField = value;
                    this.RaisePropertyChanged("LandmarkPhoneNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LatitudeDegrees {
            get {
                return this.LatitudeDegreesField;
            }
            set {
                if ((object.ReferenceEquals(this.LatitudeDegreesField, value) != true)) {
                    this.LatitudeDegreesField = value;
                    this.RaisePropertyChanged("LatitudeDegrees");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LatitudeMinutes {
            get {
                return this.LatitudeMinutesField;
            }
            set {
                if ((object.ReferenceEquals(this.LatitudeMinutesField, value) != true)) {
                    this.LatitudeMinutesField = value;
                    this.RaisePropertyChanged("LatitudeMinutes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LatitudeSeconds {
            get {
                return this.LatitudeSecondsField;
            }
            set {
                if ((object.ReferenceEquals(this.LatitudeSecondsField, value) != true)) {
                    this.LatitudeSecondsField = value;
                    this.RaisePropertyChanged("LatitudeSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationCode {
            get {
                return this.LocationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationCodeField, value) != true)) {
                    this.LocationCodeField = value;
                    this.RaisePropertyChanged("LocationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationComment {
            get {
                return this.LocationCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationCommentField, value) != true)) {
                    this.LocationCommentField = value;
                    this.RaisePropertyChanged("LocationComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationIdentification {
            get {
                return this.LocationIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationIdentificationField, value) != true)) {
                    this.LocationIdentificationField = value;
                    this.RaisePropertyChanged("LocationIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationName {
            get {
                return this.LocationNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationNameField, value) != true)) {
                    this.LocationNameField = value;
                    this.RaisePropertyChanged("LocationName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationNumber {
            get {
                return this.LocationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationNumberField, value) != true)) {
                    this.LocationNumberField = value;
                    this.RaisePropertyChanged("LocationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationText {
            get {
                return this.LocationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationTextField, value) != true)) {
                    this.LocationTextField = value;
                    this.RaisePropertyChanged("LocationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LongitudeDegrees {
            get {
                return this.LongitudeDegreesField;
            }
            set {
                if ((object.ReferenceEquals(this.LongitudeDegreesField, value) != true)) {
                    this.LongitudeDegreesField = value;
                    this.RaisePropertyChanged("LongitudeDegrees");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LongitudeMinutes {
            get {
                return this.LongitudeMinutesField;
            }
            set {
                if ((object.ReferenceEquals(this.LongitudeMinutesField, value) != true)) {
                    this.LongitudeMinutesField = value;
                    this.RaisePropertyChanged("LongitudeMinutes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LongitudeSeconds {
            get {
                return this.LongitudeSecondsField;
            }
            set {
                if ((object.ReferenceEquals(this.LongitudeSecondsField, value) != true)) {
                    this.LongitudeSecondsField = value;
                    this.RaisePropertyChanged("LongitudeSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LotNumber {
            get {
                return this.LotNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LotNumberField, value) != true)) {
                    this.LotNumberField = value;
                    this.RaisePropertyChanged("LotNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LowerCrossStreet {
            get {
                return this.LowerCrossStreetField;
            }
            set {
                if ((object.ReferenceEquals(this.LowerCrossStreetField, value) != true)) {
                    this.LowerCrossStreetField = value;
                    this.RaisePropertyChanged("LowerCrossStreet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MSAGCommunityName {
            get {
                return this.MSAGCommunityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MSAGCommunityNameField, value) != true)) {
                    this.MSAGCommunityNameField = value;
                    this.RaisePropertyChanged("MSAGCommunityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MSAGCommunityNameLeft {
            get {
                return this.MSAGCommunityNameLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.MSAGCommunityNameLeftField, value) != true)) {
                    this.MSAGCommunityNameLeftField = value;
                    this.RaisePropertyChanged("MSAGCommunityNameLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MSAGCommunityNameRight {
            get {
                return this.MSAGCommunityNameRightField;
            }
            set {
                if ((object.ReferenceEquals(this.MSAGCommunityNameRightField, value) != true)) {
                    this.MSAGCommunityNameRightField = value;
                    this.RaisePropertyChanged("MSAGCommunityNameRight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MSAGStreetName {
            get {
                return this.MSAGStreetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MSAGStreetNameField, value) != true)) {
                    this.MSAGStreetNameField = value;
                    this.RaisePropertyChanged("MSAGStreetName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MSAGSuffix {
            get {
                return this.MSAGSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.MSAGSuffixField, value) != true)) {
                    this.MSAGSuffixField = value;
                    this.RaisePropertyChanged("MSAGSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapInfo {
            get {
                return this.MapInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.MapInfoField, value) != true)) {
                    this.MapInfoField = value;
                    this.RaisePropertyChanged("MapInfo");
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
        public string MatchCodes {
            get {
                return this.MatchCodesField;
            }
            set {
                if ((object.ReferenceEquals(this.MatchCodesField, value) != true)) {
                    this.MatchCodesField = value;
                    this.RaisePropertyChanged("MatchCodes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MileMarker {
            get {
                return this.MileMarkerField;
            }
            set {
                if ((object.ReferenceEquals(this.MileMarkerField, value) != true)) {
                    this.MileMarkerField = value;
                    this.RaisePropertyChanged("MileMarker");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Municipality {
            get {
                return this.MunicipalityField;
            }
            set {
                if ((object.ReferenceEquals(this.MunicipalityField, value) != true)) {
                    this.MunicipalityField = value;
                    this.RaisePropertyChanged("Municipality");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MunicipalityLeft {
            get {
                return this.MunicipalityLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.MunicipalityLeftField, value) != true)) {
                    this.MunicipalityLeftField = value;
                    this.RaisePropertyChanged("MunicipalityLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MunicipalityName {
            get {
                return this.MunicipalityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MunicipalityNameField, value) != true)) {
                    this.MunicipalityNameField = value;
                    this.RaisePropertyChanged("MunicipalityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MunicipalityRight {
            get {
                return this.MunicipalityRightField;
            }
            set {
                if ((object.ReferenceEquals(this.MunicipalityRightField, value) != true)) {
                    this.MunicipalityRightField = value;
                    this.RaisePropertyChanged("MunicipalityRight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NeighborhoodCommunityLeft {
            get {
                return this.NeighborhoodCommunityLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.NeighborhoodCommunityLeftField, value) != true)) {
                    this.NeighborhoodCommunityLeftField = value;
                    this.RaisePropertyChanged("NeighborhoodCommunityLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NeighborhoodCommunityRight {
            get {
                return this.NeighborhoodCommunityRightField;
            }
            set {
                if ((object.ReferenceEquals(this.NeighborhoodCommunityRightField, value) != true)) {
                    this.NeighborhoodCommunityRightField = value;
                    this.RaisePropertyChanged("NeighborhoodCommunityRight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OneWay {
            get {
                return this.OneWayField;
            }
            set {
                if ((object.ReferenceEquals(this.OneWayField, value) != true)) {
                    this.OneWayField = value;
                    this.RaisePropertyChanged("OneWay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string POBox {
            get {
                return this.POBoxField;
            }
            set {
                if ((object.ReferenceEquals(this.POBoxField, value) != true)) {
                    this.POBoxField = value;
                    this.RaisePropertyChanged("POBox");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParityLeft {
            get {
                return this.ParityLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.ParityLeftField, value) != true)) {
                    this.ParityLeftField = value;
                    this.RaisePropertyChanged("ParityLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParityRight {
            get {
                return this.ParityRightField;
            }
            set {
                if ((object.ReferenceEquals(this.ParityRightField, value) != true)) {
                    this.ParityRightField = value;
                    this.RaisePropertyChanged("ParityRight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone1 {
            get {
                return this.Phone1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Phone1Field, value) != true)) {
                    this.Phone1Field = value;
                    this.RaisePropertyChanged("Phone1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneExtension {
            get {
                return this.PhoneExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneExtensionField, value) != true)) {
                    this.PhoneExtensionField = value;
                    this.RaisePropertyChanged("PhoneExtension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCommunityName {
            get {
                return this.PostalCommunityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PostalCommunityNameField, value) != true)) {
                    this.PostalCommunityNameField = value;
                    this.RaisePropertyChanged("PostalCommunityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCommunityNameLeft {
            get {
                return this.PostalCommunityNameLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.PostalCommunityNameLeftField, value) != true)) {
                    this.PostalCommunityNameLeftField = value;
                    this.RaisePropertyChanged("PostalCommunityNameLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCommunityNameRight {
            get {
                return this.PostalCommunityNameRightField;
            }
            set {
                if ((object.ReferenceEquals(this.PostalCommunityNameRightField, value) != true)) {
                    this.PostalCommunityNameRightField = value;
                    this.RaisePropertyChanged("PostalCommunityNameRight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreType {
            get {
                return this.PreTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PreTypeField, value) != true)) {
                    this.PreTypeField = value;
                    this.RaisePropertyChanged("PreType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Quadrant {
            get {
                return this.QuadrantField;
            }
            set {
                if ((object.ReferenceEquals(this.QuadrantField, value) != true)) {
                    this.QuadrantField = value;
                    this.RaisePropertyChanged("Quadrant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingArea {
            get {
                return this.ReportingAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingAreaField, value) != true)) {
                    this.ReportingAreaField = value;
                    this.RaisePropertyChanged("ReportingArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseAreaInternalESN {
            get {
                return this.ResponseAreaInternalESNField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseAreaInternalESNField, value) != true)) {
                    this.ResponseAreaInternalESNField = value;
                    this.RaisePropertyChanged("ResponseAreaInternalESN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoomNumberText {
            get {
                return this.RoomNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RoomNumberTextField, value) != true)) {
                    this.RoomNumberTextField = value;
                    this.RaisePropertyChanged("RoomNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityLevelText {
            get {
                return this.SecurityLevelTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityLevelTextField, value) != true)) {
                    this.SecurityLevelTextField = value;
                    this.RaisePropertyChanged("SecurityLevelText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateCode {
            get {
                return this.StateCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StateCodeField, value) != true)) {
                    this.StateCodeField = value;
                    this.RaisePropertyChanged("StateCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetAddress {
            get {
                return this.StreetAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.StreetAddressField, value) != true)) {
                    this.StreetAddressField = value;
                    this.RaisePropertyChanged("StreetAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetName {
            get {
                return this.StreetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StreetNameField, value) != true)) {
                    this.StreetNameField = value;
                    this.RaisePropertyChanged("StreetName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetPostDirectional {
            get {
                return this.StreetPostDirectionalField;
            }
            set {
                if ((object.ReferenceEquals(this.StreetPostDirectionalField, value) != true)) {
                    this.StreetPostDirectionalField = value;
                    this.RaisePropertyChanged("StreetPostDirectional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetPreDirectional {
            get {
                return this.StreetPreDirectionalField;
            }
            set {
                if ((object.ReferenceEquals(this.StreetPreDirectionalField, value) != true)) {
                    this.StreetPreDirectionalField = value;
                    this.RaisePropertyChanged("StreetPreDirectional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetSuffix {
            get {
                return this.StreetSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.StreetSuffixField, value) != true)) {
                    this.StreetSuffixField = value;
                    this.RaisePropertyChanged("StreetSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetType {
            get {
                return this.StreetTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.StreetTypeField, value) != true)) {
                    this.StreetTypeField = value;
                    this.RaisePropertyChanged("StreetType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubdivisionName {
            get {
                return this.SubdivisionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SubdivisionNameField, value) != true)) {
                    this.SubdivisionNameField = value;
                    this.RaisePropertyChanged("SubdivisionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tract {
            get {
                return this.TractField;
            }
            set {
                if ((object.ReferenceEquals(this.TractField, value) != true)) {
                    this.TractField = value;
                    this.RaisePropertyChanged("Tract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UncertaintyDistance {
            get {
                return this.UncertaintyDistanceField;
            }
            set {
                if ((object.ReferenceEquals(this.UncertaintyDistanceField, value) != true)) {
                    this.UncertaintyDistanceField = value;
                    this.RaisePropertyChanged("UncertaintyDistance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnincorporatedCommunity {
            get {
                return this.UnincorporatedCommunityField;
            }
            set {
                if ((object.ReferenceEquals(this.UnincorporatedCommunityField, value) != true)) {
                    this.UnincorporatedCommunityField = value;
                    this.RaisePropertyChanged("UnincorporatedCommunity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnincorporatedCommunityLeft {
            get {
                return this.UnincorporatedCommunityLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.UnincorporatedCommunityLeftField, value) != true)) {
                    this.UnincorporatedCommunityLeftField = value;
                    this.RaisePropertyChanged("UnincorporatedCommunityLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnincorporatedCommunityRight {
            get {
                return this.UnincorporatedCommunityRightField;
            }
            set {
                if ((object.ReferenceEquals(this.UnincorporatedCommunityRightField, value) != true)) {
                    this.UnincorporatedCommunityRightField = value;
                    this.RaisePropertyChanged("UnincorporatedCommunityRight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpperCrossStreet {
            get {
                return this.UpperCrossStreetField;
            }
            set {
                if ((object.ReferenceEquals(this.UpperCrossStreetField, value) != true)) {
                    this.UpperCrossStreetField = value;
                    this.RaisePropertyChanged("UpperCrossStreet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ValidatedFlag {
            get {
                return this.ValidatedFlagField;
            }
            set {
                if ((this.ValidatedFlagField.Equals(value) != true)) {
                    this.ValidatedFlagField = value;
                    this.RaisePropertyChanged("ValidatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip {
            get {
                return this.ZipField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipField, value) != true)) {
                    this.ZipField = value;
                    this.RaisePropertyChanged("Zip");
                }
            }
        }
    }
}
