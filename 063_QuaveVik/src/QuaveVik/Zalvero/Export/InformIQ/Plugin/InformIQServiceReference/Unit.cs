namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Unit", Namespace="http://quavevik.com/IQ/2012/8")]
    public class Unit : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AVLConnectedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AVLEnabledFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AVLIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitAVLLog[] AVLLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AVLQualityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitActivityLog[] ActivityLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlphanumericPINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AltitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlwaysOnFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AvailableFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BattalionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ComplaintTimeoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitCurrentCFS CurrentCFSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitCurrentLocation CurrentLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CurrentOdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustomLateFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePlateExpireField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispatchZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ElapsedTimeLastStatusChangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployeePositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndShiftDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FailSafe30CountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FailSafe30ScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FailSafe50CountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FailSafe50ScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FailSafeRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FireUnitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FunctionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeadingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitHistoricalCFS[] HistoricalCFSsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> HourMeterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InEvaluationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InStationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KindOfUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastAVLUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastCommunicatedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastLogEntryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastOnSceneTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastServiceDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LastStationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MCTInUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MDCConnectedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MDTEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MSTMDTIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MinimumNumberOfPersonnelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerAtSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerBackInQuartersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerEnrouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OdometerStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OnCallFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OnDutyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrganizationAbbreviationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OriginalPostStationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OverdueFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatrolZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PersonnelCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RollCallWhenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RunNumberEachUnitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SRUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ScheduledServicePickUpDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> StartShiftDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubPatrolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuggestibleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SupervisorRadioIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TenStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TenStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitCallSignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitCallDisposition UnitDispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitUnitHistory[] UnitHistoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UserLateFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleIdentificationNumberVINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> WarningTimeoutField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AVLConnectedFlag {
            get {
                return this.AVLConnectedFlagField;
            }
            set {
                if ((this.AVLConnectedFlagField.Equals(value) != true)) {
                    this.AVLConnectedFlagField = value;
                    this.RaisePropertyChanged("AVLConnectedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AVLEnabledFlag {
            get {
                return this.AVLEnabledFlagField;
            }
            set {
                if ((this.AVLEnabledFlagField.Equals(value) != true)) {
                    this.AVLEnabledFlagField = value;
                    this.RaisePropertyChanged("AVLEnabledFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AVLID {
            get {
                return this.AVLIDField;
            }
            set {
                if ((this.AVLIDField.Equals(value) != true)) {
                    this.AVLIDField = value;
                    this.RaisePropertyChanged("AVLID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitAVLLog[] AVLLog {
            get {
                return this.AVLLogField;
            }
            set {
                if ((object.ReferenceEquals(this.AVLLogField, value) != true)) {
                    this.AVLLogField = value;
                    this.RaisePropertyChanged("AVLLog");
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
        public string ActionText {
            get {
                return this.ActionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTextField, value) != true)) {
                    this.ActionTextField = value;
                    this.RaisePropertyChanged("ActionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitActivityLog[] ActivityLog {
            get {
                return this.ActivityLogField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityLogField, value) != true)) {
                    this.ActivityLogField = value;
                    this.RaisePropertyChanged("ActivityLog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlphanumericPIN {
            get {
                return this.AlphanumericPINField;
            }
            set {
                if ((object.ReferenceEquals(this.AlphanumericPINField, value) != true)) {
                    this.AlphanumericPINField = value;
                    this.RaisePropertyChanged("AlphanumericPIN");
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
        public System.Nullable<bool> AlwaysOnFlag {
            get {
                return this.AlwaysOnFlagField;
            }
            set {
                if ((this.AlwaysOnFlagField.Equals(value) != true)) {
                    this.AlwaysOnFlagField = value;
                    this.RaisePropertyChanged("AlwaysOnFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AvailableFlag {
            get {
                return this.AvailableFlagField;
            }
            set {
                if ((this.AvailableFlagField.Equals(value) != true)) {
                    this.AvailableFlagField = value;
                    this.RaisePropertyChanged("AvailableFlag");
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
        public UnitCurrentCFS CurrentCFS {
            get {
                return this.CurrentCFSField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentCFSField, value) != true)) {
                    this.CurrentCFSField = value;
                    this.RaisePropertyChanged("CurrentCFS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitCurrentLocation CurrentLocation {
            get {
                return this.CurrentLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentLocationField, value) != true)) {
                    this.CurrentLocationField = value;
                    this.RaisePropertyChanged("CurrentLocation");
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
        public System.Nullable<int> CustomLateFlag {
            get {
                return this.CustomLateFlagField;
            }
            set {
                if ((this.CustomLateFlagField.Equals(value) != true)) {
                    this.CustomLateFlagField = value;
                    this.RaisePropertyChanged("CustomLateFlag");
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
        public System.Nullable<System.DateTime> ElapsedTimeLastStatusChange {
            get {
                return this.ElapsedTimeLastStatusChangeField;
            }
            set {
                if ((this.ElapsedTimeLastStatusChangeField.Equals(value) != true)) {
                    this.ElapsedTimeLastStatusChangeField = value;
                    this.RaisePropertyChanged("ElapsedTimeLastStatusChange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployeePosition {
            get {
                return this.EmployeePositionField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployeePositionField, value) != true)) {
                    this.EmployeePositionField = value;
                    this.RaisePropertyChanged("EmployeePosition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndShiftDate {
            get {
                return this.EndShiftDateField;
            }
            set {
                if ((this.EndShiftDateField.Equals(value) != true)) {
                    this.EndShiftDateField = value;
                    this.RaisePropertyChanged("EndShiftDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FailSafe30Count {
            get {
                return this.FailSafe30CountField;
            }
            set {
                if ((this.FailSafe30CountField.Equals(value) != true)) {
                    this.FailSafe30CountField = value;
                    this.RaisePropertyChanged("FailSafe30Count");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FailSafe30Score {
            get {
                return this.FailSafe30ScoreField;
            }
            set {
                if ((this.FailSafe30ScoreField.Equals(value) != true)) {
                    this.FailSafe30ScoreField = value;
                    this.RaisePropertyChanged("FailSafe30Score");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FailSafe50Count {
            get {
                return this.FailSafe50CountField;
            }
            set {
                if ((this.FailSafe50CountField.Equals(value) != true)) {
                    this.FailSafe50CountField = value;
                    this.RaisePropertyChanged("FailSafe50Count");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FailSafe50Score {
            get {
                return this.FailSafe50ScoreField;
            }
            set {
                if ((this.FailSafe50ScoreField.Equals(value) != true)) {
                    this.FailSafe50ScoreField = value;
                    this.RaisePropertyChanged("FailSafe50Score");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FailSafeRequiredFlag {
            get {
                return this.FailSafeRequiredFlagField;
            }
            set {
                if ((this.FailSafeRequiredFlagField.Equals(value) != true)) {
                    this.FailSafeRequiredFlagField = value;
                    this.RaisePropertyChanged("FailSafeRequiredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FireUnitFlag {
            get {
                return this.FireUnitFlagField;
            }
            set {
                if ((this.FireUnitFlagField.Equals(value) != true)) {
                    this.FireUnitFlagField = value;
                    this.RaisePropertyChanged("FireUnitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Functions {
            get {
                return this.FunctionsField;
            }
            set {
                if ((object.ReferenceEquals(this.FunctionsField, value) != true)) {
                    this.FunctionsField = value;
                    this.RaisePropertyChanged("Functions");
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
        public UnitHistoricalCFS[] HistoricalCFSs {
            get {
                return this.HistoricalCFSsField;
            }
            set {
                if ((object.ReferenceEquals(this.HistoricalCFSsField, value) != true)) {
                    this.HistoricalCFSsField = value;
                    this.RaisePropertyChanged("HistoricalCFSs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> HourMeter {
            get {
                return this.HourMeterField;
            }
            set {
                if ((this.HourMeterField.Equals(value) != true)) {
                    this.HourMeterField = value;
                    this.RaisePropertyChanged("HourMeter");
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
        public string KindOfUnit {
            get {
                return this.KindOfUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.KindOfUnitField, value) != true)) {
                    this.KindOfUnitField = value;
                    this.RaisePropertyChanged("KindOfUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastAVLUpdate {
            get {
                return this.LastAVLUpdateField;
            }
            set {
                if ((this.LastAVLUpdateField.Equals(value) != true)) {
                    this.LastAVLUpdateField = value;
                    this.RaisePropertyChanged("LastAVLUpdate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastCommunicatedTime {
            get {
                return this.LastCommunicatedTimeField;
            }
            set {
                if ((this.LastCommunicatedTimeField.Equals(value) != true)) {
                    this.LastCommunicatedTimeField = value;
                    this.RaisePropertyChanged("LastCommunicatedTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastLogEntry {
            get {
                return this.LastLogEntryField;
            }
            set {
                if ((object.ReferenceEquals(this.LastLogEntryField, value) != true)) {
                    this.LastLogEntryField = value;
                    this.RaisePropertyChanged("LastLogEntry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastOnSceneTime {
            get {
                return this.LastOnSceneTimeField;
            }
            set {
                if ((this.LastOnSceneTimeField.Equals(value) != true)) {
                    this.LastOnSceneTimeField = value;
                    this.RaisePropertyChanged("LastOnSceneTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastServiceDate {
            get {
                return this.LastServiceDateField;
            }
            set {
                if ((this.LastServiceDateField.Equals(value) != true)) {
                    this.LastServiceDateField = value;
                    this.RaisePropertyChanged("LastServiceDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LastStationID {
            get {
                return this.LastStationIDField;
            }
            set {
                if ((this.LastStationIDField.Equals(value) != true)) {
                    this.LastStationIDField = value;
                    this.RaisePropertyChanged("LastStationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MCTInUse {
            get {
                return this.MCTInUseField;
            }
            set {
                if ((object.ReferenceEquals(this.MCTInUseField, value) != true)) {
                    this.MCTInUseField = value;
                    this.RaisePropertyChanged("MCTInUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MDCConnectedFlag {
            get {
                return this.MDCConnectedFlagField;
            }
            set {
                if ((this.MDCConnectedFlagField.Equals(value) != true)) {
                    this.MDCConnectedFlagField = value;
                    this.RaisePropertyChanged("MDCConnectedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MDTEnabled {
            get {
                return this.MDTEnabledField;
            }
            set {
                if ((this.MDTEnabledField.Equals(value) != true)) {
                    this.MDTEnabledField = value;
                    this.RaisePropertyChanged("MDTEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MSTMDTID {
            get {
                return this.MSTMDTIDField;
            }
            set {
                if ((this.MSTMDTIDField.Equals(value) != true)) {
                    this.MSTMDTIDField = value;
                    this.RaisePropertyChanged("MSTMDTID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MinimumNumberOfPersonnel {
            get {
                return this.MinimumNumberOfPersonnelField;
            }
            set {
                if ((this.MinimumNumberOfPersonnelField.Equals(value) != true)) {
                    this.MinimumNumberOfPersonnelField = value;
                    this.RaisePropertyChanged("MinimumNumberOfPersonnel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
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
        public System.Nullable<double> OdometerEnd {
            get {
                return this.OdometerEndField;
            }
            set {
                if ((this.OdometerEndField.Equals(value) != true)) {
                    this.OdometerEndField = value;
                    this.RaisePropertyChanged("OdometerEnd");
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
        public System.Nullable<double> OdometerStart {
            get {
                return this.OdometerStartField;
            }
            set {
                if ((this.OdometerStartField.Equals(value) != true)) {
                    this.OdometerStartField = value;
                    this.RaisePropertyChanged("OdometerStart");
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
        public System.Nullable<bool> OnCallFlag {
            get {
                return this.OnCallFlagField;
            }
            set {
                if ((this.OnCallFlagField.Equals(value) != true)) {
                    this.OnCallFlagField = value;
                    this.RaisePropertyChanged("OnCallFlag");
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
        public string OrganizationAbbreviationText {
            get {
                return this.OrganizationAbbreviationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OrganizationAbbreviationTextField, value) != true)) {
                    this.OrganizationAbbreviationTextField = value;
                    this.RaisePropertyChanged("OrganizationAbbreviationText");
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
        public string RadioID {
            get {
                return this.RadioIDField;
            }
            set {
                if ((object.ReferenceEquals(this.RadioIDField, value) != true)) {
                    this.RadioIDField = value;
                    this.RaisePropertyChanged("RadioID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RollCallWhen {
            get {
                return this.RollCallWhenField;
            }
            set {
                if ((object.ReferenceEquals(this.RollCallWhenField, value) != true)) {
                    this.RollCallWhenField = value;
                    this.RaisePropertyChanged("RollCallWhen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RunNumberEachUnitFlag {
            get {
                return this.RunNumberEachUnitFlagField;
            }
            set {
                if ((this.RunNumberEachUnitFlagField.Equals(value) != true)) {
                    this.RunNumberEachUnitFlagField = value;
                    this.RaisePropertyChanged("RunNumberEachUnitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SRUnit {
            get {
                return this.SRUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.SRUnitField, value) != true)) {
                    this.SRUnitField = value;
                    this.RaisePropertyChanged("SRUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ScheduledServicePickUpDate {
            get {
                return this.ScheduledServicePickUpDateField;
            }
            set {
                if ((this.ScheduledServicePickUpDateField.Equals(value) != true)) {
                    this.ScheduledServicePickUpDateField = value;
                    this.RaisePropertyChanged("ScheduledServicePickUpDate");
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
        public string SubPatrol {
            get {
                return this.SubPatrolField;
            }
            set {
                if ((object.ReferenceEquals(this.SubPatrolField, value) != true)) {
                    this.SubPatrolField = value;
                    this.RaisePropertyChanged("SubPatrol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuggestibleFlag {
            get {
                return this.SuggestibleFlagField;
            }
            set {
                if ((this.SuggestibleFlagField.Equals(value) != true)) {
                    this.SuggestibleFlagField = value;
                    this.RaisePropertyChanged("SuggestibleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SupervisorRadioID {
            get {
                return this.SupervisorRadioIDField;
            }
            set {
                if ((this.SupervisorRadioIDField.Equals(value) != true)) {
                    this.SupervisorRadioIDField = value;
                    this.RaisePropertyChanged("SupervisorRadioID");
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
        public UnitCallDisposition UnitDisposition {
            get {
                return this.UnitDispositionField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitDispositionField, value) != true)) {
                    this.UnitDispositionField = value;
                    this.RaisePropertyChanged("UnitDisposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitUnitHistory[] UnitHistory {
            get {
                return this.UnitHistoryField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitHistoryField, value) != true)) {
                    this.UnitHistoryField = value;
                    this.RaisePropertyChanged("UnitHistory");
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
        public string UnitTypeText {
            get {
                return this.UnitTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitTypeTextField, value) != true)) {
                    this.UnitTypeTextField = value;
                    this.RaisePropertyChanged("UnitTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UserLateFlag {
            get {
                return this.UserLateFlagField;
            }
            set {
                if ((this.UserLateFlagField.Equals(value) != true)) {
                    this.UserLateFlagField = value;
                    this.RaisePropertyChanged("UserLateFlag");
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
