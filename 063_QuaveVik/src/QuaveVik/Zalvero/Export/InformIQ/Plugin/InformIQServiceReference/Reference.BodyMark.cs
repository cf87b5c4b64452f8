namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BodyMark", Namespace="http://iqservice.example/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class BodyMark : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BodyLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BodyLocation2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BodymarksLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrippledFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiscoloredFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FracturedFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HealedFracturedFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImageFileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ImageInfoLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNamelinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MissingFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MoleFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICSMTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICSMTCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICSMTOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICSMTTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NeedleMarkFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureAlphanumericsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureClassTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureColorAdditionalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureColorPrimaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureGeneralTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureHeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureSizeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureSubclassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureSubclassTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalFeatureWidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMTCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMTDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMTTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScarredFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondarySMTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SourceTableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SourceTableLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TattooFingerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ActiveFlag {
            get {
                return this.ActiveFlagField;
            }
            set {
                if ((this.ActiveFlagField.Equals(value) != true)) {
                    this.ActiveFlagField = value;
                    this.RaisePropertyChanged("ActiveFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BodyLocation {
            get {
                return this.BodyLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyLocationField, value) != true)) {
                    this.BodyLocationField = value;
                    this.RaisePropertyChanged("BodyLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BodyLocation2 {
            get {
                return this.BodyLocation2Field;
            }
            set {
                if ((object.ReferenceEquals(this.BodyLocation2Field, value) != true)) {
                    this.BodyLocation2Field = value;
                    this.RaisePropertyChanged("BodyLocation2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BodymarksLink {
            get {
                return this.BodymarksLinkField;
            }
            set {
                if ((this.BodymarksLinkField.Equals(value) != true)) {
                    this.BodymarksLinkField = value;
                    this.RaisePropertyChanged("BodymarksLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrippledFinger {
            get {
                return this.CrippledFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.CrippledFingerField, value) != true)) {
                    this.CrippledFingerField = value;
                    this.RaisePropertyChanged("CrippledFinger");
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
        public string DiscoloredFinger {
            get {
                return this.DiscoloredFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.DiscoloredFingerField, value) != true)) {
                    this.DiscoloredFingerField = value;
                    this.RaisePropertyChanged("DiscoloredFinger");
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
        public string FracturedFinger {
            get {
                return this.FracturedFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.FracturedFingerField, value) != true)) {
                    this.FracturedFingerField = value;
                    this.RaisePropertyChanged("FracturedFinger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HealedFracturedFinger {
            get {
                return this.HealedFracturedFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.HealedFracturedFingerField, value) != true)) {
                    this.HealedFracturedFingerField = value;
                    this.RaisePropertyChanged("HealedFracturedFinger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageFileName {
            get {
                return this.ImageFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageFileNameField, value) != true)) {
                    this.ImageFileNameField = value;
                    this.RaisePropertyChanged("ImageFileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ImageInfoLink {
            get {
                return this.ImageInfoLinkField;
            }
            set {
                if ((this.ImageInfoLinkField.Equals(value) != true)) {
                    this.ImageInfoLinkField = value;
                    this.RaisePropertyChanged("ImageInfoLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterNamelink {
            get {
                return this.MasterNamelinkField;
            }
            set {
                if ((this.MasterNamelinkField.Equals(value) != true)) {
                    this.MasterNamelinkField = value;
                    this.RaisePropertyChanged("MasterNamelink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MissingFinger {
            get {
                return this.MissingFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.MissingFingerField, value) != true)) {
                    this.MissingFingerField = value;
                    this.RaisePropertyChanged("MissingFinger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MoleFinger {
            get {
                return this.MoleFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.MoleFingerField, value) != true)) {
                    this.MoleFingerField = value;
                    this.RaisePropertyChanged("MoleFinger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICSMT {
            get {
                return this.NCICSMTField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICSMTField, value) != true)) {
                    this.NCICSMTField = value;
                    this.RaisePropertyChanged("NCICSMT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICSMTCode {
            get {
                return this.NCICSMTCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICSMTCodeField, value) != true)) {
                    this.NCICSMTCodeField = value;
                    this.RaisePropertyChanged("NCICSMTCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICSMTOther {
            get {
                return this.NCICSMTOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICSMTOtherField, value) != true)) {
                    this.NCICSMTOtherField = value;
                    this.RaisePropertyChanged("NCICSMTOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICSMTText {
            get {
                return this.NCICSMTTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICSMTTextField, value) != true)) {
                    this.NCICSMTTextField = value;
                    this.RaisePropertyChanged("NCICSMTText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NeedleMarkFinger {
            get {
                return this.NeedleMarkFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.NeedleMarkFingerField, value) != true)) {
                    this.NeedleMarkFingerField = value;
                    this.RaisePropertyChanged("NeedleMarkFinger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureAlphanumerics {
            get {
                return this.PhysicalFeatureAlphanumericsField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureAlphanumericsField, value) != true)) {
                    this.PhysicalFeatureAlphanumericsField = value;
                    this.RaisePropertyChanged("PhysicalFeatureAlphanumerics");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureClassCode {
            get {
                return this.PhysicalFeatureClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureClassCodeField, value) != true)) {
                    this.PhysicalFeatureClassCodeField = value;
                    this.RaisePropertyChanged("PhysicalFeatureClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureClassText {
            get {
                return this.PhysicalFeatureClassTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureClassTextField, value) != true)) {
                    this.PhysicalFeatureClassTextField = value;
                    this.RaisePropertyChanged("PhysicalFeatureClassText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureColorAdditional {
            get {
                return this.PhysicalFeatureColorAdditionalField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureColorAdditionalField, value) != true)) {
                    this.PhysicalFeatureColorAdditionalField = value;
                    this.RaisePropertyChanged("PhysicalFeatureColorAdditional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureColorPrimary {
            get {
                return this.PhysicalFeatureColorPrimaryField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureColorPrimaryField, value) != true)) {
                    this.PhysicalFeatureColorPrimaryField = value;
                    this.RaisePropertyChanged("PhysicalFeatureColorPrimary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureGeneralTypeCode {
            get {
                return this.PhysicalFeatureGeneralTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureGeneralTypeCodeField, value) != true)) {
                    this.PhysicalFeatureGeneralTypeCodeField = value;
                    this.RaisePropertyChanged("PhysicalFeatureGeneralTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureHeight {
            get {
                return this.PhysicalFeatureHeightField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureHeightField, value) != true)) {
                    this.PhysicalFeatureHeightField = value;
                    this.RaisePropertyChanged("PhysicalFeatureHeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureImage {
            get {
                return this.PhysicalFeatureImageField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureImageField, value) != true)) {
                    this.PhysicalFeatureImageField = value;
                    this.RaisePropertyChanged("PhysicalFeatureImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureSizeText {
            get {
                return this.PhysicalFeatureSizeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureSizeTextField, value) != true)) {
                    this.PhysicalFeatureSizeTextField = value;
                    this.RaisePropertyChanged("PhysicalFeatureSizeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureSubclassCode {
            get {
                return this.PhysicalFeatureSubclassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureSubclassCodeField, value) != true)) {
                    this.PhysicalFeatureSubclassCodeField = value;
                    this.RaisePropertyChanged("PhysicalFeatureSubclassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureSubclassText {
            get {
                return this.PhysicalFeatureSubclassTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureSubclassTextField, value) != true)) {
                    this.PhysicalFeatureSubclassTextField = value;
                    this.RaisePropertyChanged("PhysicalFeatureSubclassText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureTypeCode {
            get {
                return this.PhysicalFeatureTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureTypeCodeField, value) != true)) {
                    this.PhysicalFeatureTypeCodeField = value;
                    this.RaisePropertyChanged("PhysicalFeatureTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureTypeText {
            get {
                return this.PhysicalFeatureTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureTypeTextField, value) != true)) {
                    this.PhysicalFeatureTypeTextField = value;
                    this.RaisePropertyChanged("PhysicalFeatureTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalFeatureWidth {
            get {
                return this.PhysicalFeatureWidthField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalFeatureWidthField, value) != true)) {
                    this.PhysicalFeatureWidthField = value;
                    this.RaisePropertyChanged("PhysicalFeatureWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMTCode {
            get {
                return this.SMTCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SMTCodeField, value) != true)) {
                    this.SMTCodeField = value;
                    this.RaisePropertyChanged("SMTCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMTDescription {
            get {
                return this.SMTDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.SMTDescriptionField, value) != true)) {
                    this.SMTDescriptionField = value;
                    this.RaisePropertyChanged("SMTDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMTText {
            get {
                return this.SMTTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SMTTextField, value) != true)) {
                    this.SMTTextField = value;
                    this.RaisePropertyChanged("SMTText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScarredFinger {
            get {
                return this.ScarredFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.ScarredFingerField, value) != true)) {
                    this.ScarredFingerField = value;
                    this.RaisePropertyChanged("ScarredFinger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondarySMT {
            get {
                return this.SecondarySMTField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondarySMTField, value) != true)) {
                    this.SecondarySMTField = value;
                    this.RaisePropertyChanged("SecondarySMT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SourceTableID {
            get {
                return this.SourceTableIDField;
            }
            set {
                if ((this.SourceTableIDField.Equals(value) != true)) {
                    this.SourceTableIDField = value;
                    this.RaisePropertyChanged("SourceTableID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SourceTableLink {
            get {
                return this.SourceTableLinkField;
            }
            set {
                if ((this.SourceTableLinkField.Equals(value) != true)) {
                    this.SourceTableLinkField = value;
                    this.RaisePropertyChanged("SourceTableLink");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TattooFinger {
            get {
                return this.TattooFingerField;
            }
            set {
                if ((object.ReferenceEquals(this.TattooFingerField, value) != true)) {
                    this.TattooFingerField = value;
                    this.RaisePropertyChanged("TattooFinger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeCode {
            get {
                return this.TypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeCodeField, value) != true)) {
                    this.TypeCodeField = value;
                    this.RaisePropertyChanged("TypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeText {
            get {
                return this.TypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeTextField, value) != true)) {
                    this.TypeTextField = value;
                    this.RaisePropertyChanged("TypeText");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Attachment", Namespace="http://iqservice.example/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class Attachment : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> AttachmentSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCapturedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ImageTypeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ImportStatusIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceConnectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SourceTableLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceTableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TypeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UriNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ActiveFlag {
            get {
                return this.ActiveFlagField;
            }
            set {
                if ((this.ActiveFlagField.Equals(value) != true)) {
                    this.ActiveFlagField = value;
                    this.RaisePropertyChanged("ActiveFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AttachmentSize {
            get {
                return this.AttachmentSizeField;
            }
            set {
                if ((this.AttachmentSizeField.Equals(value) != true)) {
                    this.AttachmentSizeField = value;
                    this.RaisePropertyChanged("AttachmentSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCaptured {
            get {
                return this.DateCapturedField;
            }
            set {
                if ((this.DateCapturedField.Equals(value) != true)) {
                    this.DateCapturedField = value;
                    this.RaisePropertyChanged("DateCaptured");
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
        public string FileType {
            get {
                return this.FileTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FileTypeField, value) != true)) {
                    this.FileTypeField = value;
                    this.RaisePropertyChanged("FileType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ImageTypeId {
            get {
                return this.ImageTypeIdField;
            }
            set {
                if ((this.ImageTypeIdField.Equals(value) != true)) {
                    this.ImageTypeIdField = value;
                    this.RaisePropertyChanged("ImageTypeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ImportStatusId {
            get {
                return this.ImportStatusIdField;
            }
            set {
                if ((this.ImportStatusIdField.Equals(value) != true)) {
                    this.ImportStatusIdField = value;
                    this.RaisePropertyChanged("ImportStatusId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceConnection {
            get {
                return this.SourceConnectionField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceConnectionField, value) != true)) {
                    this.SourceConnectionField = value;
                    this.RaisePropertyChanged("SourceConnection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SourceTableLink {
            get {
                return this.SourceTableLinkField;
            }
            set {
                if ((this.SourceTableLinkField.Equals(value) != true)) {
                    this.SourceTableLinkField = value;
                    this.RaisePropertyChanged("SourceTableLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceTableName {
            get {
                return this.SourceTableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceTableNameField, value) != true)) {
                    this.SourceTableNameField = value;
                    this.RaisePropertyChanged("SourceTableName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TypeId {
            get {
                return this.TypeIdField;
            }
            set {
                if ((this.TypeIdField.Equals(value) != true)) {
                    this.TypeIdField = value;
                    this.RaisePropertyChanged("TypeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UriName {
            get {
                return this.UriNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UriNameField, value) != true)) {
                    this.UriNameField = value;
                    this.RaisePropertyChanged("UriName");
                }
            }
        }
    }
}
