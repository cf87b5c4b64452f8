namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrestAttachment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestAttachment : ApiAssociationRoot {
        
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

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AArrestCharge", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class AArrestCharge : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrestCharge ArrestChargeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrestCharge ArrestCharge {
            get {
                return this.ArrestChargeField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestChargeField, value) != true)) {
                    this.ArrestChargeField = value;
                    this.RaisePropertyChanged("ArrestCharge");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ArrestChargeCourtInformation", Namespace = "http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestChargeCourtInformation : ApiAssociationRoot
    {
        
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ArrestChargeDisposition", Namespace = "http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestChargeDisposition : ApiAssociationRoot
    {
        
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ArrestCourtInformation", Namespace = "http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestCourtInformation : ApiAssociationRoot
    {
        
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ArrestDisposition", Namespace = "http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestDisposition : ApiAssociationRoot
    {
        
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ArrestInvolvedDrug", Namespace = "http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class ArrestInvolvedDrug : ApiAssociationRoot
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestDrugLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BuyingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CultivatingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyDrugLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DistributingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ExploitingChildrenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FieldTestedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ImportingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ManufacturingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotVerifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OperatingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PossessingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Property PropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SellingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TransportingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UsingFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArrestDrugLink {
            get {
                return this.ArrestDrugLinkField;
            }
            set {
                if ((this.ArrestDrugLinkField.Equals(value) != true)) {
                    this.ArrestDrugLinkField = value;
                    this.RaisePropertyChanged("ArrestDrugLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArrestLink {
            get {
                return this.ArrestLinkField;
            }
            set {
                if ((this.ArrestLinkField.Equals(value) != true)) {
                    this.ArrestLinkField = value;
                    this.RaisePropertyChanged("ArrestLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BuyingFlag {
            get {
                return this.BuyingFlagField;
            }
            set {
                if ((this.BuyingFlagField.Equals(value) != true)) {
                    this.BuyingFlagField = value;
                    this.RaisePropertyChanged("BuyingFlag");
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
        public System.Nullable<bool> CultivatingFlag {
            get {
                return this.CultivatingFlagField;
            }
            set {
                if ((this.CultivatingFlagField.Equals(value) != true)) {
                    this.CultivatingFlagField = value;
                    this.RaisePropertyChanged("CultivatingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CustodyDrugLink {
            get {
                return this.CustodyDrugLinkField;
            }
            set {
                if ((this.CustodyDrugLinkField.Equals(value) != true)) {
                    this.CustodyDrugLinkField = value;
                    this.RaisePropertyChanged("CustodyDrugLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CustodyLink {
            get {
                return this.CustodyLinkField;
            }
            set {
                if ((this.CustodyLinkField.Equals(value) != true)) {
                    this.CustodyLinkField = value;
                    this.RaisePropertyChanged("CustodyLink");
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
        public System.Nullable<bool> DistributingFlag {
            get {
                return this.DistributingFlagField;
            }
            set {
                if ((this.DistributingFlagField.Equals(value) != true)) {
                    this.DistributingFlagField = value;
                    this.RaisePropertyChanged("DistributingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityCode1 {
            get {
                return this.DrugActivityCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityCode1Field, value) != true)) {
                    this.DrugActivityCode1Field = value;
                    this.RaisePropertyChanged("DrugActivityCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityCode2 {
            get {
                return this.DrugActivityCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityCode2Field, value) != true)) {
                    this.DrugActivityCode2Field = value;
                    this.RaisePropertyChanged("DrugActivityCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityCode3 {
            get {
                return this.DrugActivityCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityCode3Field, value) != true)) {
                    this.DrugActivityCode3Field = value;
                    this.RaisePropertyChanged("DrugActivityCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityText1 {
            get {
                return this.DrugActivityText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityText1Field, value) != true)) {
                    this.DrugActivityText1Field = value;
                    this.RaisePropertyChanged("DrugActivityText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityText2 {
            get {
                return this.DrugActivityText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityText2Field, value) != true)) {
                    this.DrugActivityText2Field = value;
                    this.RaisePropertyChanged("DrugActivityText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityText3 {
            get {
                return this.DrugActivityText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityText3Field, value) != true)) {
                    this.DrugActivityText3Field = value;
                    this.RaisePropertyChanged("DrugActivityText3");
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
        public System.Nullable<bool> ExploitingChildrenFlag {
            get {
                return this.ExploitingChildrenFlagField;
            }
            set {
                if ((this.ExploitingChildrenFlagField.Equals(value) != true)) {
                    this.ExploitingChildrenFlagField = value;
                    this.RaisePropertyChanged("ExploitingChildrenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FieldTestedFlag {
            get {
                return this.FieldTestedFlagField;
            }
            set {
                if ((this.FieldTestedFlagField.Equals(value) != true)) {
                    this.FieldTestedFlagField = value;
                    this.RaisePropertyChanged("FieldTestedFlag");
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
        public System.Nullable<bool> ImportingFlag {
            get {
                return this.ImportingFlagField;
            }
            set {
                if ((this.ImportingFlagField.Equals(value) != true)) {
                    this.ImportingFlagField = value;
                    this.RaisePropertyChanged("ImportingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ManufacturingFlag {
            get {
                return this.ManufacturingFlagField;
            }
            set {
                if ((this.ManufacturingFlagField.Equals(value) != true)) {
                    this.ManufacturingFlagField = value;
                    this.RaisePropertyChanged("ManufacturingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Measure {
            get {
                return this.MeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasureField, value) != true)) {
                    this.MeasureField = value;
                    this.RaisePropertyChanged("Measure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotVerifiedFlag {
            get {
                return this.NotVerifiedFlagField;
            }
            set {
                if ((this.NotVerifiedFlagField.Equals(value) != true)) {
                    this.NotVerifiedFlagField = value;
                    this.RaisePropertyChanged("NotVerifiedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OperatingFlag {
            get {
                return this.OperatingFlagField;
            }
            set {
                if ((this.OperatingFlagField.Equals(value) != true)) {
                    this.OperatingFlagField = value;
                    this.RaisePropertyChanged("OperatingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PossessingFlag {
            get {
                return this.PossessingFlagField;
            }
            set {
                if ((this.PossessingFlagField.Equals(value) != true)) {
                    this.PossessingFlagField = value;
                    this.RaisePropertyChanged("PossessingFlag");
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
        public System.Nullable<int> Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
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
        public System.Nullable<bool> SellingFlag {
            get {
                return this.SellingFlagField;
            }
            set {
                if ((this.SellingFlagField.Equals(value) != true)) {
                    this.SellingFlagField = value;
                    this.RaisePropertyChanged("SellingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetValue {
            get {
                return this.StreetValueField;
            }
            set {
                if ((object.ReferenceEquals(this.StreetValueField, value) != true)) {
                    this.StreetValueField = value;
                    this.RaisePropertyChanged("StreetValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TransportingFlag {
            get {
                return this.TransportingFlagField;
            }
            set {
                if ((this.TransportingFlagField.Equals(value) != true)) {
                    this.TransportingFlagField = value;
                    this.RaisePropertyChanged("TransportingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UsingFlag {
            get {
                return this.UsingFlagField;
            }
            set {
                if ((this.UsingFlagField.Equals(value) != true)) {
                    this.UsingFlagField = value;
                    this.RaisePropertyChanged("UsingFlag");
                }
            }
        }
    }
}
