namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitationNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CitationNarrative : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ACitationPayment", Namespace="http://quavevik.com/IQ/2012/8")]
    public class ACitationPayment : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private CitationPayment CitationPaymentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationPayment CitationPayment {
            get {
                return this.CitationPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationPaymentField, value) != true)) {
                    this.CitationPaymentField = value;
                    this.RaisePropertyChanged("CitationPayment");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitationSubject", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CitationSubject : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> AddressDifferentFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AgeAtIncidentTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ApprovedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ArrestTakenToField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> AttorneyWaivedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> BoatCertificateFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> CitationLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> CitationNameLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CitationNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> CommercialDriversLicenseFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateArrestTakenField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DefendantIsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DriversLicenseIssuedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EmployedToDriveField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EndorsementCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FederalDOTNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InvolvementTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InvolvementTypeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> JuvenileOverrideFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string JuvenileParentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> JuvenilePhoneFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> LivingFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> MailSameAddressFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> MilitaryFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NameTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NextOfKinAddressField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> OfficerInformationLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OtherDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Person PersonField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PersonNumberTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RaceNoMasterNameHitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ResidentJurisdictionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SeatBeltField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StateMotorCarrierNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SubjectArrestedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WaiverCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WaiverTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddressDifferentFlag {
            get {
                return this.AddressDifferentFlagField;
            }
            set {
                if ((this.AddressDifferentFlagField.Equals(value) != true)) {
                    this.AddressDifferentFlagField = value;
                    this.RaisePropertyChanged("AddressDifferentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgeAtIncidentText {
            get {
                return this.AgeAtIncidentTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AgeAtIncidentTextField, value) != true)) {
                    this.AgeAtIncidentTextField = value;
                    this.RaisePropertyChanged("AgeAtIncidentText");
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
        public string ArrestTakenTo {
            get {
                return this.ArrestTakenToField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestTakenToField, value) != true)) {
                    this.ArrestTakenToField = value;
                    this.RaisePropertyChanged("ArrestTakenTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AttorneyWaivedFlag {
            get {
                return this.AttorneyWaivedFlagField;
            }
            set {
                if ((this.AttorneyWaivedFlagField.Equals(value) != true)) {
                    this.AttorneyWaivedFlagField = value;
                    this.RaisePropertyChanged("AttorneyWaivedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BoatCertificateFlag {
            get {
                return this.BoatCertificateFlagField;
            }
            set {
                if ((this.BoatCertificateFlagField.Equals(value) != true)) {
                    this.BoatCertificateFlagField = value;
                    this.RaisePropertyChanged("BoatCertificateFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CitationLink {
            get {
                return this.CitationLinkField;
            }
            set {
                if ((this.CitationLinkField.Equals(value) != true)) {
                    this.CitationLinkField = value;
                    this.RaisePropertyChanged("CitationLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CitationNameLink {
            get {
                return this.CitationNameLinkField;
            }
            set {
                if ((this.CitationNameLinkField.Equals(value) != true)) {
                    this.CitationNameLinkField = value;
                    this.RaisePropertyChanged("CitationNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationNumber {
            get {
                return this.CitationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumberField, value) != true)) {
                    this.CitationNumberField = value;
                    this.RaisePropertyChanged("CitationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialDriversLicenseFlag {
            get {
                return this.CommercialDriversLicenseFlagField;
            }
            set {
                if ((this.CommercialDriversLicenseFlagField.Equals(value) != true)) {
                    this.CommercialDriversLicenseFlagField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateArrestTaken {
            get {
                return this.DateArrestTakenField;
            }
            set {
                if ((this.DateArrestTakenField.Equals(value) != true)) {
                    this.DateArrestTakenField = value;
                    this.RaisePropertyChanged("DateArrestTaken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefendantIs {
            get {
                return this.DefendantIsField;
            }
            set {
                if ((object.ReferenceEquals(this.DefendantIsField, value) != true)) {
                    this.DefendantIsField = value;
                    this.RaisePropertyChanged("DefendantIs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DriversLicenseIssued {
            get {
                return this.DriversLicenseIssuedField;
            }
            set {
                if ((this.DriversLicenseIssuedField.Equals(value) != true)) {
                    this.DriversLicenseIssuedField = value;
                    this.RaisePropertyChanged("DriversLicenseIssued");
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
        public string EmployedToDrive {
            get {
                return this.EmployedToDriveField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployedToDriveField, value) != true)) {
                    this.EmployedToDriveField = value;
                    this.RaisePropertyChanged("EmployedToDrive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndorsementCode {
            get {
                return this.EndorsementCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EndorsementCodeField, value) != true)) {
                    this.EndorsementCodeField = value;
                    this.RaisePropertyChanged("EndorsementCode");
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
        public string FederalDOTNumber {
            get {
                return this.FederalDOTNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FederalDOTNumberField, value) != true)) {
                    this.FederalDOTNumberField = value;
                    this.RaisePropertyChanged("FederalDOTNumber");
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
        public System.Nullable<bool> JuvenileOverrideFlag {
            get {
                return this.JuvenileOverrideFlagField;
            }
            set {
                if ((this.JuvenileOverrideFlagField.Equals(value) != true)) {
                    this.JuvenileOverrideFlagField = value;
                    this.RaisePropertyChanged("JuvenileOverrideFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JuvenileParent {
            get {
                return this.JuvenileParentField;
            }
            set {
                if ((object.ReferenceEquals(this.JuvenileParentField, value) != true)) {
                    this.JuvenileParentField = value;
                    this.RaisePropertyChanged("JuvenileParent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JuvenilePhoneFlag {
            get {
                return this.JuvenilePhoneFlagField;
            }
            set {
                if ((this.JuvenilePhoneFlagField.Equals(value) != true)) {
                    this.JuvenilePhoneFlagField = value;
                    this.RaisePropertyChanged("JuvenilePhoneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LivingFlag {
            get {
                return this.LivingFlagField;
            }
            set {
                if ((this.LivingFlagField.Equals(value) != true)) {
                    this.LivingFlagField = value;
                    this.RaisePropertyChanged("LivingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MailSameAddressFlag {
            get {
                return this.MailSameAddressFlagField;
            }
            set {
                if ((this.MailSameAddressFlagField.Equals(value) != true)) {
                    this.MailSameAddressFlagField = value;
                    this.RaisePropertyChanged("MailSameAddressFlag");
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
        public System.Nullable<bool> MilitaryFlag {
            get {
                return this.MilitaryFlagField;
            }
            set {
                if ((this.MilitaryFlagField.Equals(value) != true)) {
                    this.MilitaryFlagField = value;
                    this.RaisePropertyChanged("MilitaryFlag");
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
        public string NextOfKinAddress {
            get {
                return this.NextOfKinAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKinAddressField, value) != true)) {
                    this.NextOfKinAddressField = value;
                    this.RaisePropertyChanged("NextOfKinAddress");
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
        public string OtherDescription {
            get {
                return this.OtherDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherDescriptionField, value) != true)) {
                    this.OtherDescriptionField = value;
                    this.RaisePropertyChanged("OtherDescription");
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
        public string RaceNoMasterNameHit {
            get {
                return this.RaceNoMasterNameHitField;
            }
            set {
                if ((object.ReferenceEquals(this.RaceNoMasterNameHitField, value) != true)) {
                    this.RaceNoMasterNameHitField = value;
                    this.RaisePropertyChanged("RaceNoMasterNameHit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResidentJurisdiction {
            get {
                return this.ResidentJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentJurisdictionField, value) != true)) {
                    this.ResidentJurisdictionField = value;
                    this.RaisePropertyChanged("ResidentJurisdiction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SeatBelt {
            get {
                return this.SeatBeltField;
            }
            set {
                if ((this.SeatBeltField.Equals(value) != true)) {
                    this.SeatBeltField = value;
                    this.RaisePropertyChanged("SeatBelt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateMotorCarrierNumber {
            get {
                return this.StateMotorCarrierNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StateMotorCarrierNumberField, value) != true)) {
                    this.StateMotorCarrierNumberField = value;
                    this.RaisePropertyChanged("StateMotorCarrierNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SubjectArrestedFlag {
            get {
                return this.SubjectArrestedFlagField;
            }
            set {
                if ((this.SubjectArrestedFlagField.Equals(value) != true)) {
                    this.SubjectArrestedFlagField = value;
                    this.RaisePropertyChanged("SubjectArrestedFlag");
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
        public string WaiverCode {
            get {
                return this.WaiverCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WaiverCodeField, value) != true)) {
                    this.WaiverCodeField = value;
                    this.RaisePropertyChanged("WaiverCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WaiverText {
            get {
                return this.WaiverTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WaiverTextField, value) != true)) {
                    this.WaiverTextField = value;
                    this.RaisePropertyChanged("WaiverText");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitationTrialLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CitationTrialLocation : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911Location", Namespace="http://quavevik.com/IQ/2012/8")]
    public class NG911Location : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911MessageText", Namespace="http://quavevik.com/IQ/2012/8")]
    public class NG911MessageText : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private NG911Message NG911MessageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NG911Message NG911Message {
            get {
                return this.NG911MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.NG911MessageField, value) != true)) {
                    this.NG911MessageField = value;
                    this.RaisePropertyChanged("NG911Message");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowRotationRequestAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    public class TowRotationRequestAddress : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TowServiceVehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    public class TowServiceVehicle : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private Vehicle VehicleField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransportDestinationAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    public class TransportDestinationAddress : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TransportPatient", Namespace="http://quavevik.com/IQ/2012/8")]
    public class TransportPatient : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TransportPickupAddress", Namespace="http://quavevik.com/IQ/2012/8")]
    public class TransportPickupAddress : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TransportResponseTime", Namespace="http://quavevik.com/IQ/2012/8")]
    public class TransportResponseTime : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private UnitHistory UnitHistoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnitHistory UnitHistory {
            get {
                return this.UnitHistoryField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitHistoryField, value) != true)) {
                    this.UnitHistoryField = value;
                    this.RaisePropertyChanged("UnitHistory");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnitHistoryAVLLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public class UnitHistoryAVLLocation : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="UnitHistoryCallUnit", Namespace="http://quavevik.com/IQ/2012/8")]
    public class UnitHistoryCallUnit : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private Unit UnitField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Unit Unit {
            get {
                return this.UnitField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitField, value) != true)) {
                    this.UnitField = value;
                    this.RaisePropertyChanged("Unit");
                }
            }
        }
    }
}
