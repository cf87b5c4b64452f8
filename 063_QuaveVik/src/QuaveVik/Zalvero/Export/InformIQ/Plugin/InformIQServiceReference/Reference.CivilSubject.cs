namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleOwnerAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleOwnerAddress : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleOwnerBusiness", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleOwnerBusiness : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Organization OrganizationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Organization {
            get {
                return this.OrganizationField;
            }
            set {
                if ((object.ReferenceEquals(this.OrganizationField, value) != true)) {
                    this.OrganizationField = value;
                    this.RaisePropertyChanged("Organization");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyInvolvedCitation", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPropertyInvolvedCitation : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Citation CitationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Citation Citation {
            get {
                return this.CitationField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationField, value) != true)) {
                    this.CitationField = value;
                    this.RaisePropertyChanged("Citation");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyInvolvedCivilPaper", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPropertyInvolvedCivilPaper : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Civil CivilField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Civil Civil {
            get {
                return this.CivilField;
            }
            set {
                if ((object.ReferenceEquals(this.CivilField, value) != true)) {
                    this.CivilField = value;
                    this.RaisePropertyChanged("Civil");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyInvolvedFieldInterview", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPropertyInvolvedFieldInterview : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FieldInterview FieldInterviewField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FieldInterview FieldInterview {
            get {
                return this.FieldInterviewField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldInterviewField, value) != true)) {
                    this.FieldInterviewField = value;
                    this.RaisePropertyChanged("FieldInterview");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyInvolvedIncident", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPropertyInvolvedIncident : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Incident IncidentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Incident Incident {
            get {
                return this.IncidentField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentField, value) != true)) {
                    this.IncidentField = value;
                    this.RaisePropertyChanged("Incident");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyInvolvedWarrant", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPropertyInvolvedWarrant : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Warrant WarrantField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Warrant Warrant {
            get {
                return this.WarrantField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantField, value) != true)) {
                    this.WarrantField = value;
                    this.RaisePropertyChanged("Warrant");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyInvolvement", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPropertyInvolvement : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Property PropertyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Property Property {
            get {
                return this.PropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyField, value) != true)) {
                    this.PropertyField = value;
                    this.RaisePropertyChanged("Property");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPropertyNarrative : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilSubject", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class CivilSubject : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCompletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateServedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateUnservableField;
        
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
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowServedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowServedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherInvolvementTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceivedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectTypeTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignedName {
            get {
                return this.AssignedNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedNameField, value) != true)) {
                    this.AssignedNameField = value;
                    this.RaisePropertyChanged("AssignedName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilLink {
            get {
                return this.CivilLinkField;
            }
            set {
                if ((this.CivilLinkField.Equals(value) != true)) {
                    this.CivilLinkField = value;
                    this.RaisePropertyChanged("CivilLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilNameLink {
            get {
                return this.CivilNameLinkField;
            }
            set {
                if ((this.CivilNameLinkField.Equals(value) != true)) {
                    this.CivilNameLinkField = value;
                    this.RaisePropertyChanged("CivilNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactName {
            get {
                return this.ContactNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactNameField, value) != true)) {
                    this.ContactNameField = value;
                    this.RaisePropertyChanged("ContactName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateAssigned {
            get {
                return this.DateAssignedField;
            }
            set {
                if ((this.DateAssignedField.Equals(value) != true)) {
                    this.DateAssignedField = value;
                    this.RaisePropertyChanged("DateAssigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateServed {
            get {
                return this.DateServedField;
            }
            set {
                if ((this.DateServedField.Equals(value) != true)) {
                    this.DateServedField = value;
                    this.RaisePropertyChanged("DateServed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateUnservable {
            get {
                return this.DateUnservableField;
            }
            set {
                if ((this.DateUnservableField.Equals(value) != true)) {
                    this.DateUnservableField = value;
                    this.RaisePropertyChanged("DateUnservable");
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
        public string HowServedCode {
            get {
                return this.HowServedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HowServedCodeField, value) != true)) {
                    this.HowServedCodeField = value;
                    this.RaisePropertyChanged("HowServedCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowServedText {
            get {
                return this.HowServedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HowServedTextField, value) != true)) {
                    this.HowServedTextField = value;
                    this.RaisePropertyChanged("HowServedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvolvementTypeCode {
            get {
                return this.InvolvementTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvementTypeCodeField, value) != true)) {
                    this.InvolvementTypeCodeField = value;
                    this.RaisePropertyChanged("InvolvementTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvolvementTypeText {
            get {
                return this.InvolvementTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvementTypeTextField, value) != true)) {
                    this.InvolvementTypeTextField = value;
                    this.RaisePropertyChanged("InvolvementTypeText");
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
        public string OtherInvolvementType {
            get {
                return this.OtherInvolvementTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherInvolvementTypeField, value) != true)) {
                    this.OtherInvolvementTypeField = value;
                    this.RaisePropertyChanged("OtherInvolvementType");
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
        public string ReceivedBy {
            get {
                return this.ReceivedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceivedByField, value) != true)) {
                    this.ReceivedByField = value;
                    this.RaisePropertyChanged("ReceivedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectTypeCode {
            get {
                return this.SubjectTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectTypeCodeField, value) != true)) {
                    this.SubjectTypeCodeField = value;
                    this.RaisePropertyChanged("SubjectTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectTypeText {
            get {
                return this.SubjectTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectTypeTextField, value) != true)) {
                    this.SubjectTypeTextField = value;
                    this.RaisePropertyChanged("SubjectTypeText");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleInvolvedCivilPaper", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleInvolvedCivilPaper : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Civil CivilField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Civil Civil {
            get {
                return this.CivilField;
            }
            set {
                if ((object.ReferenceEquals(this.CivilField, value) != true)) {
                    this.CivilField = value;
                    this.RaisePropertyChanged("Civil");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleInvolvedFieldInterview", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleInvolvedFieldInterview : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FieldInterview FieldInterviewField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FieldInterview FieldInterview {
            get {
                return this.FieldInterviewField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldInterviewField, value) != true)) {
                    this.FieldInterviewField = value;
                    this.RaisePropertyChanged("FieldInterview");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleInvolvedIncident", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleInvolvedIncident : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Incident IncidentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Incident Incident {
            get {
                return this.IncidentField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentField, value) != true)) {
                    this.IncidentField = value;
                    this.RaisePropertyChanged("Incident");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleInvolvedWarrant", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleInvolvedWarrant : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Warrant WarrantField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Warrant Warrant {
            get {
                return this.WarrantField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantField, value) != true)) {
                    this.WarrantField = value;
                    this.RaisePropertyChanged("Warrant");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleInvolvement", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleInvolvement : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleNarrative : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterVehicleOwner", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterVehicleOwner : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AMasterPersonAlias", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class AMasterPersonAlias : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MasterPersonAlias MasterPersonAliasField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MasterPersonAlias MasterPersonAlias {
            get {
                return this.MasterPersonAliasField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterPersonAliasField, value) != true)) {
                    this.MasterPersonAliasField = value;
                    this.RaisePropertyChanged("MasterPersonAlias");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPersonAttachment : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonAttorney", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPersonAttorney : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonBodyMark", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPersonBodyMark : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BodyMark BodyMarkField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BodyMark BodyMark {
            get {
                return this.BodyMarkField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyMarkField, value) != true)) {
                    this.BodyMarkField = value;
                    this.RaisePropertyChanged("BodyMark");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonConfinement", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPersonConfinement : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Confinement ConfinementField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Confinement Confinement {
            get {
                return this.ConfinementField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfinementField, value) != true)) {
                    this.ConfinementField = value;
                    this.RaisePropertyChanged("Confinement");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonCurrentConfinement", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPersonCurrentConfinement : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Confinement ConfinementField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Confinement Confinement {
            get {
                return this.ConfinementField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfinementField, value) != true)) {
                    this.ConfinementField = value;
                    this.RaisePropertyChanged("Confinement");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonCurrentImage", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPersonCurrentImage : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonEmployerAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class MasterPersonEmployerAddress : ApiAssociationRoot {
        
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
