namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PawnTicket", Namespace="http://partner.example/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class PawnTicket : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccruedFeesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AllFeesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AmountToRedeemAtMaturityPlusGraceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BrokerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuyOutrightNetPayoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckNetPayoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentlyAccruedInterestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateDuePeriod1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateDuePeriod2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateDuePeriod3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateDuePeriod4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateForfeitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateLoanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePawnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateRedeemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectBuyTotalPayoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployeeInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployeeMakeNewPawnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployeeOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployeeRedeemPawnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmFinishField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Identification1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Identification1TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Identification2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Identification2TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterestRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemOwnerAppliedNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JewelryCaratField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JewelryGenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JewelryMetalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JewelrySizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JewelryStyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JewelryWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoanAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoanIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoanNetPayoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoanTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NetPaydayLoanPaidOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NextPaymentDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PawnPaymentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PawnTicketLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaydayLoanAPRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RedemptionAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShopCompleteAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShopNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShopPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Stone1CaratField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Stone1ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Stone1NumberOfStonesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Stone1ShapeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Stone1WeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TicketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TotalOfPaymentsReceivedField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccruedFees {
            get {
                return this.AccruedFeesField;
            }
            set {
                if ((object.ReferenceEquals(this.AccruedFeesField, value) != true)) {
                    this.AccruedFeesField = value;
                    this.RaisePropertyChanged("AccruedFees");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AllFees {
            get {
                return this.AllFeesField;
            }
            set {
                if ((object.ReferenceEquals(this.AllFeesField, value) != true)) {
                    this.AllFeesField = value;
                    this.RaisePropertyChanged("AllFees");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AmountToRedeemAtMaturityPlusGrace {
            get {
                return this.AmountToRedeemAtMaturityPlusGraceField;
            }
            set {
                if ((object.ReferenceEquals(this.AmountToRedeemAtMaturityPlusGraceField, value) != true)) {
                    this.AmountToRedeemAtMaturityPlusGraceField = value;
                    this.RaisePropertyChanged("AmountToRedeemAtMaturityPlusGrace");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrokerCode {
            get {
                return this.BrokerCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BrokerCodeField, value) != true)) {
                    this.BrokerCodeField = value;
                    this.RaisePropertyChanged("BrokerCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuyOutrightNetPayout {
            get {
                return this.BuyOutrightNetPayoutField;
            }
            set {
                if ((object.ReferenceEquals(this.BuyOutrightNetPayoutField, value) != true)) {
                    this.BuyOutrightNetPayoutField = value;
                    this.RaisePropertyChanged("BuyOutrightNetPayout");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckNetPayout {
            get {
                return this.CheckNetPayoutField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckNetPayoutField, value) != true)) {
                    this.CheckNetPayoutField = value;
                    this.RaisePropertyChanged("CheckNetPayout");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentlyAccruedInterest {
            get {
                return this.CurrentlyAccruedInterestField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentlyAccruedInterestField, value) != true)) {
                    this.CurrentlyAccruedInterestField = value;
                    this.RaisePropertyChanged("CurrentlyAccruedInterest");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateDuePeriod1 {
            get {
                return this.DateDuePeriod1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DateDuePeriod1Field, value) != true)) {
                    this.DateDuePeriod1Field = value;
                    this.RaisePropertyChanged("DateDuePeriod1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateDuePeriod2 {
            get {
                return this.DateDuePeriod2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DateDuePeriod2Field, value) != true)) {
                    this.DateDuePeriod2Field = value;
                    this.RaisePropertyChanged("DateDuePeriod2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateDuePeriod3 {
            get {
                return this.DateDuePeriod3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DateDuePeriod3Field, value) != true)) {
                    this.DateDuePeriod3Field = value;
                    this.RaisePropertyChanged("DateDuePeriod3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateDuePeriod4 {
            get {
                return this.DateDuePeriod4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DateDuePeriod4Field, value) != true)) {
                    this.DateDuePeriod4Field = value;
                    this.RaisePropertyChanged("DateDuePeriod4");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateForfeit {
            get {
                return this.DateForfeitField;
            }
            set {
                if ((object.ReferenceEquals(this.DateForfeitField, value) != true)) {
                    this.DateForfeitField = value;
                    this.RaisePropertyChanged("DateForfeit");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateLoan {
            get {
                return this.DateLoanField;
            }
            set {
                if ((object.ReferenceEquals(this.DateLoanField, value) != true)) {
                    this.DateLoanField = value;
                    this.RaisePropertyChanged("DateLoan");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatePawn {
            get {
                return this.DatePawnField;
            }
            set {
                if ((this.DatePawnField.Equals(value) != true)) {
                    this.DatePawnField = value;
                    this.RaisePropertyChanged("DatePawn");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateRedeem {
            get {
                return this.DateRedeemField;
            }
            set {
                if ((object.ReferenceEquals(this.DateRedeemField, value) != true)) {
                    this.DateRedeemField = value;
                    this.RaisePropertyChanged("DateRedeem");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectBuyTotalPayout {
            get {
                return this.DirectBuyTotalPayoutField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectBuyTotalPayoutField, value) != true)) {
                    this.DirectBuyTotalPayoutField = value;
                    this.RaisePropertyChanged("DirectBuyTotalPayout");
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
        public string EmployeeIn {
            get {
                return this.EmployeeInField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployeeInField, value) != true)) {
                    this.EmployeeInField = value;
                    this.RaisePropertyChanged("EmployeeIn");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployeeMakeNewPawn {
            get {
                return this.EmployeeMakeNewPawnField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployeeMakeNewPawnField, value) != true)) {
                    this.EmployeeMakeNewPawnField = value;
                    this.RaisePropertyChanged("EmployeeMakeNewPawn");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployeeOut {
            get {
                return this.EmployeeOutField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployeeOutField, value) != true)) {
                    this.EmployeeOutField = value;
                    this.RaisePropertyChanged("EmployeeOut");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployeeRedeemPawn {
            get {
                return this.EmployeeRedeemPawnField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployeeRedeemPawnField, value) != true)) {
                    this.EmployeeRedeemPawnField = value;
                    this.RaisePropertyChanged("EmployeeRedeemPawn");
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
        public string FirearmAction {
            get {
                return this.FirearmActionField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmActionField, value) != true)) {
                    this.FirearmActionField = value;
                    this.RaisePropertyChanged("FirearmAction");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmFinish {
            get {
                return this.FirearmFinishField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmFinishField, value) != true)) {
                    this.FirearmFinishField = value;
                    this.RaisePropertyChanged("FirearmFinish");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identification1 {
            get {
                return this.Identification1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Identification1Field, value) != true)) {
                    this.Identification1Field = value;
                    this.RaisePropertyChanged("Identification1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identification1Type {
            get {
                return this.Identification1TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Identification1TypeField, value) != true)) {
                    this.Identification1TypeField = value;
                    this.RaisePropertyChanged("Identification1Type");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identification2 {
            get {
                return this.Identification2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Identification2Field, value) != true)) {
                    this.Identification2Field = value;
                    this.RaisePropertyChanged("Identification2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identification2Type {
            get {
                return this.Identification2TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Identification2TypeField, value) != true)) {
                    this.Identification2TypeField = value;
                    this.RaisePropertyChanged("Identification2Type");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestRate {
            get {
                return this.InterestRateField;
            }
            set {
                if ((object.ReferenceEquals(this.InterestRateField, value) != true)) {
                    this.InterestRateField = value;
                    this.RaisePropertyChanged("InterestRate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemOwnerAppliedNumber {
            get {
                return this.ItemOwnerAppliedNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemOwnerAppliedNumberField, value) != true)) {
                    this.ItemOwnerAppliedNumberField = value;
                    this.RaisePropertyChanged("ItemOwnerAppliedNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemPrice {
            get {
                return this.ItemPriceField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemPriceField, value) != true)) {
                    this.ItemPriceField = value;
                    this.RaisePropertyChanged("ItemPrice");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JewelryCarat {
            get {
                return this.JewelryCaratField;
            }
            set {
                if ((object.ReferenceEquals(this.JewelryCaratField, value) != true)) {
                    this.JewelryCaratField = value;
                    this.RaisePropertyChanged("JewelryCarat");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JewelryGender {
            get {
                return this.JewelryGenderField;
            }
            set {
                if ((object.ReferenceEquals(this.JewelryGenderField, value) != true)) {
                    this.JewelryGenderField = value;
                    this.RaisePropertyChanged("JewelryGender");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JewelryMetal {
            get {
                return this.JewelryMetalField;
            }
            set {
                if ((object.ReferenceEquals(this.JewelryMetalField, value) != true)) {
                    this.JewelryMetalField = value;
                    this.RaisePropertyChanged("JewelryMetal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JewelrySize {
            get {
                return this.JewelrySizeField;
            }
            set {
                if ((object.ReferenceEquals(this.JewelrySizeField, value) != true)) {
                    this.JewelrySizeField = value;
                    this.RaisePropertyChanged("JewelrySize");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JewelryStyle {
            get {
                return this.JewelryStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.JewelryStyleField, value) != true)) {
                    this.JewelryStyleField = value;
                    this.RaisePropertyChanged("JewelryStyle");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JewelryWeight {
            get {
                return this.JewelryWeightField;
            }
            set {
                if ((object.ReferenceEquals(this.JewelryWeightField, value) != true)) {
                    this.JewelryWeightField = value;
                    this.RaisePropertyChanged("JewelryWeight");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanAmount {
            get {
                return this.LoanAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanAmountField, value) != true)) {
                    this.LoanAmountField = value;
                    this.RaisePropertyChanged("LoanAmount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanIdentification {
            get {
                return this.LoanIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanIdentificationField, value) != true)) {
                    this.LoanIdentificationField = value;
                    this.RaisePropertyChanged("LoanIdentification");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanNetPayout {
            get {
                return this.LoanNetPayoutField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanNetPayoutField, value) != true)) {
                    this.LoanNetPayoutField = value;
                    this.RaisePropertyChanged("LoanNetPayout");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanTime {
            get {
                return this.LoanTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanTimeField, value) != true)) {
                    this.LoanTimeField = value;
                    this.RaisePropertyChanged("LoanTime");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetPaydayLoanPaidOut {
            get {
                return this.NetPaydayLoanPaidOutField;
            }
            set {
                if ((object.ReferenceEquals(this.NetPaydayLoanPaidOutField, value) != true)) {
                    this.NetPaydayLoanPaidOutField = value;
                    this.RaisePropertyChanged("NetPaydayLoanPaidOut");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NextPaymentDue {
            get {
                return this.NextPaymentDueField;
            }
            set {
                if ((object.ReferenceEquals(this.NextPaymentDueField, value) != true)) {
                    this.NextPaymentDueField = value;
                    this.RaisePropertyChanged("NextPaymentDue");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PawnPayments {
            get {
                return this.PawnPaymentsField;
            }
            set {
                if ((object.ReferenceEquals(this.PawnPaymentsField, value) != true)) {
                    this.PawnPaymentsField = value;
                    this.RaisePropertyChanged("PawnPayments");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PawnTicketLink {
            get {
                return this.PawnTicketLinkField;
            }
            set {
                if ((this.PawnTicketLinkField.Equals(value) != true)) {
                    this.PawnTicketLinkField = value;
                    this.RaisePropertyChanged("PawnTicketLink");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaydayLoanAPR {
            get {
                return this.PaydayLoanAPRField;
            }
            set {
                if ((object.ReferenceEquals(this.PaydayLoanAPRField, value) != true)) {
                    this.PaydayLoanAPRField = value;
                    this.RaisePropertyChanged("PaydayLoanAPR");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RedemptionAmount {
            get {
                return this.RedemptionAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.RedemptionAmountField, value) != true)) {
                    this.RedemptionAmountField = value;
                    this.RaisePropertyChanged("RedemptionAmount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShopCompleteAddress {
            get {
                return this.ShopCompleteAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ShopCompleteAddressField, value) != true)) {
                    this.ShopCompleteAddressField = value;
                    this.RaisePropertyChanged("ShopCompleteAddress");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShopName {
            get {
                return this.ShopNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ShopNameField, value) != true)) {
                    this.ShopNameField = value;
                    this.RaisePropertyChanged("ShopName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShopPhoneNumber {
            get {
                return this.ShopPhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ShopPhoneNumberField, value) != true)) {
                    this.ShopPhoneNumberField = value;
                    this.RaisePropertyChanged("ShopPhoneNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stone1Carat {
            get {
                return this.Stone1CaratField;
            }
            set {
                if ((object.ReferenceEquals(this.Stone1CaratField, value) != true)) {
                    this.Stone1CaratField = value;
                    this.RaisePropertyChanged("Stone1Carat");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stone1Color {
            get {
                return this.Stone1ColorField;
            }
            set {
                if ((object.ReferenceEquals(this.Stone1ColorField, value) != true)) {
                    this.Stone1ColorField = value;
                    this.RaisePropertyChanged("Stone1Color");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stone1NumberOfStones {
            get {
                return this.Stone1NumberOfStonesField;
            }
            set {
                if ((object.ReferenceEquals(this.Stone1NumberOfStonesField, value) != true)) {
                    this.Stone1NumberOfStonesField = value;
                    this.RaisePropertyChanged("Stone1NumberOfStones");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stone1Shape {
            get {
                return this.Stone1ShapeField;
            }
            set {
                if ((object.ReferenceEquals(this.Stone1ShapeField, value) != true)) {
                    this.Stone1ShapeField = value;
                    this.RaisePropertyChanged("Stone1Shape");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stone1Weight {
            get {
                return this.Stone1WeightField;
            }
            set {
                if ((object.ReferenceEquals(this.Stone1WeightField, value) != true)) {
                    this.Stone1WeightField = value;
                    this.RaisePropertyChanged("Stone1Weight");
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
        public string TicketNumber {
            get {
                return this.TicketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TicketNumberField, value) != true)) {
                    this.TicketNumberField = value;
                    this.RaisePropertyChanged("TicketNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalOfPaymentsReceived {
            get {
                return this.TotalOfPaymentsReceivedField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalOfPaymentsReceivedField, value) != true)) {
                    this.TotalOfPaymentsReceivedField = value;
                    this.RaisePropertyChanged("TotalOfPaymentsReceived");
                }
            }
        }
    }
}
