namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Confinement", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class Confinement : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityCategoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityCategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnnexNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementApprovedVisitor[] ApprovedVisitorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestSequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementAttachment[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BedNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookingAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookingNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellBlockField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinmentCharge[] ChargesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationOfficerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommunitySupervisionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentAnnexNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentAreaTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentCellBlockField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentCellNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentFloorNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementCurrentImage CurrentImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CurrentImageLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CurrentJailCellLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustodyLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateAccessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateArrestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateClassificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateConfinedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCourtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCustodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFingerprintedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateIncarcerationEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateIncarcerationStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInterviewNarrativeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInterviewObservationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLastUpdatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateParoleEligibilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DatePreReleasePreparationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateProjectedReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReceiptSignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRefusedAdmitSignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReleasedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReviewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSearchedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DetainerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetentionTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetentionTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisciplinaryIncidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementDisposition DispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementFacility FacilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinalCheckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerPrintOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerPrintOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloorNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoldForField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoldForLocalityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IAFISField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InThisFacilityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncarcerationIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncarcerationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.AConfinementIncident IncidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InebriateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementInmate InmateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InmateSSAStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InmateSSAStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InmateTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InmateTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterviewObservationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterviewObservationAuthorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JLSReasonConfinedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JLSReasonConfinedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JLSReleaseReasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JLSReleaseReasonTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailCellLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailConfinementLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailInmateLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NCICCheckFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NarrativeAccountDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementNarrative[] NarrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhoneAttemptFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhoneBondsmanFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhoneDeclineFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhoneEmployerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhoneFriendFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhoneNoContactFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhoneRelativeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbationParoleAgentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbationParolePhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbationParoleTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProjectedReleaseMethodCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProjectedReleaseMethodTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonReleasedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonReleasedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ReceiptSignFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RefusedAdmitSignFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReimburseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasingOfficerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchingOfficerDepartmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityFormField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectArmedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectArmedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubstanceTestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TemporaryOutFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransactionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransferJailIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransferStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrusteeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnderInfluenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementVisitLog[] VisitLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementWeekenderLog[] WeekenderLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WhyInCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WhyInTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WhyOutCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WhyOutTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WorkReleaseFlagField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityCategoryCode {
            get {
                return this.ActivityCategoryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityCategoryCodeField, value) != true)) {
                    this.ActivityCategoryCodeField = value;
                    this.RaisePropertyChanged("ActivityCategoryCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityCategoryText {
            get {
                return this.ActivityCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityCategoryTextField, value) != true)) {
                    this.ActivityCategoryTextField = value;
                    this.RaisePropertyChanged("ActivityCategoryText");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementApprovedVisitor[] ApprovedVisitors {
            get {
                return this.ApprovedVisitorsField;
            }
            set {
                if ((object.ReferenceEquals(this.ApprovedVisitorsField, value) != true)) {
                    this.ApprovedVisitorsField = value;
                    this.RaisePropertyChanged("ApprovedVisitors");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestSequence {
            get {
                return this.ArrestSequenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestSequenceField, value) != true)) {
                    this.ArrestSequenceField = value;
                    this.RaisePropertyChanged("ArrestSequence");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestTypeCode {
            get {
                return this.ArrestTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestTypeCodeField, value) != true)) {
                    this.ArrestTypeCodeField = value;
                    this.RaisePropertyChanged("ArrestTypeCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestTypeText {
            get {
                return this.ArrestTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestTypeTextField, value) != true)) {
                    this.ArrestTypeTextField = value;
                    this.RaisePropertyChanged("ArrestTypeText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestingAgency {
            get {
                return this.ArrestingAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestingAgencyField, value) != true)) {
                    this.ArrestingAgencyField = value;
                    this.RaisePropertyChanged("ArrestingAgency");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestingOfficerName {
            get {
                return this.ArrestingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestingOfficerNameField, value) != true)) {
                    this.ArrestingOfficerNameField = value;
                    this.RaisePropertyChanged("ArrestingOfficerName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementAttachment[] Attachments {
            get {
                return this.AttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentsField, value) != true)) {
                    this.AttachmentsField = value;
                    this.RaisePropertyChanged("Attachments");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAccount {
            get {
                return this.BankAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.BankAccountField, value) != true)) {
                    this.BankAccountField = value;
                    this.RaisePropertyChanged("BankAccount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Barcode {
            get {
                return this.BarcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BarcodeField, value) != true)) {
                    this.BarcodeField = value;
                    this.RaisePropertyChanged("Barcode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BedNumber {
            get {
                return this.BedNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BedNumberField, value) != true)) {
                    this.BedNumberField = value;
                    this.RaisePropertyChanged("BedNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BookingAgency {
            get {
                return this.BookingAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.BookingAgencyField, value) != true)) {
                    this.BookingAgencyField = value;
                    this.RaisePropertyChanged("BookingAgency");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BookingNumber {
            get {
                return this.BookingNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BookingNumberField, value) != true)) {
                    this.BookingNumberField = value;
                    this.RaisePropertyChanged("BookingNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BookingOfficerIdentification {
            get {
                return this.BookingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.BookingOfficerIdentificationField, value) != true)) {
                    this.BookingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("BookingOfficerIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BookingOfficerName {
            get {
                return this.BookingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BookingOfficerNameField, value) != true)) {
                    this.BookingOfficerNameField = value;
                    this.RaisePropertyChanged("BookingOfficerName");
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinmentCharge[] Charges {
            get {
                return this.ChargesField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargesField, value) != true)) {
                    this.ChargesField = value;
                    this.RaisePropertyChanged("Charges");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassificationOfficer {
            get {
                return this.ClassificationOfficerField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationOfficerField, value) != true)) {
                    this.ClassificationOfficerField = value;
                    this.RaisePropertyChanged("ClassificationOfficer");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassificationTypeCode {
            get {
                return this.ClassificationTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationTypeCodeField, value) != true)) {
                    this.ClassificationTypeCodeField = value;
                    this.RaisePropertyChanged("ClassificationTypeCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassificationTypeText {
            get {
                return this.ClassificationTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationTypeTextField, value) != true)) {
                    this.ClassificationTypeTextField = value;
                    this.RaisePropertyChanged("ClassificationTypeText");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommunitySupervisionFlag {
            get {
                return this.CommunitySupervisionFlagField;
            }
            set {
                if ((this.CommunitySupervisionFlagField.Equals(value) != true)) {
                    this.CommunitySupervisionFlagField = value;
                    this.RaisePropertyChanged("CommunitySupervisionFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentAnnexName {
            get {
                return this.CurrentAnnexNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentAnnexNameField, value) != true)) {
                    this.CurrentAnnexNameField = value;
                    this.RaisePropertyChanged("CurrentAnnexName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentAreaType {
            get {
                return this.CurrentAreaTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentAreaTypeField, value) != true)) {
                    this.CurrentAreaTypeField = value;
                    this.RaisePropertyChanged("CurrentAreaType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentCellBlock {
            get {
                return this.CurrentCellBlockField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentCellBlockField, value) != true)) {
                    this.CurrentCellBlockField = value;
                    this.RaisePropertyChanged("CurrentCellBlock");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentCellNumber {
            get {
                return this.CurrentCellNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentCellNumberField, value) != true)) {
                    this.CurrentCellNumberField = value;
                    this.RaisePropertyChanged("CurrentCellNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentFloorNumber {
            get {
                return this.CurrentFloorNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentFloorNumberField, value) != true)) {
                    this.CurrentFloorNumberField = value;
                    this.RaisePropertyChanged("CurrentFloorNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementCurrentImage CurrentImage {
            get {
                return this.CurrentImageField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentImageField, value) != true)) {
                    this.CurrentImageField = value;
                    this.RaisePropertyChanged("CurrentImage");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CurrentImageLink {
            get {
                return this.CurrentImageLinkField;
            }
            set {
                if ((this.CurrentImageLinkField.Equals(value) != true)) {
                    this.CurrentImageLinkField = value;
                    this.RaisePropertyChanged("CurrentImageLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CurrentJailCellLink {
            get {
                return this.CurrentJailCellLinkField;
            }
            set {
                if ((this.CurrentJailCellLinkField.Equals(value) != true)) {
                    this.CurrentJailCellLinkField = value;
                    this.RaisePropertyChanged("CurrentJailCellLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustodyLevel {
            get {
                return this.CustodyLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.CustodyLevelField, value) != true)) {
                    this.CustodyLevelField = value;
                    this.RaisePropertyChanged("CustodyLevel");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateAccessed {
            get {
                return this.DateAccessedField;
            }
            set {
                if ((this.DateAccessedField.Equals(value) != true)) {
                    this.DateAccessedField = value;
                    this.RaisePropertyChanged("DateAccessed");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateArrest {
            get {
                return this.DateArrestField;
            }
            set {
                if ((this.DateArrestField.Equals(value) != true)) {
                    this.DateArrestField = value;
                    this.RaisePropertyChanged("DateArrest");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateClassification {
            get {
                return this.DateClassificationField;
            }
            set {
                if ((this.DateClassificationField.Equals(value) != true)) {
                    this.DateClassificationField = value;
                    this.RaisePropertyChanged("DateClassification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateConfined {
            get {
                return this.DateConfinedField;
            }
            set {
                if ((this.DateConfinedField.Equals(value) != true)) {
                    this.DateConfinedField = value;
                    this.RaisePropertyChanged("DateConfined");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCourt {
            get {
                return this.DateCourtField;
            }
            set {
                if ((this.DateCourtField.Equals(value) != true)) {
                    this.DateCourtField = value;
                    this.RaisePropertyChanged("DateCourt");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCustody {
            get {
                return this.DateCustodyField;
            }
            set {
                if ((this.DateCustodyField.Equals(value) != true)) {
                    this.DateCustodyField = value;
                    this.RaisePropertyChanged("DateCustody");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFingerprinted {
            get {
                return this.DateFingerprintedField;
            }
            set {
                if ((this.DateFingerprintedField.Equals(value) != true)) {
                    this.DateFingerprintedField = value;
                    this.RaisePropertyChanged("DateFingerprinted");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateIncarcerationEnd {
            get {
                return this.DateIncarcerationEndField;
            }
            set {
                if ((this.DateIncarcerationEndField.Equals(value) != true)) {
                    this.DateIncarcerationEndField = value;
                    this.RaisePropertyChanged("DateIncarcerationEnd");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateIncarcerationStart {
            get {
                return this.DateIncarcerationStartField;
            }
            set {
                if ((this.DateIncarcerationStartField.Equals(value) != true)) {
                    this.DateIncarcerationStartField = value;
                    this.RaisePropertyChanged("DateIncarcerationStart");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateInterviewNarrative {
            get {
                return this.DateInterviewNarrativeField;
            }
            set {
                if ((this.DateInterviewNarrativeField.Equals(value) != true)) {
                    this.DateInterviewNarrativeField = value;
                    this.RaisePropertyChanged("DateInterviewNarrative");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateInterviewObservation {
            get {
                return this.DateInterviewObservationField;
            }
            set {
                if ((this.DateInterviewObservationField.Equals(value) != true)) {
                    this.DateInterviewObservationField = value;
                    this.RaisePropertyChanged("DateInterviewObservation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLastUpdated {
            get {
                return this.DateLastUpdatedField;
            }
            set {
                if ((this.DateLastUpdatedField.Equals(value) != true)) {
                    this.DateLastUpdatedField = value;
                    this.RaisePropertyChanged("DateLastUpdated");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCIC {
            get {
                return this.DateNCICField;
            }
            set {
                if ((this.DateNCICField.Equals(value) != true)) {
                    this.DateNCICField = value;
                    this.RaisePropertyChanged("DateNCIC");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateParoleEligibility {
            get {
                return this.DateParoleEligibilityField;
            }
            set {
                if ((object.ReferenceEquals(this.DateParoleEligibilityField, value) != true)) {
                    this.DateParoleEligibilityField = value;
                    this.RaisePropertyChanged("DateParoleEligibility");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatePhone {
            get {
                return this.DatePhoneField;
            }
            set {
                if ((this.DatePhoneField.Equals(value) != true)) {
                    this.DatePhoneField = value;
                    this.RaisePropertyChanged("DatePhone");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DatePreReleasePreparation {
            get {
                return this.DatePreReleasePreparationField;
            }
            set {
                if ((object.ReferenceEquals(this.DatePreReleasePreparationField, value) != true)) {
                    this.DatePreReleasePreparationField = value;
                    this.RaisePropertyChanged("DatePreReleasePreparation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateProjectedRelease {
            get {
                return this.DateProjectedReleaseField;
            }
            set {
                if ((object.ReferenceEquals(this.DateProjectedReleaseField, value) != true)) {
                    this.DateProjectedReleaseField = value;
                    this.RaisePropertyChanged("DateProjectedRelease");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReceiptSign {
            get {
                return this.DateReceiptSignField;
            }
            set {
                if ((this.DateReceiptSignField.Equals(value) != true)) {
                    this.DateReceiptSignField = value;
                    this.RaisePropertyChanged("DateReceiptSign");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateRefusedAdmitSign {
            get {
                return this.DateRefusedAdmitSignField;
            }
            set {
                if ((this.DateRefusedAdmitSignField.Equals(value) != true)) {
                    this.DateRefusedAdmitSignField = value;
                    this.RaisePropertyChanged("DateRefusedAdmitSign");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReleased {
            get {
                return this.DateReleasedField;
            }
            set {
                if ((this.DateReleasedField.Equals(value) != true)) {
                    this.DateReleasedField = value;
                    this.RaisePropertyChanged("DateReleased");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReview {
            get {
                return this.DateReviewField;
            }
            set {
                if ((this.DateReviewField.Equals(value) != true)) {
                    this.DateReviewField = value;
                    this.RaisePropertyChanged("DateReview");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSearched {
            get {
                return this.DateSearchedField;
            }
            set {
                if ((this.DateSearchedField.Equals(value) != true)) {
                    this.DateSearchedField = value;
                    this.RaisePropertyChanged("DateSearched");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DetainerFlag {
            get {
                return this.DetainerFlagField;
            }
            set {
                if ((this.DetainerFlagField.Equals(value) != true)) {
                    this.DetainerFlagField = value;
                    this.RaisePropertyChanged("DetainerFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetentionTypeCode {
            get {
                return this.DetentionTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DetentionTypeCodeField, value) != true)) {
                    this.DetentionTypeCodeField = value;
                    this.RaisePropertyChanged("DetentionTypeCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetentionTypeText {
            get {
                return this.DetentionTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DetentionTypeTextField, value) != true)) {
                    this.DetentionTypeTextField = value;
                    this.RaisePropertyChanged("DetentionTypeText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisciplinaryIncident {
            get {
                return this.DisciplinaryIncidentField;
            }
            set {
                if ((object.ReferenceEquals(this.DisciplinaryIncidentField, value) != true)) {
                    this.DisciplinaryIncidentField = value;
                    this.RaisePropertyChanged("DisciplinaryIncident");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementDisposition Disposition {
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
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementFacility Facility {
            get {
                return this.FacilityField;
            }
            set {
                if ((object.ReferenceEquals(this.FacilityField, value) != true)) {
                    this.FacilityField = value;
                    this.RaisePropertyChanged("Facility");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinalCheck {
            get {
                return this.FinalCheckField;
            }
            set {
                if ((object.ReferenceEquals(this.FinalCheckField, value) != true)) {
                    this.FinalCheckField = value;
                    this.RaisePropertyChanged("FinalCheck");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerPrintOfficerIdentification {
            get {
                return this.FingerPrintOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerPrintOfficerIdentificationField, value) != true)) {
                    this.FingerPrintOfficerIdentificationField = value;
                    this.RaisePropertyChanged("FingerPrintOfficerIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerPrintOfficerName {
            get {
                return this.FingerPrintOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerPrintOfficerNameField, value) != true)) {
                    this.FingerPrintOfficerNameField = value;
                    this.RaisePropertyChanged("FingerPrintOfficerName");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoldFor {
            get {
                return this.HoldForField;
            }
            set {
                if ((object.ReferenceEquals(this.HoldForField, value) != true)) {
                    this.HoldForField = value;
                    this.RaisePropertyChanged("HoldFor");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoldForLocality {
            get {
                return this.HoldForLocalityField;
            }
            set {
                if ((object.ReferenceEquals(this.HoldForLocalityField, value) != true)) {
                    this.HoldForLocalityField = value;
                    this.RaisePropertyChanged("HoldForLocality");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IAFIS {
            get {
                return this.IAFISField;
            }
            set {
                if ((object.ReferenceEquals(this.IAFISField, value) != true)) {
                    this.IAFISField = value;
                    this.RaisePropertyChanged("IAFIS");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InThisFacilityFlag {
            get {
                return this.InThisFacilityFlagField;
            }
            set {
                if ((this.InThisFacilityFlagField.Equals(value) != true)) {
                    this.InThisFacilityFlagField = value;
                    this.RaisePropertyChanged("InThisFacilityFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncarcerationIdentification {
            get {
                return this.IncarcerationIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.IncarcerationIdentificationField, value) != true)) {
                    this.IncarcerationIdentificationField = value;
                    this.RaisePropertyChanged("IncarcerationIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncarcerationNumber {
            get {
                return this.IncarcerationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IncarcerationNumberField, value) != true)) {
                    this.IncarcerationNumberField = value;
                    this.RaisePropertyChanged("IncarcerationNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.AConfinementIncident Incident {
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Inebriate {
            get {
                return this.InebriateField;
            }
            set {
                if ((object.ReferenceEquals(this.InebriateField, value) != true)) {
                    this.InebriateField = value;
                    this.RaisePropertyChanged("Inebriate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementInmate Inmate {
            get {
                return this.InmateField;
            }
            set {
                if ((object.ReferenceEquals(this.InmateField, value) != true)) {
                    this.InmateField = value;
                    this.RaisePropertyChanged("Inmate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InmateSSAStatusCode {
            get {
                return this.InmateSSAStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InmateSSAStatusCodeField, value) != true)) {
                    this.InmateSSAStatusCodeField = value;
                    this.RaisePropertyChanged("InmateSSAStatusCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InmateSSAStatusText {
            get {
                return this.InmateSSAStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InmateSSAStatusTextField, value) != true)) {
                    this.InmateSSAStatusTextField = value;
                    this.RaisePropertyChanged("InmateSSAStatusText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InmateTypeCode {
            get {
                return this.InmateTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InmateTypeCodeField, value) != true)) {
                    this.InmateTypeCodeField = value;
                    this.RaisePropertyChanged("InmateTypeCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InmateTypeText {
            get {
                return this.InmateTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InmateTypeTextField, value) != true)) {
                    this.InmateTypeTextField = value;
                    this.RaisePropertyChanged("InmateTypeText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterviewObservation {
            get {
                return this.InterviewObservationField;
            }
            set {
                if ((object.ReferenceEquals(this.InterviewObservationField, value) != true)) {
                    this.InterviewObservationField = value;
                    this.RaisePropertyChanged("InterviewObservation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterviewObservationAuthor {
            get {
                return this.InterviewObservationAuthorField;
            }
            set {
                if ((object.ReferenceEquals(this.InterviewObservationAuthorField, value) != true)) {
                    this.InterviewObservationAuthorField = value;
                    this.RaisePropertyChanged("InterviewObservationAuthor");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JLSReasonConfinedCode {
            get {
                return this.JLSReasonConfinedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.JLSReasonConfinedCodeField, value) != true)) {
                    this.JLSReasonConfinedCodeField = value;
                    this.RaisePropertyChanged("JLSReasonConfinedCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JLSReasonConfinedText {
            get {
                return this.JLSReasonConfinedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.JLSReasonConfinedTextField, value) != true)) {
                    this.JLSReasonConfinedTextField = value;
                    this.RaisePropertyChanged("JLSReasonConfinedText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JLSReleaseReasonCode {
            get {
                return this.JLSReleaseReasonCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.JLSReleaseReasonCodeField, value) != true)) {
                    this.JLSReleaseReasonCodeField = value;
                    this.RaisePropertyChanged("JLSReleaseReasonCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JLSReleaseReasonText {
            get {
                return this.JLSReleaseReasonTextField;
            }
            set {
                if ((object.ReferenceEquals(this.JLSReleaseReasonTextField, value) != true)) {
                    this.JLSReleaseReasonTextField = value;
                    this.RaisePropertyChanged("JLSReleaseReasonText");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailConfinementLink {
            get {
                return this.JailConfinementLinkField;
            }
            set {
                if ((this.JailConfinementLinkField.Equals(value) != true)) {
                    this.JailConfinementLinkField = value;
                    this.RaisePropertyChanged("JailConfinementLink");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NCICCheckFlag {
            get {
                return this.NCICCheckFlagField;
            }
            set {
                if ((this.NCICCheckFlagField.Equals(value) != true)) {
                    this.NCICCheckFlagField = value;
                    this.RaisePropertyChanged("NCICCheckFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICResult {
            get {
                return this.NCICResultField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICResultField, value) != true)) {
                    this.NCICResultField = value;
                    this.RaisePropertyChanged("NCICResult");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NarrativeAccountDescription {
            get {
                return this.NarrativeAccountDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativeAccountDescriptionField, value) != true)) {
                    this.NarrativeAccountDescriptionField = value;
                    this.RaisePropertyChanged("NarrativeAccountDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementNarrative[] Narratives {
            get {
                return this.NarrativesField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativesField, value) != true)) {
                    this.NarrativesField = value;
                    this.RaisePropertyChanged("Narratives");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTypeText {
            get {
                return this.OffenseTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTypeTextField, value) != true)) {
                    this.OffenseTypeTextField = value;
                    this.RaisePropertyChanged("OffenseTypeText");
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
        public System.Nullable<bool> PhoneAttemptFlag {
            get {
                return this.PhoneAttemptFlagField;
            }
            set {
                if ((this.PhoneAttemptFlagField.Equals(value) != true)) {
                    this.PhoneAttemptFlagField = value;
                    this.RaisePropertyChanged("PhoneAttemptFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhoneBondsmanFlag {
            get {
                return this.PhoneBondsmanFlagField;
            }
            set {
                if ((this.PhoneBondsmanFlagField.Equals(value) != true)) {
                    this.PhoneBondsmanFlagField = value;
                    this.RaisePropertyChanged("PhoneBondsmanFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhoneDeclineFlag {
            get {
                return this.PhoneDeclineFlagField;
            }
            set {
                if ((this.PhoneDeclineFlagField.Equals(value) != true)) {
                    this.PhoneDeclineFlagField = value;
                    this.RaisePropertyChanged("PhoneDeclineFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhoneEmployerFlag {
            get {
                return this.PhoneEmployerFlagField;
            }
            set {
                if ((this.PhoneEmployerFlagField.Equals(value) != true)) {
                    this.PhoneEmployerFlagField = value;
                    this.RaisePropertyChanged("PhoneEmployerFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhoneFriendFlag {
            get {
                return this.PhoneFriendFlagField;
            }
            set {
                if ((this.PhoneFriendFlagField.Equals(value) != true)) {
                    this.PhoneFriendFlagField = value;
                    this.RaisePropertyChanged("PhoneFriendFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhoneNoContactFlag {
            get {
                return this.PhoneNoContactFlagField;
            }
            set {
                if ((this.PhoneNoContactFlagField.Equals(value) != true)) {
                    this.PhoneNoContactFlagField = value;
                    this.RaisePropertyChanged("PhoneNoContactFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhoneRelativeFlag {
            get {
                return this.PhoneRelativeFlagField;
            }
            set {
                if ((this.PhoneRelativeFlagField.Equals(value) != true)) {
                    this.PhoneRelativeFlagField = value;
                    this.RaisePropertyChanged("PhoneRelativeFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbationParoleAgent {
            get {
                return this.ProbationParoleAgentField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbationParoleAgentField, value) != true)) {
                    this.ProbationParoleAgentField = value;
                    this.RaisePropertyChanged("ProbationParoleAgent");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbationParolePhone {
            get {
                return this.ProbationParolePhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbationParolePhoneField, value) != true)) {
                    this.ProbationParolePhoneField = value;
                    this.RaisePropertyChanged("ProbationParolePhone");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbationParoleType {
            get {
                return this.ProbationParoleTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbationParoleTypeField, value) != true)) {
                    this.ProbationParoleTypeField = value;
                    this.RaisePropertyChanged("ProbationParoleType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProjectedReleaseMethodCode {
            get {
                return this.ProjectedReleaseMethodCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProjectedReleaseMethodCodeField, value) != true)) {
                    this.ProjectedReleaseMethodCodeField = value;
                    this.RaisePropertyChanged("ProjectedReleaseMethodCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProjectedReleaseMethodText {
            get {
                return this.ProjectedReleaseMethodTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ProjectedReleaseMethodTextField, value) != true)) {
                    this.ProjectedReleaseMethodTextField = value;
                    this.RaisePropertyChanged("ProjectedReleaseMethodText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonReleasedCode {
            get {
                return this.ReasonReleasedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonReleasedCodeField, value) != true)) {
                    this.ReasonReleasedCodeField = value;
                    this.RaisePropertyChanged("ReasonReleasedCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonReleasedText {
            get {
                return this.ReasonReleasedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonReleasedTextField, value) != true)) {
                    this.ReasonReleasedTextField = value;
                    this.RaisePropertyChanged("ReasonReleasedText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReceiptSignFlag {
            get {
                return this.ReceiptSignFlagField;
            }
            set {
                if ((this.ReceiptSignFlagField.Equals(value) != true)) {
                    this.ReceiptSignFlagField = value;
                    this.RaisePropertyChanged("ReceiptSignFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RefusedAdmitSignFlag {
            get {
                return this.RefusedAdmitSignFlagField;
            }
            set {
                if ((this.RefusedAdmitSignFlagField.Equals(value) != true)) {
                    this.RefusedAdmitSignFlagField = value;
                    this.RaisePropertyChanged("RefusedAdmitSignFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reimburse {
            get {
                return this.ReimburseField;
            }
            set {
                if ((object.ReferenceEquals(this.ReimburseField, value) != true)) {
                    this.ReimburseField = value;
                    this.RaisePropertyChanged("Reimburse");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasingOfficer {
            get {
                return this.ReleasingOfficerField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasingOfficerField, value) != true)) {
                    this.ReleasingOfficerField = value;
                    this.RaisePropertyChanged("ReleasingOfficer");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasingOfficerName {
            get {
                return this.ReleasingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasingOfficerNameField, value) != true)) {
                    this.ReleasingOfficerNameField = value;
                    this.RaisePropertyChanged("ReleasingOfficerName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchingOfficerDepartment {
            get {
                return this.SearchingOfficerDepartmentField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchingOfficerDepartmentField, value) != true)) {
                    this.SearchingOfficerDepartmentField = value;
                    this.RaisePropertyChanged("SearchingOfficerDepartment");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchingOfficerIdentification {
            get {
                return this.SearchingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchingOfficerIdentificationField, value) != true)) {
                    this.SearchingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("SearchingOfficerIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchingOfficerName {
            get {
                return this.SearchingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchingOfficerNameField, value) != true)) {
                    this.SearchingOfficerNameField = value;
                    this.RaisePropertyChanged("SearchingOfficerName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityForm {
            get {
                return this.SecurityFormField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityFormField, value) != true)) {
                    this.SecurityFormField = value;
                    this.RaisePropertyChanged("SecurityForm");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sequence {
            get {
                return this.SequenceField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceField, value) != true)) {
                    this.SequenceField = value;
                    this.RaisePropertyChanged("Sequence");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectArmedCode {
            get {
                return this.SubjectArmedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectArmedCodeField, value) != true)) {
                    this.SubjectArmedCodeField = value;
                    this.RaisePropertyChanged("SubjectArmedCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectArmedText {
            get {
                return this.SubjectArmedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectArmedTextField, value) != true)) {
                    this.SubjectArmedTextField = value;
                    this.RaisePropertyChanged("SubjectArmedText");
                }
            }
        }
        
        /// <remarks/>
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
        public System.Nullable<bool> TemporaryOutFlag {
            get {
                return this.TemporaryOutFlagField;
            }
            set {
                if ((this.TemporaryOutFlagField.Equals(value) != true)) {
                    this.TemporaryOutFlagField = value;
                    this.RaisePropertyChanged("TemporaryOutFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionNumber {
            get {
                return this.TransactionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionNumberField, value) != true)) {
                    this.TransactionNumberField = value;
                    this.RaisePropertyChanged("TransactionNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferJailIdentification {
            get {
                return this.TransferJailIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.TransferJailIdentificationField, value) != true)) {
                    this.TransferJailIdentificationField = value;
                    this.RaisePropertyChanged("TransferJailIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferState {
            get {
                return this.TransferStateField;
            }
            set {
                if ((object.ReferenceEquals(this.TransferStateField, value) != true)) {
                    this.TransferStateField = value;
                    this.RaisePropertyChanged("TransferState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrusteeFlag {
            get {
                return this.TrusteeFlagField;
            }
            set {
                if ((this.TrusteeFlagField.Equals(value) != true)) {
                    this.TrusteeFlagField = value;
                    this.RaisePropertyChanged("TrusteeFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnderInfluenceFlag {
            get {
                return this.UnderInfluenceFlagField;
            }
            set {
                if ((this.UnderInfluenceFlagField.Equals(value) != true)) {
                    this.UnderInfluenceFlagField = value;
                    this.RaisePropertyChanged("UnderInfluenceFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDispositionCode {
            get {
                return this.VehicleDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDispositionCodeField, value) != true)) {
                    this.VehicleDispositionCodeField = value;
                    this.RaisePropertyChanged("VehicleDispositionCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDispositionText {
            get {
                return this.VehicleDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDispositionTextField, value) != true)) {
                    this.VehicleDispositionTextField = value;
                    this.RaisePropertyChanged("VehicleDispositionText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementVisitLog[] VisitLog {
            get {
                return this.VisitLogField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitLogField, value) != true)) {
                    this.VisitLogField = value;
                    this.RaisePropertyChanged("VisitLog");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ConfinementWeekenderLog[] WeekenderLog {
            get {
                return this.WeekenderLogField;
            }
            set {
                if ((object.ReferenceEquals(this.WeekenderLogField, value) != true)) {
                    this.WeekenderLogField = value;
                    this.RaisePropertyChanged("WeekenderLog");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WhyInCode {
            get {
                return this.WhyInCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WhyInCodeField, value) != true)) {
                    this.WhyInCodeField = value;
                    this.RaisePropertyChanged("WhyInCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WhyInText {
            get {
                return this.WhyInTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WhyInTextField, value) != true)) {
                    this.WhyInTextField = value;
                    this.RaisePropertyChanged("WhyInText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WhyOutCode {
            get {
                return this.WhyOutCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WhyOutCodeField, value) != true)) {
                    this.WhyOutCodeField = value;
                    this.RaisePropertyChanged("WhyOutCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WhyOutText {
            get {
                return this.WhyOutTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WhyOutTextField, value) != true)) {
                    this.WhyOutTextField = value;
                    this.RaisePropertyChanged("WhyOutText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WorkReleaseFlag {
            get {
                return this.WorkReleaseFlagField;
            }
            set {
                if ((this.WorkReleaseFlagField.Equals(value) != true)) {
                    this.WorkReleaseFlagField = value;
                    this.RaisePropertyChanged("WorkReleaseFlag");
                }
            }
        }
    }
}
