namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrestCharge", Namespace="http://quavevik.example/IQ/2012/8")]
    public class ArrestCharge : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestAgencyJurisdictionIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestAgencyJurisdictionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestChargeLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestedNearSceneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AssessedFineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BailAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BlanketBondField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BondAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BondHearingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CJISNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ChargeCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeReducedToCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeReducedToTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CompletedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CourtCostsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtDocketField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrestChargeCourtInformation CourtInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalActivity1CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalActivity1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalActivity2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalActivity2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalActivity3CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalActivity3TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyChargeLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustodyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateBondReturnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCourtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDispositionEnteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateExpectedSentenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInitialConfinedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOffenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePleaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReturnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSentenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeRelatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeSummonsIssuedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateWarrantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateWarrantIssueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DaysSentencedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysServedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrestChargeDisposition DispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCourtCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCourtTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionSourceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DomesticViolenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FelonyorMisdemeanorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FileDirectFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> FineAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerprintDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerprintDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GangGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GangNotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GangRelatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeneralStatuteCitationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodTimeDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HierarchyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HoldForAgencyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowPrisonerReleasedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IssuingCountyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LarcenyTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LawEnforcementDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LawEnforcementDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LevelDegreeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LevelDegreeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LocCapiasFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LocalWarrantsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationSummonsIssuedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiscellaneousTrack1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiscellaneousTrack2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseCharacterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseChargedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherCapiasFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherJurisdictionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherWarrantsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PaidAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PenalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PenalCodeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PleaTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreliminaryChargeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreliminaryChargeCodeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorOffensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProsecutionJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ReducedBondField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReducedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleaseCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleaseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentencedDaysRemainingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateOrderedNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UCRHierarchyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ViolaProbationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolatedStatuteJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolatedStatuteNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantSignedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestAgencyJurisdictionIdentification {
            get {
                return this.ArrestAgencyJurisdictionIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestAgencyJurisdictionIdentificationField, value) != true)) {
                    this.ArrestAgencyJurisdictionIdentificationField = value;
                    this.RaisePropertyChanged("ArrestAgencyJurisdictionIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestAgencyJurisdictionName {
            get {
                return this.ArrestAgencyJurisdictionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestAgencyJurisdictionNameField, value) != true)) {
                    this.ArrestAgencyJurisdictionNameField = value;
                    this.RaisePropertyChanged("ArrestAgencyJurisdictionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArrestChargeLink {
            get {
                return this.ArrestChargeLinkField;
            }
            set {
                if ((this.ArrestChargeLinkField.Equals(value) != true)) {
                    this.ArrestChargeLinkField = value;
                    this.RaisePropertyChanged("ArrestChargeLink");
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
        public System.Nullable<bool> ArrestedNearSceneFlag {
            get {
                return this.ArrestedNearSceneFlagField;
            }
            set {
                if ((this.ArrestedNearSceneFlagField.Equals(value) != true)) {
                    this.ArrestedNearSceneFlagField = value;
                    this.RaisePropertyChanged("ArrestedNearSceneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> AssessedFine {
            get {
                return this.AssessedFineField;
            }
            set {
                if ((this.AssessedFineField.Equals(value) != true)) {
                    this.AssessedFineField = value;
                    this.RaisePropertyChanged("AssessedFine");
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
        public System.Nullable<decimal> BlanketBond {
            get {
                return this.BlanketBondField;
            }
            set {
                if ((this.BlanketBondField.Equals(value) != true)) {
                    this.BlanketBondField = value;
                    this.RaisePropertyChanged("BlanketBond");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondAgency {
            get {
                return this.BondAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.BondAgencyField, value) != true)) {
                    this.BondAgencyField = value;
                    this.RaisePropertyChanged("BondAgency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> BondAmount {
            get {
                return this.BondAmountField;
            }
            set {
                if ((this.BondAmountField.Equals(value) != true)) {
                    this.BondAmountField = value;
                    this.RaisePropertyChanged("BondAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BondHearing {
            get {
                return this.BondHearingField;
            }
            set {
                if ((this.BondHearingField.Equals(value) != true)) {
                    this.BondHearingField = value;
                    this.RaisePropertyChanged("BondHearing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondTypeCode {
            get {
                return this.BondTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BondTypeCodeField, value) != true)) {
                    this.BondTypeCodeField = value;
                    this.RaisePropertyChanged("BondTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondTypeText {
            get {
                return this.BondTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.BondTypeTextField, value) != true)) {
                    this.BondTypeTextField = value;
                    this.RaisePropertyChanged("BondTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CJISNumber {
            get {
                return this.CJISNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CJISNumberField, value) != true)) {
                    this.CJISNumberField = value;
                    this.RaisePropertyChanged("CJISNumber");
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
        public string ChargeCode {
            get {
                return this.ChargeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeCodeField, value) != true)) {
                    this.ChargeCodeField = value;
                    this.RaisePropertyChanged("ChargeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ChargeCount {
            get {
                return this.ChargeCountField;
            }
            set {
                if ((this.ChargeCountField.Equals(value) != true)) {
                    this.ChargeCountField = value;
                    this.RaisePropertyChanged("ChargeCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeReducedToCode {
            get {
                return this.ChargeReducedToCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeReducedToCodeField, value) != true)) {
                    this.ChargeReducedToCodeField = value;
                    this.RaisePropertyChanged("ChargeReducedToCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeReducedToText {
            get {
                return this.ChargeReducedToTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeReducedToTextField, value) != true)) {
                    this.ChargeReducedToTextField = value;
                    this.RaisePropertyChanged("ChargeReducedToText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode1 {
            get {
                return this.ChargeStatusCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode1Field, value) != true)) {
                    this.ChargeStatusCode1Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode2 {
            get {
                return this.ChargeStatusCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode2Field, value) != true)) {
                    this.ChargeStatusCode2Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode3 {
            get {
                return this.ChargeStatusCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode3Field, value) != true)) {
                    this.ChargeStatusCode3Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode4 {
            get {
                return this.ChargeStatusCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode4Field, value) != true)) {
                    this.ChargeStatusCode4Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode5 {
            get {
                return this.ChargeStatusCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode5Field, value) != true)) {
                    this.ChargeStatusCode5Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText1 {
            get {
                return this.ChargeStatusText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText1Field, value) != true)) {
                    this.ChargeStatusText1Field = value;
                    this.RaisePropertyChanged("ChargeStatusText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText2 {
            get {
                return this.ChargeStatusText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText2Field, value) != true)) {
                    this.ChargeStatusText2Field = value;
                    this.RaisePropertyChanged("ChargeStatusText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText3 {
            get {
                return this.ChargeStatusText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText3Field, value) != true)) {
                    this.ChargeStatusText3Field = value;
                    this.RaisePropertyChanged("ChargeStatusText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText4 {
            get {
                return this.ChargeStatusText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText4Field, value) != true)) {
                    this.ChargeStatusText4Field = value;
                    this.RaisePropertyChanged("ChargeStatusText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText5 {
            get {
                return this.ChargeStatusText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText5Field, value) != true)) {
                    this.ChargeStatusText5Field = value;
                    this.RaisePropertyChanged("ChargeStatusText5");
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
        public string ChargeTypeCode2 {
            get {
                return this.ChargeTypeCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode2Field, value) != true)) {
                    this.ChargeTypeCode2Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeCode3 {
            get {
                return this.ChargeTypeCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode3Field, value) != true)) {
                    this.ChargeTypeCode3Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeCode4 {
            get {
                return this.ChargeTypeCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode4Field, value) != true)) {
                    this.ChargeTypeCode4Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeCode5 {
            get {
                return this.ChargeTypeCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode5Field, value) != true)) {
                    this.ChargeTypeCode5Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText2 {
            get {
                return this.ChargeTypeText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText2Field, value) != true)) {
                    this.ChargeTypeText2Field = value;
                    this.RaisePropertyChanged("ChargeTypeText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText3 {
            get {
                return this.ChargeTypeText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText3Field, value) != true)) {
                    this.ChargeTypeText3Field = value;
                    this.RaisePropertyChanged("ChargeTypeText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText4 {
            get {
                return this.ChargeTypeText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText4Field, value) != true)) {
                    this.ChargeTypeText4Field = value;
                    this.RaisePropertyChanged("ChargeTypeText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText5 {
            get {
                return this.ChargeTypeText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText5Field, value) != true)) {
                    this.ChargeTypeText5Field = value;
                    this.RaisePropertyChanged("ChargeTypeText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityCode {
            get {
                return this.CityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CityCodeField, value) != true)) {
                    this.CityCodeField = value;
                    this.RaisePropertyChanged("CityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CompletedFlag {
            get {
                return this.CompletedFlagField;
            }
            set {
                if ((this.CompletedFlagField.Equals(value) != true)) {
                    this.CompletedFlagField = value;
                    this.RaisePropertyChanged("CompletedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued1 {
            get {
                return this.Continued1Field;
            }
            set {
                if ((this.Continued1Field.Equals(value) != true)) {
                    this.Continued1Field = value;
                    this.RaisePropertyChanged("Continued1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued10 {
            get {
                return this.Continued10Field;
            }
            set {
                if ((this.Continued10Field.Equals(value) != true)) {
                    this.Continued10Field = value;
                    this.RaisePropertyChanged("Continued10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued11 {
            get {
                return this.Continued11Field;
            }
            set {
                if ((this.Continued11Field.Equals(value) != true)) {
                    this.Continued11Field = value;
                    this.RaisePropertyChanged("Continued11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued12 {
            get {
                return this.Continued12Field;
            }
            set {
                if ((this.Continued12Field.Equals(value) != true)) {
                    this.Continued12Field = value;
                    this.RaisePropertyChanged("Continued12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued2 {
            get {
                return this.Continued2Field;
            }
            set {
                if ((this.Continued2Field.Equals(value) != true)) {
                    this.Continued2Field = value;
                    this.RaisePropertyChanged("Continued2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued3 {
            get {
                return this.Continued3Field;
            }
            set {
                if ((this.Continued3Field.Equals(value) != true)) {
                    this.Continued3Field = value;
                    this.RaisePropertyChanged("Continued3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued4 {
            get {
                return this.Continued4Field;
            }
            set {
                if ((this.Continued4Field.Equals(value) != true)) {
                    this.Continued4Field = value;
                    this.RaisePropertyChanged("Continued4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued5 {
            get {
                return this.Continued5Field;
            }
            set {
                if ((this.Continued5Field.Equals(value) != true)) {
                    this.Continued5Field = value;
                    this.RaisePropertyChanged("Continued5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued6 {
            get {
                return this.Continued6Field;
            }
            set {
                if ((this.Continued6Field.Equals(value) != true)) {
                    this.Continued6Field = value;
                    this.RaisePropertyChanged("Continued6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued7 {
            get {
                return this.Continued7Field;
            }
            set {
                if ((this.Continued7Field.Equals(value) != true)) {
                    this.Continued7Field = value;
                    this.RaisePropertyChanged("Continued7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued8 {
            get {
                return this.Continued8Field;
            }
            set {
                if ((this.Continued8Field.Equals(value) != true)) {
                    this.Continued8Field = value;
                    this.RaisePropertyChanged("Continued8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued9 {
            get {
                return this.Continued9Field;
            }
            set {
                if ((this.Continued9Field.Equals(value) != true)) {
                    this.Continued9Field = value;
                    this.RaisePropertyChanged("Continued9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CourtCosts {
            get {
                return this.CourtCostsField;
            }
            set {
                if ((this.CourtCostsField.Equals(value) != true)) {
                    this.CourtCostsField = value;
                    this.RaisePropertyChanged("CourtCosts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtDocket {
            get {
                return this.CourtDocketField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtDocketField, value) != true)) {
                    this.CourtDocketField = value;
                    this.RaisePropertyChanged("CourtDocket");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrestChargeCourtInformation CourtInformation {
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
        public string CourtLocation {
            get {
                return this.CourtLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtLocationField, value) != true)) {
                    this.CourtLocationField = value;
                    this.RaisePropertyChanged("CourtLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtText {
            get {
                return this.CourtTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtTextField, value) != true)) {
                    this.CourtTextField = value;
                    this.RaisePropertyChanged("CourtText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalActivity1Code {
            get {
                return this.CriminalActivity1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalActivity1CodeField, value) != true)) {
                    this.CriminalActivity1CodeField = value;
                    this.RaisePropertyChanged("CriminalActivity1Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalActivity1Text {
            get {
                return this.CriminalActivity1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalActivity1TextField, value) != true)) {
                    this.CriminalActivity1TextField = value;
                    this.RaisePropertyChanged("CriminalActivity1Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalActivity2Code {
            get {
                return this.CriminalActivity2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalActivity2CodeField, value) != true)) {
                    this.CriminalActivity2CodeField = value;
                    this.RaisePropertyChanged("CriminalActivity2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalActivity2Text {
            get {
                return this.CriminalActivity2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalActivity2TextField, value) != true)) {
                    this.CriminalActivity2TextField = value;
                    this.RaisePropertyChanged("CriminalActivity2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalActivity3Code {
            get {
                return this.CriminalActivity3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalActivity3CodeField, value) != true)) {
                    this.CriminalActivity3CodeField = value;
                    this.RaisePropertyChanged("CriminalActivity3Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalActivity3Text {
            get {
                return this.CriminalActivity3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalActivity3TextField, value) != true)) {
                    this.CriminalActivity3TextField = value;
                    this.RaisePropertyChanged("CriminalActivity3Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CustodyChargeLink {
            get {
                return this.CustodyChargeLinkField;
            }
            set {
                if ((this.CustodyChargeLinkField.Equals(value) != true)) {
                    this.CustodyChargeLinkField = value;
                    this.RaisePropertyChanged("CustodyChargeLink");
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
        public System.Nullable<System.DateTime> DateBondReturn {
            get {
                return this.DateBondReturnField;
            }
            set {
                if ((this.DateBondReturnField.Equals(value) != true)) {
                    this.DateBondReturnField = value;
                    this.RaisePropertyChanged("DateBondReturn");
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
        public System.Nullable<System.DateTime> DateDispositionEntered {
            get {
                return this.DateDispositionEnteredField;
            }
            set {
                if ((this.DateDispositionEnteredField.Equals(value) != true)) {
                    this.DateDispositionEnteredField = value;
                    this.RaisePropertyChanged("DateDispositionEntered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateExpectedSentence {
            get {
                return this.DateExpectedSentenceField;
            }
            set {
                if ((this.DateExpectedSentenceField.Equals(value) != true)) {
                    this.DateExpectedSentenceField = value;
                    this.RaisePropertyChanged("DateExpectedSentence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateInitialConfined {
            get {
                return this.DateInitialConfinedField;
            }
            set {
                if ((this.DateInitialConfinedField.Equals(value) != true)) {
                    this.DateInitialConfinedField = value;
                    this.RaisePropertyChanged("DateInitialConfined");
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
        public System.Nullable<System.DateTime> DatePlea {
            get {
                return this.DatePleaField;
            }
            set {
                if ((this.DatePleaField.Equals(value) != true)) {
                    this.DatePleaField = value;
                    this.RaisePropertyChanged("DatePlea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReturned {
            get {
                return this.DateReturnedField;
            }
            set {
                if ((this.DateReturnedField.Equals(value) != true)) {
                    this.DateReturnedField = value;
                    this.RaisePropertyChanged("DateReturned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSentence {
            get {
                return this.DateSentenceField;
            }
            set {
                if ((this.DateSentenceField.Equals(value) != true)) {
                    this.DateSentenceField = value;
                    this.RaisePropertyChanged("DateSentence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeRelated {
            get {
                return this.DateTimeRelatedField;
            }
            set {
                if ((this.DateTimeRelatedField.Equals(value) != true)) {
                    this.DateTimeRelatedField = value;
                    this.RaisePropertyChanged("DateTimeRelated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeSummonsIssued {
            get {
                return this.DateTimeSummonsIssuedField;
            }
            set {
                if ((this.DateTimeSummonsIssuedField.Equals(value) != true)) {
                    this.DateTimeSummonsIssuedField = value;
                    this.RaisePropertyChanged("DateTimeSummonsIssued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateWarrant {
            get {
                return this.DateWarrantField;
            }
            set {
                if ((this.DateWarrantField.Equals(value) != true)) {
                    this.DateWarrantField = value;
                    this.RaisePropertyChanged("DateWarrant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateWarrantIssue {
            get {
                return this.DateWarrantIssueField;
            }
            set {
                if ((this.DateWarrantIssueField.Equals(value) != true)) {
                    this.DateWarrantIssueField = value;
                    this.RaisePropertyChanged("DateWarrantIssue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DaysSentenced {
            get {
                return this.DaysSentencedField;
            }
            set {
                if ((this.DaysSentencedField.Equals(value) != true)) {
                    this.DaysSentencedField = value;
                    this.RaisePropertyChanged("DaysSentenced");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DaysServed {
            get {
                return this.DaysServedField;
            }
            set {
                if ((object.ReferenceEquals(this.DaysServedField, value) != true)) {
                    this.DaysServedField = value;
                    this.RaisePropertyChanged("DaysServed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode1 {
            get {
                return this.DepartmentCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode1Field, value) != true)) {
                    this.DepartmentCode1Field = value;
                    this.RaisePropertyChanged("DepartmentCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode2 {
            get {
                return this.DepartmentCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode2Field, value) != true)) {
                    this.DepartmentCode2Field = value;
                    this.RaisePropertyChanged("DepartmentCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode3 {
            get {
                return this.DepartmentCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode3Field, value) != true)) {
                    this.DepartmentCode3Field = value;
                    this.RaisePropertyChanged("DepartmentCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode4 {
            get {
                return this.DepartmentCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode4Field, value) != true)) {
                    this.DepartmentCode4Field = value;
                    this.RaisePropertyChanged("DepartmentCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode5 {
            get {
                return this.DepartmentCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode5Field, value) != true)) {
                    this.DepartmentCode5Field = value;
                    this.RaisePropertyChanged("DepartmentCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText1 {
            get {
                return this.DepartmentCodeText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText1Field, value) != true)) {
                    this.DepartmentCodeText1Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText2 {
            get {
                return this.DepartmentCodeText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText2Field, value) != true)) {
                    this.DepartmentCodeText2Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText3 {
            get {
                return this.DepartmentCodeText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText3Field, value) != true)) {
                    this.DepartmentCodeText3Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText4 {
            get {
                return this.DepartmentCodeText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText4Field, value) != true)) {
                    this.DepartmentCodeText4Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText5 {
            get {
                return this.DepartmentCodeText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText5Field, value) != true)) {
                    this.DepartmentCodeText5Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrestChargeDisposition Disposition {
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
        public string DispositionSourceText {
            get {
                return this.DispositionSourceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionSourceTextField, value) != true)) {
                    this.DispositionSourceTextField = value;
                    this.RaisePropertyChanged("DispositionSourceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocketNumber {
            get {
                return this.DocketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DocketNumberField, value) != true)) {
                    this.DocketNumberField = value;
                    this.RaisePropertyChanged("DocketNumber");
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
        public string FelonyorMisdemeanorCode {
            get {
                return this.FelonyorMisdemeanorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FelonyorMisdemeanorCodeField, value) != true)) {
                    this.FelonyorMisdemeanorCodeField = value;
                    this.RaisePropertyChanged("FelonyorMisdemeanorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FileDirectFlag {
            get {
                return this.FileDirectFlagField;
            }
            set {
                if ((this.FileDirectFlagField.Equals(value) != true)) {
                    this.FileDirectFlagField = value;
                    this.RaisePropertyChanged("FileDirectFlag");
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
        public System.Nullable<decimal> FineAmount {
            get {
                return this.FineAmountField;
            }
            set {
                if ((this.FineAmountField.Equals(value) != true)) {
                    this.FineAmountField = value;
                    this.RaisePropertyChanged("FineAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerprintDispositionCode {
            get {
                return this.FingerprintDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerprintDispositionCodeField, value) != true)) {
                    this.FingerprintDispositionCodeField = value;
                    this.RaisePropertyChanged("FingerprintDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerprintDispositionText {
            get {
                return this.FingerprintDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerprintDispositionTextField, value) != true)) {
                    this.FingerprintDispositionTextField = value;
                    this.RaisePropertyChanged("FingerprintDispositionText");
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
        public string GangGroup {
            get {
                return this.GangGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.GangGroupField, value) != true)) {
                    this.GangGroupField = value;
                    this.RaisePropertyChanged("GangGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GangNotes {
            get {
                return this.GangNotesField;
            }
            set {
                if ((object.ReferenceEquals(this.GangNotesField, value) != true)) {
                    this.GangNotesField = value;
                    this.RaisePropertyChanged("GangNotes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GangRelatedFlag {
            get {
                return this.GangRelatedFlagField;
            }
            set {
                if ((this.GangRelatedFlagField.Equals(value) != true)) {
                    this.GangRelatedFlagField = value;
                    this.RaisePropertyChanged("GangRelatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeneralStatuteCitation {
            get {
                return this.GeneralStatuteCitationField;
            }
            set {
                if ((object.ReferenceEquals(this.GeneralStatuteCitationField, value) != true)) {
                    this.GeneralStatuteCitationField = value;
                    this.RaisePropertyChanged("GeneralStatuteCitation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodTimeDays {
            get {
                return this.GoodTimeDaysField;
            }
            set {
                if ((object.ReferenceEquals(this.GoodTimeDaysField, value) != true)) {
                    this.GoodTimeDaysField = value;
                    this.RaisePropertyChanged("GoodTimeDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Hierarchy {
            get {
                return this.HierarchyField;
            }
            set {
                if ((this.HierarchyField.Equals(value) != true)) {
                    this.HierarchyField = value;
                    this.RaisePropertyChanged("Hierarchy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HoldForAgencyFlag {
            get {
                return this.HoldForAgencyFlagField;
            }
            set {
                if ((this.HoldForAgencyFlagField.Equals(value) != true)) {
                    this.HoldForAgencyFlagField = value;
                    this.RaisePropertyChanged("HoldForAgencyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowPrisonerReleasedCode {
            get {
                return this.HowPrisonerReleasedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HowPrisonerReleasedCodeField, value) != true)) {
                    this.HowPrisonerReleasedCodeField = value;
                    this.RaisePropertyChanged("HowPrisonerReleasedCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IssuingCountyCode {
            get {
                return this.IssuingCountyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.IssuingCountyCodeField, value) != true)) {
                    this.IssuingCountyCodeField = value;
                    this.RaisePropertyChanged("IssuingCountyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LarcenyTypeCode {
            get {
                return this.LarcenyTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LarcenyTypeCodeField, value) != true)) {
                    this.LarcenyTypeCodeField = value;
                    this.RaisePropertyChanged("LarcenyTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LawEnforcementDispositionCode {
            get {
                return this.LawEnforcementDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LawEnforcementDispositionCodeField, value) != true)) {
                    this.LawEnforcementDispositionCodeField = value;
                    this.RaisePropertyChanged("LawEnforcementDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LawEnforcementDispositionText {
            get {
                return this.LawEnforcementDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LawEnforcementDispositionTextField, value) != true)) {
                    this.LawEnforcementDispositionTextField = value;
                    this.RaisePropertyChanged("LawEnforcementDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LevelDegreeCode {
            get {
                return this.LevelDegreeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LevelDegreeCodeField, value) != true)) {
                    this.LevelDegreeCodeField = value;
                    this.RaisePropertyChanged("LevelDegreeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LevelDegreeText {
            get {
                return this.LevelDegreeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LevelDegreeTextField, value) != true)) {
                    this.LevelDegreeTextField = value;
                    this.RaisePropertyChanged("LevelDegreeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LocCapiasFlag {
            get {
                return this.LocCapiasFlagField;
            }
            set {
                if ((this.LocCapiasFlagField.Equals(value) != true)) {
                    this.LocCapiasFlagField = value;
                    this.RaisePropertyChanged("LocCapiasFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LocalWarrantsFlag {
            get {
                return this.LocalWarrantsFlagField;
            }
            set {
                if ((this.LocalWarrantsFlagField.Equals(value) != true)) {
                    this.LocalWarrantsFlagField = value;
                    this.RaisePropertyChanged("LocalWarrantsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationNumber {
            get {
                return this.LocationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationNumberField, value) != true)) {
                    this.LocationNumberField = value;
                    this.RaisePropertyChanged("LocationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationSummonsIssued {
            get {
                return this.LocationSummonsIssuedField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationSummonsIssuedField, value) != true)) {
                    this.LocationSummonsIssuedField = value;
                    this.RaisePropertyChanged("LocationSummonsIssued");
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
        public string MiscellaneousTrack1 {
            get {
                return this.MiscellaneousTrack1Field;
            }
            set {
                if ((object.ReferenceEquals(this.MiscellaneousTrack1Field, value) != true)) {
                    this.MiscellaneousTrack1Field = value;
                    this.RaisePropertyChanged("MiscellaneousTrack1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiscellaneousTrack2 {
            get {
                return this.MiscellaneousTrack2Field;
            }
            set {
                if ((object.ReferenceEquals(this.MiscellaneousTrack2Field, value) != true)) {
                    this.MiscellaneousTrack2Field = value;
                    this.RaisePropertyChanged("MiscellaneousTrack2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseCharacter {
            get {
                return this.OffenseCharacterField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseCharacterField, value) != true)) {
                    this.OffenseCharacterField = value;
                    this.RaisePropertyChanged("OffenseCharacter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseCharged {
            get {
                return this.OffenseChargedField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseChargedField, value) != true)) {
                    this.OffenseChargedField = value;
                    this.RaisePropertyChanged("OffenseCharged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass {
            get {
                return this.OffenseClassField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClassField, value) != true)) {
                    this.OffenseClassField = value;
                    this.RaisePropertyChanged("OffenseClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseJurisdiction {
            get {
                return this.OffenseJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseJurisdictionField, value) != true)) {
                    this.OffenseJurisdictionField = value;
                    this.RaisePropertyChanged("OffenseJurisdiction");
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
        public System.Nullable<bool> OtherCapiasFlag {
            get {
                return this.OtherCapiasFlagField;
            }
            set {
                if ((this.OtherCapiasFlagField.Equals(value) != true)) {
                    this.OtherCapiasFlagField = value;
                    this.RaisePropertyChanged("OtherCapiasFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherJurisdictionFlag {
            get {
                return this.OtherJurisdictionFlagField;
            }
            set {
                if ((this.OtherJurisdictionFlagField.Equals(value) != true)) {
                    this.OtherJurisdictionFlagField = value;
                    this.RaisePropertyChanged("OtherJurisdictionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherWarrantsFlag {
            get {
                return this.OtherWarrantsFlagField;
            }
            set {
                if ((this.OtherWarrantsFlagField.Equals(value) != true)) {
                    this.OtherWarrantsFlagField = value;
                    this.RaisePropertyChanged("OtherWarrantsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Paid {
            get {
                return this.PaidField;
            }
            set {
                if ((this.PaidField.Equals(value) != true)) {
                    this.PaidField = value;
                    this.RaisePropertyChanged("Paid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PaidAmount {
            get {
                return this.PaidAmountField;
            }
            set {
                if ((this.PaidAmountField.Equals(value) != true)) {
                    this.PaidAmountField = value;
                    this.RaisePropertyChanged("PaidAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PenalCode {
            get {
                return this.PenalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PenalCodeField, value) != true)) {
                    this.PenalCodeField = value;
                    this.RaisePropertyChanged("PenalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PenalCodeText {
            get {
                return this.PenalCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PenalCodeTextField, value) != true)) {
                    this.PenalCodeTextField = value;
                    this.RaisePropertyChanged("PenalCodeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PleaText {
            get {
                return this.PleaTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PleaTextField, value) != true)) {
                    this.PleaTextField = value;
                    this.RaisePropertyChanged("PleaText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreliminaryChargeCode {
            get {
                return this.PreliminaryChargeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PreliminaryChargeCodeField, value) != true)) {
                    this.PreliminaryChargeCodeField = value;
                    this.RaisePropertyChanged("PreliminaryChargeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreliminaryChargeCodeText {
            get {
                return this.PreliminaryChargeCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PreliminaryChargeCodeTextField, value) != true)) {
                    this.PreliminaryChargeCodeTextField = value;
                    this.RaisePropertyChanged("PreliminaryChargeCodeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorOffenses {
            get {
                return this.PriorOffensesField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorOffensesField, value) != true)) {
                    this.PriorOffensesField = value;
                    this.RaisePropertyChanged("PriorOffenses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProsecutionJurisdiction {
            get {
                return this.ProsecutionJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProsecutionJurisdictionField, value) != true)) {
                    this.ProsecutionJurisdictionField = value;
                    this.RaisePropertyChanged("ProsecutionJurisdiction");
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
        public string ReceiptNumber {
            get {
                return this.ReceiptNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiptNumberField, value) != true)) {
                    this.ReceiptNumberField = value;
                    this.RaisePropertyChanged("ReceiptNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptNumber2 {
            get {
                return this.ReceiptNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiptNumber2Field, value) != true)) {
                    this.ReceiptNumber2Field = value;
                    this.RaisePropertyChanged("ReceiptNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ReducedBond {
            get {
                return this.ReducedBondField;
            }
            set {
                if ((this.ReducedBondField.Equals(value) != true)) {
                    this.ReducedBondField = value;
                    this.RaisePropertyChanged("ReducedBond");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReducedBy {
            get {
                return this.ReducedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReducedByField, value) != true)) {
                    this.ReducedByField = value;
                    this.RaisePropertyChanged("ReducedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseCode {
            get {
                return this.ReleaseCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleaseCodeField, value) != true)) {
                    this.ReleaseCodeField = value;
                    this.RaisePropertyChanged("ReleaseCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseText {
            get {
                return this.ReleaseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleaseTextField, value) != true)) {
                    this.ReleaseTextField = value;
                    this.RaisePropertyChanged("ReleaseText");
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
        public string SentenceCode {
            get {
                return this.SentenceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SentenceCodeField, value) != true)) {
                    this.SentenceCodeField = value;
                    this.RaisePropertyChanged("SentenceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SentenceText {
            get {
                return this.SentenceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SentenceTextField, value) != true)) {
                    this.SentenceTextField = value;
                    this.RaisePropertyChanged("SentenceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SentencedDaysRemaining {
            get {
                return this.SentencedDaysRemainingField;
            }
            set {
                if ((object.ReferenceEquals(this.SentencedDaysRemainingField, value) != true)) {
                    this.SentencedDaysRemainingField = value;
                    this.RaisePropertyChanged("SentencedDaysRemaining");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateOrderedNumber {
            get {
                return this.StateOrderedNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StateOrderedNumberField, value) != true)) {
                    this.StateOrderedNumberField = value;
                    this.RaisePropertyChanged("StateOrderedNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode1 {
            get {
                return this.StatuteCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode1Field, value) != true)) {
                    this.StatuteCode1Field = value;
                    this.RaisePropertyChanged("StatuteCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode2 {
            get {
                return this.StatuteCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode2Field, value) != true)) {
                    this.StatuteCode2Field = value;
                    this.RaisePropertyChanged("StatuteCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode3 {
            get {
                return this.StatuteCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode3Field, value) != true)) {
                    this.StatuteCode3Field = value;
                    this.RaisePropertyChanged("StatuteCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode4 {
            get {
                return this.StatuteCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode4Field, value) != true)) {
                    this.StatuteCode4Field = value;
                    this.RaisePropertyChanged("StatuteCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode5 {
            get {
                return this.StatuteCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode5Field, value) != true)) {
                    this.StatuteCode5Field = value;
                    this.RaisePropertyChanged("StatuteCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText1 {
            get {
                return this.StatuteText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText1Field, value) != true)) {
                    this.StatuteText1Field = value;
                    this.RaisePropertyChanged("StatuteText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText2 {
            get {
                return this.StatuteText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText2Field, value) != true)) {
                    this.StatuteText2Field = value;
                    this.RaisePropertyChanged("StatuteText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText3 {
            get {
                return this.StatuteText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText3Field, value) != true)) {
                    this.StatuteText3Field = value;
                    this.RaisePropertyChanged("StatuteText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText4 {
            get {
                return this.StatuteText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText4Field, value) != true)) {
                    this.StatuteText4Field = value;
                    this.RaisePropertyChanged("StatuteText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText5 {
            get {
                return this.StatuteText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText5Field, value) != true)) {
                    this.StatuteText5Field = value;
                    this.RaisePropertyChanged("StatuteText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode1 {
            get {
                return this.UCRClassCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode1Field, value) != true)) {
                    this.UCRClassCode1Field = value;
                    this.RaisePropertyChanged("UCRClassCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode2 {
            get {
                return this.UCRClassCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode2Field, value) != true)) {
                    this.UCRClassCode2Field = value;
                    this.RaisePropertyChanged("UCRClassCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode3 {
            get {
                return this.UCRClassCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode3Field, value) != true)) {
                    this.UCRClassCode3Field = value;
                    this.RaisePropertyChanged("UCRClassCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode4 {
            get {
                return this.UCRClassCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode4Field, value) != true)) {
                    this.UCRClassCode4Field = value;
                    this.RaisePropertyChanged("UCRClassCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode5 {
            get {
                return this.UCRClassCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode5Field, value) != true)) {
                    this.UCRClassCode5Field = value;
                    this.RaisePropertyChanged("UCRClassCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText1 {
            get {
                return this.UCRClassText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText1Field, value) != true)) {
                    this.UCRClassText1Field = value;
                    this.RaisePropertyChanged("UCRClassText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText2 {
            get {
                return this.UCRClassText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText2Field, value) != true)) {
                    this.UCRClassText2Field = value;
                    this.RaisePropertyChanged("UCRClassText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText3 {
            get {
                return this.UCRClassText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText3Field, value) != true)) {
                    this.UCRClassText3Field = value;
                    this.RaisePropertyChanged("UCRClassText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText4 {
            get {
                return this.UCRClassText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText4Field, value) != true)) {
                    this.UCRClassText4Field = value;
                    this.RaisePropertyChanged("UCRClassText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText5 {
            get {
                return this.UCRClassText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText5Field, value) != true)) {
                    this.UCRClassText5Field = value;
                    this.RaisePropertyChanged("UCRClassText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode1 {
            get {
                return this.UCRCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode1Field, value) != true)) {
                    this.UCRCode1Field = value;
                    this.RaisePropertyChanged("UCRCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode2 {
            get {
                return this.UCRCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode2Field, value) != true)) {
                    this.UCRCode2Field = value;
                    this.RaisePropertyChanged("UCRCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode3 {
            get {
                return this.UCRCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode3Field, value) != true)) {
                    this.UCRCode3Field = value;
                    this.RaisePropertyChanged("UCRCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode4 {
            get {
                return this.UCRCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode4Field, value) != true)) {
                    this.UCRCode4Field = value;
                    this.RaisePropertyChanged("UCRCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode5 {
            get {
                return this.UCRCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode5Field, value) != true)) {
                    this.UCRCode5Field = value;
                    this.RaisePropertyChanged("UCRCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UCRHierarchy {
            get {
                return this.UCRHierarchyField;
            }
            set {
                if ((this.UCRHierarchyField.Equals(value) != true)) {
                    this.UCRHierarchyField = value;
                    this.RaisePropertyChanged("UCRHierarchy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode1 {
            get {
                return this.UCRSubClassCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode1Field, value) != true)) {
                    this.UCRSubClassCode1Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode2 {
            get {
                return this.UCRSubClassCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode2Field, value) != true)) {
                    this.UCRSubClassCode2Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode3 {
            get {
                return this.UCRSubClassCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode3Field, value) != true)) {
                    this.UCRSubClassCode3Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode4 {
            get {
                return this.UCRSubClassCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode4Field, value) != true)) {
                    this.UCRSubClassCode4Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode5 {
            get {
                return this.UCRSubClassCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode5Field, value) != true)) {
                    this.UCRSubClassCode5Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText1 {
            get {
                return this.UCRSubClassText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText1Field, value) != true)) {
                    this.UCRSubClassText1Field = value;
                    this.RaisePropertyChanged("UCRSubClassText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText2 {
            get {
                return this.UCRSubClassText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText2Field, value) != true)) {
                    this.UCRSubClassText2Field = value;
                    this.RaisePropertyChanged("UCRSubClassText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText3 {
            get {
                return this.UCRSubClassText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText3Field, value) != true)) {
                    this.UCRSubClassText3Field = value;
                    this.RaisePropertyChanged("UCRSubClassText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText4 {
            get {
                return this.UCRSubClassText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText4Field, value) != true)) {
                    this.UCRSubClassText4Field = value;
                    this.RaisePropertyChanged("UCRSubClassText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText5 {
            get {
                return this.UCRSubClassText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText5Field, value) != true)) {
                    this.UCRSubClassText5Field = value;
                    this.RaisePropertyChanged("UCRSubClassText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText1 {
            get {
                return this.UCRText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText1Field, value) != true)) {
                    this.UCRText1Field = value;
                    this.RaisePropertyChanged("UCRText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText2 {
            get {
                return this.UCRText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText2Field, value) != true)) {
                    this.UCRText2Field = value;
                    this.RaisePropertyChanged("UCRText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText3 {
            get {
                return this.UCRText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText3Field, value) != true)) {
                    this.UCRText3Field = value;
                    this.RaisePropertyChanged("UCRText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText4 {
            get {
                return this.UCRText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText4Field, value) != true)) {
                    this.UCRText4Field = value;
                    this.RaisePropertyChanged("UCRText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText5 {
            get {
                return this.UCRText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText5Field, value) != true)) {
                    this.UCRText5Field = value;
                    this.RaisePropertyChanged("UCRText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ViolaProbationFlag {
            get {
                return this.ViolaProbationFlagField;
            }
            set {
                if ((this.ViolaProbationFlagField.Equals(value) != true)) {
                    this.ViolaProbationFlagField = value;
                    this.RaisePropertyChanged("ViolaProbationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolatedStatuteJurisdiction {
            get {
                return this.ViolatedStatuteJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolatedStatuteJurisdictionField, value) != true)) {
                    this.ViolatedStatuteJurisdictionField = value;
                    this.RaisePropertyChanged("ViolatedStatuteJurisdiction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolatedStatuteNumber {
            get {
                return this.ViolatedStatuteNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolatedStatuteNumberField, value) != true)) {
                    this.ViolatedStatuteNumberField = value;
                    this.RaisePropertyChanged("ViolatedStatuteNumber");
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
        public string WarrantSignedBy {
            get {
                return this.WarrantSignedByField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantSignedByField, value) != true)) {
                    this.WarrantSignedByField = value;
                    this.RaisePropertyChanged("WarrantSignedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantStatus {
            get {
                return this.WarrantStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantStatusField, value) != true)) {
                    this.WarrantStatusField = value;
                    this.RaisePropertyChanged("WarrantStatus");
                }
            }
        }
    }
}
