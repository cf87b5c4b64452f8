namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JailCharge", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class JailCharge : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTransactionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingAgencyJusrisdictionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BadTimeDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BondAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CausedConvictionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeConfinementReasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeConfinementReasonTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ChargeCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeLinkField;
        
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
        private string ChargeTypeCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommitmentAuthorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ConcurrentSentenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ConsecutiveSentenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtDocketField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private JailChargeCourtInformation CourtInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtRoomCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateArrestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateChargeStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCommitmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateConvictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCourtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInitialConfinedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLegalEffectiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOBTSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOffenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePleaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReleasedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateScheduledReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSentenceEffectiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DaysSentencedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysServedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysStayedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysToBeServedField;
        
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
        private JailChargeDisposition DispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DocketChargeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FederalConfinementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FelonyorMisdemeanorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FingerPrintSentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FirstAppearanceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodTimeDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JLSCourtTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JLSCourtTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailBondLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailChargeLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailConfinementLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailInmateLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LevelDegreeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LevelDegreeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LocalConfinementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OBTSNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaperNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PleaTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReimbursementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ScheduledReleaseTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ServingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StateConfinementFlagField;
        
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
        private string SubmissionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TRSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeStatuteCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeStatuteTextField;
        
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
        private System.Nullable<bool> WaitingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeekenderFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestLocation {
            get {
                return this.ArrestLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestLocationField, value) != true)) {
                    this.ArrestLocationField = value;
                    this.RaisePropertyChanged("ArrestLocation");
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
        public string ArrestingOfficerIdentification {
            get {
                return this.ArrestingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestingOfficerIdentificationField, value) != true)) {
                    this.ArrestingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ArrestingOfficerIdentification");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BadTimeDays {
            get {
                return this.BadTimeDaysField;
            }
            set {
                if ((object.ReferenceEquals(this.BadTimeDaysField, value) != true)) {
                    this.BadTimeDaysField = value;
                    this.RaisePropertyChanged("BadTimeDays");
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
        public System.Nullable<bool> CausedConvictionFlag {
            get {
                return this.CausedConvictionFlagField;
            }
            set {
                if ((this.CausedConvictionFlagField.Equals(value) != true)) {
                    this.CausedConvictionFlagField = value;
                    this.RaisePropertyChanged("CausedConvictionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeConfinementReasonCode {
            get {
                return this.ChargeConfinementReasonCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeConfinementReasonCodeField, value) != true)) {
                    this.ChargeConfinementReasonCodeField = value;
                    this.RaisePropertyChanged("ChargeConfinementReasonCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeConfinementReasonText {
            get {
                return this.ChargeConfinementReasonTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeConfinementReasonTextField, value) != true)) {
                    this.ChargeConfinementReasonTextField = value;
                    this.RaisePropertyChanged("ChargeConfinementReasonText");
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
        public string ChargeLink {
            get {
                return this.ChargeLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeLinkField, value) != true)) {
                    this.ChargeLinkField = value;
                    this.RaisePropertyChanged("ChargeLink");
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
        public string ChargeTypeCode1 {
            get {
                return this.ChargeTypeCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode1Field, value) != true)) {
                    this.ChargeTypeCode1Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode1");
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
        public string ChargeTypeText1 {
            get {
                return this.ChargeTypeText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText1Field, value) != true)) {
                    this.ChargeTypeText1Field = value;
                    this.RaisePropertyChanged("ChargeTypeText1");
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
        public string CommitmentAuthority {
            get {
                return this.CommitmentAuthorityField;
            }
            set {
                if ((object.ReferenceEquals(this.CommitmentAuthorityField, value) != true)) {
                    this.CommitmentAuthorityField = value;
                    this.RaisePropertyChanged("CommitmentAuthority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ConcurrentSentenceFlag {
            get {
                return this.ConcurrentSentenceFlagField;
            }
            set {
                if ((this.ConcurrentSentenceFlagField.Equals(value) != true)) {
                    this.ConcurrentSentenceFlagField = value;
                    this.RaisePropertyChanged("ConcurrentSentenceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ConsecutiveSentenceFlag {
            get {
                return this.ConsecutiveSentenceFlagField;
            }
            set {
                if ((this.ConsecutiveSentenceFlagField.Equals(value) != true)) {
                    this.ConsecutiveSentenceFlagField = value;
                    this.RaisePropertyChanged("ConsecutiveSentenceFlag");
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
        public JailChargeCourtInformation CourtInformation {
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
        public string CourtRoomCode {
            get {
                return this.CourtRoomCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtRoomCodeField, value) != true)) {
                    this.CourtRoomCodeField = value;
                    this.RaisePropertyChanged("CourtRoomCode");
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
        public System.Nullable<System.DateTime> DateChargeStatus {
            get {
                return this.DateChargeStatusField;
            }
            set {
                if ((this.DateChargeStatusField.Equals(value) != true)) {
                    this.DateChargeStatusField = value;
                    this.RaisePropertyChanged("DateChargeStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCommitment {
            get {
                return this.DateCommitmentField;
            }
            set {
                if ((this.DateCommitmentField.Equals(value) != true)) {
                    this.DateCommitmentField = value;
                    this.RaisePropertyChanged("DateCommitment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateConviction {
            get {
                return this.DateConvictionField;
            }
            set {
                if ((this.DateConvictionField.Equals(value) != true)) {
                    this.DateConvictionField = value;
                    this.RaisePropertyChanged("DateConviction");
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
        public System.Nullable<System.DateTime> DateLegalEffective {
            get {
                return this.DateLegalEffectiveField;
            }
            set {
                if ((this.DateLegalEffectiveField.Equals(value) != true)) {
                    this.DateLegalEffectiveField = value;
                    this.RaisePropertyChanged("DateLegalEffective");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateOBTS {
            get {
                return this.DateOBTSField;
            }
            set {
                if ((this.DateOBTSField.Equals(value) != true)) {
                    this.DateOBTSField = value;
                    this.RaisePropertyChanged("DateOBTS");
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
        public System.Nullable<System.DateTime> DateScheduledRelease {
            get {
                return this.DateScheduledReleaseField;
            }
            set {
                if ((this.DateScheduledReleaseField.Equals(value) != true)) {
                    this.DateScheduledReleaseField = value;
                    this.RaisePropertyChanged("DateScheduledRelease");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSentenceEffective {
            get {
                return this.DateSentenceEffectiveField;
            }
            set {
                if ((this.DateSentenceEffectiveField.Equals(value) != true)) {
                    this.DateSentenceEffectiveField = value;
                    this.RaisePropertyChanged("DateSentenceEffective");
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
        public string DaysStayed {
            get {
                return this.DaysStayedField;
            }
            set {
                if ((object.ReferenceEquals(this.DaysStayedField, value) != true)) {
                    this.DaysStayedField = value;
                    this.RaisePropertyChanged("DaysStayed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DaysToBeServed {
            get {
                return this.DaysToBeServedField;
            }
            set {
                if ((object.ReferenceEquals(this.DaysToBeServedField, value) != true)) {
                    this.DaysToBeServedField = value;
                    this.RaisePropertyChanged("DaysToBeServed");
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
        public JailChargeDisposition Disposition {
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
        public System.Nullable<bool> DocketChargeFlag {
            get {
                return this.DocketChargeFlagField;
            }
            set {
                if ((this.DocketChargeFlagField.Equals(value) != true)) {
                    this.DocketChargeFlagField = value;
                    this.RaisePropertyChanged("DocketChargeFlag");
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
        public System.Nullable<bool> FederalConfinementFlag {
            get {
                return this.FederalConfinementFlagField;
            }
            set {
                if ((this.FederalConfinementFlagField.Equals(value) != true)) {
                    this.FederalConfinementFlagField = value;
                    this.RaisePropertyChanged("FederalConfinementFlag");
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
        public System.Nullable<bool> FingerPrintSentFlag {
            get {
                return this.FingerPrintSentFlagField;
            }
            set {
                if ((this.FingerPrintSentFlagField.Equals(value) != true)) {
                    this.FingerPrintSentFlagField = value;
                    this.RaisePropertyChanged("FingerPrintSentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FirstAppearanceFlag {
            get {
                return this.FirstAppearanceFlagField;
            }
            set {
                if ((this.FirstAppearanceFlagField.Equals(value) != true)) {
                    this.FirstAppearanceFlagField = value;
                    this.RaisePropertyChanged("FirstAppearanceFlag");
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
        public string JLSCourtTypeCode {
            get {
                return this.JLSCourtTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.JLSCourtTypeCodeField, value) != true)) {
                    this.JLSCourtTypeCodeField = value;
                    this.RaisePropertyChanged("JLSCourtTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JLSCourtTypeText {
            get {
                return this.JLSCourtTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.JLSCourtTypeTextField, value) != true)) {
                    this.JLSCourtTypeTextField = value;
                    this.RaisePropertyChanged("JLSCourtTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailBondLink {
            get {
                return this.JailBondLinkField;
            }
            set {
                if ((this.JailBondLinkField.Equals(value) != true)) {
                    this.JailBondLinkField = value;
                    this.RaisePropertyChanged("JailBondLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailChargeLink {
            get {
                return this.JailChargeLinkField;
            }
            set {
                if ((this.JailChargeLinkField.Equals(value) != true)) {
                    this.JailChargeLinkField = value;
                    this.RaisePropertyChanged("JailChargeLink");
                }
            }
        }
        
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
        public System.Nullable<bool> LocalConfinementFlag {
            get {
                return this.LocalConfinementFlagField;
            }
            set {
                if ((this.LocalConfinementFlagField.Equals(value) != true)) {
                    this.LocalConfinementFlagField = value;
                    this.RaisePropertyChanged("LocalConfinementFlag");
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
        public string NCICCode {
            get {
                return this.NCICCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICCodeField, value) != true)) {
                    this.NCICCodeField = value;
                    this.RaisePropertyChanged("NCICCode");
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
        public string OffenseTypeCode {
            get {
                return this.OffenseTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTypeCodeField, value) != true)) {
                    this.OffenseTypeCodeField = value;
                    this.RaisePropertyChanged("OffenseTypeCode");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaperNumber {
            get {
                return this.PaperNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PaperNumberField, value) != true)) {
                    this.PaperNumberField = value;
                    this.RaisePropertyChanged("PaperNumber");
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
        public string Priority {
            get {
                return this.PriorityField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorityField, value) != true)) {
                    this.PriorityField = value;
                    this.RaisePropertyChanged("Priority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reimbursement {
            get {
                return this.ReimbursementField;
            }
            set {
                if ((object.ReferenceEquals(this.ReimbursementField, value) != true)) {
                    this.ReimbursementField = value;
                    this.RaisePropertyChanged("Reimbursement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ScheduledReleaseTime {
            get {
                return this.ScheduledReleaseTimeField;
            }
            set {
                if ((this.ScheduledReleaseTimeField.Equals(value) != true)) {
                    this.ScheduledReleaseTimeField = value;
                    this.RaisePropertyChanged("ScheduledReleaseTime");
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
        public string SentenceType {
            get {
                return this.SentenceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SentenceTypeField, value) != true)) {
                    this.SentenceTypeField = value;
                    this.RaisePropertyChanged("SentenceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ServingFlag {
            get {
                return this.ServingFlagField;
            }
            set {
                if ((this.ServingFlagField.Equals(value) != true)) {
                    this.ServingFlagField = value;
                    this.RaisePropertyChanged("ServingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StateConfinementFlag {
            get {
                return this.StateConfinementFlagField;
            }
            set {
                if ((this.StateConfinementFlagField.Equals(value) != true)) {
                    this.StateConfinementFlagField = value;
                    this.RaisePropertyChanged("StateConfinementFlag");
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
        public string SubmissionStatus {
            get {
                return this.SubmissionStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.SubmissionStatusField, value) != true)) {
                    this.SubmissionStatusField = value;
                    this.RaisePropertyChanged("SubmissionStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TRS {
            get {
                return this.TRSField;
            }
            set {
                if ((object.ReferenceEquals(this.TRSField, value) != true)) {
                    this.TRSField = value;
                    this.RaisePropertyChanged("TRS");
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
        public string TypeStatuteCode {
            get {
                return this.TypeStatuteCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeStatuteCodeField, value) != true)) {
                    this.TypeStatuteCodeField = value;
                    this.RaisePropertyChanged("TypeStatuteCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeStatuteText {
            get {
                return this.TypeStatuteTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeStatuteTextField, value) != true)) {
                    this.TypeStatuteTextField = value;
                    this.RaisePropertyChanged("TypeStatuteText");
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
        public System.Nullable<bool> WaitingFlag {
            get {
                return this.WaitingFlagField;
            }
            set {
                if ((this.WaitingFlagField.Equals(value) != true)) {
                    this.WaitingFlagField = value;
                    this.RaisePropertyChanged("WaitingFlag");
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
        public System.Nullable<bool> WeekenderFlag {
            get {
                return this.WeekenderFlagField;
            }
            set {
                if ((this.WeekenderFlagField.Equals(value) != true)) {
                    this.WeekenderFlagField = value;
                    this.RaisePropertyChanged("WeekenderFlag");
                }
            }
        }
    }
}
