namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BOLO", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class BOLO : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateAutoPurgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRequestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeEntryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeywordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BOLONarrative NarrativeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BOLOPerson PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RecordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitCallSignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BOLOVehicle VehicleField;
        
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
        public string Contact {
            get {
                return this.ContactField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactField, value) != true)) {
                    this.ContactField = value;
                    this.RaisePropertyChanged("Contact");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateAutoPurge {
            get {
                return this.DateAutoPurgeField;
            }
            set {
                if ((this.DateAutoPurgeField.Equals(value) != true)) {
                    this.DateAutoPurgeField = value;
                    this.RaisePropertyChanged("DateAutoPurge");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateExpiration {
            get {
                return this.DateExpirationField;
            }
            set {
                if ((this.DateExpirationField.Equals(value) != true)) {
                    this.DateExpirationField = value;
                    this.RaisePropertyChanged("DateExpiration");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeEntry {
            get {
                return this.DateTimeEntryField;
            }
            set {
                if ((this.DateTimeEntryField.Equals(value) != true)) {
                    this.DateTimeEntryField = value;
                    this.RaisePropertyChanged("DateTimeEntry");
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
        public string Keywords {
            get {
                return this.KeywordsField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordsField, value) != true)) {
                    this.KeywordsField = value;
                    this.RaisePropertyChanged("Keywords");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BOLONarrative Narrative {
            get {
                return this.NarrativeField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativeField, value) != true)) {
                    this.NarrativeField = value;
                    this.RaisePropertyChanged("Narrative");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BOLOPerson Person {
            get {
                return this.PersonField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonField, value) != true)) {
                    this.PersonField = value;
                    this.RaisePropertyChanged("Person");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BOLOVehicle Vehicle {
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
    }



    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CallLog", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class CallLog : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnswerPosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallForServiceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangePerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonForActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SystemStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LogUnit UnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LogUnitHistory[] UnitHistoryField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnswerPos {
            get {
                return this.AnswerPosField;
            }
            set {
                if ((object.ReferenceEquals(this.AnswerPosField, value) != true)) {
                    this.AnswerPosField = value;
                    this.RaisePropertyChanged("AnswerPos");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangePerformedBy {
            get {
                return this.ChangePerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangePerformedByField, value) != true)) {
                    this.ChangePerformedByField = value;
                    this.RaisePropertyChanged("ChangePerformedBy");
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
        public System.Nullable<System.DateTime> FixedDateTime {
            get {
                return this.FixedDateTimeField;
            }
            set {
                if ((this.FixedDateTimeField.Equals(value) != true)) {
                    this.FixedDateTimeField = value;
                    this.RaisePropertyChanged("FixedDateTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerIds {
            get {
                return this.OfficerIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdsField, value) != true)) {
                    this.OfficerIdsField = value;
                    this.RaisePropertyChanged("OfficerIds");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator {
            get {
                return this.OperatorField;
            }
            set {
                if ((object.ReferenceEquals(this.OperatorField, value) != true)) {
                    this.OperatorField = value;
                    this.RaisePropertyChanged("Operator");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonForAction {
            get {
                return this.ReasonForActionField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonForActionField, value) != true)) {
                    this.ReasonForActionField = value;
                    this.RaisePropertyChanged("ReasonForAction");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogUnit Unit {
            get {
                return this.UnitField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitField, value) != true)) {
                    this.UnitField = value;
                    this.RaisePropertyChanged("Unit");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogUnitHistory[] UnitHistory {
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
    }




    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Case_Number", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class Case_Number : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CADJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMSJurisdictionField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CADJurisdiction {
            get {
                return this.CADJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.CADJurisdictionField, value) != true)) {
                    this.CADJurisdictionField = value;
                    this.RaisePropertyChanged("CADJurisdiction");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentNumber {
            get {
                return this.IncidentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentNumberField, value) != true)) {
                    this.IncidentNumberField = value;
                    this.RaisePropertyChanged("IncidentNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Method {
            get {
                return this.MethodField;
            }
            set {
                if ((this.MethodField.Equals(value) != true)) {
                    this.MethodField = value;
                    this.RaisePropertyChanged("Method");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMSJurisdiction {
            get {
                return this.RMSJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.RMSJurisdictionField, value) != true)) {
                    this.RMSJurisdictionField = value;
                    this.RaisePropertyChanged("RMSJurisdiction");
                }
            }
        }
    }




    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class NG911 : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ALIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ANIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AbandonedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AnswerTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AnsweredInTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallBackNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CallDurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DisconnectTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmergencyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NG911Location LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MainTelephoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NG911MessageText[] MessageTextsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NG911EventHistory[] NG911EventHistoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NG911Note[] NotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PositionAnsweredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PositionDisconnectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RingTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> SecondsCallHeldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NG911TDDText[] TDDTextsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TransferredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserAnsweredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserDisconnectedField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ALI {
            get {
                return this.ALIField;
            }
            set {
                if ((object.ReferenceEquals(this.ALIField, value) != true)) {
                    this.ALIField = value;
                    this.RaisePropertyChanged("ALI");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ANI {
            get {
                return this.ANIField;
            }
            set {
                if ((object.ReferenceEquals(this.ANIField, value) != true)) {
                    this.ANIField = value;
                    this.RaisePropertyChanged("ANI");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AbandonedFlag {
            get {
                return this.AbandonedFlagField;
            }
            set {
                if ((this.AbandonedFlagField.Equals(value) != true)) {
                    this.AbandonedFlagField = value;
                    this.RaisePropertyChanged("AbandonedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AnswerTime {
            get {
                return this.AnswerTimeField;
            }
            set {
                if ((this.AnswerTimeField.Equals(value) != true)) {
                    this.AnswerTimeField = value;
                    this.RaisePropertyChanged("AnswerTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AnsweredInTime {
            get {
                return this.AnsweredInTimeField;
            }
            set {
                if ((this.AnsweredInTimeField.Equals(value) != true)) {
                    this.AnsweredInTimeField = value;
                    this.RaisePropertyChanged("AnsweredInTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallBackNumber {
            get {
                return this.CallBackNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CallBackNumberField, value) != true)) {
                    this.CallBackNumberField = value;
                    this.RaisePropertyChanged("CallBackNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> CallDuration {
            get {
                return this.CallDurationField;
            }
            set {
                if ((this.CallDurationField.Equals(value) != true)) {
                    this.CallDurationField = value;
                    this.RaisePropertyChanged("CallDuration");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallIdentification {
            get {
                return this.CallIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.CallIdentificationField, value) != true)) {
                    this.CallIdentificationField = value;
                    this.RaisePropertyChanged("CallIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallSource {
            get {
                return this.CallSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.CallSourceField, value) != true)) {
                    this.CallSourceField = value;
                    this.RaisePropertyChanged("CallSource");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DisconnectTime {
            get {
                return this.DisconnectTimeField;
            }
            set {
                if ((this.DisconnectTimeField.Equals(value) != true)) {
                    this.DisconnectTimeField = value;
                    this.RaisePropertyChanged("DisconnectTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmergencyType {
            get {
                return this.EmergencyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.EmergencyTypeField, value) != true)) {
                    this.EmergencyTypeField = value;
                    this.RaisePropertyChanged("EmergencyType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NG911Location Location {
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MainTelephoneNumber {
            get {
                return this.MainTelephoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MainTelephoneNumberField, value) != true)) {
                    this.MainTelephoneNumberField = value;
                    this.RaisePropertyChanged("MainTelephoneNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NG911MessageText[] MessageTexts {
            get {
                return this.MessageTextsField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageTextsField, value) != true)) {
                    this.MessageTextsField = value;
                    this.RaisePropertyChanged("MessageTexts");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NG911EventHistory[] NG911EventHistory {
            get {
                return this.NG911EventHistoryField;
            }
            set {
                if ((object.ReferenceEquals(this.NG911EventHistoryField, value) != true)) {
                    this.NG911EventHistoryField = value;
                    this.RaisePropertyChanged("NG911EventHistory");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NG911Note[] Notes {
            get {
                return this.NotesField;
            }
            set {
                if ((object.ReferenceEquals(this.NotesField, value) != true)) {
                    this.NotesField = value;
                    this.RaisePropertyChanged("Notes");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PositionAnswered {
            get {
                return this.PositionAnsweredField;
            }
            set {
                if ((object.ReferenceEquals(this.PositionAnsweredField, value) != true)) {
                    this.PositionAnsweredField = value;
                    this.RaisePropertyChanged("PositionAnswered");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PositionDisconnected {
            get {
                return this.PositionDisconnectedField;
            }
            set {
                if ((object.ReferenceEquals(this.PositionDisconnectedField, value) != true)) {
                    this.PositionDisconnectedField = value;
                    this.RaisePropertyChanged("PositionDisconnected");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RingTime {
            get {
                return this.RingTimeField;
            }
            set {
                if ((this.RingTimeField.Equals(value) != true)) {
                    this.RingTimeField = value;
                    this.RaisePropertyChanged("RingTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> SecondsCallHeld {
            get {
                return this.SecondsCallHeldField;
            }
            set {
                if ((this.SecondsCallHeldField.Equals(value) != true)) {
                    this.SecondsCallHeldField = value;
                    this.RaisePropertyChanged("SecondsCallHeld");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteNameField, value) != true)) {
                    this.SiteNameField = value;
                    this.RaisePropertyChanged("SiteName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceType {
            get {
                return this.SourceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceTypeField, value) != true)) {
                    this.SourceTypeField = value;
                    this.RaisePropertyChanged("SourceType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NG911TDDText[] TDDTexts {
            get {
                return this.TDDTextsField;
            }
            set {
                if ((object.ReferenceEquals(this.TDDTextsField, value) != true)) {
                    this.TDDTextsField = value;
                    this.RaisePropertyChanged("TDDTexts");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TransferredFlag {
            get {
                return this.TransferredFlagField;
            }
            set {
                if ((this.TransferredFlagField.Equals(value) != true)) {
                    this.TransferredFlagField = value;
                    this.RaisePropertyChanged("TransferredFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserAnswered {
            get {
                return this.UserAnsweredField;
            }
            set {
                if ((object.ReferenceEquals(this.UserAnsweredField, value) != true)) {
                    this.UserAnsweredField = value;
                    this.RaisePropertyChanged("UserAnswered");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserDisconnected {
            get {
                return this.UserDisconnectedField;
            }
            set {
                if ((object.ReferenceEquals(this.UserDisconnectedField, value) != true)) {
                    this.UserDisconnectedField = value;
                    this.RaisePropertyChanged("UserDisconnected");
                }
            }
        }
    }




    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911History", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class NG911History : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityCode {
            get {
                return this.ActivityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityCodeField, value) != true)) {
                    this.ActivityCodeField = value;
                    this.RaisePropertyChanged("ActivityCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityTime {
            get {
                return this.ActivityTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityTimeField, value) != true)) {
                    this.ActivityTimeField = value;
                    this.RaisePropertyChanged("ActivityTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                if ((object.ReferenceEquals(this.UserField, value) != true)) {
                    this.UserField = value;
                    this.RaisePropertyChanged("User");
                }
            }
        }
    }




    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911TDD", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class NG911TDD : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallBackNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TDDTextInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TDDTextOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityTime {
            get {
                return this.ActivityTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityTimeField, value) != true)) {
                    this.ActivityTimeField = value;
                    this.RaisePropertyChanged("ActivityTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallBackNumber {
            get {
                return this.CallBackNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CallBackNumberField, value) != true)) {
                    this.CallBackNumberField = value;
                    this.RaisePropertyChanged("CallBackNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Position {
            get {
                return this.PositionField;
            }
            set {
                if ((object.ReferenceEquals(this.PositionField, value) != true)) {
                    this.PositionField = value;
                    this.RaisePropertyChanged("Position");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TDDTextIn {
            get {
                return this.TDDTextInField;
            }
            set {
                if ((object.ReferenceEquals(this.TDDTextInField, value) != true)) {
                    this.TDDTextInField = value;
                    this.RaisePropertyChanged("TDDTextIn");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TDDTextOut {
            get {
                return this.TDDTextOutField;
            }
            set {
                if ((object.ReferenceEquals(this.TDDTextOutField, value) != true)) {
                    this.TDDTextOutField = value;
                    this.RaisePropertyChanged("TDDTextOut");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                if ((object.ReferenceEquals(this.UserField, value) != true)) {
                    this.UserField = value;
                    this.RaisePropertyChanged("User");
                }
            }
        }
    }
}
