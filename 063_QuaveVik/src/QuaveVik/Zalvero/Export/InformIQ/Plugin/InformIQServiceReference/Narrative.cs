namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Narrative", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class Narrative : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private string ApprovingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> CommentConfidentialIndicatorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdentificationCategoryTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IncidentNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> JuvenileNarrativeFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NarrativeImageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> NarrativeLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NarrativeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ParentNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SequenceNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SourceModuleLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> SourceTableIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> SourceTableLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TitleField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovingOfficerName {
            get {
                return this.ApprovingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ApprovingOfficerNameField, value) != true)) {
                    this.ApprovingOfficerNameField = value;
                    this.RaisePropertyChanged("ApprovingOfficerName");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommentConfidentialIndicator {
            get {
                return this.CommentConfidentialIndicatorField;
            }
            set {
                if ((this.CommentConfidentialIndicatorField.Equals(value) != true)) {
                    this.CommentConfidentialIndicatorField = value;
                    this.RaisePropertyChanged("CommentConfidentialIndicator");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateApproved {
            get {
                return this.DateApprovedField;
            }
            set {
                if ((this.DateApprovedField.Equals(value) != true)) {
                    this.DateApprovedField = value;
                    this.RaisePropertyChanged("DateApproved");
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
        public string IdentificationCategoryText {
            get {
                return this.IdentificationCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationCategoryTextField, value) != true)) {
                    this.IdentificationCategoryTextField = value;
                    this.RaisePropertyChanged("IdentificationCategoryText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentNumber {
            get {
                return this.IncidentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentNumberField, value) != true)) {
                    this.IncidentNumberField = value;
                    this.RaisePropertyChanged("IncidentNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JuvenileNarrativeFlag {
            get {
                return this.JuvenileNarrativeFlagField;
            }
            set {
                if ((this.JuvenileNarrativeFlagField.Equals(value) != true)) {
                    this.JuvenileNarrativeFlagField = value;
                    this.RaisePropertyChanged("JuvenileNarrativeFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NarrativeImage {
            get {
                return this.NarrativeImageField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativeImageField, value) != true)) {
                    this.NarrativeImageField = value;
                    this.RaisePropertyChanged("NarrativeImage");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NarrativeLink {
            get {
                return this.NarrativeLinkField;
            }
            set {
                if ((this.NarrativeLinkField.Equals(value) != true)) {
                    this.NarrativeLinkField = value;
                    this.RaisePropertyChanged("NarrativeLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NarrativeText {
            get {
                return this.NarrativeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativeTextField, value) != true)) {
                    this.NarrativeTextField = value;
                    this.RaisePropertyChanged("NarrativeText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentNumber {
            get {
                return this.ParentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentNumberField, value) != true)) {
                    this.ParentNumberField = value;
                    this.RaisePropertyChanged("ParentNumber");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceModuleLink {
            get {
                return this.SourceModuleLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceModuleLinkField, value) != true)) {
                    this.SourceModuleLinkField = value;
                    this.RaisePropertyChanged("SourceModuleLink");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SupplementFlag {
            get {
                return this.SupplementFlagField;
            }
            set {
                if ((this.SupplementFlagField.Equals(value) != true)) {
                    this.SupplementFlagField = value;
                    this.RaisePropertyChanged("SupplementFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
    }
}
