namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInterviewNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    public class FieldInterviewNarrative : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInterviewReport", Namespace="http://quavevik.com/IQ/2012/8")]
    public class FieldInterviewReport : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FieldReport FieldReportField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FieldReport FieldReport {
            get {
                return this.FieldReportField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldReportField, value) != true)) {
                    this.FieldReportField = value;
                    this.RaisePropertyChanged("FieldReport");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInterviewSource", Namespace="http://quavevik.com/IQ/2012/8")]
    public class FieldInterviewSource : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInterviewSourceAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    public class FieldInterviewSourceAddress : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedIncidentAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CaseRelatedIncidentAttachment : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedIncidentImage", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CaseRelatedIncidentImage : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedIncidentNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CaseRelatedIncidentNarrative : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedWarrant", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CaseRelatedWarrant : ApiAssociationRoot {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CivilAttachment : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilCourtInformation", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CivilCourtInformation : ApiAssociationRoot {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACivilFee", Namespace="http://quavevik.com/IQ/2012/8")]
    public class ACivilFee : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CivilFee CivilFeeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CivilFee CivilFee {
            get {
                return this.CivilFeeField;
            }
            set {
                if ((object.ReferenceEquals(this.CivilFeeField, value) != true)) {
                    this.CivilFeeField = value;
                    this.RaisePropertyChanged("CivilFee");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilInvolvedPerson", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CivilInvolvedPerson : ApiAssociationRoot {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilInvolvedProperty", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CivilInvolvedProperty : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Property PropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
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
        public System.Nullable<int> CivilPropertyLink {
            get {
                return this.CivilPropertyLinkField;
            }
            set {
                if ((this.CivilPropertyLinkField.Equals(value) != true)) {
                    this.CivilPropertyLinkField = value;
                    this.RaisePropertyChanged("CivilPropertyLink");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TableID {
            get {
                return this.TableIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TableIDField, value) != true)) {
                    this.TableIDField = value;
                    this.RaisePropertyChanged("TableID");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CivilNarrative : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ACivilPayment", Namespace="http://quavevik.com/IQ/2012/8")]
    public class ACivilPayment : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CivilPayment CivilPaymentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CivilPayment CivilPayment {
            get {
                return this.CivilPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.CivilPaymentField, value) != true)) {
                    this.CivilPaymentField = value;
                    this.RaisePropertyChanged("CivilPayment");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACivilStatus", Namespace="http://quavevik.com/IQ/2012/8")]
    public class ACivilStatus : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CivilStatus CivilStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CivilStatus CivilStatus {
            get {
                return this.CivilStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.CivilStatusField, value) != true)) {
                    this.CivilStatusField = value;
                    this.RaisePropertyChanged("CivilStatus");
                }
            }
        }
    }
}
