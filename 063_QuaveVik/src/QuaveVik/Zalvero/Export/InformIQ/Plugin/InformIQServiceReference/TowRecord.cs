namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="TowRecord", Namespace="http://quavevik.com/IQ/2012/8")]
    public class TowRecord : ApiEntityRoot {
        
        [OptionalFieldAttribute()]
        private System.Nullable<int> CadLinkField;
        
        [OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [OptionalFieldAttribute()]
        private string CommentsField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCancelledField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCompletedField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReleasedField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRequestedField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTowedField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<bool> HoldForEvidenceFlagField;
        
        [OptionalFieldAttribute()]
        private string IncidentIDField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<bool> ManualSelectFlagField;
        
        [OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OnSceneTimeField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<bool> OwnerDrivingFlagField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresFrontSeatOnlyFlagField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<int> RecordField;
        
        [OptionalFieldAttribute()]
        private string ReferenceNumberField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<double> ReleaseFineField;
        
        [OptionalFieldAttribute()]
        private string ReleasedByField;
        
        [OptionalFieldAttribute()]
        private string ReleasedToField;
        
        [OptionalFieldAttribute()]
        private string RequestedByField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<bool> RespondedFlagField;
        
        [OptionalFieldAttribute()]
        private TowRotationRequestAddress RotationRequestAddressField;
        
        [OptionalFieldAttribute()]
        private string RotationRequestNumberField;
        
        [OptionalFieldAttribute()]
        private string ServiceAreaField;
        
        [OptionalFieldAttribute()]
        private TowServiceVehicle ServiceVehicleField;
        
        [OptionalFieldAttribute()]
        private TowCompany TowCompanyField;
        
        [OptionalFieldAttribute()]
        private string TowReasonField;
        
        [OptionalFieldAttribute()]
        private string TowedToField;
        
        [OptionalFieldAttribute()]
        private string UserInitialsField;
        
        [OptionalFieldAttribute()]
        private TowVehicleDriver VehicleDriverField;
        
        [OptionalFieldAttribute()]
        private TowVehicleOwner VehicleOwnerField;
        
        [OptionalFieldAttribute()]
        private TowVehicle WreckerTowVehicleField;
        
        [DataMemberAttribute()]
        public System.Nullable<int> CadLink {
            get {
                return this.CadLinkField;
            }
            set {
                if ((this.CadLinkField.Equals(value) != true)) {
                    this.CadLinkField = value;
                    this.RaisePropertyChanged("CadLink");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCancelled {
            get {
                return this.DateCancelledField;
            }
            set {
                if ((this.DateCancelledField.Equals(value) != true)) {
                    this.DateCancelledField = value;
                    this.RaisePropertyChanged("DateCancelled");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCompleted {
            get {
                return this.DateCompletedField;
            }
            set {
                if ((this.DateCompletedField.Equals(value) != true)) {
                    this.DateCompletedField = value;
                    this.RaisePropertyChanged("DateCompleted");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateRequested {
            get {
                return this.DateRequestedField;
            }
            set {
                if ((this.DateRequestedField.Equals(value) != true)) {
                    this.DateRequestedField = value;
                    this.RaisePropertyChanged("DateRequested");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public System.Nullable<bool> HoldForEvidenceFlag {
            get {
                return this.HoldForEvidenceFlagField;
            }
            set {
                if ((this.HoldForEvidenceFlagField.Equals(value) != true)) {
                    this.HoldForEvidenceFlagField = value;
                    this.RaisePropertyChanged("HoldForEvidenceFlag");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string IncidentID {
            get {
                return this.IncidentIDField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentIDField, value) != true)) {
                    this.IncidentIDField = value;
                    this.RaisePropertyChanged("IncidentID");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<bool> ManualSelectFlag {
            get {
                return this.ManualSelectFlagField;
            }
            set {
                if ((this.ManualSelectFlagField.Equals(value) != true)) {
                    this.ManualSelectFlagField = value;
                    this.RaisePropertyChanged("ManualSelectFlag");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> OnSceneTime {
            get {
                return this.OnSceneTimeField;
            }
            set {
                if ((this.OnSceneTimeField.Equals(value) != true)) {
                    this.OnSceneTimeField = value;
                    this.RaisePropertyChanged("OnSceneTime");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<bool> OwnerDrivingFlag {
            get {
                return this.OwnerDrivingFlagField;
            }
            set {
                if ((this.OwnerDrivingFlagField.Equals(value) != true)) {
                    this.OwnerDrivingFlagField = value;
                    this.RaisePropertyChanged("OwnerDrivingFlag");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresFrontSeatOnlyFlag {
            get {
                return this.PatientRequiresFrontSeatOnlyFlagField;
            }
            set {
                if ((this.PatientRequiresFrontSeatOnlyFlagField.Equals(value) != true)) {
                    this.PatientRequiresFrontSeatOnlyFlagField = value;
                    this.RaisePropertyChanged("PatientRequiresFrontSeatOnlyFlag");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> Record {
            get {
                return this.RecordField;
            }
            set {
                if ((this.RecordField.Equals(value) != true)) {
                    this.RecordField = value;
                    this.RaisePropertyChanged("Record");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string ReferenceNumber {
            get {
                return this.ReferenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceNumberField, value) != true)) {
                    this.ReferenceNumberField = value;
                    this.RaisePropertyChanged("ReferenceNumber");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<double> ReleaseFine {
            get {
                return this.ReleaseFineField;
            }
            set {
                if ((this.ReleaseFineField.Equals(value) != true)) {
                    this.ReleaseFineField = value;
                    this.RaisePropertyChanged("ReleaseFine");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public string RequestedBy {
            get {
                return this.RequestedByField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestedByField, value) != true)) {
                    this.RequestedByField = value;
                    this.RaisePropertyChanged("RequestedBy");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<bool> RespondedFlag {
            get {
                return this.RespondedFlagField;
            }
            set {
                if ((this.RespondedFlagField.Equals(value) != true)) {
                    this.RespondedFlagField = value;
                    this.RaisePropertyChanged("RespondedFlag");
                }
            }
        }
        
        [DataMemberAttribute()]
        public TowRotationRequestAddress RotationRequestAddress {
            get {
                return this.RotationRequestAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.RotationRequestAddressField, value) != true)) {
                    this.RotationRequestAddressField = value;
                    this.RaisePropertyChanged("RotationRequestAddress");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string RotationRequestNumber {
            get {
                return this.RotationRequestNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RotationRequestNumberField, value) != true)) {
                    this.RotationRequestNumberField = value;
                    this.RaisePropertyChanged("RotationRequestNumber");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string ServiceArea {
            get {
                return this.ServiceAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceAreaField, value) != true)) {
                    this.ServiceAreaField = value;
                    this.RaisePropertyChanged("ServiceArea");
                }
            }
        }
        
        [DataMemberAttribute()]
        public TowServiceVehicle ServiceVehicle {
            get {
                return this.ServiceVehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceVehicleField, value) != true)) {
                    this.ServiceVehicleField = value;
                    this.RaisePropertyChanged("ServiceVehicle");
                }
            }
        }
        
        [DataMemberAttribute()]
        public TowCompany TowCompany {
            get {
                return this.TowCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.TowCompanyField, value) != true)) {
                    this.TowCompanyField = value;
                    this.RaisePropertyChanged("TowCompany");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string TowReason {
            get {
                return this.TowReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.TowReasonField, value) != true)) {
                    this.TowReasonField = value;
                    this.RaisePropertyChanged("TowReason");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public string UserInitials {
            get {
                return this.UserInitialsField;
            }
            set {
                if ((object.ReferenceEquals(this.UserInitialsField, value) != true)) {
                    this.UserInitialsField = value;
                    this.RaisePropertyChanged("UserInitials");
                }
            }
        }
        
        [DataMemberAttribute()]
        public TowVehicleDriver VehicleDriver {
            get {
                return this.VehicleDriverField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDriverField, value) != true)) {
                    this.VehicleDriverField = value;
                    this.RaisePropertyChanged("VehicleDriver");
                }
            }
        }
        
        [DataMemberAttribute()]
        public TowVehicleOwner VehicleOwner {
            get {
                return this.VehicleOwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleOwnerField, value) != true)) {
                    this.VehicleOwnerField = value;
                    this.RaisePropertyChanged("VehicleOwner");
                }
            }
        }
        
        [DataMemberAttribute()]
        public TowVehicle WreckerTowVehicle {
            get {
                return this.WreckerTowVehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.WreckerTowVehicleField, value) != true)) {
                    this.WreckerTowVehicleField = value;
                    this.RaisePropertyChanged("WreckerTowVehicle");
                }
            }
        }
    }
}
