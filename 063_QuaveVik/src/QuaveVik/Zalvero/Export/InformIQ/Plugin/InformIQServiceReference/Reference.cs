namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyInsuranceAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PropertyInsuranceAddress : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location Location {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyInsuranceCompany", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PropertyInsuranceCompany : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization OrganizationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization Organization {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyLocationFound", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PropertyLocationFound : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location Location {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyOwner", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PropertyOwner : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person Person {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyRelatedPerson", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PropertyRelatedPerson : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person Person {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="IncidentOffenseGang", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class IncidentOffenseGang : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization OrganizationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization Organization {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="JailChargeCourtInformation", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class JailChargeCourtInformation : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization OrganizationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization Organization {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="JailChargeDisposition", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class JailChargeDisposition : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Disposition DispositionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Disposition Disposition {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="JailTransportAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class JailTransportAttachment : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Attachment AttachmentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Attachment Attachment {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="JailTransportNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class JailTransportNarrative : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Narrative NarrativeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Narrative Narrative {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterLocationActiveWarrant", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MasterLocationActiveWarrant : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Warrant WarrantField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Warrant Warrant {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class WarrantAttachment : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Attachment AttachmentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Attachment Attachment {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantChargeInfo", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class WarrantChargeInfo : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.WarrantCharge WarrantChargeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.WarrantCharge WarrantCharge {
            get {
                return this.WarrantChargeField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantChargeField, value) != true)) {
                    this.WarrantChargeField = value;
                    this.RaisePropertyChanged("WarrantCharge");
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantChargeCourtInformation", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class WarrantChargeCourtInformation : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization OrganizationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization Organization {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantChargeDisposition", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class WarrantChargeDisposition : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Disposition DispositionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Disposition Disposition {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantDisposition", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class WarrantDisposition : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Disposition DispositionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Disposition Disposition {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantInvolvedPerson", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class WarrantInvolvedPerson : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CautionField;
        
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
        private string FolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OfficerInformationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarrantLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarrantNameLinkField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Caution {
            get {
                return this.CautionField;
            }
            set {
                if ((object.ReferenceEquals(this.CautionField, value) != true)) {
                    this.CautionField = value;
                    this.RaisePropertyChanged("Caution");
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
        public string Folder {
            get {
                return this.FolderField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderField, value) != true)) {
                    this.FolderField = value;
                    this.RaisePropertyChanged("Folder");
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
        public string NameType {
            get {
                return this.NameTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.NameTypeField, value) != true)) {
                    this.NameTypeField = value;
                    this.RaisePropertyChanged("NameType");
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
        public System.Nullable<int> OfficerInformationLink {
            get {
                return this.OfficerInformationLinkField;
            }
            set {
                if ((this.OfficerInformationLinkField.Equals(value) != true)) {
                    this.OfficerInformationLinkField = value;
                    this.RaisePropertyChanged("OfficerInformationLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person Person {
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
        public System.Nullable<int> WarrantLink {
            get {
                return this.WarrantLinkField;
            }
            set {
                if ((this.WarrantLinkField.Equals(value) != true)) {
                    this.WarrantLinkField = value;
                    this.RaisePropertyChanged("WarrantLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarrantNameLink {
            get {
                return this.WarrantNameLinkField;
            }
            set {
                if ((this.WarrantNameLinkField.Equals(value) != true)) {
                    this.WarrantNameLinkField = value;
                    this.RaisePropertyChanged("WarrantNameLink");
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantInvolvedVehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class WarrantInvolvedVehicle : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ApprovedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MCFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OwnedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RelatedToLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Vehicle VehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarrantLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarrantVehicleLinkField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentFlag {
            get {
                return this.AccidentFlagField;
            }
            set {
                if ((this.AccidentFlagField.Equals(value) != true)) {
                    this.AccidentFlagField = value;
                    this.RaisePropertyChanged("AccidentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ApprovedFlag {
            get {
                return this.ApprovedFlagField;
            }
            set {
                if ((this.ApprovedFlagField.Equals(value) != true)) {
                    this.ApprovedFlagField = value;
                    this.RaisePropertyChanged("ApprovedFlag");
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
        public string Folder {
            get {
                return this.FolderField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderField, value) != true)) {
                    this.FolderField = value;
                    this.RaisePropertyChanged("Folder");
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
        public System.Nullable<bool> MCFlag {
            get {
                return this.MCFlagField;
            }
            set {
                if ((this.MCFlagField.Equals(value) != true)) {
                    this.MCFlagField = value;
                    this.RaisePropertyChanged("MCFlag");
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
        public System.Nullable<bool> OwnedFlag {
            get {
                return this.OwnedFlagField;
            }
            set {
                if ((this.OwnedFlagField.Equals(value) != true)) {
                    this.OwnedFlagField = value;
                    this.RaisePropertyChanged("OwnedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedTo {
            get {
                return this.RelatedToField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedToField, value) != true)) {
                    this.RelatedToField = value;
                    this.RaisePropertyChanged("RelatedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RelatedToLink {
            get {
                return this.RelatedToLinkField;
            }
            set {
                if ((this.RelatedToLinkField.Equals(value) != true)) {
                    this.RelatedToLinkField = value;
                    this.RaisePropertyChanged("RelatedToLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Vehicle Vehicle {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarrantLink {
            get {
                return this.WarrantLinkField;
            }
            set {
                if ((this.WarrantLinkField.Equals(value) != true)) {
                    this.WarrantLinkField = value;
                    this.RaisePropertyChanged("WarrantLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarrantVehicleLink {
            get {
                return this.WarrantVehicleLinkField;
            }
            set {
                if ((this.WarrantVehicleLinkField.Equals(value) != true)) {
                    this.WarrantVehicleLinkField = value;
                    this.RaisePropertyChanged("WarrantVehicleLink");
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleInsuranceAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class VehicleInsuranceAddress : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location Location {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleLienHolderAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class VehicleLienHolderAddress : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location Location {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleNotifierAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class VehicleNotifierAddress : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location Location {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleOwner", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class VehicleOwner : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person Person {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleOwnerAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class VehicleOwnerAddress : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location Location {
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleOwnerBusiness", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class VehicleOwnerBusiness : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization OrganizationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization Organization {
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
}
