namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="JailAnnex", Namespace="http://quavevik.com/IQ/2012/8")]
    public class JailAnnex : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnnexNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacilityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailAnnexLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailFacilityLinkField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnnexName {
            get {
                return this.AnnexNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnexNameField, value) != true)) {
                    this.AnnexNameField = value;
                    this.RaisePropertyChanged("AnnexName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeText {
            get {
                return this.ChargeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTextField, value) != true)) {
                    this.ChargeTextField = value;
                    this.RaisePropertyChanged("ChargeText");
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
        public string FacilityName {
            get {
                return this.FacilityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FacilityNameField, value) != true)) {
                    this.FacilityNameField = value;
                    this.RaisePropertyChanged("FacilityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailAnnexLink {
            get {
                return this.JailAnnexLinkField;
            }
            set {
                if ((this.JailAnnexLinkField.Equals(value) != true)) {
                    this.JailAnnexLinkField = value;
                    this.RaisePropertyChanged("JailAnnexLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailFacilityLink {
            get {
                return this.JailFacilityLinkField;
            }
            set {
                if ((this.JailFacilityLinkField.Equals(value) != true)) {
                    this.JailFacilityLinkField = value;
                    this.RaisePropertyChanged("JailFacilityLink");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="JailCell", Namespace="http://quavevik.com/IQ/2012/8")]
    public class JailCell : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ActualOccupantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnnexNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellBlockField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacilityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloorNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsJuvenileFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailAnnexLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailCellLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailFacilityLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailFloorLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailSubdivisionLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubdivisionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalBedsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalOccupantsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActualOccupants {
            get {
                return this.ActualOccupantsField;
            }
            set {
                if ((this.ActualOccupantsField.Equals(value) != true)) {
                    this.ActualOccupantsField = value;
                    this.RaisePropertyChanged("ActualOccupants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnnexName {
            get {
                return this.AnnexNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnexNameField, value) != true)) {
                    this.AnnexNameField = value;
                    this.RaisePropertyChanged("AnnexName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaType {
            get {
                return this.AreaTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaTypeField, value) != true)) {
                    this.AreaTypeField = value;
                    this.RaisePropertyChanged("AreaType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellBlock {
            get {
                return this.CellBlockField;
            }
            set {
                if ((object.ReferenceEquals(this.CellBlockField, value) != true)) {
                    this.CellBlockField = value;
                    this.RaisePropertyChanged("CellBlock");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellNumber {
            get {
                return this.CellNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CellNumberField, value) != true)) {
                    this.CellNumberField = value;
                    this.RaisePropertyChanged("CellNumber");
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
        public string FacilityName {
            get {
                return this.FacilityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FacilityNameField, value) != true)) {
                    this.FacilityNameField = value;
                    this.RaisePropertyChanged("FacilityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloorNumber {
            get {
                return this.FloorNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FloorNumberField, value) != true)) {
                    this.FloorNumberField = value;
                    this.RaisePropertyChanged("FloorNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsJuvenileFlag {
            get {
                return this.IsJuvenileFlagField;
            }
            set {
                if ((this.IsJuvenileFlagField.Equals(value) != true)) {
                    this.IsJuvenileFlagField = value;
                    this.RaisePropertyChanged("IsJuvenileFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailAnnexLink {
            get {
                return this.JailAnnexLinkField;
            }
            set {
                if ((this.JailAnnexLinkField.Equals(value) != true)) {
                    this.JailAnnexLinkField = value;
                    this.RaisePropertyChanged("JailAnnexLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailCellLink {
            get {
                return this.JailCellLinkField;
            }
            set {
                if ((this.JailCellLinkField.Equals(value) != true)) {
                    this.JailCellLinkField = value;
                    this.RaisePropertyChanged("JailCellLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailFacilityLink {
            get {
                return this.JailFacilityLinkField;
            }
            set {
                if ((this.JailFacilityLinkField.Equals(value) != true)) {
                    this.JailFacilityLinkField = value;
                    this.RaisePropertyChanged("JailFacilityLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailFloorLink {
            get {
                return this.JailFloorLinkField;
            }
            set {
                if ((this.JailFloorLinkField.Equals(value) != true)) {
                    this.JailFloorLinkField = value;
                    this.RaisePropertyChanged("JailFloorLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailSubdivisionLink {
            get {
                return this.JailSubdivisionLinkField;
            }
            set {
                if ((this.JailSubdivisionLinkField.Equals(value) != true)) {
                    this.JailSubdivisionLinkField = value;
                    this.RaisePropertyChanged("JailSubdivisionLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityLevel {
            get {
                return this.SecurityLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityLevelField, value) != true)) {
                    this.SecurityLevelField = value;
                    this.RaisePropertyChanged("SecurityLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubdivisionName {
            get {
                return this.SubdivisionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SubdivisionNameField, value) != true)) {
                    this.SubdivisionNameField = value;
                    this.RaisePropertyChanged("SubdivisionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalBeds {
            get {
                return this.TotalBedsField;
            }
            set {
                if ((this.TotalBedsField.Equals(value) != true)) {
                    this.TotalBedsField = value;
                    this.RaisePropertyChanged("TotalBeds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalOccupants {
            get {
                return this.TotalOccupantsField;
            }
            set {
                if ((this.TotalOccupantsField.Equals(value) != true)) {
                    this.TotalOccupantsField = value;
                    this.RaisePropertyChanged("TotalOccupants");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="JailFloor", Namespace="http://quavevik.com/IQ/2012/8")]
    public class JailFloor : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnnexNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditingHostNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditingHostProcessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditingUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacilityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloorNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsEditingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailAnnexLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailFacilityLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailFloorLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailSubdivisionLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubdivisionNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnnexName {
            get {
                return this.AnnexNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnexNameField, value) != true)) {
                    this.AnnexNameField = value;
                    this.RaisePropertyChanged("AnnexName");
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
        public string EditingHostName {
            get {
                return this.EditingHostNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EditingHostNameField, value) != true)) {
                    this.EditingHostNameField = value;
                    this.RaisePropertyChanged("EditingHostName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditingHostProcess {
            get {
                return this.EditingHostProcessField;
            }
            set {
                if ((object.ReferenceEquals(this.EditingHostProcessField, value) != true)) {
                    this.EditingHostProcessField = value;
                    this.RaisePropertyChanged("EditingHostProcess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditingUserName {
            get {
                return this.EditingUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EditingUserNameField, value) != true)) {
                    this.EditingUserNameField = value;
                    this.RaisePropertyChanged("EditingUserName");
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
        public string FacilityName {
            get {
                return this.FacilityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FacilityNameField, value) != true)) {
                    this.FacilityNameField = value;
                    this.RaisePropertyChanged("FacilityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloorNumber {
            get {
                return this.FloorNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FloorNumberField, value) != true)) {
                    this.FloorNumberField = value;
                    this.RaisePropertyChanged("FloorNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsEditingFlag {
            get {
                return this.IsEditingFlagField;
            }
            set {
                if ((this.IsEditingFlagField.Equals(value) != true)) {
                    this.IsEditingFlagField = value;
                    this.RaisePropertyChanged("IsEditingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailAnnexLink {
            get {
                return this.JailAnnexLinkField;
            }
            set {
                if ((this.JailAnnexLinkField.Equals(value) != true)) {
                    this.JailAnnexLinkField = value;
                    this.RaisePropertyChanged("JailAnnexLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailFacilityLink {
            get {
                return this.JailFacilityLinkField;
            }
            set {
                if ((this.JailFacilityLinkField.Equals(value) != true)) {
                    this.JailFacilityLinkField = value;
                    this.RaisePropertyChanged("JailFacilityLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailFloorLink {
            get {
                return this.JailFloorLinkField;
            }
            set {
                if ((this.JailFloorLinkField.Equals(value) != true)) {
                    this.JailFloorLinkField = value;
                    this.RaisePropertyChanged("JailFloorLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailSubdivisionLink {
            get {
                return this.JailSubdivisionLinkField;
            }
            set {
                if ((this.JailSubdivisionLinkField.Equals(value) != true)) {
                    this.JailSubdivisionLinkField = value;
                    this.RaisePropertyChanged("JailSubdivisionLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubdivisionName {
            get {
                return this.SubdivisionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SubdivisionNameField, value) != true)) {
                    this.SubdivisionNameField = value;
                    this.RaisePropertyChanged("SubdivisionName");
                }
            }
        }
    }
}
