namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Arrest", Namespace="http://quavevik.com/IQ/2012/8")]
    public class Arrest : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityCategoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityCategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalCaseNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdmissionOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdmissionOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Agency1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Agency2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyDivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholRelatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AllergyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestAddressSameIncidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestFileFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTransactionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestArrestee ArresteeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingAgencyJurisdictionIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingAgencyJusrisdictionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficer2IdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficer2NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestAttachment[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BailAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BloodAlcoholContentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BloodAlcoholLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondReleaseInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookingNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BureauField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CAR1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CAR2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CAR3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.AArrestCharge[] ChargesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ClearedBeforeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommunitySupervisionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConfinementLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ContinuedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestCourtInformation CourtInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateArrestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateBookedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateConfinedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCourtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateHearingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOffenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateProcessingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReleasedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSubmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeAdmissionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeArriveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysConfinedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DiabetesFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestDisposition DispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCourtCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCourtTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DoctorCareFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorCareForField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugUseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EpilepsyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FBIBCINumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FBIPelvalioResponseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerPrintOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerPrintOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FingerPrintTakenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerprintCardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerprintCheckDigitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FloridaLAFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloridaLAIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GCICCheckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HearingDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HearingTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HeartFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Henry1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Henry2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighBloodPressureFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoldingOfficerOrFacilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestInvolvedDrug[] InvolvedDrugsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestInvolvedPerson[] InvolvedPeopleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestInvolvedProperty[] InvolvedPropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestInvolvedVehicle[] InvolvedVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JailNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JailNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JuvenileDispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalTrackNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestLocation LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogBookNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MadeOnCallFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MagisterialDistrictAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MagisterialDistrictNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MagistrateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MentalHealthFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MentalIllFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> MirandaTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MirandaWitnessedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MoreInRemarksFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MultipleClearanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MultipleSumsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NCICCheckFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestNarrative[] NarrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotMultipleSumsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberTakenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseReportNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Officer3TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentification2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentification3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentification4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerName2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerName3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerName4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OfficerWitnessedCrime2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OfficerWitnessedCrimeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OnViewFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatorNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestParentAddress1 ParentAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestParentAddress2 ParentAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentPhone1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentPhone2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParentsNotifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phone1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhotoIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhotographsTakenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessingDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessingTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyReceiptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Relationship1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Relationship2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToAgencyOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidenceTractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SHOCAPPointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SROFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SentToDAFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Shift1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Shift2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SignAffiantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SocialServicesFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateControlNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubstanceTestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SummonsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisorApprovalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TeenCourtFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> TotalCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransferField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransferReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransportedByOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransportedOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnderInfluenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantOriginatedByField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalCaseNumber {
            get {
                return this.AdditionalCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalCaseNumberField, value) != true)) {
                    this.AdditionalCaseNumberField = value;
                    this.RaisePropertyChanged("AdditionalCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalCaseNumber2 {
            get {
                return this.AdditionalCaseNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalCaseNumber2Field, value) != true)) {
                    this.AdditionalCaseNumber2Field = value;
                    this.RaisePropertyChanged("AdditionalCaseNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdmissionOfficerIdentification {
            get {
                return this.AdmissionOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.AdmissionOfficerIdentificationField, value) != true)) {
                    this.AdmissionOfficerIdentificationField = value;
                    this.RaisePropertyChanged("AdmissionOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdmissionOfficerName {
            get {
                return this.AdmissionOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AdmissionOfficerNameField, value) != true)) {
                    this.AdmissionOfficerNameField = value;
                    this.RaisePropertyChanged("AdmissionOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Agency1 {
            get {
                return this.Agency1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Agency1Field, value) != true)) {
                    this.Agency1Field = value;
                    this.RaisePropertyChanged("Agency1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Agency2 {
            get {
                return this.Agency2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Agency2Field, value) != true)) {
                    this.Agency2Field = value;
                    this.RaisePropertyChanged("Agency2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyDivision {
            get {
                return this.AgencyDivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyDivisionField, value) != true)) {
                    this.AgencyDivisionField = value;
                    this.RaisePropertyChanged("AgencyDivision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholRelated {
            get {
                return this.AlcoholRelatedField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholRelatedField, value) != true)) {
                    this.AlcoholRelatedField = value;
                    this.RaisePropertyChanged("AlcoholRelated");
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
        public string Allergy {
            get {
                return this.AllergyField;
            }
            set {
                if ((object.ReferenceEquals(this.AllergyField, value) != true)) {
                    this.AllergyField = value;
                    this.RaisePropertyChanged("Allergy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovingOfficerIdentification {
            get {
                return this.ApprovingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ApprovingOfficerIdentificationField, value) != true)) {
                    this.ApprovingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ApprovingOfficerIdentification");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArrestAddressSameIncident {
            get {
                return this.ArrestAddressSameIncidentField;
            }
            set {
                if ((this.ArrestAddressSameIncidentField.Equals(value) != true)) {
                    this.ArrestAddressSameIncidentField = value;
                    this.RaisePropertyChanged("ArrestAddressSameIncident");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArrestFileFlag {
            get {
                return this.ArrestFileFlagField;
            }
            set {
                if ((this.ArrestFileFlagField.Equals(value) != true)) {
                    this.ArrestFileFlagField = value;
                    this.RaisePropertyChanged("ArrestFileFlag");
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
        public string ArrestTransactionNumber {
            get {
                return this.ArrestTransactionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestTransactionNumberField, value) != true)) {
                    this.ArrestTransactionNumberField = value;
                    this.RaisePropertyChanged("ArrestTransactionNumber");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestArrestee Arrestee {
            get {
                return this.ArresteeField;
            }
            set {
                if ((object.ReferenceEquals(this.ArresteeField, value) != true)) {
                    this.ArresteeField = value;
                    this.RaisePropertyChanged("Arrestee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestingAgencyJurisdictionIdentification {
            get {
                return this.ArrestingAgencyJurisdictionIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestingAgencyJurisdictionIdentificationField, value) != true)) {
                    this.ArrestingAgencyJurisdictionIdentificationField = value;
                    this.RaisePropertyChanged("ArrestingAgencyJurisdictionIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestingAgencyJusrisdictionName {
            get {
                return this.ArrestingAgencyJusrisdictionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestingAgencyJusrisdictionNameField, value) != true)) {
                    this.ArrestingAgencyJusrisdictionNameField = value;
                    this.RaisePropertyChanged("ArrestingAgencyJusrisdictionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficer2Identification {
            get {
                return this.AssistingOfficer2IdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficer2IdentificationField, value) != true)) {
                    this.AssistingOfficer2IdentificationField = value;
                    this.RaisePropertyChanged("AssistingOfficer2Identification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficer2Name {
            get {
                return this.AssistingOfficer2NameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficer2NameField, value) != true)) {
                    this.AssistingOfficer2NameField = value;
                    this.RaisePropertyChanged("AssistingOfficer2Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficerIdentification {
            get {
                return this.AssistingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficerIdentificationField, value) != true)) {
                    this.AssistingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("AssistingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficerName {
            get {
                return this.AssistingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficerNameField, value) != true)) {
                    this.AssistingOfficerNameField = value;
                    this.RaisePropertyChanged("AssistingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestAttachment[] Attachments {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> BailAmount {
            get {
                return this.BailAmountField;
            }
            set {
                if ((this.BailAmountField.Equals(value) != true)) {
                    this.BailAmountField = value;
                    this.RaisePropertyChanged("BailAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BloodAlcoholContentTime {
            get {
                return this.BloodAlcoholContentTimeField;
            }
            set {
                if ((this.BloodAlcoholContentTimeField.Equals(value) != true)) {
                    this.BloodAlcoholContentTimeField = value;
                    this.RaisePropertyChanged("BloodAlcoholContentTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BloodAlcoholLevel {
            get {
                return this.BloodAlcoholLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.BloodAlcoholLevelField, value) != true)) {
                    this.BloodAlcoholLevelField = value;
                    this.RaisePropertyChanged("BloodAlcoholLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondReleaseInformation {
            get {
                return this.BondReleaseInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.BondReleaseInformationField, value) != true)) {
                    this.BondReleaseInformationField = value;
                    this.RaisePropertyChanged("BondReleaseInformation");
                }
            }
        }
        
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
        public string CAR1 {
            get {
                return this.CAR1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CAR1Field, value) != true)) {
                    this.CAR1Field = value;
                    this.RaisePropertyChanged("CAR1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAR2 {
            get {
                return this.CAR2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CAR2Field, value) != true)) {
                    this.CAR2Field = value;
                    this.RaisePropertyChanged("CAR2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAR3 {
            get {
                return this.CAR3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CAR3Field, value) != true)) {
                    this.CAR3Field = value;
                    this.RaisePropertyChanged("CAR3");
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
        public string CaseStatusCode1 {
            get {
                return this.CaseStatusCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStatusCode1Field, value) != true)) {
                    this.CaseStatusCode1Field = value;
                    this.RaisePropertyChanged("CaseStatusCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellLocation {
            get {
                return this.CellLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CellLocationField, value) != true)) {
                    this.CellLocationField = value;
                    this.RaisePropertyChanged("CellLocation");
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
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.AArrestCharge[] Charges {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationFlag {
            get {
                return this.CitationFlagField;
            }
            set {
                if ((this.CitationFlagField.Equals(value) != true)) {
                    this.CitationFlagField = value;
                    this.RaisePropertyChanged("CitationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ClearedBeforeFlag {
            get {
                return this.ClearedBeforeFlagField;
            }
            set {
                if ((this.ClearedBeforeFlagField.Equals(value) != true)) {
                    this.ClearedBeforeFlagField = value;
                    this.RaisePropertyChanged("ClearedBeforeFlag");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfinementLocation {
            get {
                return this.ConfinementLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfinementLocationField, value) != true)) {
                    this.ConfinementLocationField = value;
                    this.RaisePropertyChanged("ConfinementLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued {
            get {
                return this.ContinuedField;
            }
            set {
                if ((this.ContinuedField.Equals(value) != true)) {
                    this.ContinuedField = value;
                    this.RaisePropertyChanged("Continued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestCourtInformation CourtInformation {
            get {
                return this.CourtInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtInformationField, value) != true)) {
                    this.CourtInformationField = value;
                    this.RaisePropertyChanged("CourtInformation");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateBooked {
            get {
                return this.DateBookedField;
            }
            set {
                if ((object.ReferenceEquals(this.DateBookedField, value) != true)) {
                    this.DateBookedField = value;
                    this.RaisePropertyChanged("DateBooked");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateHearing {
            get {
                return this.DateHearingField;
            }
            set {
                if ((this.DateHearingField.Equals(value) != true)) {
                    this.DateHearingField = value;
                    this.RaisePropertyChanged("DateHearing");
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
        public System.Nullable<System.DateTime> DateOffense {
            get {
                return this.DateOffenseField;
            }
            set {
                if ((this.DateOffenseField.Equals(value) != true)) {
                    this.DateOffenseField = value;
                    this.RaisePropertyChanged("DateOffense");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateProcessing {
            get {
                return this.DateProcessingField;
            }
            set {
                if ((this.DateProcessingField.Equals(value) != true)) {
                    this.DateProcessingField = value;
                    this.RaisePropertyChanged("DateProcessing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReceived {
            get {
                return this.DateReceivedField;
            }
            set {
                if ((this.DateReceivedField.Equals(value) != true)) {
                    this.DateReceivedField = value;
                    this.RaisePropertyChanged("DateReceived");
                }
            }
        }
        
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
        public System.Nullable<System.DateTime> DateSubmitted {
            get {
                return this.DateSubmittedField;
            }
            set {
                if ((this.DateSubmittedField.Equals(value) != true)) {
                    this.DateSubmittedField = value;
                    this.RaisePropertyChanged("DateSubmitted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeAdmission {
            get {
                return this.DateTimeAdmissionField;
            }
            set {
                if ((this.DateTimeAdmissionField.Equals(value) != true)) {
                    this.DateTimeAdmissionField = value;
                    this.RaisePropertyChanged("DateTimeAdmission");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeArrive {
            get {
                return this.DateTimeArriveField;
            }
            set {
                if ((this.DateTimeArriveField.Equals(value) != true)) {
                    this.DateTimeArriveField = value;
                    this.RaisePropertyChanged("DateTimeArrive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeek {
            get {
                return this.DayOfWeekField;
            }
            set {
                if ((object.ReferenceEquals(this.DayOfWeekField, value) != true)) {
                    this.DayOfWeekField = value;
                    this.RaisePropertyChanged("DayOfWeek");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DaysConfined {
            get {
                return this.DaysConfinedField;
            }
            set {
                if ((object.ReferenceEquals(this.DaysConfinedField, value) != true)) {
                    this.DaysConfinedField = value;
                    this.RaisePropertyChanged("DaysConfined");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DiabetesFlag {
            get {
                return this.DiabetesFlagField;
            }
            set {
                if ((this.DiabetesFlagField.Equals(value) != true)) {
                    this.DiabetesFlagField = value;
                    this.RaisePropertyChanged("DiabetesFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestDisposition Disposition {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCity {
            get {
                return this.DispositionCityField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCityField, value) != true)) {
                    this.DispositionCityField = value;
                    this.RaisePropertyChanged("DispositionCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCourtCode {
            get {
                return this.DispositionCourtCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCourtCodeField, value) != true)) {
                    this.DispositionCourtCodeField = value;
                    this.RaisePropertyChanged("DispositionCourtCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCourtText {
            get {
                return this.DispositionCourtTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCourtTextField, value) != true)) {
                    this.DispositionCourtTextField = value;
                    this.RaisePropertyChanged("DispositionCourtText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DoctorCareFlag {
            get {
                return this.DoctorCareFlagField;
            }
            set {
                if ((this.DoctorCareFlagField.Equals(value) != true)) {
                    this.DoctorCareFlagField = value;
                    this.RaisePropertyChanged("DoctorCareFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorCareFor {
            get {
                return this.DoctorCareForField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorCareForField, value) != true)) {
                    this.DoctorCareForField = value;
                    this.RaisePropertyChanged("DoctorCareFor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode1 {
            get {
                return this.DrugCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode1Field, value) != true)) {
                    this.DrugCode1Field = value;
                    this.RaisePropertyChanged("DrugCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode2 {
            get {
                return this.DrugCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode2Field, value) != true)) {
                    this.DrugCode2Field = value;
                    this.RaisePropertyChanged("DrugCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode3 {
            get {
                return this.DrugCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode3Field, value) != true)) {
                    this.DrugCode3Field = value;
                    this.RaisePropertyChanged("DrugCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode4 {
            get {
                return this.DrugCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode4Field, value) != true)) {
                    this.DrugCode4Field = value;
                    this.RaisePropertyChanged("DrugCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode5 {
            get {
                return this.DrugCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode5Field, value) != true)) {
                    this.DrugCode5Field = value;
                    this.RaisePropertyChanged("DrugCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode6 {
            get {
                return this.DrugCode6Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode6Field, value) != true)) {
                    this.DrugCode6Field = value;
                    this.RaisePropertyChanged("DrugCode6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode7 {
            get {
                return this.DrugCode7Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode7Field, value) != true)) {
                    this.DrugCode7Field = value;
                    this.RaisePropertyChanged("DrugCode7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode8 {
            get {
                return this.DrugCode8Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode8Field, value) != true)) {
                    this.DrugCode8Field = value;
                    this.RaisePropertyChanged("DrugCode8");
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
        public System.Nullable<bool> EpilepsyFlag {
            get {
                return this.EpilepsyFlagField;
            }
            set {
                if ((this.EpilepsyFlagField.Equals(value) != true)) {
                    this.EpilepsyFlagField = value;
                    this.RaisePropertyChanged("EpilepsyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FBIBCINumber {
            get {
                return this.FBIBCINumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FBIBCINumberField, value) != true)) {
                    this.FBIBCINumberField = value;
                    this.RaisePropertyChanged("FBIBCINumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FBIPelvalioResponseFlag {
            get {
                return this.FBIPelvalioResponseFlagField;
            }
            set {
                if ((this.FBIPelvalioResponseFlagField.Equals(value) != true)) {
                    this.FBIPelvalioResponseFlagField = value;
                    this.RaisePropertyChanged("FBIPelvalioResponseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileNumber {
            get {
                return this.FileNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNumberField, value) != true)) {
                    this.FileNumberField = value;
                    this.RaisePropertyChanged("FileNumber");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FingerPrintTakenFlag {
            get {
                return this.FingerPrintTakenFlagField;
            }
            set {
                if ((this.FingerPrintTakenFlagField.Equals(value) != true)) {
                    this.FingerPrintTakenFlagField = value;
                    this.RaisePropertyChanged("FingerPrintTakenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerprintCardNumber {
            get {
                return this.FingerprintCardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerprintCardNumberField, value) != true)) {
                    this.FingerprintCardNumberField = value;
                    this.RaisePropertyChanged("FingerprintCardNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerprintCheckDigit {
            get {
                return this.FingerprintCheckDigitField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerprintCheckDigitField, value) != true)) {
                    this.FingerprintCheckDigitField = value;
                    this.RaisePropertyChanged("FingerprintCheckDigit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FloridaLAFlag {
            get {
                return this.FloridaLAFlagField;
            }
            set {
                if ((this.FloridaLAFlagField.Equals(value) != true)) {
                    this.FloridaLAFlagField = value;
                    this.RaisePropertyChanged("FloridaLAFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloridaLAIdentificationNumber {
            get {
                return this.FloridaLAIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FloridaLAIdentificationNumberField, value) != true)) {
                    this.FloridaLAIdentificationNumberField = value;
                    this.RaisePropertyChanged("FloridaLAIdentificationNumber");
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
        public string FormSequenceNumber {
            get {
                return this.FormSequenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FormSequenceNumberField, value) != true)) {
                    this.FormSequenceNumberField = value;
                    this.RaisePropertyChanged("FormSequenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GCICCheck {
            get {
                return this.GCICCheckField;
            }
            set {
                if ((object.ReferenceEquals(this.GCICCheckField, value) != true)) {
                    this.GCICCheckField = value;
                    this.RaisePropertyChanged("GCICCheck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HearingDay {
            get {
                return this.HearingDayField;
            }
            set {
                if ((object.ReferenceEquals(this.HearingDayField, value) != true)) {
                    this.HearingDayField = value;
                    this.RaisePropertyChanged("HearingDay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HearingTime {
            get {
                return this.HearingTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.HearingTimeField, value) != true)) {
                    this.HearingTimeField = value;
                    this.RaisePropertyChanged("HearingTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HeartFlag {
            get {
                return this.HeartFlagField;
            }
            set {
                if ((this.HeartFlagField.Equals(value) != true)) {
                    this.HeartFlagField = value;
                    this.RaisePropertyChanged("HeartFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Henry1 {
            get {
                return this.Henry1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Henry1Field, value) != true)) {
                    this.Henry1Field = value;
                    this.RaisePropertyChanged("Henry1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Henry2 {
            get {
                return this.Henry2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Henry2Field, value) != true)) {
                    this.Henry2Field = value;
                    this.RaisePropertyChanged("Henry2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighBloodPressureFlag {
            get {
                return this.HighBloodPressureFlagField;
            }
            set {
                if ((this.HighBloodPressureFlagField.Equals(value) != true)) {
                    this.HighBloodPressureFlagField = value;
                    this.RaisePropertyChanged("HighBloodPressureFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoldingOfficerOrFacility {
            get {
                return this.HoldingOfficerOrFacilityField;
            }
            set {
                if ((object.ReferenceEquals(this.HoldingOfficerOrFacilityField, value) != true)) {
                    this.HoldingOfficerOrFacilityField = value;
                    this.RaisePropertyChanged("HoldingOfficerOrFacility");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorIdentification {
            get {
                return this.InvestigatorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatorIdentificationField, value) != true)) {
                    this.InvestigatorIdentificationField = value;
                    this.RaisePropertyChanged("InvestigatorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestInvolvedDrug[] InvolvedDrugs {
            get {
                return this.InvolvedDrugsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedDrugsField, value) != true)) {
                    this.InvolvedDrugsField = value;
                    this.RaisePropertyChanged("InvolvedDrugs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestInvolvedPerson[] InvolvedPeople {
            get {
                return this.InvolvedPeopleField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedPeopleField, value) != true)) {
                    this.InvolvedPeopleField = value;
                    this.RaisePropertyChanged("InvolvedPeople");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestInvolvedProperty[] InvolvedProperty {
            get {
                return this.InvolvedPropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedPropertyField, value) != true)) {
                    this.InvolvedPropertyField = value;
                    this.RaisePropertyChanged("InvolvedProperty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestInvolvedVehicle[] InvolvedVehicles {
            get {
                return this.InvolvedVehiclesField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedVehiclesField, value) != true)) {
                    this.InvolvedVehiclesField = value;
                    this.RaisePropertyChanged("InvolvedVehicles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JailName {
            get {
                return this.JailNameField;
            }
            set {
                if ((object.ReferenceEquals(this.JailNameField, value) != true)) {
                    this.JailNameField = value;
                    this.RaisePropertyChanged("JailName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JailNumber {
            get {
                return this.JailNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.JailNumberField, value) != true)) {
                    this.JailNumberField = value;
                    this.RaisePropertyChanged("JailNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JuvenileDisposition {
            get {
                return this.JuvenileDispositionField;
            }
            set {
                if ((object.ReferenceEquals(this.JuvenileDispositionField, value) != true)) {
                    this.JuvenileDispositionField = value;
                    this.RaisePropertyChanged("JuvenileDisposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalTrackNumber {
            get {
                return this.LocalTrackNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalTrackNumberField, value) != true)) {
                    this.LocalTrackNumberField = value;
                    this.RaisePropertyChanged("LocalTrackNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestLocation Location {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogBookNumber {
            get {
                return this.LogBookNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LogBookNumberField, value) != true)) {
                    this.LogBookNumberField = value;
                    this.RaisePropertyChanged("LogBookNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MadeOnCallFlag {
            get {
                return this.MadeOnCallFlagField;
            }
            set {
                if ((this.MadeOnCallFlagField.Equals(value) != true)) {
                    this.MadeOnCallFlagField = value;
                    this.RaisePropertyChanged("MadeOnCallFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MagisterialDistrictAddress {
            get {
                return this.MagisterialDistrictAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.MagisterialDistrictAddressField, value) != true)) {
                    this.MagisterialDistrictAddressField = value;
                    this.RaisePropertyChanged("MagisterialDistrictAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MagisterialDistrictNumber {
            get {
                return this.MagisterialDistrictNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MagisterialDistrictNumberField, value) != true)) {
                    this.MagisterialDistrictNumberField = value;
                    this.RaisePropertyChanged("MagisterialDistrictNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Magistrate {
            get {
                return this.MagistrateField;
            }
            set {
                if ((object.ReferenceEquals(this.MagistrateField, value) != true)) {
                    this.MagistrateField = value;
                    this.RaisePropertyChanged("Magistrate");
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
        public System.Nullable<bool> MentalHealthFlag {
            get {
                return this.MentalHealthFlagField;
            }
            set {
                if ((this.MentalHealthFlagField.Equals(value) != true)) {
                    this.MentalHealthFlagField = value;
                    this.RaisePropertyChanged("MentalHealthFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MentalIllFlag {
            get {
                return this.MentalIllFlagField;
            }
            set {
                if ((this.MentalIllFlagField.Equals(value) != true)) {
                    this.MentalIllFlagField = value;
                    this.RaisePropertyChanged("MentalIllFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> MirandaTime {
            get {
                return this.MirandaTimeField;
            }
            set {
                if ((this.MirandaTimeField.Equals(value) != true)) {
                    this.MirandaTimeField = value;
                    this.RaisePropertyChanged("MirandaTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MirandaWitnessedBy {
            get {
                return this.MirandaWitnessedByField;
            }
            set {
                if ((object.ReferenceEquals(this.MirandaWitnessedByField, value) != true)) {
                    this.MirandaWitnessedByField = value;
                    this.RaisePropertyChanged("MirandaWitnessedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MoreInRemarksFlag {
            get {
                return this.MoreInRemarksFlagField;
            }
            set {
                if ((this.MoreInRemarksFlagField.Equals(value) != true)) {
                    this.MoreInRemarksFlagField = value;
                    this.RaisePropertyChanged("MoreInRemarksFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MultipleClearance {
            get {
                return this.MultipleClearanceField;
            }
            set {
                if ((object.ReferenceEquals(this.MultipleClearanceField, value) != true)) {
                    this.MultipleClearanceField = value;
                    this.RaisePropertyChanged("MultipleClearance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MultipleSumsFlag {
            get {
                return this.MultipleSumsFlagField;
            }
            set {
                if ((this.MultipleSumsFlagField.Equals(value) != true)) {
                    this.MultipleSumsFlagField = value;
                    this.RaisePropertyChanged("MultipleSumsFlag");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICID {
            get {
                return this.NCICIDField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICIDField, value) != true)) {
                    this.NCICIDField = value;
                    this.RaisePropertyChanged("NCICID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestNarrative[] Narratives {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotMultipleSumsFlag {
            get {
                return this.NotMultipleSumsFlagField;
            }
            set {
                if ((this.NotMultipleSumsFlagField.Equals(value) != true)) {
                    this.NotMultipleSumsFlagField = value;
                    this.RaisePropertyChanged("NotMultipleSumsFlag");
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
        public string OffenseReportNumber {
            get {
                return this.OffenseReportNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseReportNumberField, value) != true)) {
                    this.OffenseReportNumberField = value;
                    this.RaisePropertyChanged("OffenseReportNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Officer3Text {
            get {
                return this.Officer3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Officer3TextField, value) != true)) {
                    this.Officer3TextField = value;
                    this.RaisePropertyChanged("Officer3Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerAssigned {
            get {
                return this.OfficerAssignedField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerAssignedField, value) != true)) {
                    this.OfficerAssignedField = value;
                    this.RaisePropertyChanged("OfficerAssigned");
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
        public string OfficerIdentification2 {
            get {
                return this.OfficerIdentification2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdentification2Field, value) != true)) {
                    this.OfficerIdentification2Field = value;
                    this.RaisePropertyChanged("OfficerIdentification2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerIdentification3 {
            get {
                return this.OfficerIdentification3Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdentification3Field, value) != true)) {
                    this.OfficerIdentification3Field = value;
                    this.RaisePropertyChanged("OfficerIdentification3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerIdentification4 {
            get {
                return this.OfficerIdentification4Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdentification4Field, value) != true)) {
                    this.OfficerIdentification4Field = value;
                    this.RaisePropertyChanged("OfficerIdentification4");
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
        public string OfficerName2 {
            get {
                return this.OfficerName2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerName2Field, value) != true)) {
                    this.OfficerName2Field = value;
                    this.RaisePropertyChanged("OfficerName2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerName3 {
            get {
                return this.OfficerName3Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerName3Field, value) != true)) {
                    this.OfficerName3Field = value;
                    this.RaisePropertyChanged("OfficerName3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerName4 {
            get {
                return this.OfficerName4Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerName4Field, value) != true)) {
                    this.OfficerName4Field = value;
                    this.RaisePropertyChanged("OfficerName4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerText {
            get {
                return this.OfficerTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerTextField, value) != true)) {
                    this.OfficerTextField = value;
                    this.RaisePropertyChanged("OfficerText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerText2 {
            get {
                return this.OfficerText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerText2Field, value) != true)) {
                    this.OfficerText2Field = value;
                    this.RaisePropertyChanged("OfficerText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerText3 {
            get {
                return this.OfficerText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerText3Field, value) != true)) {
                    this.OfficerText3Field = value;
                    this.RaisePropertyChanged("OfficerText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerText4 {
            get {
                return this.OfficerText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerText4Field, value) != true)) {
                    this.OfficerText4Field = value;
                    this.RaisePropertyChanged("OfficerText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OfficerWitnessedCrime2Flag {
            get {
                return this.OfficerWitnessedCrime2FlagField;
            }
            set {
                if ((this.OfficerWitnessedCrime2FlagField.Equals(value) != true)) {
                    this.OfficerWitnessedCrime2FlagField = value;
                    this.RaisePropertyChanged("OfficerWitnessedCrime2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OfficerWitnessedCrimeFlag {
            get {
                return this.OfficerWitnessedCrimeFlagField;
            }
            set {
                if ((this.OfficerWitnessedCrimeFlagField.Equals(value) != true)) {
                    this.OfficerWitnessedCrimeFlagField = value;
                    this.RaisePropertyChanged("OfficerWitnessedCrimeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OnViewFlag {
            get {
                return this.OnViewFlagField;
            }
            set {
                if ((this.OnViewFlagField.Equals(value) != true)) {
                    this.OnViewFlagField = value;
                    this.RaisePropertyChanged("OnViewFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorNumber {
            get {
                return this.OperatorNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OperatorNumberField, value) != true)) {
                    this.OperatorNumberField = value;
                    this.RaisePropertyChanged("OperatorNumber");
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
        public System.Nullable<bool> OtherFlag {
            get {
                return this.OtherFlagField;
            }
            set {
                if ((this.OtherFlagField.Equals(value) != true)) {
                    this.OtherFlagField = value;
                    this.RaisePropertyChanged("OtherFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestParentAddress1 ParentAddress1 {
            get {
                return this.ParentAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ParentAddress1Field, value) != true)) {
                    this.ParentAddress1Field = value;
                    this.RaisePropertyChanged("ParentAddress1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ArrestParentAddress2 ParentAddress2 {
            get {
                return this.ParentAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ParentAddress2Field, value) != true)) {
                    this.ParentAddress2Field = value;
                    this.RaisePropertyChanged("ParentAddress2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentPhone1 {
            get {
                return this.ParentPhone1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ParentPhone1Field, value) != true)) {
                    this.ParentPhone1Field = value;
                    this.RaisePropertyChanged("ParentPhone1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentPhone2 {
            get {
                return this.ParentPhone2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ParentPhone2Field, value) != true)) {
                    this.ParentPhone2Field = value;
                    this.RaisePropertyChanged("ParentPhone2");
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
        public string Phone1 {
            get {
                return this.Phone1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Phone1Field, value) != true)) {
                    this.Phone1Field = value;
                    this.RaisePropertyChanged("Phone1");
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
        public string ProcessingDay {
            get {
                return this.ProcessingDayField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessingDayField, value) != true)) {
                    this.ProcessingDayField = value;
                    this.RaisePropertyChanged("ProcessingDay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessingTime {
            get {
                return this.ProcessingTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessingTimeField, value) != true)) {
                    this.ProcessingTimeField = value;
                    this.RaisePropertyChanged("ProcessingTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyOfficerIdentification {
            get {
                return this.PropertyOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyOfficerIdentificationField, value) != true)) {
                    this.PropertyOfficerIdentificationField = value;
                    this.RaisePropertyChanged("PropertyOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyOfficerName {
            get {
                return this.PropertyOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyOfficerNameField, value) != true)) {
                    this.PropertyOfficerNameField = value;
                    this.RaisePropertyChanged("PropertyOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyReceipt {
            get {
                return this.PropertyReceiptField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyReceiptField, value) != true)) {
                    this.PropertyReceiptField = value;
                    this.RaisePropertyChanged("PropertyReceipt");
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
        public string Reason {
            get {
                return this.ReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonField, value) != true)) {
                    this.ReasonField = value;
                    this.RaisePropertyChanged("Reason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Relationship1 {
            get {
                return this.Relationship1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Relationship1Field, value) != true)) {
                    this.Relationship1Field = value;
                    this.RaisePropertyChanged("Relationship1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Relationship2 {
            get {
                return this.Relationship2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Relationship2Field, value) != true)) {
                    this.Relationship2Field = value;
                    this.RaisePropertyChanged("Relationship2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedToAgency {
            get {
                return this.ReleasedToAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedToAgencyField, value) != true)) {
                    this.ReleasedToAgencyField = value;
                    this.RaisePropertyChanged("ReleasedToAgency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedToAgencyOfficerIdentification {
            get {
                return this.ReleasedToAgencyOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedToAgencyOfficerIdentificationField, value) != true)) {
                    this.ReleasedToAgencyOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ReleasedToAgencyOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasingOfficerIdentification {
            get {
                return this.ReleasingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasingOfficerIdentificationField, value) != true)) {
                    this.ReleasingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ReleasingOfficerIdentification");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingOfficerIdentification {
            get {
                return this.ReportingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingOfficerIdentificationField, value) != true)) {
                    this.ReportingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ReportingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingOfficerName {
            get {
                return this.ReportingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingOfficerNameField, value) != true)) {
                    this.ReportingOfficerNameField = value;
                    this.RaisePropertyChanged("ReportingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResidenceTract {
            get {
                return this.ResidenceTractField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidenceTractField, value) != true)) {
                    this.ResidenceTractField = value;
                    this.RaisePropertyChanged("ResidenceTract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SHOCAPPoint {
            get {
                return this.SHOCAPPointField;
            }
            set {
                if ((this.SHOCAPPointField.Equals(value) != true)) {
                    this.SHOCAPPointField = value;
                    this.RaisePropertyChanged("SHOCAPPoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SROFlag {
            get {
                return this.SROFlagField;
            }
            set {
                if ((this.SROFlagField.Equals(value) != true)) {
                    this.SROFlagField = value;
                    this.RaisePropertyChanged("SROFlag");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SentToDAFlag {
            get {
                return this.SentToDAFlagField;
            }
            set {
                if ((this.SentToDAFlagField.Equals(value) != true)) {
                    this.SentToDAFlagField = value;
                    this.RaisePropertyChanged("SentToDAFlag");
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
        public string Shift1 {
            get {
                return this.Shift1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Shift1Field, value) != true)) {
                    this.Shift1Field = value;
                    this.RaisePropertyChanged("Shift1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shift2 {
            get {
                return this.Shift2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Shift2Field, value) != true)) {
                    this.Shift2Field = value;
                    this.RaisePropertyChanged("Shift2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignAffiant {
            get {
                return this.SignAffiantField;
            }
            set {
                if ((object.ReferenceEquals(this.SignAffiantField, value) != true)) {
                    this.SignAffiantField = value;
                    this.RaisePropertyChanged("SignAffiant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SocialServicesFlag {
            get {
                return this.SocialServicesFlagField;
            }
            set {
                if ((this.SocialServicesFlagField.Equals(value) != true)) {
                    this.SocialServicesFlagField = value;
                    this.RaisePropertyChanged("SocialServicesFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateControlNumber {
            get {
                return this.StateControlNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StateControlNumberField, value) != true)) {
                    this.StateControlNumberField = value;
                    this.RaisePropertyChanged("StateControlNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusCode {
            get {
                return this.StatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusCodeField, value) != true)) {
                    this.StatusCodeField = value;
                    this.RaisePropertyChanged("StatusCode");
                }
            }
        }
        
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
        public System.Nullable<bool> SummonsFlag {
            get {
                return this.SummonsFlagField;
            }
            set {
                if ((this.SummonsFlagField.Equals(value) != true)) {
                    this.SummonsFlagField = value;
                    this.RaisePropertyChanged("SummonsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisorApproval {
            get {
                return this.SupervisorApprovalField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorApprovalField, value) != true)) {
                    this.SupervisorApprovalField = value;
                    this.RaisePropertyChanged("SupervisorApproval");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisorIdentification {
            get {
                return this.SupervisorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorIdentificationField, value) != true)) {
                    this.SupervisorIdentificationField = value;
                    this.RaisePropertyChanged("SupervisorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TeenCourtFlag {
            get {
                return this.TeenCourtFlagField;
            }
            set {
                if ((this.TeenCourtFlagField.Equals(value) != true)) {
                    this.TeenCourtFlagField = value;
                    this.RaisePropertyChanged("TeenCourtFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> TotalCash {
            get {
                return this.TotalCashField;
            }
            set {
                if ((this.TotalCashField.Equals(value) != true)) {
                    this.TotalCashField = value;
                    this.RaisePropertyChanged("TotalCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Transfer {
            get {
                return this.TransferField;
            }
            set {
                if ((object.ReferenceEquals(this.TransferField, value) != true)) {
                    this.TransferField = value;
                    this.RaisePropertyChanged("Transfer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferReason {
            get {
                return this.TransferReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.TransferReasonField, value) != true)) {
                    this.TransferReasonField = value;
                    this.RaisePropertyChanged("TransferReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportedByOfficerIdentification {
            get {
                return this.TransportedByOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportedByOfficerIdentificationField, value) != true)) {
                    this.TransportedByOfficerIdentificationField = value;
                    this.RaisePropertyChanged("TransportedByOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportedOfficerName {
            get {
                return this.TransportedOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportedOfficerNameField, value) != true)) {
                    this.TransportedOfficerNameField = value;
                    this.RaisePropertyChanged("TransportedOfficerName");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitNumberText {
            get {
                return this.UnitNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitNumberTextField, value) != true)) {
                    this.UnitNumberTextField = value;
                    this.RaisePropertyChanged("UnitNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantNumber {
            get {
                return this.WarrantNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantNumberField, value) != true)) {
                    this.WarrantNumberField = value;
                    this.RaisePropertyChanged("WarrantNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantOriginatedBy {
            get {
                return this.WarrantOriginatedByField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantOriginatedByField, value) != true)) {
                    this.WarrantOriginatedByField = value;
                    this.RaisePropertyChanged("WarrantOriginatedBy");
                }
            }
        }
    }
}
