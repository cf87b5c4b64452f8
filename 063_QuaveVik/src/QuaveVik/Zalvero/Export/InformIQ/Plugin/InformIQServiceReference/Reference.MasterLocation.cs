namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Mo", Namespace="http://quavevik.com/IQ/2012/8")]
    public class Mo : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModusOperandiField;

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
        public string ModusOperandi {
            get {
                return this.ModusOperandiField;
            }
            set {
                if ((object.ReferenceEquals(this.ModusOperandiField, value) != true)) {
                    this.ModusOperandiField = value;
                    this.RaisePropertyChanged("ModusOperandi");
                }
            }
        }
    }

    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public class MasterLocation : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationActiveWarrant[] ActiveWarrantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationAlert[] AlertsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AltitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApartmentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationAssociatedVehicle[] AssociatedVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationAttachment[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BeatCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlockNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommunityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationConfinement[] ConfinementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CouncilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationCurrentConfinement CurrentConfinementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationCurrentImage CurrentImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateValidatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistrictCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ESNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullAddressTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationImage[] ImagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationInvolvedArrest[] InvolvedArrestsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationInvolvedCitation[] InvolvedCitationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationInvolvedCivilPaper[] InvolvedCivilPapersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationInvolvedFieldInterview[] InvolvedFieldInterviewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationInvolvedIncident[] InvolvedIncidentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationInvolvedWarrant[] InvolvedWarrantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationInvolvement[] InvolvementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatitudeDegreesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongitudeDegreesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LowerCrossStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationMasterPerson[] MasterPeopleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MatchCodesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MunicipalityNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterLocationNarrative[] NarrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POBoxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreTypeField;
        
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
        private string StreetTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ValidatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationActiveWarrant[] ActiveWarrants {
            get {
                return this.ActiveWarrantsField;
            }
            set {
                if ((object.ReferenceEquals(this.ActiveWarrantsField, value) != true)) {
                    this.ActiveWarrantsField = value;
                    this.RaisePropertyChanged("ActiveWarrants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationAlert[] Alerts {
            get {
                return this.AlertsField;
            }
            set {
                if ((object.ReferenceEquals(this.AlertsField, value) != true)) {
                    this.AlertsField = value;
                    this.RaisePropertyChanged("Alerts");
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
        public MasterLocationAssociatedVehicle[] AssociatedVehicles {
            get {
                return this.AssociatedVehiclesField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedVehiclesField, value) != true)) {
                    this.AssociatedVehiclesField = value;
                    this.RaisePropertyChanged("AssociatedVehicles");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationAttachment[] Attachments {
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
        public MasterLocationConfinement[] Confinements {
            get {
                return this.ConfinementsField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfinementsField, value) != true)) {
                    this.ConfinementsField = value;
                    this.RaisePropertyChanged("Confinements");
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
        public MasterLocationCurrentConfinement CurrentConfinement {
            get {
                return this.CurrentConfinementField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentConfinementField, value) != true)) {
                    this.CurrentConfinementField = value;
                    this.RaisePropertyChanged("CurrentConfinement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationCurrentImage CurrentImage {
            get {
                return this.CurrentImageField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentImageField, value) != true)) {
                    this.CurrentImageField = value;
                    this.RaisePropertyChanged("CurrentImage");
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
        public MasterLocationImage[] Images {
            get {
                return this.ImagesField;
            }
            set {
                if ((object.ReferenceEquals(this.ImagesField, value) != true)) {
                    this.ImagesField = value;
                    this.RaisePropertyChanged("Images");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationInvolvedArrest[] InvolvedArrests {
            get {
                return this.InvolvedArrestsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedArrestsField, value) != true)) {
                    this.InvolvedArrestsField = value;
                    this.RaisePropertyChanged("InvolvedArrests");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationInvolvedCitation[] InvolvedCitations {
            get {
                return this.InvolvedCitationsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedCitationsField, value) != true)) {
                    this.InvolvedCitationsField = value;
                    this.RaisePropertyChanged("InvolvedCitations");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationInvolvedCivilPaper[] InvolvedCivilPapers {
            get {
                return this.InvolvedCivilPapersField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedCivilPapersField, value) != true)) {
                    this.InvolvedCivilPapersField = value;
                    this.RaisePropertyChanged("InvolvedCivilPapers");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationInvolvedFieldInterview[] InvolvedFieldInterviews {
            get {
                return this.InvolvedFieldInterviewsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedFieldInterviewsField, value) != true)) {
                    this.InvolvedFieldInterviewsField = value;
                    this.RaisePropertyChanged("InvolvedFieldInterviews");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationInvolvedIncident[] InvolvedIncidents {
            get {
                return this.InvolvedIncidentsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedIncidentsField, value) != true)) {
                    this.InvolvedIncidentsField = value;
                    this.RaisePropertyChanged("InvolvedIncidents");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationInvolvedWarrant[] InvolvedWarrants {
            get {
                return this.InvolvedWarrantsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedWarrantsField, value) != true)) {
                    this.InvolvedWarrantsField = value;
                    this.RaisePropertyChanged("InvolvedWarrants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterLocationInvolvement[] Involvements {
            get {
                return this.InvolvementsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvementsField, value) != true)) {
                    this.InvolvementsField = value;
                    this.RaisePropertyChanged("Involvements");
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
        public MasterLocationMasterPerson[] MasterPeople {
            get {
                return this.MasterPeopleField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterPeopleField, value) != true)) {
                    this.MasterPeopleField = value;
                    this.RaisePropertyChanged("MasterPeople");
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
        public MasterLocationNarrative[] Narratives {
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
