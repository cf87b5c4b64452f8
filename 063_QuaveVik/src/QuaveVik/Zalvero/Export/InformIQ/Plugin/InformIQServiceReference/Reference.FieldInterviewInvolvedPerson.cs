namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseNarrative : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedArrestAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseRelatedArrestAttachment : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedArrestImage", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseRelatedArrestImage : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedArrestNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseRelatedArrestNarrative : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedCallForService", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseRelatedCallForService : ApiAssociationRoot {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedCitation", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseRelatedCitation : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedDMV", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseRelatedDMV : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DMV DMVField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DMV DMV {
            get {
                return this.DMVField;
            }
            set {
                if ((object.ReferenceEquals(this.DMVField, value) != true)) {
                    this.DMVField = value;
                    this.RaisePropertyChanged("DMV");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedEvidence", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseRelatedEvidence : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Evidence EvidenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Evidence Evidence {
            get {
                return this.EvidenceField;
            }
            set {
                if ((object.ReferenceEquals(this.EvidenceField, value) != true)) {
                    this.EvidenceField = value;
                    this.RaisePropertyChanged("Evidence");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseRelatedFieldInterview", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CaseRelatedFieldInterview : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInterviewAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class FieldInterviewAddress : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInterviewInvolvedPerson", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class FieldInterviewInvolvedPerson : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressMailDeliveryUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressMailDeliveryUnitTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AffiliateRoleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AffiliateRoleTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AgeAsOfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AliasFalseInformationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BinaryObjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BinaryReferenceIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClothingTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateEmploymentEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateEmploymentStartField;
        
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
        private string EntryTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FieldInterviewLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FieldInterviewNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FieldInterviewNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GangSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoursWorkingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> KnownFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LaterIdentifiedByFollowupInvestigationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressMailDeliveryUnitCode {
            get {
                return this.AddressMailDeliveryUnitCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressMailDeliveryUnitCodeField, value) != true)) {
                    this.AddressMailDeliveryUnitCodeField = value;
                    this.RaisePropertyChanged("AddressMailDeliveryUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressMailDeliveryUnitText {
            get {
                return this.AddressMailDeliveryUnitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressMailDeliveryUnitTextField, value) != true)) {
                    this.AddressMailDeliveryUnitTextField = value;
                    this.RaisePropertyChanged("AddressMailDeliveryUnitText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AffiliateRoleCode {
            get {
                return this.AffiliateRoleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AffiliateRoleCodeField, value) != true)) {
                    this.AffiliateRoleCodeField = value;
                    this.RaisePropertyChanged("AffiliateRoleCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AffiliateRoleText {
            get {
                return this.AffiliateRoleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AffiliateRoleTextField, value) != true)) {
                    this.AffiliateRoleTextField = value;
                    this.RaisePropertyChanged("AffiliateRoleText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AgeAsOf {
            get {
                return this.AgeAsOfField;
            }
            set {
                if ((this.AgeAsOfField.Equals(value) != true)) {
                    this.AgeAsOfField = value;
                    this.RaisePropertyChanged("AgeAsOf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AliasFalseInformationFlag {
            get {
                return this.AliasFalseInformationFlagField;
            }
            set {
                if ((this.AliasFalseInformationFlagField.Equals(value) != true)) {
                    this.AliasFalseInformationFlagField = value;
                    this.RaisePropertyChanged("AliasFalseInformationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BinaryObject {
            get {
                return this.BinaryObjectField;
            }
            set {
                if ((object.ReferenceEquals(this.BinaryObjectField, value) != true)) {
                    this.BinaryObjectField = value;
                    this.RaisePropertyChanged("BinaryObject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BinaryReferenceIdentification {
            get {
                return this.BinaryReferenceIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.BinaryReferenceIdentificationField, value) != true)) {
                    this.BinaryReferenceIdentificationField = value;
                    this.RaisePropertyChanged("BinaryReferenceIdentification");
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
        public string ClothingText {
            get {
                return this.ClothingTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClothingTextField, value) != true)) {
                    this.ClothingTextField = value;
                    this.RaisePropertyChanged("ClothingText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateEmploymentEnd {
            get {
                return this.DateEmploymentEndField;
            }
            set {
                if ((object.ReferenceEquals(this.DateEmploymentEndField, value) != true)) {
                    this.DateEmploymentEndField = value;
                    this.RaisePropertyChanged("DateEmploymentEnd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateEmploymentStart {
            get {
                return this.DateEmploymentStartField;
            }
            set {
                if ((object.ReferenceEquals(this.DateEmploymentStartField, value) != true)) {
                    this.DateEmploymentStartField = value;
                    this.RaisePropertyChanged("DateEmploymentStart");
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
        public string EntryTypeText {
            get {
                return this.EntryTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryTypeTextField, value) != true)) {
                    this.EntryTypeTextField = value;
                    this.RaisePropertyChanged("EntryTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FieldInterviewLink {
            get {
                return this.FieldInterviewLinkField;
            }
            set {
                if ((this.FieldInterviewLinkField.Equals(value) != true)) {
                    this.FieldInterviewLinkField = value;
                    this.RaisePropertyChanged("FieldInterviewLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FieldInterviewNameLink {
            get {
                return this.FieldInterviewNameLinkField;
            }
            set {
                if ((this.FieldInterviewNameLinkField.Equals(value) != true)) {
                    this.FieldInterviewNameLinkField = value;
                    this.RaisePropertyChanged("FieldInterviewNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldInterviewNumber {
            get {
                return this.FieldInterviewNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldInterviewNumberField, value) != true)) {
                    this.FieldInterviewNumberField = value;
                    this.RaisePropertyChanged("FieldInterviewNumber");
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
        public string GangSet {
            get {
                return this.GangSetField;
            }
            set {
                if ((object.ReferenceEquals(this.GangSetField, value) != true)) {
                    this.GangSetField = value;
                    this.RaisePropertyChanged("GangSet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoursWorking {
            get {
                return this.HoursWorkingField;
            }
            set {
                if ((object.ReferenceEquals(this.HoursWorkingField, value) != true)) {
                    this.HoursWorkingField = value;
                    this.RaisePropertyChanged("HoursWorking");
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
        public System.Nullable<bool> KnownFlag {
            get {
                return this.KnownFlagField;
            }
            set {
                if ((this.KnownFlagField.Equals(value) != true)) {
                    this.KnownFlagField = value;
                    this.RaisePropertyChanged("KnownFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LaterIdentifiedByFollowupInvestigationFlag {
            get {
                return this.LaterIdentifiedByFollowupInvestigationFlagField;
            }
            set {
                if ((this.LaterIdentifiedByFollowupInvestigationFlagField.Equals(value) != true)) {
                    this.LaterIdentifiedByFollowupInvestigationFlagField = value;
                    this.RaisePropertyChanged("LaterIdentifiedByFollowupInvestigationFlag");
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
        public string PersonNumberText {
            get {
                return this.PersonNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonNumberTextField, value) != true)) {
                    this.PersonNumberTextField = value;
                    this.RaisePropertyChanged("PersonNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RMSCaseLink {
            get {
                return this.RMSCaseLinkField;
            }
            set {
                if ((this.RMSCaseLinkField.Equals(value) != true)) {
                    this.RMSCaseLinkField = value;
                    this.RaisePropertyChanged("RMSCaseLink");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInterviewInvolvedVehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class FieldInterviewInvolvedVehicle : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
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
        private System.Nullable<int> FieldInterviewLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FieldInterviewNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FieldInterviewVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectVehicleRelationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Vehicle VehicleField;
        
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
        public System.Nullable<int> FieldInterviewLink {
            get {
                return this.FieldInterviewLinkField;
            }
            set {
                if ((this.FieldInterviewLinkField.Equals(value) != true)) {
                    this.FieldInterviewLinkField = value;
                    this.RaisePropertyChanged("FieldInterviewLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldInterviewNumber {
            get {
                return this.FieldInterviewNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldInterviewNumberField, value) != true)) {
                    this.FieldInterviewNumberField = value;
                    this.RaisePropertyChanged("FieldInterviewNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FieldInterviewVehicleLink {
            get {
                return this.FieldInterviewVehicleLinkField;
            }
            set {
                if ((this.FieldInterviewVehicleLinkField.Equals(value) != true)) {
                    this.FieldInterviewVehicleLinkField = value;
                    this.RaisePropertyChanged("FieldInterviewVehicleLink");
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
        public System.Nullable<int> MasterVehicleLink {
            get {
                return this.MasterVehicleLinkField;
            }
            set {
                if ((this.MasterVehicleLinkField.Equals(value) != true)) {
                    this.MasterVehicleLinkField = value;
                    this.RaisePropertyChanged("MasterVehicleLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RMSCaseLink {
            get {
                return this.RMSCaseLinkField;
            }
            set {
                if ((this.RMSCaseLinkField.Equals(value) != true)) {
                    this.RMSCaseLinkField = value;
                    this.RaisePropertyChanged("RMSCaseLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectVehicleRelation {
            get {
                return this.SubjectVehicleRelationField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectVehicleRelationField, value) != true)) {
                    this.SubjectVehicleRelationField = value;
                    this.RaisePropertyChanged("SubjectVehicleRelation");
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
}
