namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DMVEMS", Namespace="http://quavevik.com/IQ/2012/8")]
    public class DMVEMS : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVEMSLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVLocationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DMVNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVSubNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RunReportField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVEMSLink {
            get {
                return this.DMVEMSLinkField;
            }
            set {
                if ((this.DMVEMSLinkField.Equals(value) != true)) {
                    this.DMVEMSLinkField = value;
                    this.RaisePropertyChanged("DMVEMSLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVLocationLink {
            get {
                return this.DMVLocationLinkField;
            }
            set {
                if ((this.DMVLocationLinkField.Equals(value) != true)) {
                    this.DMVLocationLinkField = value;
                    this.RaisePropertyChanged("DMVLocationLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DMVNumber {
            get {
                return this.DMVNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DMVNumberField, value) != true)) {
                    this.DMVNumberField = value;
                    this.RaisePropertyChanged("DMVNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVSubNumber {
            get {
                return this.DMVSubNumberField;
            }
            set {
                if ((this.DMVSubNumberField.Equals(value) != true)) {
                    this.DMVSubNumberField = value;
                    this.RaisePropertyChanged("DMVSubNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSUnit {
            get {
                return this.EMSUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.EMSUnitField, value) != true)) {
                    this.EMSUnitField = value;
                    this.RaisePropertyChanged("EMSUnit");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RunReport {
            get {
                return this.RunReportField;
            }
            set {
                if ((object.ReferenceEquals(this.RunReportField, value) != true)) {
                    this.RunReportField = value;
                    this.RaisePropertyChanged("RunReport");
                }
            }
        }
    }
}
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DMVProperty", Namespace="http://quavevik.com/IQ/2012/8")]
    public class DMVProperty : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArchiveDataFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CityPropertyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CountyPropertyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVLocationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DMVNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVSubNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DamageTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceField;
        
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
        private string EstimatedDamageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeetFromCurbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FixedObjectStruckFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FromOverrideNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GovernmentTagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LossCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObjectStruckDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObjectStruckTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OnPavementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OwnerNotifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PrivatePropertyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PublicPropertyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RelatedToLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToVehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SkinTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StatePropertyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UD10FormNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UnitNumberField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArchiveDataFlag {
            get {
                return this.ArchiveDataFlagField;
            }
            set {
                if ((this.ArchiveDataFlagField.Equals(value) != true)) {
                    this.ArchiveDataFlagField = value;
                    this.RaisePropertyChanged("ArchiveDataFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CityPropertyFlag {
            get {
                return this.CityPropertyFlagField;
            }
            set {
                if ((this.CityPropertyFlagField.Equals(value) != true)) {
                    this.CityPropertyFlagField = value;
                    this.RaisePropertyChanged("CityPropertyFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CountyPropertyFlag {
            get {
                return this.CountyPropertyFlagField;
            }
            set {
                if ((this.CountyPropertyFlagField.Equals(value) != true)) {
                    this.CountyPropertyFlagField = value;
                    this.RaisePropertyChanged("CountyPropertyFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVLocationLink {
            get {
                return this.DMVLocationLinkField;
            }
            set {
                if ((this.DMVLocationLinkField.Equals(value) != true)) {
                    this.DMVLocationLinkField = value;
                    this.RaisePropertyChanged("DMVLocationLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVNameLink {
            get {
                return this.DMVNameLinkField;
            }
            set {
                if ((this.DMVNameLinkField.Equals(value) != true)) {
                    this.DMVNameLinkField = value;
                    this.RaisePropertyChanged("DMVNameLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DMVNumber {
            get {
                return this.DMVNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DMVNumberField, value) != true)) {
                    this.DMVNumberField = value;
                    this.RaisePropertyChanged("DMVNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVPropertyLink {
            get {
                return this.DMVPropertyLinkField;
            }
            set {
                if ((this.DMVPropertyLinkField.Equals(value) != true)) {
                    this.DMVPropertyLinkField = value;
                    this.RaisePropertyChanged("DMVPropertyLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVSubNumber {
            get {
                return this.DMVSubNumberField;
            }
            set {
                if ((this.DMVSubNumberField.Equals(value) != true)) {
                    this.DMVSubNumberField = value;
                    this.RaisePropertyChanged("DMVSubNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageText {
            get {
                return this.DamageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageTextField, value) != true)) {
                    this.DamageTextField = value;
                    this.RaisePropertyChanged("DamageText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direction {
            get {
                return this.DirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionField, value) != true)) {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Distance {
            get {
                return this.DistanceField;
            }
            set {
                if ((object.ReferenceEquals(this.DistanceField, value) != true)) {
                    this.DistanceField = value;
                    this.RaisePropertyChanged("Distance");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EstimatedDamage {
            get {
                return this.EstimatedDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.EstimatedDamageField, value) != true)) {
                    this.EstimatedDamageField = value;
                    this.RaisePropertyChanged("EstimatedDamage");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeetFromCurb {
            get {
                return this.FeetFromCurbField;
            }
            set {
                if ((object.ReferenceEquals(this.FeetFromCurbField, value) != true)) {
                    this.FeetFromCurbField = value;
                    this.RaisePropertyChanged("FeetFromCurb");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FixedObjectStruckFlag {
            get {
                return this.FixedObjectStruckFlagField;
            }
            set {
                if ((this.FixedObjectStruckFlagField.Equals(value) != true)) {
                    this.FixedObjectStruckFlagField = value;
                    this.RaisePropertyChanged("FixedObjectStruckFlag");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromOverrideNumber {
            get {
                return this.FromOverrideNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FromOverrideNumberField, value) != true)) {
                    this.FromOverrideNumberField = value;
                    this.RaisePropertyChanged("FromOverrideNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GovernmentTag {
            get {
                return this.GovernmentTagField;
            }
            set {
                if ((object.ReferenceEquals(this.GovernmentTagField, value) != true)) {
                    this.GovernmentTagField = value;
                    this.RaisePropertyChanged("GovernmentTag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LossCode {
            get {
                return this.LossCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LossCodeField, value) != true)) {
                    this.LossCodeField = value;
                    this.RaisePropertyChanged("LossCode");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectStruckDescription {
            get {
                return this.ObjectStruckDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ObjectStruckDescriptionField, value) != true)) {
                    this.ObjectStruckDescriptionField = value;
                    this.RaisePropertyChanged("ObjectStruckDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectStruckText {
            get {
                return this.ObjectStruckTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ObjectStruckTextField, value) != true)) {
                    this.ObjectStruckTextField = value;
                    this.RaisePropertyChanged("ObjectStruckText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OnPavementFlag {
            get {
                return this.OnPavementFlagField;
            }
            set {
                if ((this.OnPavementFlagField.Equals(value) != true)) {
                    this.OnPavementFlagField = value;
                    this.RaisePropertyChanged("OnPavementFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherNumber {
            get {
                return this.OtherNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherNumberField, value) != true)) {
                    this.OtherNumberField = value;
                    this.RaisePropertyChanged("OtherNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OwnerNotifiedFlag {
            get {
                return this.OwnerNotifiedFlagField;
            }
            set {
                if ((this.OwnerNotifiedFlagField.Equals(value) != true)) {
                    this.OwnerNotifiedFlagField = value;
                    this.RaisePropertyChanged("OwnerNotifiedFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerType {
            get {
                return this.OwnerTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerTypeField, value) != true)) {
                    this.OwnerTypeField = value;
                    this.RaisePropertyChanged("OwnerType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PrivatePropertyFlag {
            get {
                return this.PrivatePropertyFlagField;
            }
            set {
                if ((this.PrivatePropertyFlagField.Equals(value) != true)) {
                    this.PrivatePropertyFlagField = value;
                    this.RaisePropertyChanged("PrivatePropertyFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PublicPropertyFlag {
            get {
                return this.PublicPropertyFlagField;
            }
            set {
                if ((this.PublicPropertyFlagField.Equals(value) != true)) {
                    this.PublicPropertyFlagField = value;
                    this.RaisePropertyChanged("PublicPropertyFlag");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedToVehicle {
            get {
                return this.RelatedToVehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedToVehicleField, value) != true)) {
                    this.RelatedToVehicleField = value;
                    this.RaisePropertyChanged("RelatedToVehicle");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SkinTypeText {
            get {
                return this.SkinTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SkinTypeTextField, value) != true)) {
                    this.SkinTypeTextField = value;
                    this.RaisePropertyChanged("SkinTypeText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StatePropertyFlag {
            get {
                return this.StatePropertyFlagField;
            }
            set {
                if ((this.StatePropertyFlagField.Equals(value) != true)) {
                    this.StatePropertyFlagField = value;
                    this.RaisePropertyChanged("StatePropertyFlag");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UD10FormNumber {
            get {
                return this.UD10FormNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.UD10FormNumberField, value) != true)) {
                    this.UD10FormNumberField = value;
                    this.RaisePropertyChanged("UD10FormNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UnitNumber {
            get {
                return this.UnitNumberField;
            }
            set {
                if ((this.UnitNumberField.Equals(value) != true)) {
                    this.UnitNumberField = value;
                    this.RaisePropertyChanged("UnitNumber");
                }
            }
        }
    }
}
