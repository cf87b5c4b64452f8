#pragma warning disable 1591

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Runtime.Serialization.DataContractAttribute(Name="UnitHistory", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class UnitHistory : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitHistoryAVLLocation AVLLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AVLQualityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlarmLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AltitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrivedAtScenePerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ArrivedatSecondaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrivedatSecondaryCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ArrivedatSecondaryOdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AvailableAtScenePerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BackInQuartersPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BattalionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BusyButAvailableTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CalculatedETAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallClearedPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallForServiceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitHistoryCallUnit CallUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CancelReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CancelTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CheckAssignFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ComplaintTimeoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrewTicketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CurrentOdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DelayReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DelayedAvailablePerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElapsedAssignedToClearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElapsedAssignedToEnrouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ElapsedAssignedToFirstEnrouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ElapsedDispatchedToOnSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElapsedEnrouteToArrivalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ElapsedEnrouteToFirstAtSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ElapsedOnSceneToLeftSecondaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ElapsedTimeDispatchedToBusyButAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ElapsedTimeLeftSecondaryToArriveSecondaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ElapsedTimeOnSceneToBusyButAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnrouteToScenePerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeArriveDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeArrivedAtSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeAvailableAtSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeBackInQuartersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeCallClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeCallClosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeClearedDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeDelayedAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeDepartSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeEnrouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimePreAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimeStagedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeadingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InEvaluationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InStationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LeftForSecondaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftForSecondaryCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> LeftForSecondaryOdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationAtAssignTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOfVictimsSeenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerAtSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerBackInQuartersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerEndShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerEnrouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerStartShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OnDutyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OriginalPostStationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OverdueFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientContactPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatrolZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PersonnelCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreAssignPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PrimaryVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StagedPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> StartShiftDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SystemStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TenStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TenStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeArrivedAtSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeArrivedDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeAvailableAtSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeBackInQuartersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeCallClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeClearedDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeClosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeDelayedAvailabilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeDepartedSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeDispatchedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeEnrouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeMoveAfterRespondingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeOnSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimePreAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeRemovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeStagedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeStatusChangedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitCallSignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> WarningTimeoutField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitHistoryAVLLocation AVLLocation {
            get {
                return this.AVLLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.AVLLocationField, value) != true)) {
                    this.AVLLocationField = value;
                    this.RaisePropertyChanged("AVLLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AVLQuality {
            get {
                return this.AVLQualityField;
            }
            set {
                if ((object.ReferenceEquals(this.AVLQualityField, value) != true)) {
                    this.AVLQualityField = value;
                    this.RaisePropertyChanged("AVLQuality");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyType {
            get {
                return this.AgencyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyTypeField, value) != true)) {
                    this.AgencyTypeField = value;
                    this.RaisePropertyChanged("AgencyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmLevel {
            get {
                return this.AlarmLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.AlarmLevelField, value) != true)) {
                    this.AlarmLevelField = value;
                    this.RaisePropertyChanged("AlarmLevel");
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
        public string ArrivedAtScenePerformedBy {
            get {
                return this.ArrivedAtScenePerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrivedAtScenePerformedByField, value) != true)) {
                    this.ArrivedAtScenePerformedByField = value;
                    this.RaisePropertyChanged("ArrivedAtScenePerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ArrivedatSecondary {
            get {
                return this.ArrivedatSecondaryField;
            }
            set {
                if ((this.ArrivedatSecondaryField.Equals(value) != true)) {
                    this.ArrivedatSecondaryField = value;
                    this.RaisePropertyChanged("ArrivedatSecondary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrivedatSecondaryComment {
            get {
                return this.ArrivedatSecondaryCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrivedatSecondaryCommentField, value) != true)) {
                    this.ArrivedatSecondaryCommentField = value;
                    this.RaisePropertyChanged("ArrivedatSecondaryComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ArrivedatSecondaryOdometer {
            get {
                return this.ArrivedatSecondaryOdometerField;
            }
            set {
                if ((this.ArrivedatSecondaryOdometerField.Equals(value) != true)) {
                    this.ArrivedatSecondaryOdometerField = value;
                    this.RaisePropertyChanged("ArrivedatSecondaryOdometer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignPerformedBy {
            get {
                return this.AssignPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignPerformedByField, value) != true)) {
                    this.AssignPerformedByField = value;
                    this.RaisePropertyChanged("AssignPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvailableAtScenePerformedBy {
            get {
                return this.AvailableAtScenePerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.AvailableAtScenePerformedByField, value) != true)) {
                    this.AvailableAtScenePerformedByField = value;
                    this.RaisePropertyChanged("AvailableAtScenePerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackInQuartersPerformedBy {
            get {
                return this.BackInQuartersPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.BackInQuartersPerformedByField, value) != true)) {
                    this.BackInQuartersPerformedByField = value;
                    this.RaisePropertyChanged("BackInQuartersPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Battalion {
            get {
                return this.BattalionField;
            }
            set {
                if ((object.ReferenceEquals(this.BattalionField, value) != true)) {
                    this.BattalionField = value;
                    this.RaisePropertyChanged("Battalion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BusyButAvailableTime {
            get {
                return this.BusyButAvailableTimeField;
            }
            set {
                if ((this.BusyButAvailableTimeField.Equals(value) != true)) {
                    this.BusyButAvailableTimeField = value;
                    this.RaisePropertyChanged("BusyButAvailableTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CalculatedETA {
            get {
                return this.CalculatedETAField;
            }
            set {
                if ((this.CalculatedETAField.Equals(value) != true)) {
                    this.CalculatedETAField = value;
                    this.RaisePropertyChanged("CalculatedETA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallClearedPerformedBy {
            get {
                return this.CallClearedPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CallClearedPerformedByField, value) != true)) {
                    this.CallClearedPerformedByField = value;
                    this.RaisePropertyChanged("CallClearedPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallForServiceNumber {
            get {
                return this.CallForServiceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CallForServiceNumberField, value) != true)) {
                    this.CallForServiceNumberField = value;
                    this.RaisePropertyChanged("CallForServiceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTypeText {
            get {
                return this.CallTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CallTypeTextField, value) != true)) {
                    this.CallTypeTextField = value;
                    this.RaisePropertyChanged("CallTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitHistoryCallUnit CallUnit {
            get {
                return this.CallUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.CallUnitField, value) != true)) {
                    this.CallUnitField = value;
                    this.RaisePropertyChanged("CallUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelReason {
            get {
                return this.CancelReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.CancelReasonField, value) != true)) {
                    this.CancelReasonField = value;
                    this.RaisePropertyChanged("CancelReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelType {
            get {
                return this.CancelTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CancelTypeField, value) != true)) {
                    this.CancelTypeField = value;
                    this.RaisePropertyChanged("CancelType");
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
        public System.Nullable<int> CheckAssignFlag {
            get {
                return this.CheckAssignFlagField;
            }
            set {
                if ((this.CheckAssignFlagField.Equals(value) != true)) {
                    this.CheckAssignFlagField = value;
                    this.RaisePropertyChanged("CheckAssignFlag");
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
        public System.Nullable<int> ComplaintTimeout {
            get {
                return this.ComplaintTimeoutField;
            }
            set {
                if ((this.ComplaintTimeoutField.Equals(value) != true)) {
                    this.ComplaintTimeoutField = value;
                    this.RaisePropertyChanged("ComplaintTimeout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrewTicketNumber {
            get {
                return this.CrewTicketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CrewTicketNumberField, value) != true)) {
                    this.CrewTicketNumberField = value;
                    this.RaisePropertyChanged("CrewTicketNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> CurrentOdometer {
            get {
                return this.CurrentOdometerField;
            }
            set {
                if ((this.CurrentOdometerField.Equals(value) != true)) {
                    this.CurrentOdometerField = value;
                    this.RaisePropertyChanged("CurrentOdometer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DelayReason {
            get {
                return this.DelayReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.DelayReasonField, value) != true)) {
                    this.DelayReasonField = value;
                    this.RaisePropertyChanged("DelayReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DelayedAvailablePerformedBy {
            get {
                return this.DelayedAvailablePerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.DelayedAvailablePerformedByField, value) != true)) {
                    this.DelayedAvailablePerformedByField = value;
                    this.RaisePropertyChanged("DelayedAvailablePerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Department {
            get {
                return this.DepartmentField;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentField, value) != true)) {
                    this.DepartmentField = value;
                    this.RaisePropertyChanged("Department");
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
        public string Division {
            get {
                return this.DivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.DivisionField, value) != true)) {
                    this.DivisionField = value;
                    this.RaisePropertyChanged("Division");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedAssignedToClear {
            get {
                return this.ElapsedAssignedToClearField;
            }
            set {
                if ((object.ReferenceEquals(this.ElapsedAssignedToClearField, value) != true)) {
                    this.ElapsedAssignedToClearField = value;
                    this.RaisePropertyChanged("ElapsedAssignedToClear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedAssignedToEnroute {
            get {
                return this.ElapsedAssignedToEnrouteField;
            }
            set {
                if ((object.ReferenceEquals(this.ElapsedAssignedToEnrouteField, value) != true)) {
                    this.ElapsedAssignedToEnrouteField = value;
                    this.RaisePropertyChanged("ElapsedAssignedToEnroute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ElapsedAssignedToFirstEnroute {
            get {
                return this.ElapsedAssignedToFirstEnrouteField;
            }
            set {
                if ((this.ElapsedAssignedToFirstEnrouteField.Equals(value) != true)) {
                    this.ElapsedAssignedToFirstEnrouteField = value;
                    this.RaisePropertyChanged("ElapsedAssignedToFirstEnroute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ElapsedDispatchedToOnScene {
            get {
                return this.ElapsedDispatchedToOnSceneField;
            }
            set {
                if ((this.ElapsedDispatchedToOnSceneField.Equals(value) != true)) {
                    this.ElapsedDispatchedToOnSceneField = value;
                    this.RaisePropertyChanged("ElapsedDispatchedToOnScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedEnrouteToArrival {
            get {
                return this.ElapsedEnrouteToArrivalField;
            }
            set {
                if ((object.ReferenceEquals(this.ElapsedEnrouteToArrivalField, value) != true)) {
                    this.ElapsedEnrouteToArrivalField = value;
                    this.RaisePropertyChanged("ElapsedEnrouteToArrival");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ElapsedEnrouteToFirstAtScene {
            get {
                return this.ElapsedEnrouteToFirstAtSceneField;
            }
            set {
                if ((this.ElapsedEnrouteToFirstAtSceneField.Equals(value) != true)) {
                    this.ElapsedEnrouteToFirstAtSceneField = value;
                    this.RaisePropertyChanged("ElapsedEnrouteToFirstAtScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ElapsedOnSceneToLeftSecondary {
            get {
                return this.ElapsedOnSceneToLeftSecondaryField;
            }
            set {
                if ((this.ElapsedOnSceneToLeftSecondaryField.Equals(value) != true)) {
                    this.ElapsedOnSceneToLeftSecondaryField = value;
                    this.RaisePropertyChanged("ElapsedOnSceneToLeftSecondary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ElapsedTimeDispatchedToBusyButAvailable {
            get {
                return this.ElapsedTimeDispatchedToBusyButAvailableField;
            }
            set {
                if ((this.ElapsedTimeDispatchedToBusyButAvailableField.Equals(value) != true)) {
                    this.ElapsedTimeDispatchedToBusyButAvailableField = value;
                    this.RaisePropertyChanged("ElapsedTimeDispatchedToBusyButAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ElapsedTimeLeftSecondaryToArriveSecondary {
            get {
                return this.ElapsedTimeLeftSecondaryToArriveSecondaryField;
            }
            set {
                if ((this.ElapsedTimeLeftSecondaryToArriveSecondaryField.Equals(value) != true)) {
                    this.ElapsedTimeLeftSecondaryToArriveSecondaryField = value;
                    this.RaisePropertyChanged("ElapsedTimeLeftSecondaryToArriveSecondary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ElapsedTimeOnSceneToBusyButAvailable {
            get {
                return this.ElapsedTimeOnSceneToBusyButAvailableField;
            }
            set {
                if ((this.ElapsedTimeOnSceneToBusyButAvailableField.Equals(value) != true)) {
                    this.ElapsedTimeOnSceneToBusyButAvailableField = value;
                    this.RaisePropertyChanged("ElapsedTimeOnSceneToBusyButAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnrouteToScenePerformedBy {
            get {
                return this.EnrouteToScenePerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnrouteToScenePerformedByField, value) != true)) {
                    this.EnrouteToScenePerformedByField = value;
                    this.RaisePropertyChanged("EnrouteToScenePerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeArriveDestination {
            get {
                return this.FixedTimeArriveDestinationField;
            }
            set {
                if ((this.FixedTimeArriveDestinationField.Equals(value) != true)) {
                    this.FixedTimeArriveDestinationField = value;
                    this.RaisePropertyChanged("FixedTimeArriveDestination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeArrivedAtScene {
            get {
                return this.FixedTimeArrivedAtSceneField;
            }
            set {
                if ((this.FixedTimeArrivedAtSceneField.Equals(value) != true)) {
                    this.FixedTimeArrivedAtSceneField = value;
                    this.RaisePropertyChanged("FixedTimeArrivedAtScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeAssigned {
            get {
                return this.FixedTimeAssignedField;
            }
            set {
                if ((this.FixedTimeAssignedField.Equals(value) != true)) {
                    this.FixedTimeAssignedField = value;
                    this.RaisePropertyChanged("FixedTimeAssigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeAvailableAtScene {
            get {
                return this.FixedTimeAvailableAtSceneField;
            }
            set {
                if ((this.FixedTimeAvailableAtSceneField.Equals(value) != true)) {
                    this.FixedTimeAvailableAtSceneField = value;
                    this.RaisePropertyChanged("FixedTimeAvailableAtScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeBackInQuarters {
            get {
                return this.FixedTimeBackInQuartersField;
            }
            set {
                if ((this.FixedTimeBackInQuartersField.Equals(value) != true)) {
                    this.FixedTimeBackInQuartersField = value;
                    this.RaisePropertyChanged("FixedTimeBackInQuarters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeCallCleared {
            get {
                return this.FixedTimeCallClearedField;
            }
            set {
                if ((this.FixedTimeCallClearedField.Equals(value) != true)) {
                    this.FixedTimeCallClearedField = value;
                    this.RaisePropertyChanged("FixedTimeCallCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeCallClosed {
            get {
                return this.FixedTimeCallClosedField;
            }
            set {
                if ((this.FixedTimeCallClosedField.Equals(value) != true)) {
                    this.FixedTimeCallClosedField = value;
                    this.RaisePropertyChanged("FixedTimeCallClosed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeClearedDestination {
            get {
                return this.FixedTimeClearedDestinationField;
            }
            set {
                if ((this.FixedTimeClearedDestinationField.Equals(value) != true)) {
                    this.FixedTimeClearedDestinationField = value;
                    this.RaisePropertyChanged("FixedTimeClearedDestination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeContact {
            get {
                return this.FixedTimeContactField;
            }
            set {
                if ((this.FixedTimeContactField.Equals(value) != true)) {
                    this.FixedTimeContactField = value;
                    this.RaisePropertyChanged("FixedTimeContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeDelayedAvailable {
            get {
                return this.FixedTimeDelayedAvailableField;
            }
            set {
                if ((this.FixedTimeDelayedAvailableField.Equals(value) != true)) {
                    this.FixedTimeDelayedAvailableField = value;
                    this.RaisePropertyChanged("FixedTimeDelayedAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeDepartScene {
            get {
                return this.FixedTimeDepartSceneField;
            }
            set {
                if ((this.FixedTimeDepartSceneField.Equals(value) != true)) {
                    this.FixedTimeDepartSceneField = value;
                    this.RaisePropertyChanged("FixedTimeDepartScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeEnroute {
            get {
                return this.FixedTimeEnrouteField;
            }
            set {
                if ((this.FixedTimeEnrouteField.Equals(value) != true)) {
                    this.FixedTimeEnrouteField = value;
                    this.RaisePropertyChanged("FixedTimeEnroute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimePreAssigned {
            get {
                return this.FixedTimePreAssignedField;
            }
            set {
                if ((this.FixedTimePreAssignedField.Equals(value) != true)) {
                    this.FixedTimePreAssignedField = value;
                    this.RaisePropertyChanged("FixedTimePreAssigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeStaged {
            get {
                return this.FixedTimeStagedField;
            }
            set {
                if ((this.FixedTimeStagedField.Equals(value) != true)) {
                    this.FixedTimeStagedField = value;
                    this.RaisePropertyChanged("FixedTimeStaged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Heading {
            get {
                return this.HeadingField;
            }
            set {
                if ((object.ReferenceEquals(this.HeadingField, value) != true)) {
                    this.HeadingField = value;
                    this.RaisePropertyChanged("Heading");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InEvaluationFlag {
            get {
                return this.InEvaluationFlagField;
            }
            set {
                if ((this.InEvaluationFlagField.Equals(value) != true)) {
                    this.InEvaluationFlagField = value;
                    this.RaisePropertyChanged("InEvaluationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InStationFlag {
            get {
                return this.InStationFlagField;
            }
            set {
                if ((this.InStationFlagField.Equals(value) != true)) {
                    this.InStationFlagField = value;
                    this.RaisePropertyChanged("InStationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentTypeText {
            get {
                return this.IncidentTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentTypeTextField, value) != true)) {
                    this.IncidentTypeTextField = value;
                    this.RaisePropertyChanged("IncidentTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LeftForSecondary {
            get {
                return this.LeftForSecondaryField;
            }
            set {
                if ((this.LeftForSecondaryField.Equals(value) != true)) {
                    this.LeftForSecondaryField = value;
                    this.RaisePropertyChanged("LeftForSecondary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftForSecondaryComment {
            get {
                return this.LeftForSecondaryCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.LeftForSecondaryCommentField, value) != true)) {
                    this.LeftForSecondaryCommentField = value;
                    this.RaisePropertyChanged("LeftForSecondaryComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> LeftForSecondaryOdometer {
            get {
                return this.LeftForSecondaryOdometerField;
            }
            set {
                if ((this.LeftForSecondaryOdometerField.Equals(value) != true)) {
                    this.LeftForSecondaryOdometerField = value;
                    this.RaisePropertyChanged("LeftForSecondaryOdometer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationAtAssignTime {
            get {
                return this.LocationAtAssignTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationAtAssignTimeField, value) != true)) {
                    this.LocationAtAssignTimeField = value;
                    this.RaisePropertyChanged("LocationAtAssignTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfVictimsSeen {
            get {
                return this.NumberOfVictimsSeenField;
            }
            set {
                if ((this.NumberOfVictimsSeenField.Equals(value) != true)) {
                    this.NumberOfVictimsSeenField = value;
                    this.RaisePropertyChanged("NumberOfVictimsSeen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OdometerAtScene {
            get {
                return this.OdometerAtSceneField;
            }
            set {
                if ((this.OdometerAtSceneField.Equals(value) != true)) {
                    this.OdometerAtSceneField = value;
                    this.RaisePropertyChanged("OdometerAtScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OdometerBackInQuarters {
            get {
                return this.OdometerBackInQuartersField;
            }
            set {
                if ((this.OdometerBackInQuartersField.Equals(value) != true)) {
                    this.OdometerBackInQuartersField = value;
                    this.RaisePropertyChanged("OdometerBackInQuarters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OdometerEndShift {
            get {
                return this.OdometerEndShiftField;
            }
            set {
                if ((this.OdometerEndShiftField.Equals(value) != true)) {
                    this.OdometerEndShiftField = value;
                    this.RaisePropertyChanged("OdometerEndShift");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OdometerEnroute {
            get {
                return this.OdometerEnrouteField;
            }
            set {
                if ((this.OdometerEnrouteField.Equals(value) != true)) {
                    this.OdometerEnrouteField = value;
                    this.RaisePropertyChanged("OdometerEnroute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OdometerStartShift {
            get {
                return this.OdometerStartShiftField;
            }
            set {
                if ((this.OdometerStartShiftField.Equals(value) != true)) {
                    this.OdometerStartShiftField = value;
                    this.RaisePropertyChanged("OdometerStartShift");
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
        public System.Nullable<bool> OnDutyFlag {
            get {
                return this.OnDutyFlagField;
            }
            set {
                if ((this.OnDutyFlagField.Equals(value) != true)) {
                    this.OnDutyFlagField = value;
                    this.RaisePropertyChanged("OnDutyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorIdentification {
            get {
                return this.OperatorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.OperatorIdentificationField, value) != true)) {
                    this.OperatorIdentificationField = value;
                    this.RaisePropertyChanged("OperatorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OriginalPostStationID {
            get {
                return this.OriginalPostStationIDField;
            }
            set {
                if ((this.OriginalPostStationIDField.Equals(value) != true)) {
                    this.OriginalPostStationIDField = value;
                    this.RaisePropertyChanged("OriginalPostStationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OverdueFlag {
            get {
                return this.OverdueFlagField;
            }
            set {
                if ((this.OverdueFlagField.Equals(value) != true)) {
                    this.OverdueFlagField = value;
                    this.RaisePropertyChanged("OverdueFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientContactPerformedBy {
            get {
                return this.PatientContactPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientContactPerformedByField, value) != true)) {
                    this.PatientContactPerformedByField = value;
                    this.RaisePropertyChanged("PatientContactPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatrolZone {
            get {
                return this.PatrolZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.PatrolZoneField, value) != true)) {
                    this.PatrolZoneField = value;
                    this.RaisePropertyChanged("PatrolZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PersonnelCount {
            get {
                return this.PersonnelCountField;
            }
            set {
                if ((this.PersonnelCountField.Equals(value) != true)) {
                    this.PersonnelCountField = value;
                    this.RaisePropertyChanged("PersonnelCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreAssignPerformedBy {
            get {
                return this.PreAssignPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.PreAssignPerformedByField, value) != true)) {
                    this.PreAssignPerformedByField = value;
                    this.RaisePropertyChanged("PreAssignPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PrimaryVehicleFlag {
            get {
                return this.PrimaryVehicleFlagField;
            }
            set {
                if ((this.PrimaryVehicleFlagField.Equals(value) != true)) {
                    this.PrimaryVehicleFlagField = value;
                    this.RaisePropertyChanged("PrimaryVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Priority {
            get {
                return this.PriorityField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorityField, value) != true)) {
                    this.PriorityField = value;
                    this.RaisePropertyChanged("Priority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorityText {
            get {
                return this.PriorityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorityTextField, value) != true)) {
                    this.PriorityTextField = value;
                    this.RaisePropertyChanged("PriorityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioCode {
            get {
                return this.RadioCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RadioCodeField, value) != true)) {
                    this.RadioCodeField = value;
                    this.RaisePropertyChanged("RadioCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseNumber {
            get {
                return this.ResponseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseNumberField, value) != true)) {
                    this.ResponseNumberField = value;
                    this.RaisePropertyChanged("ResponseNumber");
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
        public string SpecialTypeCode {
            get {
                return this.SpecialTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialTypeCodeField, value) != true)) {
                    this.SpecialTypeCodeField = value;
                    this.RaisePropertyChanged("SpecialTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialTypeText {
            get {
                return this.SpecialTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialTypeTextField, value) != true)) {
                    this.SpecialTypeTextField = value;
                    this.RaisePropertyChanged("SpecialTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Speed {
            get {
                return this.SpeedField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedField, value) != true)) {
                    this.SpeedField = value;
                    this.RaisePropertyChanged("Speed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StagedPerformedBy {
            get {
                return this.StagedPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.StagedPerformedByField, value) != true)) {
                    this.StagedPerformedByField = value;
                    this.RaisePropertyChanged("StagedPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartShiftDate {
            get {
                return this.StartShiftDateField;
            }
            set {
                if ((this.StartShiftDateField.Equals(value) != true)) {
                    this.StartShiftDateField = value;
                    this.RaisePropertyChanged("StartShiftDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Station {
            get {
                return this.StationField;
            }
            set {
                if ((object.ReferenceEquals(this.StationField, value) != true)) {
                    this.StationField = value;
                    this.RaisePropertyChanged("Station");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SystemStatus {
            get {
                return this.SystemStatusField;
            }
            set {
                if ((this.SystemStatusField.Equals(value) != true)) {
                    this.SystemStatusField = value;
                    this.RaisePropertyChanged("SystemStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TenStatusCode {
            get {
                return this.TenStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TenStatusCodeField, value) != true)) {
                    this.TenStatusCodeField = value;
                    this.RaisePropertyChanged("TenStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TenStatusText {
            get {
                return this.TenStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TenStatusTextField, value) != true)) {
                    this.TenStatusTextField = value;
                    this.RaisePropertyChanged("TenStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeArrivedAtScene {
            get {
                return this.TimeArrivedAtSceneField;
            }
            set {
                if ((this.TimeArrivedAtSceneField.Equals(value) != true)) {
                    this.TimeArrivedAtSceneField = value;
                    this.RaisePropertyChanged("TimeArrivedAtScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeArrivedDestination {
            get {
                return this.TimeArrivedDestinationField;
            }
            set {
                if ((this.TimeArrivedDestinationField.Equals(value) != true)) {
                    this.TimeArrivedDestinationField = value;
                    this.RaisePropertyChanged("TimeArrivedDestination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeAssigned {
            get {
                return this.TimeAssignedField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeAssignedField, value) != true)) {
                    this.TimeAssignedField = value;
                    this.RaisePropertyChanged("TimeAssigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeAvailableAtScene {
            get {
                return this.TimeAvailableAtSceneField;
            }
            set {
                if ((this.TimeAvailableAtSceneField.Equals(value) != true)) {
                    this.TimeAvailableAtSceneField = value;
                    this.RaisePropertyChanged("TimeAvailableAtScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeBackInQuarters {
            get {
                return this.TimeBackInQuartersField;
            }
            set {
                if ((this.TimeBackInQuartersField.Equals(value) != true)) {
                    this.TimeBackInQuartersField = value;
                    this.RaisePropertyChanged("TimeBackInQuarters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeCallCleared {
            get {
                return this.TimeCallClearedField;
            }
            set {
                if ((this.TimeCallClearedField.Equals(value) != true)) {
                    this.TimeCallClearedField = value;
                    this.RaisePropertyChanged("TimeCallCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeClearedDestination {
            get {
                return this.TimeClearedDestinationField;
            }
            set {
                if ((this.TimeClearedDestinationField.Equals(value) != true)) {
                    this.TimeClearedDestinationField = value;
                    this.RaisePropertyChanged("TimeClearedDestination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeClosed {
            get {
                return this.TimeClosedField;
            }
            set {
                if ((this.TimeClosedField.Equals(value) != true)) {
                    this.TimeClosedField = value;
                    this.RaisePropertyChanged("TimeClosed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeContact {
            get {
                return this.TimeContactField;
            }
            set {
                if ((this.TimeContactField.Equals(value) != true)) {
                    this.TimeContactField = value;
                    this.RaisePropertyChanged("TimeContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeDelayedAvailability {
            get {
                return this.TimeDelayedAvailabilityField;
            }
            set {
                if ((this.TimeDelayedAvailabilityField.Equals(value) != true)) {
                    this.TimeDelayedAvailabilityField = value;
                    this.RaisePropertyChanged("TimeDelayedAvailability");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeDepartedScene {
            get {
                return this.TimeDepartedSceneField;
            }
            set {
                if ((this.TimeDepartedSceneField.Equals(value) != true)) {
                    this.TimeDepartedSceneField = value;
                    this.RaisePropertyChanged("TimeDepartedScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeDispatched {
            get {
                return this.TimeDispatchedField;
            }
            set {
                if ((this.TimeDispatchedField.Equals(value) != true)) {
                    this.TimeDispatchedField = value;
                    this.RaisePropertyChanged("TimeDispatched");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeEnroute {
            get {
                return this.TimeEnrouteField;
            }
            set {
                if ((this.TimeEnrouteField.Equals(value) != true)) {
                    this.TimeEnrouteField = value;
                    this.RaisePropertyChanged("TimeEnroute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeMoveAfterResponding {
            get {
                return this.TimeMoveAfterRespondingField;
            }
            set {
                if ((this.TimeMoveAfterRespondingField.Equals(value) != true)) {
                    this.TimeMoveAfterRespondingField = value;
                    this.RaisePropertyChanged("TimeMoveAfterResponding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeOnScene {
            get {
                return this.TimeOnSceneField;
            }
            set {
                if ((this.TimeOnSceneField.Equals(value) != true)) {
                    this.TimeOnSceneField = value;
                    this.RaisePropertyChanged("TimeOnScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimePreAssigned {
            get {
                return this.TimePreAssignedField;
            }
            set {
                if ((this.TimePreAssignedField.Equals(value) != true)) {
                    this.TimePreAssignedField = value;
                    this.RaisePropertyChanged("TimePreAssigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeRemoved {
            get {
                return this.TimeRemovedField;
            }
            set {
                if ((this.TimeRemovedField.Equals(value) != true)) {
                    this.TimeRemovedField = value;
                    this.RaisePropertyChanged("TimeRemoved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeStaged {
            get {
                return this.TimeStagedField;
            }
            set {
                if ((this.TimeStagedField.Equals(value) != true)) {
                    this.TimeStagedField = value;
                    this.RaisePropertyChanged("TimeStaged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeStatusChanged {
            get {
                return this.TimeStatusChangedField;
            }
            set {
                if ((this.TimeStatusChangedField.Equals(value) != true)) {
                    this.TimeStatusChangedField = value;
                    this.RaisePropertyChanged("TimeStatusChanged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitCallSign {
            get {
                return this.UnitCallSignField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitCallSignField, value) != true)) {
                    this.UnitCallSignField = value;
                    this.RaisePropertyChanged("UnitCallSign");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitStatus {
            get {
                return this.UnitStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitStatusField, value) != true)) {
                    this.UnitStatusField = value;
                    this.RaisePropertyChanged("UnitStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitType {
            get {
                return this.UnitTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitTypeField, value) != true)) {
                    this.UnitTypeField = value;
                    this.RaisePropertyChanged("UnitType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleName {
            get {
                return this.VehicleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleNameField, value) != true)) {
                    this.VehicleNameField = value;
                    this.RaisePropertyChanged("VehicleName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleNumberText {
            get {
                return this.VehicleNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleNumberTextField, value) != true)) {
                    this.VehicleNumberTextField = value;
                    this.RaisePropertyChanged("VehicleNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> WarningTimeout {
            get {
                return this.WarningTimeoutField;
            }
            set {
                if ((this.WarningTimeoutField.Equals(value) != true)) {
                    this.WarningTimeoutField = value;
                    this.RaisePropertyChanged("WarningTimeout");
                }
            }
        }
    }
}

#pragma warning restore 1591
