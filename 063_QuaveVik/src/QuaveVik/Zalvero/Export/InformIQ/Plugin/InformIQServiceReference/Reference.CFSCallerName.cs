namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnitAVLLog", Namespace="http://quavevik.com/IQ/2012/8")]
    public class UnitAVLLog : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitHistory UnitHistoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitHistory UnitHistory {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnitActivityLog", Namespace="http://quavevik.com/IQ/2012/8")]
    public class UnitActivityLog : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActivityLog ActivityLogField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActivityLog ActivityLog {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivityLogLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public class ActivityLogLocation : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Location Location {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnitCurrentCFS", Namespace="http://quavevik.com/IQ/2012/8")]
    public class UnitCurrentCFS : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CallForService CallForServiceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CallForService CallForService {
            get {
                return this.CallForServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.CallForServiceField, value) != true)) {
                    this.CallForServiceField = value;
                    this.RaisePropertyChanged("CallForService");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSANIALIAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSANIALIAddress : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Location Location {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSANIALICustomerName", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSANIALICustomerName : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person PersonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Person Person {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSActivityLog", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSActivityLog : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActivityLog ActivityLogField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActivityLog ActivityLog {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSAssignedUnit", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSAssignedUnit : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Unit UnitField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Unit Unit {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSAttachment : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Attachment AttachmentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Attachment Attachment {
            get {
                return this.AttachmentField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentField, value) != true)) {
                    this.AttachmentField = value;
                    this.RaisePropertyChanged("Attachment");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSBOLO", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSBOLO : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BOLO BOLOField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BOLO BOLO {
            get {
                return this.BOLOField;
            }
            set {
                if ((object.ReferenceEquals(this.BOLOField, value) != true)) {
                    this.BOLOField = value;
                    this.RaisePropertyChanged("BOLO");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BOLONarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    public class BOLONarrative : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Narrative NarrativeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Narrative Narrative {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BOLOPerson", Namespace="http://quavevik.com/IQ/2012/8")]
    public class BOLOPerson : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person PersonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Person Person {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BOLOVehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    public class BOLOVehicle : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Vehicle VehicleField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSCallLog", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSCallLog : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CallLog CallLogField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CallLog CallLog {
            get {
                return this.CallLogField;
            }
            set {
                if ((object.ReferenceEquals(this.CallLogField, value) != true)) {
                    this.CallLogField = value;
                    this.RaisePropertyChanged("CallLog");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogUnit", Namespace="http://quavevik.com/IQ/2012/8")]
    public class LogUnit : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Unit UnitField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Unit Unit {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogUnitHistory", Namespace="http://quavevik.com/IQ/2012/8")]
    public class LogUnitHistory : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnitHistory UnitHistoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitHistory UnitHistory {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSCallerLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSCallerLocation : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Location Location {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSCallerName", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSCallerName : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ALIInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ANINumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CFSMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallTakingPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConfirmationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimePhonePickUpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProQACaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeCallTakingCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeFirstCallTakingKeystrokeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimePhonePickUpField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ALIInfo {
            get {
                return this.ALIInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ALIInfoField, value) != true)) {
                    this.ALIInfoField = value;
                    this.RaisePropertyChanged("ALIInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ANINumber {
            get {
                return this.ANINumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ANINumberField, value) != true)) {
                    this.ANINumberField = value;
                    this.RaisePropertyChanged("ANINumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CFSMethod {
            get {
                return this.CFSMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.CFSMethodField, value) != true)) {
                    this.CFSMethodField = value;
                    this.RaisePropertyChanged("CFSMethod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTakingPerformedBy {
            get {
                return this.CallTakingPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CallTakingPerformedByField, value) != true)) {
                    this.CallTakingPerformedByField = value;
                    this.RaisePropertyChanged("CallTakingPerformedBy");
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
        public string CallerType {
            get {
                return this.CallerTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CallerTypeField, value) != true)) {
                    this.CallerTypeField = value;
                    this.RaisePropertyChanged("CallerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfirmationNumber {
            get {
                return this.ConfirmationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfirmationNumberField, value) != true)) {
                    this.ConfirmationNumberField = value;
                    this.RaisePropertyChanged("ConfirmationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimePhonePickUp {
            get {
                return this.FixedTimePhonePickUpField;
            }
            set {
                if ((this.FixedTimePhonePickUpField.Equals(value) != true)) {
                    this.FixedTimePhonePickUpField = value;
                    this.RaisePropertyChanged("FixedTimePhonePickUp");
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
        public Person Person {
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
        public string ProQACaseNumber {
            get {
                return this.ProQACaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ProQACaseNumberField, value) != true)) {
                    this.ProQACaseNumberField = value;
                    this.RaisePropertyChanged("ProQACaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeCallTakingComplete {
            get {
                return this.TimeCallTakingCompleteField;
            }
            set {
                if ((this.TimeCallTakingCompleteField.Equals(value) != true)) {
                    this.TimeCallTakingCompleteField = value;
                    this.RaisePropertyChanged("TimeCallTakingComplete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstCallTakingKeystroke {
            get {
                return this.TimeFirstCallTakingKeystrokeField;
            }
            set {
                if ((this.TimeFirstCallTakingKeystrokeField.Equals(value) != true)) {
                    this.TimeFirstCallTakingKeystrokeField = value;
                    this.RaisePropertyChanged("TimeFirstCallTakingKeystroke");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimePhonePickUp {
            get {
                return this.TimePhonePickUpField;
            }
            set {
                if ((this.TimePhonePickUpField.Equals(value) != true)) {
                    this.TimePhonePickUpField = value;
                    this.RaisePropertyChanged("TimePhonePickUp");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSCaseNumber", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSCaseNumber : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Case_Number Case_NumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Case_Number Case_Number {
            get {
                return this.Case_NumberField;
            }
            set {
                if ((object.ReferenceEquals(this.Case_NumberField, value) != true)) {
                    this.Case_NumberField = value;
                    this.RaisePropertyChanged("Case_Number");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSDisposition", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSDisposition : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Disposition DispositionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Disposition Disposition {
            get {
                return this.DispositionField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionField, value) != true)) {
                    this.DispositionField = value;
                    this.RaisePropertyChanged("Disposition");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSDuplicateCaller", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSDuplicateCaller : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ALIInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ANINumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CFSMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallTakingPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConfirmationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedTimePhonePickUpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProQACaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeCallTakingCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeFirstCallTakingKeystrokeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimePhonePickUpField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ALIInfo {
            get {
                return this.ALIInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ALIInfoField, value) != true)) {
                    this.ALIInfoField = value;
                    this.RaisePropertyChanged("ALIInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ANINumber {
            get {
                return this.ANINumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ANINumberField, value) != true)) {
                    this.ANINumberField = value;
                    this.RaisePropertyChanged("ANINumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CFSMethod {
            get {
                return this.CFSMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.CFSMethodField, value) != true)) {
                    this.CFSMethodField = value;
                    this.RaisePropertyChanged("CFSMethod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTakingPerformedBy {
            get {
                return this.CallTakingPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CallTakingPerformedByField, value) != true)) {
                    this.CallTakingPerformedByField = value;
                    this.RaisePropertyChanged("CallTakingPerformedBy");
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
        public string CallerType {
            get {
                return this.CallerTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CallerTypeField, value) != true)) {
                    this.CallerTypeField = value;
                    this.RaisePropertyChanged("CallerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfirmationNumber {
            get {
                return this.ConfirmationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfirmationNumberField, value) != true)) {
                    this.ConfirmationNumberField = value;
                    this.RaisePropertyChanged("ConfirmationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimePhonePickUp {
            get {
                return this.FixedTimePhonePickUpField;
            }
            set {
                if ((this.FixedTimePhonePickUpField.Equals(value) != true)) {
                    this.FixedTimePhonePickUpField = value;
                    this.RaisePropertyChanged("FixedTimePhonePickUp");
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
        public Person Person {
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
        public string ProQACaseNumber {
            get {
                return this.ProQACaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ProQACaseNumberField, value) != true)) {
                    this.ProQACaseNumberField = value;
                    this.RaisePropertyChanged("ProQACaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeCallTakingComplete {
            get {
                return this.TimeCallTakingCompleteField;
            }
            set {
                if ((this.TimeCallTakingCompleteField.Equals(value) != true)) {
                    this.TimeCallTakingCompleteField = value;
                    this.RaisePropertyChanged("TimeCallTakingComplete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstCallTakingKeystroke {
            get {
                return this.TimeFirstCallTakingKeystrokeField;
            }
            set {
                if ((this.TimeFirstCallTakingKeystrokeField.Equals(value) != true)) {
                    this.TimeFirstCallTakingKeystrokeField = value;
                    this.RaisePropertyChanged("TimeFirstCallTakingKeystroke");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimePhonePickUp {
            get {
                return this.TimePhonePickUpField;
            }
            set {
                if ((this.TimePhonePickUpField.Equals(value) != true)) {
                    this.TimePhonePickUpField = value;
                    this.RaisePropertyChanged("TimePhonePickUp");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSIncidentLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CFSIncidentLocation : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Location Location {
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
    }
}
