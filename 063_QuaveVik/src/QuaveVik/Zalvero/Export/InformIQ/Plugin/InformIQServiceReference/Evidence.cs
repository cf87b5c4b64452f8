#pragma warning disable 1591

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Evidence", Namespace="http://quavevik.example/IQ/2012/8")]
    public class Evidence : ApiEntityRoot {

        [System.Runtime.Serialization.OptionalField()]
        private string AssociatedNumber1Field;

        [System.Runtime.Serialization.OptionalField()]
        private string AssociatedNumber2Field;

        [System.Runtime.Serialization.OptionalField()]
        private string AssociatedNumberType1Field;

        [System.Runtime.Serialization.OptionalField()]
        private string AssociatedNumberType2Field;

        [System.Runtime.Serialization.OptionalField()]
        private string CommentsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateInventoryField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateRecoveredField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateReportedField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateStoredField;

        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private string DocumentNumberField;

        [System.Runtime.Serialization.OptionalField()]
        private string EditedByField;

        [System.Runtime.Serialization.OptionalField()]
        private string EditedLocationField;

        [System.Runtime.Serialization.OptionalField()]
        private string EnteredByField;

        [System.Runtime.Serialization.OptionalField()]
        private string EnteredLocationField;

        [System.Runtime.Serialization.OptionalField()]
        private string EntryTypeCodeField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> EvidenceLinkField;

        [System.Runtime.Serialization.OptionalField()]
        private string EvidenceNumberField;

        [System.Runtime.Serialization.OptionalField()]
        private string EvidenceTagNumberField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> FolderLinkField;

        [System.Runtime.Serialization.OptionalField()]
        private string FolderNumberField;

        [System.Runtime.Serialization.OptionalField()]
        private string IntelligenceCaseNumberField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IntelligenceMasterLinkField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterAddressLinkField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterNameAliasLinkField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterNameLinkField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterPropertyLinkField;

        [System.Runtime.Serialization.OptionalField()]
        private string OfficerIdentificationField;

        [System.Runtime.Serialization.OptionalField()]
        private string OfficerNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string OtherAgencyORIField;

        [System.Runtime.Serialization.OptionalField()]
        private string ReceivedFromField;

        [System.Runtime.Serialization.OptionalField()]
        private string RecoveredLocationField;

        [System.Runtime.Serialization.OptionalField()]
        private string ReleasedByField;

        [System.Runtime.Serialization.OptionalField()]
        private string ReleasedToField;

        [System.Runtime.Serialization.OptionalField()]
        private string SequenceNumberField;

        [System.Runtime.Serialization.OptionalField()]
        private string TableIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedNumber1 {
            get {
                return this.AssociatedNumber1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedNumber1Field, value) != true)) {
                    this.AssociatedNumber1Field = value;
                    this.RaisePropertyChanged("AssociatedNumber1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedNumber2 {
            get {
                return this.AssociatedNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedNumber2Field, value) != true)) {
                    this.AssociatedNumber2Field = value;
                    this.RaisePropertyChanged("AssociatedNumber2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedNumberType1 {
            get {
                return this.AssociatedNumberType1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedNumberType1Field, value) != true)) {
                    this.AssociatedNumberType1Field = value;
                    this.RaisePropertyChanged("AssociatedNumberType1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedNumberType2 {
            get {
                return this.AssociatedNumberType2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedNumberType2Field, value) != true)) {
                    this.AssociatedNumberType2Field = value;
                    this.RaisePropertyChanged("AssociatedNumberType2");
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
        public System.Nullable<System.DateTime> DateInventory {
            get {
                return this.DateInventoryField;
            }
            set {
                if ((this.DateInventoryField.Equals(value) != true)) {
                    this.DateInventoryField = value;
                    this.RaisePropertyChanged("DateInventory");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateRecovered {
            get {
                return this.DateRecoveredField;
            }
            set {
                if ((this.DateRecoveredField.Equals(value) != true)) {
                    this.DateRecoveredField = value;
                    this.RaisePropertyChanged("DateRecovered");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReported {
            get {
                return this.DateReportedField;
            }
            set {
                if ((this.DateReportedField.Equals(value) != true)) {
                    this.DateReportedField = value;
                    this.RaisePropertyChanged("DateReported");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateStored {
            get {
                return this.DateStoredField;
            }
            set {
                if ((this.DateStoredField.Equals(value) != true)) {
                    this.DateStoredField = value;
                    this.RaisePropertyChanged("DateStored");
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
        public string DocumentNumber {
            get {
                return this.DocumentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentNumberField, value) != true)) {
                    this.DocumentNumberField = value;
                    this.RaisePropertyChanged("DocumentNumber");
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
        public System.Nullable<int> EvidenceLink {
            get {
                return this.EvidenceLinkField;
            }
            set {
                if ((this.EvidenceLinkField.Equals(value) != true)) {
                    this.EvidenceLinkField = value;
                    this.RaisePropertyChanged("EvidenceLink");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EvidenceNumber {
            get {
                return this.EvidenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.EvidenceNumberField, value) != true)) {
                    this.EvidenceNumberField = value;
                    this.RaisePropertyChanged("EvidenceNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EvidenceTagNumber {
            get {
                return this.EvidenceTagNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.EvidenceTagNumberField, value) != true)) {
                    this.EvidenceTagNumberField = value;
                    this.RaisePropertyChanged("EvidenceTagNumber");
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
        public string IntelligenceCaseNumber {
            get {
                return this.IntelligenceCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IntelligenceCaseNumberField, value) != true)) {
                    this.IntelligenceCaseNumberField = value;
                    this.RaisePropertyChanged("IntelligenceCaseNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IntelligenceMasterLink {
            get {
                return this.IntelligenceMasterLinkField;
            }
            set {
                if ((this.IntelligenceMasterLinkField.Equals(value) != true)) {
                    this.IntelligenceMasterLinkField = value;
                    this.RaisePropertyChanged("IntelligenceMasterLink");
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
        public System.Nullable<int> MasterNameAliasLink {
            get {
                return this.MasterNameAliasLinkField;
            }
            set {
                if ((this.MasterNameAliasLinkField.Equals(value) != true)) {
                    this.MasterNameAliasLinkField = value;
                    this.RaisePropertyChanged("MasterNameAliasLink");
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
        public string OfficerName {
            get {
                return this.OfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerNameField, value) != true)) {
                    this.OfficerNameField = value;
                    this.RaisePropertyChanged("OfficerName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherAgencyORI {
            get {
                return this.OtherAgencyORIField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherAgencyORIField, value) != true)) {
                    this.OtherAgencyORIField = value;
                    this.RaisePropertyChanged("OtherAgencyORI");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceivedFrom {
            get {
                return this.ReceivedFromField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceivedFromField, value) != true)) {
                    this.ReceivedFromField = value;
                    this.RaisePropertyChanged("ReceivedFrom");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveredLocation {
            get {
                return this.RecoveredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveredLocationField, value) != true)) {
                    this.RecoveredLocationField = value;
                    this.RaisePropertyChanged("RecoveredLocation");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedBy {
            get {
                return this.ReleasedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedByField, value) != true)) {
                    this.ReleasedByField = value;
                    this.RaisePropertyChanged("ReleasedBy");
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
        public string SequenceNumber {
            get {
                return this.SequenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceNumberField, value) != true)) {
                    this.SequenceNumberField = value;
                    this.RaisePropertyChanged("SequenceNumber");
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
}

#pragma warning restore 1591
