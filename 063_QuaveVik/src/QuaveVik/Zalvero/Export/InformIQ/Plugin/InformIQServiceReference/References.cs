namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="JailTransport", Namespace="http://quavevik.com/IQ/2012/8")]
    public class JailTransport : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private JailTransportAttachment[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ComputedTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DropOffTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HowTransportedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MilesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MilesRateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private JailTransportNarrative[] NarrativesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NumberOfPersonsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerIdentification2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerName2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<decimal> OtherCostsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OtherCostsDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OverTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PickUpTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PickupLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RateTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShiftField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SourceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StraightTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TransportDetailsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private JailTransportInmate[] TransportInmatesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private JailTransportNonInmate[] TransportNonInmatesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TransportUnitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TransportationTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JailTransportAttachment[] Attachments {
            get {
                return this.AttachmentsField;
            }
            set {
                if ((this.AttachmentsField != null)) {
                    if ((value != null)) {
                        if ((this.AttachmentsField.Equals(value) != true)) {
                            this.AttachmentsField = value;
                            this.RaisePropertyChanged("Attachments");
                        }
                    }
                    else {
                        this.AttachmentsField = value;
                        this.RaisePropertyChanged("Attachments");
                    }
                }
                else {
                    if ((value != null)) {
                        this.AttachmentsField = value;
                        this.RaisePropertyChanged("Attachments");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputedTime {
            get {
                return this.ComputedTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ComputedTimeField, value) != true)) {
                    this.ComputedTimeField = value;
                    this.RaisePropertyChanged("ComputedTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Destination {
            get {
                return this.DestinationField;
            }
            set {
                if ((object.ReferenceEquals(this.DestinationField, value) != true)) {
                    this.DestinationField = value;
                    this.RaisePropertyChanged("Destination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DropOffTime {
            get {
                return this.DropOffTimeField;
            }
            set {
                if ((this.DropOffTimeField.Equals(value) != true)) {
                    this.DropOffTimeField = value;
                    this.RaisePropertyChanged("DropOffTime");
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
        public string HowTransported {
            get {
                return this.HowTransportedField;
            }
            set {
                if ((object.ReferenceEquals(this.HowTransportedField, value) != true)) {
                    this.HowTransportedField = value;
                    this.RaisePropertyChanged("HowTransported");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Miles {
            get {
                return this.MilesField;
            }
            set {
                if ((object.ReferenceEquals(this.MilesField, value) != true)) {
                    this.MilesField = value;
                    this.RaisePropertyChanged("Miles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MilesRate {
            get {
                return this.MilesRateField;
            }
            set {
                if ((this.MilesRateField.Equals(value) != true)) {
                    this.MilesRateField = value;
                    this.RaisePropertyChanged("MilesRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JailTransportNarrative[] Narratives {
            get {
                return this.NarrativesField;
            }
            set {
                if ((this.NarrativesField != null)) {
                    if ((value != null)) {
                        if ((this.NarrativesField.Equals(value) != true)) {
                            this.NarrativesField = value;
                            this.RaisePropertyChanged("Narratives");
                        }
                    }
                    else {
                        this.NarrativesField = value;
                        this.RaisePropertyChanged("Narratives");
                    }
                }
                else {
                    if ((value != null)) {
                        this.NarrativesField = value;
                        this.RaisePropertyChanged("Narratives");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberOfPersons {
            get {
                return this.NumberOfPersonsField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberOfPersonsField, value) != true)) {
                    this.NumberOfPersonsField = value;
                    this.RaisePropertyChanged("NumberOfPersons");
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
        public string OfficerIdentification2 {
            get {
                return this.OfficerIdentification2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdentification2Field, value) != true)) {
                    this.OfficerIdentification2Field = value;
                    this.RaisePropertyChanged("OfficerIdentification2");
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
        public string OfficerName2 {
            get {
                return this.OfficerName2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerName2Field, value) != true)) {
                    this.OfficerName2Field = value;
                    this.RaisePropertyChanged("OfficerName2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> OtherCosts {
            get {
                return this.OtherCostsField;
            }
            set {
                if ((this.OtherCostsField.Equals(value) != true)) {
                    this.OtherCostsField = value;
                    this.RaisePropertyChanged("OtherCosts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherCostsDescription {
            get {
                return this.OtherCostsDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherCostsDescriptionField, value) != true)) {
                    this.OtherCostsDescriptionField = value;
                    this.RaisePropertyChanged("OtherCostsDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OverTime {
            get {
                return this.OverTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.OverTimeField, value) != true)) {
                    this.OverTimeField = value;
                    this.RaisePropertyChanged("OverTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PickUpTime {
            get {
                return this.PickUpTimeField;
            }
            set {
                if ((this.PickUpTimeField.Equals(value) != true)) {
                    this.PickUpTimeField = value;
                    this.RaisePropertyChanged("PickUpTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PickupLocation {
            get {
                return this.PickupLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.PickupLocationField, value) != true)) {
                    this.PickupLocationField = value;
                    this.RaisePropertyChanged("PickupLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RateType {
            get {
                return this.RateTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RateTypeField, value) != true)) {
                    this.RateTypeField = value;
                    this.RaisePropertyChanged("RateType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shift {
            get {
                return this.ShiftField;
            }
            set {
                if ((object.ReferenceEquals(this.ShiftField, value) != true)) {
                    this.ShiftField = value;
                    this.RaisePropertyChanged("Shift");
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
        public string StraightTime {
            get {
                return this.StraightTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.StraightTimeField, value) != true)) {
                    this.StraightTimeField = value;
                    this.RaisePropertyChanged("StraightTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportDetails {
            get {
                return this.TransportDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportDetailsField, value) != true)) {
                    this.TransportDetailsField = value;
                    this.RaisePropertyChanged("TransportDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JailTransportInmate[] TransportInmates {
            get {
                return this.TransportInmatesField;
            }
            set {
                if ((this.TransportInmatesField != null)) {
                    if ((value != null)) {
                        if ((this.TransportInmatesField.Equals(value) != true)) {
                            this.TransportInmatesField = value;
                            this.RaisePropertyChanged("TransportInmates");
                        }
                    }
                    else {
                        this.TransportInmatesField = value;
                        this.RaisePropertyChanged("TransportInmates");
                    }
                }
                else {
                    if ((value != null)) {
                        this.TransportInmatesField = value;
                        this.RaisePropertyChanged("TransportInmates");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JailTransportNonInmate[] TransportNonInmates {
            get {
                return this.TransportNonInmatesField;
            }
            set {
                if ((this.TransportNonInmatesField != null)) {
                    if ((value != null)) {
                        if ((this.TransportNonInmatesField.Equals(value) != true)) {
                            this.TransportNonInmatesField = value;
                            this.RaisePropertyChanged("TransportNonInmates");
                        }
                    }
                    else {
                        this.TransportNonInmatesField = value;
                        this.RaisePropertyChanged("TransportNonInmates");
                    }
                }
                else {
                    if ((value != null)) {
                        this.TransportNonInmatesField = value;
                        this.RaisePropertyChanged("TransportNonInmates");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportUnit {
            get {
                return this.TransportUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportUnitField, value) != true)) {
                    this.TransportUnitField = value;
                    this.RaisePropertyChanged("TransportUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportationType {
            get {
                return this.TransportationTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportationTypeField, value) != true)) {
                    this.TransportationTypeField = value;
                    this.RaisePropertyChanged("TransportationType");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterProperty", Namespace="http://quavevik.com/IQ/2012/8")]
    public class MasterProperty : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyActiveWarrant[] ActiveWarrantsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyAlert[] AlertsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyAttachment[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ClassCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyConfinement[] ConfinementsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyCurrentConfinement CurrentConfinementField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyCurrentImage CurrentImageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateRecoveredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyImage[] ImagesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<decimal> InitialValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyInvolvedArrest[] InvolvedArrestsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyInvolvedCitation[] InvolvedCitationsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyInvolvedCivilPaper[] InvolvedCivilPapersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyInvolvedFieldInterview[] InvolvedFieldInterviewsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyInvolvedIncident[] InvolvedIncidentsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyInvolvedWarrant[] InvolvedWarrantsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyInvolvement[] InvolvementsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MakeBrandTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ModelTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MasterPropertyNarrative[] NarrativesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PropertyLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> QuantityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatusCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyActiveWarrant[] ActiveWarrants {
            get {
                return this.ActiveWarrantsField;
            }
            set {
                if ((this.ActiveWarrantsField != null)) {
                    if ((value != null)) {
                        if ((this.ActiveWarrantsField.Equals(value) != true)) {
                            this.ActiveWarrantsField = value;
                            this.RaisePropertyChanged("ActiveWarrants");
                        }
                    }
                    else {
                        this.ActiveWarrantsField = value;
                        this.RaisePropertyChanged("ActiveWarrants");
                    }
                }
                else {
                    if ((value != null)) {
                        this.ActiveWarrantsField = value;
                        this.RaisePropertyChanged("ActiveWarrants");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyAlert[] Alerts {
            get {
                return this.AlertsField;
            }
            set {
                if ((this.AlertsField != null)) {
                    if ((value != null)) {
                        if ((this.AlertsField.Equals(value) != true)) {
                            this.AlertsField = value;
                            this.RaisePropertyChanged("Alerts");
                        }
                    }
                    else {
                        this.AlertsField = value;
                        this.RaisePropertyChanged("Alerts");
                    }
                }
                else {
                    if ((value != null)) {
                        this.AlertsField = value;
                        this.RaisePropertyChanged("Alerts");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyAttachment[] Attachments {
            get {
                return this.AttachmentsField;
            }
            set {
                if ((this.AttachmentsField != null)) {
                    if ((value != null)) {
                        if ((this.AttachmentsField.Equals(value) != true)) {
                            this.AttachmentsField = value;
                            this.RaisePropertyChanged("Attachments");
                        }
                    }
                    else {
                        this.AttachmentsField = value;
                        this.RaisePropertyChanged("Attachments");
                    }
                }
                else {
                    if ((value != null)) {
                        this.AttachmentsField = value;
                        this.RaisePropertyChanged("Attachments");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassCode {
            get {
                return this.ClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassCodeField, value) != true)) {
                    this.ClassCodeField = value;
                    this.RaisePropertyChanged("ClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyConfinement[] Confinements {
            get {
                return this.ConfinementsField;
            }
            set {
                if ((this.ConfinementsField != null)) {
                    if ((value != null)) {
                        if ((this.ConfinementsField.Equals(value) != true)) {
                            this.ConfinementsField = value;
                            this.RaisePropertyChanged("Confinements");
                        }
                    }
                    else {
                        this.ConfinementsField = value;
                        this.RaisePropertyChanged("Confinements");
                    }
                }
                else {
                    if ((value != null)) {
                        this.ConfinementsField = value;
                        this.RaisePropertyChanged("Confinements");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyCurrentConfinement CurrentConfinement {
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
        public MasterPropertyCurrentImage CurrentImage {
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
        public MasterPropertyImage[] Images {
            get {
                return this.ImagesField;
            }
            set {
                if ((this.ImagesField != null)) {
                    if ((value != null)) {
                        if ((this.ImagesField.Equals(value) != true)) {
                            this.ImagesField = value;
                            this.RaisePropertyChanged("Images");
                        }
                    }
                    else {
                        this.ImagesField = value;
                        this.RaisePropertyChanged("Images");
                    }
                }
                else {
                    if ((value != null)) {
                        this.ImagesField = value;
                        this.RaisePropertyChanged("Images");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> InitialValue {
            get {
                return this.InitialValueField;
            }
            set {
                if ((this.InitialValueField.Equals(value) != true)) {
                    this.InitialValueField = value;
                    this.RaisePropertyChanged("InitialValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyInvolvedArrest[] InvolvedArrests {
            get {
                return this.InvolvedArrestsField;
            }
            set {
                if ((this.InvolvedArrestsField != null)) {
                    if ((value != null)) {
                        if ((this.InvolvedArrestsField.Equals(value) != true)) {
                            this.InvolvedArrestsField = value;
                            this.RaisePropertyChanged("InvolvedArrests");
                        }
                    }
                    else {
                        this.InvolvedArrestsField = value;
                        this.RaisePropertyChanged("InvolvedArrests");
                    }
                }
                else {
                    if ((value != null)) {
                        this.InvolvedArrestsField = value;
                        this.RaisePropertyChanged("InvolvedArrests");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyInvolvedCitation[] InvolvedCitations {
            get {
                return this.InvolvedCitationsField;
            }
            set {
                if ((this.InvolvedCitationsField != null)) {
                    if ((value != null)) {
                        if ((this.InvolvedCitationsField.Equals(value) != true)) {
                            this.InvolvedCitationsField = value;
                            this.RaisePropertyChanged("InvolvedCitations");
                        }
                    }
                    else {
                        this.InvolvedCitationsField = value;
                        this.RaisePropertyChanged("InvolvedCitations");
                    }
                }
                else {
                    if ((value != null)) {
                        this.InvolvedCitationsField = value;
                        this.RaisePropertyChanged("InvolvedCitations");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyInvolvedCivilPaper[] InvolvedCivilPapers {
            get {
                return this.InvolvedCivilPapersField;
            }
            set {
                if ((this.InvolvedCivilPapersField != null)) {
                    if ((value != null)) {
                        if ((this.InvolvedCivilPapersField.Equals(value) != true)) {
                            this.InvolvedCivilPapersField = value;
                            this.RaisePropertyChanged("InvolvedCivilPapers");
                        }
                    }
                    else {
                        this.InvolvedCivilPapersField = value;
                        this.RaisePropertyChanged("InvolvedCivilPapers");
                    }
                }
                else {
                    if ((value != null)) {
                        this.InvolvedCivilPapersField = value;
                        this.RaisePropertyChanged("InvolvedCivilPapers");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyInvolvedFieldInterview[] InvolvedFieldInterviews {
            get {
                return this.InvolvedFieldInterviewsField;
            }
            set {
                if ((this.InvolvedFieldInterviewsField != null)) {
                    if ((value != null)) {
                        if ((this.InvolvedFieldInterviewsField.Equals(value) != true)) {
                            this.InvolvedFieldInterviewsField = value;
                            this.RaisePropertyChanged("InvolvedFieldInterviews");
                        }
                    }
                    else {
                        this.InvolvedFieldInterviewsField = value;
                        this.RaisePropertyChanged("InvolvedFieldInterviews");
                    }
                }
                else {
                    if ((value != null)) {
                        this.InvolvedFieldInterviewsField = value;
                        this.RaisePropertyChanged("InvolvedFieldInterviews");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyInvolvedIncident[] InvolvedIncidents {
            get {
                return this.InvolvedIncidentsField;
            }
            set {
                if ((this.InvolvedIncidentsField != null)) {
                    if ((value != null)) {
                        if ((this.InvolvedIncidentsField.Equals(value) != true)) {
                            this.InvolvedIncidentsField = value;
                            this.RaisePropertyChanged("InvolvedIncidents");
                        }
                    }
                    else {
                        this.InvolvedIncidentsField = value;
                        this.RaisePropertyChanged("InvolvedIncidents");
                    }
                }
                else {
                    if ((value != null)) {
                        this.InvolvedIncidentsField = value;
                        this.RaisePropertyChanged("InvolvedIncidents");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyInvolvedWarrant[] InvolvedWarrants {
            get {
                return this.InvolvedWarrantsField;
            }
            set {
                if ((this.InvolvedWarrantsField != null)) {
                    if ((value != null)) {
                        if ((this.InvolvedWarrantsField.Equals(value) != true)) {
                            this.InvolvedWarrantsField = value;
                            this.RaisePropertyChanged("InvolvedWarrants");
                        }
                    }
                    else {
                        this.InvolvedWarrantsField = value;
                        this.RaisePropertyChanged("InvolvedWarrants");
                    }
                }
                else {
                    if ((value != null)) {
                        this.InvolvedWarrantsField = value;
                        this.RaisePropertyChanged("InvolvedWarrants");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPropertyInvolvement[] Involvements {
            get {
                return this.InvolvementsField;
            }
            set {
                if ((this.InvolvementsField != null)) {
                    if ((value != null)) {
                        if ((this.InvolvementsField.Equals(value) != true)) {
                            this.InvolvementsField = value;
                            this.RaisePropertyChanged("Involvements");
                        }
                    }
                    else {
                        this.InvolvementsField = value;
                        this.RaisePropertyChanged("Involvements");
                    }
                }
                else {
                    if ((value != null)) {
                        this.InvolvementsField = value;
                        this.RaisePropertyChanged("Involvements");
                    }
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
        public MasterPropertyNarrative[] Narratives {
            get {
                return this.NarrativesField;
            }
            set {
                if ((this.NarrativesField != null)) {
                    if ((value != null)) {
                        if ((this.NarrativesField.Equals(value) != true)) {
                            this.NarrativesField = value;
                            this.RaisePropertyChanged("Narratives");
                        }
                    }
                    else {
                        this.NarrativesField = value;
                        this.RaisePropertyChanged("Narratives");
                    }
                }
                else {
                    if ((value != null)) {
                        this.NarrativesField = value;
                        this.RaisePropertyChanged("Narratives");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyLocation {
            get {
                return this.PropertyLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyLocationField, value) != true)) {
                    this.PropertyLocationField = value;
                    this.RaisePropertyChanged("PropertyLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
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
    }
}
