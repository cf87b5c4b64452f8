namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleRecoveryAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class VehicleRecoveryAddress : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleRepoAgencyAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class VehicleRepoAgencyAddress : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleTowCompanyAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class VehicleTowCompanyAddress : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleTowOrganization", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class VehicleTowOrganization : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class WarrantNarrative : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantServiceAttempt", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class WarrantServiceAttempt : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WarrantService WarrantServiceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WarrantService WarrantService {
            get {
                return this.WarrantServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantServiceField, value) != true)) {
                    this.WarrantServiceField = value;
                    this.RaisePropertyChanged("WarrantService");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantSuspect", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class WarrantSuspect : ApiAssociationRoot {
        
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
        private Person PersonField;
        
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
}

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonActiveWarrant", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class MasterPersonActiveWarrant : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class MasterPersonAddress : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonAffiliatedGangs", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class MasterPersonAffiliatedGangs : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPersonAlert", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class MasterPersonAlert : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Alert AlertField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alert Alert {
            get {
                return this.AlertField;
            }
            set {
                if ((object.ReferenceEquals(this.AlertField, value) != true)) {
                    this.AlertField = value;
                    this.RaisePropertyChanged("Alert");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyActiveWarrant", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class MasterPropertyActiveWarrant : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyAlert", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class MasterPropertyAlert : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Alert AlertField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alert Alert {
            get {
                return this.AlertField;
            }
            set {
                if ((object.ReferenceEquals(this.AlertField, value) != true)) {
                    this.AlertField = value;
                    this.RaisePropertyChanged("Alert");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class MasterPropertyAttachment : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterPropertyConfinement", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class MasterPropertyConfinement : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfinementAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ConfinementAttachment : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfinmentCharge", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ConfinmentCharge : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JailCharge JailChargeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JailCharge JailCharge {
            get {
                return this.JailChargeField;
            }
            set {
                if ((object.ReferenceEquals(this.JailChargeField, value) != true)) {
                    this.JailChargeField = value;
                    this.RaisePropertyChanged("JailCharge");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfinementCurrentImage", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ConfinementCurrentImage : ApiAssociationRoot {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfinementDisposition", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ConfinementDisposition : ApiAssociationRoot {
        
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfinementFacility", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ConfinementFacility : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JailFacility JailFacilityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JailFacility JailFacility {
            get {
                return this.JailFacilityField;
            }
            set {
                if ((object.ReferenceEquals(this.JailFacilityField, value) != true)) {
                    this.JailFacilityField = value;
                    this.RaisePropertyChanged("JailFacility");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AConfinementIncident", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class AConfinementIncident : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JailIncident JailIncidentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JailIncident JailIncident {
            get {
                return this.JailIncidentField;
            }
            set {
                if ((object.ReferenceEquals(this.JailIncidentField, value) != true)) {
                    this.JailIncidentField = value;
                    this.RaisePropertyChanged("JailIncident");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfinementInmate", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ConfinementInmate : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CurrentInmateBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CurrentInmateWRBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CurrentlyIsolatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateBeginSuspendField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateEndSuspendField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FingerprintRegisteredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InmateCommissaryBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailInmateLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person PersonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CurrentInmateBalance {
            get {
                return this.CurrentInmateBalanceField;
            }
            set {
                if ((this.CurrentInmateBalanceField.Equals(value) != true)) {
                    this.CurrentInmateBalanceField = value;
                    this.RaisePropertyChanged("CurrentInmateBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CurrentInmateWRBalance {
            get {
                return this.CurrentInmateWRBalanceField;
            }
            set {
                if ((this.CurrentInmateWRBalanceField.Equals(value) != true)) {
                    this.CurrentInmateWRBalanceField = value;
                    this.RaisePropertyChanged("CurrentInmateWRBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CurrentlyIsolatedFlag {
            get {
                return this.CurrentlyIsolatedFlagField;
            }
            set {
                if ((this.CurrentlyIsolatedFlagField.Equals(value) != true)) {
                    this.CurrentlyIsolatedFlagField = value;
                    this.RaisePropertyChanged("CurrentlyIsolatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateBeginSuspend {
            get {
                return this.DateBeginSuspendField;
            }
            set {
                if ((this.DateBeginSuspendField.Equals(value) != true)) {
                    this.DateBeginSuspendField = value;
                    this.RaisePropertyChanged("DateBeginSuspend");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateEndSuspend {
            get {
                return this.DateEndSuspendField;
            }
            set {
                if ((this.DateEndSuspendField.Equals(value) != true)) {
                    this.DateEndSuspendField = value;
                    this.RaisePropertyChanged("DateEndSuspend");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorName {
            get {
                return this.DoctorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorNameField, value) != true)) {
                    this.DoctorNameField = value;
                    this.RaisePropertyChanged("DoctorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorPhoneNumber {
            get {
                return this.DoctorPhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorPhoneNumberField, value) != true)) {
                    this.DoctorPhoneNumberField = value;
                    this.RaisePropertyChanged("DoctorPhoneNumber");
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
        public System.Nullable<bool> FingerprintRegisteredFlag {
            get {
                return this.FingerprintRegisteredFlagField;
            }
            set {
                if ((this.FingerprintRegisteredFlagField.Equals(value) != true)) {
                    this.FingerprintRegisteredFlagField = value;
                    this.RaisePropertyChanged("FingerprintRegisteredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> InmateCommissaryBalance {
            get {
                return this.InmateCommissaryBalanceField;
            }
            set {
                if ((this.InmateCommissaryBalanceField.Equals(value) != true)) {
                    this.InmateCommissaryBalanceField = value;
                    this.RaisePropertyChanged("InmateCommissaryBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailInmateLink {
            get {
                return this.JailInmateLinkField;
            }
            set {
                if ((this.JailInmateLinkField.Equals(value) != true)) {
                    this.JailInmateLinkField = value;
                    this.RaisePropertyChanged("JailInmateLink");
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
    }
}
