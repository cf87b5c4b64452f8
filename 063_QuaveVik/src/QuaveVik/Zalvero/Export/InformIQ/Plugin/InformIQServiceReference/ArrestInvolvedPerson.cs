namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrestInvolvedPerson", Namespace="http://quavevik.com/IQ/2012/8")]
    public class ArrestInvolvedPerson : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholUseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AnalysisPercent1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AnalysisPercent2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AnalysisPercent3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AnalysisTime1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AnalysisTime2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AnalysisTime3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArmedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArmedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestedWithField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BCINumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BloodTestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondPostedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BreathTestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BureauField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CashOnHandField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellMateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChargesFiledFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChemicalDependencyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityResidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClearedNCICByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClothingTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoatSuitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ComplainantIsVictimFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplainantTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalCaseRecordNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalHistoryInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalHistorySummaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalHistoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNATestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateChemicalTestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFuturePlansAndGoalsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICEnteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStatementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemeanorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Demeanor2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Demeanor3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DependantLivingWithFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionProvidedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetainerNotificationRequestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentControlNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DomesticViolenceAssessmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DomesticViolenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DomesticViolenceHistoryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugHistoryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugUseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredNCICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredNCICByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FBITrackingNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FailureToAppearFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FamilyEnvironmentTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinancialCompilationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerprintCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FingerprintedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloridaResidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuturePlansAndGoalsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuturePlansAndGoalsMetadataReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GamblingHistoryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlassesTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GradeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HeldForOrDetainedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoldingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowLongInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> HowLongInStateValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowLongInStateYearsMonthsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IncarcerationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncarcerationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntoxicantTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JacketField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JacketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JudgmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JuvenileOverrideFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailSentOrReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalMedicineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModusOperandiGeneralLifestyleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModusOperandiGeneralLifestyleTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotificationRequestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberTakenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OBTSNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObligationComputationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenderArrestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OutOfAreaTravelPermitRequestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PantsSkirtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParentsNotifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParoleHearingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PersonNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneCallLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneCallRequestListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhotoIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhotographsTakenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostReleaseAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PotentialInjuryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrescribedDrugField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PriorArrestsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgrammingTreatmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProhibitedActField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReadingLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RefusedBloodTestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RefusedBreathTestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RefusedUrineTestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidentOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SBIStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMT2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMT3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMT4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMT5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SameAsSuspectFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShirtBlouseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShoesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SocksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialHandlingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectClassificationAssessmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubstanceTestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupervisedReleaseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisedReleaseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestMachineIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestMachineTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TieScarfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrafficAccidentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnableToTestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueIdentification1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueIdentification2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueIdentification3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UrineTestTypeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ViolentOffenderFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitorLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitorRequestListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponAutomaticField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponAutomatic2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCaliberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCaliber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeaponHistoryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponMakeModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponMakeModel2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponSeizedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeaponTurnedInFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebsiteLogField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalText {
            get {
                return this.AdditionalTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalTextField, value) != true)) {
                    this.AdditionalTextField = value;
                    this.RaisePropertyChanged("AdditionalText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlcoholUseFlag {
            get {
                return this.AlcoholUseFlagField;
            }
            set {
                if ((this.AlcoholUseFlagField.Equals(value) != true)) {
                    this.AlcoholUseFlagField = value;
                    this.RaisePropertyChanged("AlcoholUseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholUseText {
            get {
                return this.AlcoholUseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholUseTextField, value) != true)) {
                    this.AlcoholUseTextField = value;
                    this.RaisePropertyChanged("AlcoholUseText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AnalysisPercent1 {
            get {
                return this.AnalysisPercent1Field;
            }
            set {
                if ((this.AnalysisPercent1Field.Equals(value) != true)) {
                    this.AnalysisPercent1Field = value;
                    this.RaisePropertyChanged("AnalysisPercent1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AnalysisPercent2 {
            get {
                return this.AnalysisPercent2Field;
            }
            set {
                if ((this.AnalysisPercent2Field.Equals(value) != true)) {
                    this.AnalysisPercent2Field = value;
                    this.RaisePropertyChanged("AnalysisPercent2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AnalysisPercent3 {
            get {
                return this.AnalysisPercent3Field;
            }
            set {
                if ((this.AnalysisPercent3Field.Equals(value) != true)) {
                    this.AnalysisPercent3Field = value;
                    this.RaisePropertyChanged("AnalysisPercent3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AnalysisTime1 {
            get {
                return this.AnalysisTime1Field;
            }
            set {
                if ((this.AnalysisTime1Field.Equals(value) != true)) {
                    this.AnalysisTime1Field = value;
                    this.RaisePropertyChanged("AnalysisTime1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AnalysisTime2 {
            get {
                return this.AnalysisTime2Field;
            }
            set {
                if ((this.AnalysisTime2Field.Equals(value) != true)) {
                    this.AnalysisTime2Field = value;
                    this.RaisePropertyChanged("AnalysisTime2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AnalysisTime3 {
            get {
                return this.AnalysisTime3Field;
            }
            set {
                if ((this.AnalysisTime3Field.Equals(value) != true)) {
                    this.AnalysisTime3Field = value;
                    this.RaisePropertyChanged("AnalysisTime3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArmedFlag {
            get {
                return this.ArmedFlagField;
            }
            set {
                if ((this.ArmedFlagField.Equals(value) != true)) {
                    this.ArmedFlagField = value;
                    this.RaisePropertyChanged("ArmedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArmedText {
            get {
                return this.ArmedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ArmedTextField, value) != true)) {
                    this.ArmedTextField = value;
                    this.RaisePropertyChanged("ArmedText");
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
        public System.Nullable<int> ArrestNameLink {
            get {
                return this.ArrestNameLinkField;
            }
            set {
                if ((this.ArrestNameLinkField.Equals(value) != true)) {
                    this.ArrestNameLinkField = value;
                    this.RaisePropertyChanged("ArrestNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestedWith {
            get {
                return this.ArrestedWithField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestedWithField, value) != true)) {
                    this.ArrestedWithField = value;
                    this.RaisePropertyChanged("ArrestedWith");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BCINumber {
            get {
                return this.BCINumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BCINumberField, value) != true)) {
                    this.BCINumberField = value;
                    this.RaisePropertyChanged("BCINumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BloodTestFlag {
            get {
                return this.BloodTestFlagField;
            }
            set {
                if ((this.BloodTestFlagField.Equals(value) != true)) {
                    this.BloodTestFlagField = value;
                    this.RaisePropertyChanged("BloodTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondPostedBy {
            get {
                return this.BondPostedByField;
            }
            set {
                if ((object.ReferenceEquals(this.BondPostedByField, value) != true)) {
                    this.BondPostedByField = value;
                    this.RaisePropertyChanged("BondPostedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BreathTestFlag {
            get {
                return this.BreathTestFlagField;
            }
            set {
                if ((this.BreathTestFlagField.Equals(value) != true)) {
                    this.BreathTestFlagField = value;
                    this.RaisePropertyChanged("BreathTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bureau {
            get {
                return this.BureauField;
            }
            set {
                if ((object.ReferenceEquals(this.BureauField, value) != true)) {
                    this.BureauField = value;
                    this.RaisePropertyChanged("Bureau");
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
        public System.Nullable<decimal> CashOnHand {
            get {
                return this.CashOnHandField;
            }
            set {
                if ((this.CashOnHandField.Equals(value) != true)) {
                    this.CashOnHandField = value;
                    this.RaisePropertyChanged("CashOnHand");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellMate {
            get {
                return this.CellMateField;
            }
            set {
                if ((object.ReferenceEquals(this.CellMateField, value) != true)) {
                    this.CellMateField = value;
                    this.RaisePropertyChanged("CellMate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChargesFiledFlag {
            get {
                return this.ChargesFiledFlagField;
            }
            set {
                if ((this.ChargesFiledFlagField.Equals(value) != true)) {
                    this.ChargesFiledFlagField = value;
                    this.RaisePropertyChanged("ChargesFiledFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChemicalDependencyFlag {
            get {
                return this.ChemicalDependencyFlagField;
            }
            set {
                if ((this.ChemicalDependencyFlagField.Equals(value) != true)) {
                    this.ChemicalDependencyFlagField = value;
                    this.RaisePropertyChanged("ChemicalDependencyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityResident {
            get {
                return this.CityResidentField;
            }
            set {
                if ((object.ReferenceEquals(this.CityResidentField, value) != true)) {
                    this.CityResidentField = value;
                    this.RaisePropertyChanged("CityResident");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClearedNCICBy {
            get {
                return this.ClearedNCICByField;
            }
            set {
                if ((object.ReferenceEquals(this.ClearedNCICByField, value) != true)) {
                    this.ClearedNCICByField = value;
                    this.RaisePropertyChanged("ClearedNCICBy");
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
        public string CoatSuit {
            get {
                return this.CoatSuitField;
            }
            set {
                if ((object.ReferenceEquals(this.CoatSuitField, value) != true)) {
                    this.CoatSuitField = value;
                    this.RaisePropertyChanged("CoatSuit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ComplainantIsVictimFlag {
            get {
                return this.ComplainantIsVictimFlagField;
            }
            set {
                if ((this.ComplainantIsVictimFlagField.Equals(value) != true)) {
                    this.ComplainantIsVictimFlagField = value;
                    this.RaisePropertyChanged("ComplainantIsVictimFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplainantType {
            get {
                return this.ComplainantTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplainantTypeField, value) != true)) {
                    this.ComplainantTypeField = value;
                    this.RaisePropertyChanged("ComplainantType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalCaseRecordNumber {
            get {
                return this.CriminalCaseRecordNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalCaseRecordNumberField, value) != true)) {
                    this.CriminalCaseRecordNumberField = value;
                    this.RaisePropertyChanged("CriminalCaseRecordNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalHistoryInformation {
            get {
                return this.CriminalHistoryInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalHistoryInformationField, value) != true)) {
                    this.CriminalHistoryInformationField = value;
                    this.RaisePropertyChanged("CriminalHistoryInformation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalHistorySummary {
            get {
                return this.CriminalHistorySummaryField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalHistorySummaryField, value) != true)) {
                    this.CriminalHistorySummaryField = value;
                    this.RaisePropertyChanged("CriminalHistorySummary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalHistoryText {
            get {
                return this.CriminalHistoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalHistoryTextField, value) != true)) {
                    this.CriminalHistoryTextField = value;
                    this.RaisePropertyChanged("CriminalHistoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalIdentification {
            get {
                return this.CriminalIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalIdentificationField, value) != true)) {
                    this.CriminalIdentificationField = value;
                    this.RaisePropertyChanged("CriminalIdentification");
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
        public System.Nullable<int> CustodyNameLink {
            get {
                return this.CustodyNameLinkField;
            }
            set {
                if ((this.CustodyNameLinkField.Equals(value) != true)) {
                    this.CustodyNameLinkField = value;
                    this.RaisePropertyChanged("CustodyNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNATest {
            get {
                return this.DNATestField;
            }
            set {
                if ((object.ReferenceEquals(this.DNATestField, value) != true)) {
                    this.DNATestField = value;
                    this.RaisePropertyChanged("DNATest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateChemicalTest {
            get {
                return this.DateChemicalTestField;
            }
            set {
                if ((this.DateChemicalTestField.Equals(value) != true)) {
                    this.DateChemicalTestField = value;
                    this.RaisePropertyChanged("DateChemicalTest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFuturePlansAndGoals {
            get {
                return this.DateFuturePlansAndGoalsField;
            }
            set {
                if ((this.DateFuturePlansAndGoalsField.Equals(value) != true)) {
                    this.DateFuturePlansAndGoalsField = value;
                    this.RaisePropertyChanged("DateFuturePlansAndGoals");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCICCleared {
            get {
                return this.DateNCICClearedField;
            }
            set {
                if ((this.DateNCICClearedField.Equals(value) != true)) {
                    this.DateNCICClearedField = value;
                    this.RaisePropertyChanged("DateNCICCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCICEntered {
            get {
                return this.DateNCICEnteredField;
            }
            set {
                if ((this.DateNCICEnteredField.Equals(value) != true)) {
                    this.DateNCICEnteredField = value;
                    this.RaisePropertyChanged("DateNCICEntered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNotified {
            get {
                return this.DateNotifiedField;
            }
            set {
                if ((this.DateNotifiedField.Equals(value) != true)) {
                    this.DateNotifiedField = value;
                    this.RaisePropertyChanged("DateNotified");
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
        public System.Nullable<System.DateTime> DateStatement {
            get {
                return this.DateStatementField;
            }
            set {
                if ((this.DateStatementField.Equals(value) != true)) {
                    this.DateStatementField = value;
                    this.RaisePropertyChanged("DateStatement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Demeanor {
            get {
                return this.DemeanorField;
            }
            set {
                if ((object.ReferenceEquals(this.DemeanorField, value) != true)) {
                    this.DemeanorField = value;
                    this.RaisePropertyChanged("Demeanor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Demeanor2 {
            get {
                return this.Demeanor2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Demeanor2Field, value) != true)) {
                    this.Demeanor2Field = value;
                    this.RaisePropertyChanged("Demeanor2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Demeanor3 {
            get {
                return this.Demeanor3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Demeanor3Field, value) != true)) {
                    this.Demeanor3Field = value;
                    this.RaisePropertyChanged("Demeanor3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DependantLivingWithFlag {
            get {
                return this.DependantLivingWithFlagField;
            }
            set {
                if ((this.DependantLivingWithFlagField.Equals(value) != true)) {
                    this.DependantLivingWithFlagField = value;
                    this.RaisePropertyChanged("DependantLivingWithFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DescriptionProvidedBy {
            get {
                return this.DescriptionProvidedByField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionProvidedByField, value) != true)) {
                    this.DescriptionProvidedByField = value;
                    this.RaisePropertyChanged("DescriptionProvidedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetainerNotificationRequest {
            get {
                return this.DetainerNotificationRequestField;
            }
            set {
                if ((object.ReferenceEquals(this.DetainerNotificationRequestField, value) != true)) {
                    this.DetainerNotificationRequestField = value;
                    this.RaisePropertyChanged("DetainerNotificationRequest");
                }
            }
        }
        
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
        public string DoctorPhone {
            get {
                return this.DoctorPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorPhoneField, value) != true)) {
                    this.DoctorPhoneField = value;
                    this.RaisePropertyChanged("DoctorPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentControlNumber {
            get {
                return this.DocumentControlNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentControlNumberField, value) != true)) {
                    this.DocumentControlNumberField = value;
                    this.RaisePropertyChanged("DocumentControlNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomesticViolenceAssessment {
            get {
                return this.DomesticViolenceAssessmentField;
            }
            set {
                if ((object.ReferenceEquals(this.DomesticViolenceAssessmentField, value) != true)) {
                    this.DomesticViolenceAssessmentField = value;
                    this.RaisePropertyChanged("DomesticViolenceAssessment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DomesticViolenceFlag {
            get {
                return this.DomesticViolenceFlagField;
            }
            set {
                if ((this.DomesticViolenceFlagField.Equals(value) != true)) {
                    this.DomesticViolenceFlagField = value;
                    this.RaisePropertyChanged("DomesticViolenceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DomesticViolenceHistoryFlag {
            get {
                return this.DomesticViolenceHistoryFlagField;
            }
            set {
                if ((this.DomesticViolenceHistoryFlagField.Equals(value) != true)) {
                    this.DomesticViolenceHistoryFlagField = value;
                    this.RaisePropertyChanged("DomesticViolenceHistoryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dress {
            get {
                return this.DressField;
            }
            set {
                if ((object.ReferenceEquals(this.DressField, value) != true)) {
                    this.DressField = value;
                    this.RaisePropertyChanged("Dress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DrugHistoryFlag {
            get {
                return this.DrugHistoryFlagField;
            }
            set {
                if ((this.DrugHistoryFlagField.Equals(value) != true)) {
                    this.DrugHistoryFlagField = value;
                    this.RaisePropertyChanged("DrugHistoryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DrugUseFlag {
            get {
                return this.DrugUseFlagField;
            }
            set {
                if ((this.DrugUseFlagField.Equals(value) != true)) {
                    this.DrugUseFlagField = value;
                    this.RaisePropertyChanged("DrugUseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugUseText {
            get {
                return this.DrugUseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugUseTextField, value) != true)) {
                    this.DrugUseTextField = value;
                    this.RaisePropertyChanged("DrugUseText");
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
        public string EmailLog {
            get {
                return this.EmailLogField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailLogField, value) != true)) {
                    this.EmailLogField = value;
                    this.RaisePropertyChanged("EmailLog");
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
        public string EnteredNCIC {
            get {
                return this.EnteredNCICField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredNCICField, value) != true)) {
                    this.EnteredNCICField = value;
                    this.RaisePropertyChanged("EnteredNCIC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredNCICBy {
            get {
                return this.EnteredNCICByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredNCICByField, value) != true)) {
                    this.EnteredNCICByField = value;
                    this.RaisePropertyChanged("EnteredNCICBy");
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
        public string FBITrackingNumber {
            get {
                return this.FBITrackingNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FBITrackingNumberField, value) != true)) {
                    this.FBITrackingNumberField = value;
                    this.RaisePropertyChanged("FBITrackingNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FailureToAppearFlag {
            get {
                return this.FailureToAppearFlagField;
            }
            set {
                if ((this.FailureToAppearFlagField.Equals(value) != true)) {
                    this.FailureToAppearFlagField = value;
                    this.RaisePropertyChanged("FailureToAppearFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FamilyEnvironmentText {
            get {
                return this.FamilyEnvironmentTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FamilyEnvironmentTextField, value) != true)) {
                    this.FamilyEnvironmentTextField = value;
                    this.RaisePropertyChanged("FamilyEnvironmentText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialCompilation {
            get {
                return this.FinancialCompilationField;
            }
            set {
                if ((object.ReferenceEquals(this.FinancialCompilationField, value) != true)) {
                    this.FinancialCompilationField = value;
                    this.RaisePropertyChanged("FinancialCompilation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerprintCard {
            get {
                return this.FingerprintCardField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerprintCardField, value) != true)) {
                    this.FingerprintCardField = value;
                    this.RaisePropertyChanged("FingerprintCard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FingerprintedFlag {
            get {
                return this.FingerprintedFlagField;
            }
            set {
                if ((this.FingerprintedFlagField.Equals(value) != true)) {
                    this.FingerprintedFlagField = value;
                    this.RaisePropertyChanged("FingerprintedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmStatus {
            get {
                return this.FirearmStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmStatusField, value) != true)) {
                    this.FirearmStatusField = value;
                    this.RaisePropertyChanged("FirearmStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloridaResident {
            get {
                return this.FloridaResidentField;
            }
            set {
                if ((object.ReferenceEquals(this.FloridaResidentField, value) != true)) {
                    this.FloridaResidentField = value;
                    this.RaisePropertyChanged("FloridaResident");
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
        public string FuturePlansAndGoals {
            get {
                return this.FuturePlansAndGoalsField;
            }
            set {
                if ((object.ReferenceEquals(this.FuturePlansAndGoalsField, value) != true)) {
                    this.FuturePlansAndGoalsField = value;
                    this.RaisePropertyChanged("FuturePlansAndGoals");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuturePlansAndGoalsMetadataReference {
            get {
                return this.FuturePlansAndGoalsMetadataReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.FuturePlansAndGoalsMetadataReferenceField, value) != true)) {
                    this.FuturePlansAndGoalsMetadataReferenceField = value;
                    this.RaisePropertyChanged("FuturePlansAndGoalsMetadataReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GamblingHistoryFlag {
            get {
                return this.GamblingHistoryFlagField;
            }
            set {
                if ((this.GamblingHistoryFlagField.Equals(value) != true)) {
                    this.GamblingHistoryFlagField = value;
                    this.RaisePropertyChanged("GamblingHistoryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlassesType {
            get {
                return this.GlassesTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.GlassesTypeField, value) != true)) {
                    this.GlassesTypeField = value;
                    this.RaisePropertyChanged("GlassesType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Grade {
            get {
                return this.GradeField;
            }
            set {
                if ((this.GradeField.Equals(value) != true)) {
                    this.GradeField = value;
                    this.RaisePropertyChanged("Grade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hat {
            get {
                return this.HatField;
            }
            set {
                if ((object.ReferenceEquals(this.HatField, value) != true)) {
                    this.HatField = value;
                    this.RaisePropertyChanged("Hat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HeldForOrDetainedFlag {
            get {
                return this.HeldForOrDetainedFlagField;
            }
            set {
                if ((this.HeldForOrDetainedFlagField.Equals(value) != true)) {
                    this.HeldForOrDetainedFlagField = value;
                    this.RaisePropertyChanged("HeldForOrDetainedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Holding {
            get {
                return this.HoldingField;
            }
            set {
                if ((object.ReferenceEquals(this.HoldingField, value) != true)) {
                    this.HoldingField = value;
                    this.RaisePropertyChanged("Holding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowLongIn {
            get {
                return this.HowLongInField;
            }
            set {
                if ((object.ReferenceEquals(this.HowLongInField, value) != true)) {
                    this.HowLongInField = value;
                    this.RaisePropertyChanged("HowLongIn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> HowLongInStateValue {
            get {
                return this.HowLongInStateValueField;
            }
            set {
                if ((this.HowLongInStateValueField.Equals(value) != true)) {
                    this.HowLongInStateValueField = value;
                    this.RaisePropertyChanged("HowLongInStateValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowLongInStateYearsMonths {
            get {
                return this.HowLongInStateYearsMonthsField;
            }
            set {
                if ((object.ReferenceEquals(this.HowLongInStateYearsMonthsField, value) != true)) {
                    this.HowLongInStateYearsMonthsField = value;
                    this.RaisePropertyChanged("HowLongInStateYearsMonths");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IncarcerationFlag {
            get {
                return this.IncarcerationFlagField;
            }
            set {
                if ((this.IncarcerationFlagField.Equals(value) != true)) {
                    this.IncarcerationFlagField = value;
                    this.RaisePropertyChanged("IncarcerationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncarcerationText {
            get {
                return this.IncarcerationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IncarcerationTextField, value) != true)) {
                    this.IncarcerationTextField = value;
                    this.RaisePropertyChanged("IncarcerationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Incident {
            get {
                return this.IncidentField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentField, value) != true)) {
                    this.IncidentField = value;
                    this.RaisePropertyChanged("Incident");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntoxicantType {
            get {
                return this.IntoxicantTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.IntoxicantTypeField, value) != true)) {
                    this.IntoxicantTypeField = value;
                    this.RaisePropertyChanged("IntoxicantType");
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
        public string Jacket {
            get {
                return this.JacketField;
            }
            set {
                if ((object.ReferenceEquals(this.JacketField, value) != true)) {
                    this.JacketField = value;
                    this.RaisePropertyChanged("Jacket");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JacketNumber {
            get {
                return this.JacketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.JacketNumberField, value) != true)) {
                    this.JacketNumberField = value;
                    this.RaisePropertyChanged("JacketNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Judgment {
            get {
                return this.JudgmentField;
            }
            set {
                if ((object.ReferenceEquals(this.JudgmentField, value) != true)) {
                    this.JudgmentField = value;
                    this.RaisePropertyChanged("Judgment");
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
        public string MailSentOrReceived {
            get {
                return this.MailSentOrReceivedField;
            }
            set {
                if ((object.ReferenceEquals(this.MailSentOrReceivedField, value) != true)) {
                    this.MailSentOrReceivedField = value;
                    this.RaisePropertyChanged("MailSentOrReceived");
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
        public string MedicalMedicine {
            get {
                return this.MedicalMedicineField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalMedicineField, value) != true)) {
                    this.MedicalMedicineField = value;
                    this.RaisePropertyChanged("MedicalMedicine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModusOperandiGeneralLifestyleCode {
            get {
                return this.ModusOperandiGeneralLifestyleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ModusOperandiGeneralLifestyleCodeField, value) != true)) {
                    this.ModusOperandiGeneralLifestyleCodeField = value;
                    this.RaisePropertyChanged("ModusOperandiGeneralLifestyleCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModusOperandiGeneralLifestyleText {
            get {
                return this.ModusOperandiGeneralLifestyleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ModusOperandiGeneralLifestyleTextField, value) != true)) {
                    this.ModusOperandiGeneralLifestyleTextField = value;
                    this.RaisePropertyChanged("ModusOperandiGeneralLifestyleText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeText {
            get {
                return this.NoticeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeTextField, value) != true)) {
                    this.NoticeTextField = value;
                    this.RaisePropertyChanged("NoticeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotificationRequest {
            get {
                return this.NotificationRequestField;
            }
            set {
                if ((object.ReferenceEquals(this.NotificationRequestField, value) != true)) {
                    this.NotificationRequestField = value;
                    this.RaisePropertyChanged("NotificationRequest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifiedBy {
            get {
                return this.NotifiedByField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifiedByField, value) != true)) {
                    this.NotifiedByField = value;
                    this.RaisePropertyChanged("NotifiedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberTaken {
            get {
                return this.NumberTakenField;
            }
            set {
                if ((this.NumberTakenField.Equals(value) != true)) {
                    this.NumberTakenField = value;
                    this.RaisePropertyChanged("NumberTaken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OBTSNumber {
            get {
                return this.OBTSNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OBTSNumberField, value) != true)) {
                    this.OBTSNumberField = value;
                    this.RaisePropertyChanged("OBTSNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObligationComputation {
            get {
                return this.ObligationComputationField;
            }
            set {
                if ((object.ReferenceEquals(this.ObligationComputationField, value) != true)) {
                    this.ObligationComputationField = value;
                    this.RaisePropertyChanged("ObligationComputation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenderArrested {
            get {
                return this.OffenderArrestedField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenderArrestedField, value) != true)) {
                    this.OffenderArrestedField = value;
                    this.RaisePropertyChanged("OffenderArrested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTractCode {
            get {
                return this.OffenseTractCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTractCodeField, value) != true)) {
                    this.OffenseTractCodeField = value;
                    this.RaisePropertyChanged("OffenseTractCode");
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
        public string OutOfAreaTravelPermitRequest {
            get {
                return this.OutOfAreaTravelPermitRequestField;
            }
            set {
                if ((object.ReferenceEquals(this.OutOfAreaTravelPermitRequestField, value) != true)) {
                    this.OutOfAreaTravelPermitRequestField = value;
                    this.RaisePropertyChanged("OutOfAreaTravelPermitRequest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PantsSkirt {
            get {
                return this.PantsSkirtField;
            }
            set {
                if ((object.ReferenceEquals(this.PantsSkirtField, value) != true)) {
                    this.PantsSkirtField = value;
                    this.RaisePropertyChanged("PantsSkirt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ParentsNotifiedFlag {
            get {
                return this.ParentsNotifiedFlagField;
            }
            set {
                if ((this.ParentsNotifiedFlagField.Equals(value) != true)) {
                    this.ParentsNotifiedFlagField = value;
                    this.RaisePropertyChanged("ParentsNotifiedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParoleHearing {
            get {
                return this.ParoleHearingField;
            }
            set {
                if ((object.ReferenceEquals(this.ParoleHearingField, value) != true)) {
                    this.ParoleHearingField = value;
                    this.RaisePropertyChanged("ParoleHearing");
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
        public System.Nullable<int> PersonNumber {
            get {
                return this.PersonNumberField;
            }
            set {
                if ((this.PersonNumberField.Equals(value) != true)) {
                    this.PersonNumberField = value;
                    this.RaisePropertyChanged("PersonNumber");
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
        public string PhoneCallLog {
            get {
                return this.PhoneCallLogField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneCallLogField, value) != true)) {
                    this.PhoneCallLogField = value;
                    this.RaisePropertyChanged("PhoneCallLog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneCallRequestList {
            get {
                return this.PhoneCallRequestListField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneCallRequestListField, value) != true)) {
                    this.PhoneCallRequestListField = value;
                    this.RaisePropertyChanged("PhoneCallRequestList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhotoIdentificationNumber {
            get {
                return this.PhotoIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PhotoIdentificationNumberField, value) != true)) {
                    this.PhotoIdentificationNumberField = value;
                    this.RaisePropertyChanged("PhotoIdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhotographsTakenFlag {
            get {
                return this.PhotographsTakenFlagField;
            }
            set {
                if ((this.PhotographsTakenFlagField.Equals(value) != true)) {
                    this.PhotographsTakenFlagField = value;
                    this.RaisePropertyChanged("PhotographsTakenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostReleaseAddress {
            get {
                return this.PostReleaseAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.PostReleaseAddressField, value) != true)) {
                    this.PostReleaseAddressField = value;
                    this.RaisePropertyChanged("PostReleaseAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PotentialInjury {
            get {
                return this.PotentialInjuryField;
            }
            set {
                if ((object.ReferenceEquals(this.PotentialInjuryField, value) != true)) {
                    this.PotentialInjuryField = value;
                    this.RaisePropertyChanged("PotentialInjury");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrescribedDrug {
            get {
                return this.PrescribedDrugField;
            }
            set {
                if ((object.ReferenceEquals(this.PrescribedDrugField, value) != true)) {
                    this.PrescribedDrugField = value;
                    this.RaisePropertyChanged("PrescribedDrug");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PriorArrestsFlag {
            get {
                return this.PriorArrestsFlagField;
            }
            set {
                if ((this.PriorArrestsFlagField.Equals(value) != true)) {
                    this.PriorArrestsFlagField = value;
                    this.RaisePropertyChanged("PriorArrestsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgrammingTreatment {
            get {
                return this.ProgrammingTreatmentField;
            }
            set {
                if ((object.ReferenceEquals(this.ProgrammingTreatmentField, value) != true)) {
                    this.ProgrammingTreatmentField = value;
                    this.RaisePropertyChanged("ProgrammingTreatment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProhibitedAct {
            get {
                return this.ProhibitedActField;
            }
            set {
                if ((object.ReferenceEquals(this.ProhibitedActField, value) != true)) {
                    this.ProhibitedActField = value;
                    this.RaisePropertyChanged("ProhibitedAct");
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
        public string ReadingLog {
            get {
                return this.ReadingLogField;
            }
            set {
                if ((object.ReferenceEquals(this.ReadingLogField, value) != true)) {
                    this.ReadingLogField = value;
                    this.RaisePropertyChanged("ReadingLog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RefusedBloodTestFlag {
            get {
                return this.RefusedBloodTestFlagField;
            }
            set {
                if ((this.RefusedBloodTestFlagField.Equals(value) != true)) {
                    this.RefusedBloodTestFlagField = value;
                    this.RaisePropertyChanged("RefusedBloodTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RefusedBreathTestFlag {
            get {
                return this.RefusedBreathTestFlagField;
            }
            set {
                if ((this.RefusedBreathTestFlagField.Equals(value) != true)) {
                    this.RefusedBreathTestFlagField = value;
                    this.RaisePropertyChanged("RefusedBreathTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RefusedUrineTestFlag {
            get {
                return this.RefusedUrineTestFlagField;
            }
            set {
                if ((this.RefusedUrineTestFlagField.Equals(value) != true)) {
                    this.RefusedUrineTestFlagField = value;
                    this.RaisePropertyChanged("RefusedUrineTestFlag");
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
        public string Remark {
            get {
                return this.RemarkField;
            }
            set {
                if ((object.ReferenceEquals(this.RemarkField, value) != true)) {
                    this.RemarkField = value;
                    this.RaisePropertyChanged("Remark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResidentOther {
            get {
                return this.ResidentOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentOtherField, value) != true)) {
                    this.ResidentOtherField = value;
                    this.RaisePropertyChanged("ResidentOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SBIState {
            get {
                return this.SBIStateField;
            }
            set {
                if ((object.ReferenceEquals(this.SBIStateField, value) != true)) {
                    this.SBIStateField = value;
                    this.RaisePropertyChanged("SBIState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMT2 {
            get {
                return this.SMT2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SMT2Field, value) != true)) {
                    this.SMT2Field = value;
                    this.RaisePropertyChanged("SMT2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMT3 {
            get {
                return this.SMT3Field;
            }
            set {
                if ((object.ReferenceEquals(this.SMT3Field, value) != true)) {
                    this.SMT3Field = value;
                    this.RaisePropertyChanged("SMT3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMT4 {
            get {
                return this.SMT4Field;
            }
            set {
                if ((object.ReferenceEquals(this.SMT4Field, value) != true)) {
                    this.SMT4Field = value;
                    this.RaisePropertyChanged("SMT4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMT5 {
            get {
                return this.SMT5Field;
            }
            set {
                if ((object.ReferenceEquals(this.SMT5Field, value) != true)) {
                    this.SMT5Field = value;
                    this.RaisePropertyChanged("SMT5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SameAsSuspectFlag {
            get {
                return this.SameAsSuspectFlagField;
            }
            set {
                if ((this.SameAsSuspectFlagField.Equals(value) != true)) {
                    this.SameAsSuspectFlagField = value;
                    this.RaisePropertyChanged("SameAsSuspectFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShirtBlouse {
            get {
                return this.ShirtBlouseField;
            }
            set {
                if ((object.ReferenceEquals(this.ShirtBlouseField, value) != true)) {
                    this.ShirtBlouseField = value;
                    this.RaisePropertyChanged("ShirtBlouse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shoes {
            get {
                return this.ShoesField;
            }
            set {
                if ((object.ReferenceEquals(this.ShoesField, value) != true)) {
                    this.ShoesField = value;
                    this.RaisePropertyChanged("Shoes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Socks {
            get {
                return this.SocksField;
            }
            set {
                if ((object.ReferenceEquals(this.SocksField, value) != true)) {
                    this.SocksField = value;
                    this.RaisePropertyChanged("Socks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialHandling {
            get {
                return this.SpecialHandlingField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialHandlingField, value) != true)) {
                    this.SpecialHandlingField = value;
                    this.RaisePropertyChanged("SpecialHandling");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectClassificationAssessment {
            get {
                return this.SubjectClassificationAssessmentField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectClassificationAssessmentField, value) != true)) {
                    this.SubjectClassificationAssessmentField = value;
                    this.RaisePropertyChanged("SubjectClassificationAssessment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubstanceTest {
            get {
                return this.SubstanceTestField;
            }
            set {
                if ((object.ReferenceEquals(this.SubstanceTestField, value) != true)) {
                    this.SubstanceTestField = value;
                    this.RaisePropertyChanged("SubstanceTest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SupervisedReleaseFlag {
            get {
                return this.SupervisedReleaseFlagField;
            }
            set {
                if ((this.SupervisedReleaseFlagField.Equals(value) != true)) {
                    this.SupervisedReleaseFlagField = value;
                    this.RaisePropertyChanged("SupervisedReleaseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisedReleaseText {
            get {
                return this.SupervisedReleaseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisedReleaseTextField, value) != true)) {
                    this.SupervisedReleaseTextField = value;
                    this.RaisePropertyChanged("SupervisedReleaseText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestMachineIdentification {
            get {
                return this.TestMachineIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.TestMachineIdentificationField, value) != true)) {
                    this.TestMachineIdentificationField = value;
                    this.RaisePropertyChanged("TestMachineIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestMachineType {
            get {
                return this.TestMachineTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TestMachineTypeField, value) != true)) {
                    this.TestMachineTypeField = value;
                    this.RaisePropertyChanged("TestMachineType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestResults {
            get {
                return this.TestResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.TestResultsField, value) != true)) {
                    this.TestResultsField = value;
                    this.RaisePropertyChanged("TestResults");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestingOfficerIdentification {
            get {
                return this.TestingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.TestingOfficerIdentificationField, value) != true)) {
                    this.TestingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("TestingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestingOfficerName {
            get {
                return this.TestingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TestingOfficerNameField, value) != true)) {
                    this.TestingOfficerNameField = value;
                    this.RaisePropertyChanged("TestingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TieScarf {
            get {
                return this.TieScarfField;
            }
            set {
                if ((object.ReferenceEquals(this.TieScarfField, value) != true)) {
                    this.TieScarfField = value;
                    this.RaisePropertyChanged("TieScarf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrafficAccidentFlag {
            get {
                return this.TrafficAccidentFlagField;
            }
            set {
                if ((this.TrafficAccidentFlagField.Equals(value) != true)) {
                    this.TrafficAccidentFlagField = value;
                    this.RaisePropertyChanged("TrafficAccidentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnableToTestFlag {
            get {
                return this.UnableToTestFlagField;
            }
            set {
                if ((this.UnableToTestFlagField.Equals(value) != true)) {
                    this.UnableToTestFlagField = value;
                    this.RaisePropertyChanged("UnableToTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueIdentification1 {
            get {
                return this.UniqueIdentification1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdentification1Field, value) != true)) {
                    this.UniqueIdentification1Field = value;
                    this.RaisePropertyChanged("UniqueIdentification1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueIdentification2 {
            get {
                return this.UniqueIdentification2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdentification2Field, value) != true)) {
                    this.UniqueIdentification2Field = value;
                    this.RaisePropertyChanged("UniqueIdentification2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueIdentification3 {
            get {
                return this.UniqueIdentification3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdentification3Field, value) != true)) {
                    this.UniqueIdentification3Field = value;
                    this.RaisePropertyChanged("UniqueIdentification3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UrineTestTypeFlag {
            get {
                return this.UrineTestTypeFlagField;
            }
            set {
                if ((this.UrineTestTypeFlagField.Equals(value) != true)) {
                    this.UrineTestTypeFlagField = value;
                    this.RaisePropertyChanged("UrineTestTypeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ViolentOffenderFlag {
            get {
                return this.ViolentOffenderFlagField;
            }
            set {
                if ((this.ViolentOffenderFlagField.Equals(value) != true)) {
                    this.ViolentOffenderFlagField = value;
                    this.RaisePropertyChanged("ViolentOffenderFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitorLog {
            get {
                return this.VisitorLogField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitorLogField, value) != true)) {
                    this.VisitorLogField = value;
                    this.RaisePropertyChanged("VisitorLog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitorRequestList {
            get {
                return this.VisitorRequestListField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitorRequestListField, value) != true)) {
                    this.VisitorRequestListField = value;
                    this.RaisePropertyChanged("VisitorRequestList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponAutomatic {
            get {
                return this.WeaponAutomaticField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponAutomaticField, value) != true)) {
                    this.WeaponAutomaticField = value;
                    this.RaisePropertyChanged("WeaponAutomatic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponAutomatic2 {
            get {
                return this.WeaponAutomatic2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponAutomatic2Field, value) != true)) {
                    this.WeaponAutomatic2Field = value;
                    this.RaisePropertyChanged("WeaponAutomatic2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCaliber {
            get {
                return this.WeaponCaliberField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCaliberField, value) != true)) {
                    this.WeaponCaliberField = value;
                    this.RaisePropertyChanged("WeaponCaliber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCaliber2 {
            get {
                return this.WeaponCaliber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCaliber2Field, value) != true)) {
                    this.WeaponCaliber2Field = value;
                    this.RaisePropertyChanged("WeaponCaliber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCode1 {
            get {
                return this.WeaponCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCode1Field, value) != true)) {
                    this.WeaponCode1Field = value;
                    this.RaisePropertyChanged("WeaponCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCode2 {
            get {
                return this.WeaponCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCode2Field, value) != true)) {
                    this.WeaponCode2Field = value;
                    this.RaisePropertyChanged("WeaponCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCode3 {
            get {
                return this.WeaponCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCode3Field, value) != true)) {
                    this.WeaponCode3Field = value;
                    this.RaisePropertyChanged("WeaponCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeaponHistoryFlag {
            get {
                return this.WeaponHistoryFlagField;
            }
            set {
                if ((this.WeaponHistoryFlagField.Equals(value) != true)) {
                    this.WeaponHistoryFlagField = value;
                    this.RaisePropertyChanged("WeaponHistoryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponMakeModel {
            get {
                return this.WeaponMakeModelField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponMakeModelField, value) != true)) {
                    this.WeaponMakeModelField = value;
                    this.RaisePropertyChanged("WeaponMakeModel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponMakeModel2 {
            get {
                return this.WeaponMakeModel2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponMakeModel2Field, value) != true)) {
                    this.WeaponMakeModel2Field = value;
                    this.RaisePropertyChanged("WeaponMakeModel2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponNumber {
            get {
                return this.WeaponNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponNumberField, value) != true)) {
                    this.WeaponNumberField = value;
                    this.RaisePropertyChanged("WeaponNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponNumber2 {
            get {
                return this.WeaponNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponNumber2Field, value) != true)) {
                    this.WeaponNumber2Field = value;
                    this.RaisePropertyChanged("WeaponNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponSeizedText {
            get {
                return this.WeaponSeizedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponSeizedTextField, value) != true)) {
                    this.WeaponSeizedTextField = value;
                    this.RaisePropertyChanged("WeaponSeizedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponText1 {
            get {
                return this.WeaponText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponText1Field, value) != true)) {
                    this.WeaponText1Field = value;
                    this.RaisePropertyChanged("WeaponText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeaponTurnedInFlag {
            get {
                return this.WeaponTurnedInFlagField;
            }
            set {
                if ((this.WeaponTurnedInFlagField.Equals(value) != true)) {
                    this.WeaponTurnedInFlagField = value;
                    this.RaisePropertyChanged("WeaponTurnedInFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebsiteLog {
            get {
                return this.WebsiteLogField;
            }
            set {
                if ((object.ReferenceEquals(this.WebsiteLogField, value) != true)) {
                    this.WebsiteLogField = value;
                    this.RaisePropertyChanged("WebsiteLog");
                }
            }
        }
    }
}
