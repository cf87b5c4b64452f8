namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WarrantCharge", Namespace="http://quavevik.com/IQ/2012/8")]
    public class WarrantCharge : ApiEntityRoot {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BondAmountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ChargeCountField;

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
        private WarrantChargeCourtInformation CourtInformationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtRoomCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCourtField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOffenseField;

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
        private WarrantChargeDisposition DispositionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistributionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocketNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseTakenFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;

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
        private System.Nullable<int> HierarchyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JudgeNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JudgeNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NightCapField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OriginalOffenseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OriginalOffenseTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateCheckField;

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
        private string TableIDField;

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
        private System.Nullable<int> ViolationInHierarchyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WPSCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarrantChargeLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarrantLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantNumberField;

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
        public WarrantChargeCourtInformation CourtInformation {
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
        public string CourtTime {
            get {
                return this.CourtTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtTimeField, value) != true)) {
                    this.CourtTimeField = value;
                    this.RaisePropertyChanged("CourtTime");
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
        public WarrantChargeDisposition Disposition {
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
        public string Distribution {
            get {
                return this.DistributionField;
            }
            set {
                if ((object.ReferenceEquals(this.DistributionField, value) != true)) {
                    this.DistributionField = value;
                    this.RaisePropertyChanged("Distribution");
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
        public System.Nullable<bool> DriversLicenseTakenFlag {
            get {
                return this.DriversLicenseTakenFlagField;
            }
            set {
                if ((this.DriversLicenseTakenFlagField.Equals(value) != true)) {
                    this.DriversLicenseTakenFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseTakenFlag");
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
        public string JudgeName {
            get {
                return this.JudgeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.JudgeNameField, value) != true)) {
                    this.JudgeNameField = value;
                    this.RaisePropertyChanged("JudgeName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JudgeNumber {
            get {
                return this.JudgeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.JudgeNumberField, value) != true)) {
                    this.JudgeNumberField = value;
                    this.RaisePropertyChanged("JudgeNumber");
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
        public string NightCap {
            get {
                return this.NightCapField;
            }
            set {
                if ((object.ReferenceEquals(this.NightCapField, value) != true)) {
                    this.NightCapField = value;
                    this.RaisePropertyChanged("NightCap");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalOffense {
            get {
                return this.OriginalOffenseField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalOffenseField, value) != true)) {
                    this.OriginalOffenseField = value;
                    this.RaisePropertyChanged("OriginalOffense");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalOffenseText {
            get {
                return this.OriginalOffenseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalOffenseTextField, value) != true)) {
                    this.OriginalOffenseTextField = value;
                    this.RaisePropertyChanged("OriginalOffenseText");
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
        public string StateCheck {
            get {
                return this.StateCheckField;
            }
            set {
                if ((object.ReferenceEquals(this.StateCheckField, value) != true)) {
                    this.StateCheckField = value;
                    this.RaisePropertyChanged("StateCheck");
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
        public System.Nullable<int> ViolationInHierarchy {
            get {
                return this.ViolationInHierarchyField;
            }
            set {
                if ((this.ViolationInHierarchyField.Equals(value) != true)) {
                    this.ViolationInHierarchyField = value;
                    this.RaisePropertyChanged("ViolationInHierarchy");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WPSCode {
            get {
                return this.WPSCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WPSCodeField, value) != true)) {
                    this.WPSCodeField = value;
                    this.RaisePropertyChanged("WPSCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarrantChargeLink {
            get {
                return this.WarrantChargeLinkField;
            }
            set {
                if ((this.WarrantChargeLinkField.Equals(value) != true)) {
                    this.WarrantChargeLinkField = value;
                    this.RaisePropertyChanged("WarrantChargeLink");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarrantLink {
            get {
                return this.WarrantLinkField;
            }
            set {
                if ((this.WarrantLinkField.Equals(value) != true)) {
                    this.WarrantLinkField = value;
                    this.RaisePropertyChanged("WarrantLink");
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
    }
}
