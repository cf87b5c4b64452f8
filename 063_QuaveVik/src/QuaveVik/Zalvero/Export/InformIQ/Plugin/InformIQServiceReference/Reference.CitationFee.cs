namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitationFee", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CitationFee : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Amount1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Amount2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Amount3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Amount4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Amount5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AmountPerInstallmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationFeelinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFinalPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeType1CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeType2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeType3CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeType4CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeType5CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> FineAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InstallmentAllowedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaidInFullField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> TotalAssessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText1Field;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Amount1 {
            get {
                return this.Amount1Field;
            }
            set {
                if ((this.Amount1Field.Equals(value) != true)) {
                    this.Amount1Field = value;
                    this.RaisePropertyChanged("Amount1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Amount2 {
            get {
                return this.Amount2Field;
            }
            set {
                if ((this.Amount2Field.Equals(value) != true)) {
                    this.Amount2Field = value;
                    this.RaisePropertyChanged("Amount2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Amount3 {
            get {
                return this.Amount3Field;
            }
            set {
                if ((this.Amount3Field.Equals(value) != true)) {
                    this.Amount3Field = value;
                    this.RaisePropertyChanged("Amount3");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Amount4 {
            get {
                return this.Amount4Field;
            }
            set {
                if ((this.Amount4Field.Equals(value) != true)) {
                    this.Amount4Field = value;
                    this.RaisePropertyChanged("Amount4");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Amount5 {
            get {
                return this.Amount5Field;
            }
            set {
                if ((this.Amount5Field.Equals(value) != true)) {
                    this.Amount5Field = value;
                    this.RaisePropertyChanged("Amount5");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> AmountPerInstallment {
            get {
                return this.AmountPerInstallmentField;
            }
            set {
                if ((this.AmountPerInstallmentField.Equals(value) != true)) {
                    this.AmountPerInstallmentField = value;
                    this.RaisePropertyChanged("AmountPerInstallment");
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
        public string ChargeNumber {
            get {
                return this.ChargeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeNumberField, value) != true)) {
                    this.ChargeNumberField = value;
                    this.RaisePropertyChanged("ChargeNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CitationFeelink {
            get {
                return this.CitationFeelinkField;
            }
            set {
                if ((this.CitationFeelinkField.Equals(value) != true)) {
                    this.CitationFeelinkField = value;
                    this.RaisePropertyChanged("CitationFeelink");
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
        public System.Nullable<System.DateTime> DateFinalPayment {
            get {
                return this.DateFinalPaymentField;
            }
            set {
                if ((this.DateFinalPaymentField.Equals(value) != true)) {
                    this.DateFinalPaymentField = value;
                    this.RaisePropertyChanged("DateFinalPayment");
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
        public string FeeType1Code {
            get {
                return this.FeeType1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeType1CodeField, value) != true)) {
                    this.FeeType1CodeField = value;
                    this.RaisePropertyChanged("FeeType1Code");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeeType2Code {
            get {
                return this.FeeType2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeType2CodeField, value) != true)) {
                    this.FeeType2CodeField = value;
                    this.RaisePropertyChanged("FeeType2Code");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeeType3Code {
            get {
                return this.FeeType3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeType3CodeField, value) != true)) {
                    this.FeeType3CodeField = value;
                    this.RaisePropertyChanged("FeeType3Code");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeeType4Code {
            get {
                return this.FeeType4CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeType4CodeField, value) != true)) {
                    this.FeeType4CodeField = value;
                    this.RaisePropertyChanged("FeeType4Code");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeeType5Code {
            get {
                return this.FeeType5CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeType5CodeField, value) != true)) {
                    this.FeeType5CodeField = value;
                    this.RaisePropertyChanged("FeeType5Code");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeeTypeText {
            get {
                return this.FeeTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeTypeTextField, value) != true)) {
                    this.FeeTypeTextField = value;
                    this.RaisePropertyChanged("FeeTypeText");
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
        public System.Nullable<bool> InstallmentAllowedFlag {
            get {
                return this.InstallmentAllowedFlagField;
            }
            set {
                if ((this.InstallmentAllowedFlagField.Equals(value) != true)) {
                    this.InstallmentAllowedFlagField = value;
                    this.RaisePropertyChanged("InstallmentAllowedFlag");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaidInFull {
            get {
                return this.PaidInFullField;
            }
            set {
                if ((object.ReferenceEquals(this.PaidInFullField, value) != true)) {
                    this.PaidInFullField = value;
                    this.RaisePropertyChanged("PaidInFull");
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
        public System.Nullable<decimal> TotalAssessed {
            get {
                return this.TotalAssessedField;
            }
            set {
                if ((this.TotalAssessedField.Equals(value) != true)) {
                    this.TotalAssessedField = value;
                    this.RaisePropertyChanged("TotalAssessed");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitationPayment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CitationPayment : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationPaymentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePaidField;
        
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
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaidInFullField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PaymentAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaymentTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaymentTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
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
        public System.Nullable<int> CitationPaymentLink {
            get {
                return this.CitationPaymentLinkField;
            }
            set {
                if ((this.CitationPaymentLinkField.Equals(value) != true)) {
                    this.CitationPaymentLinkField = value;
                    this.RaisePropertyChanged("CitationPaymentLink");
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
        public System.Nullable<System.DateTime> DatePaid {
            get {
                return this.DatePaidField;
            }
            set {
                if ((this.DatePaidField.Equals(value) != true)) {
                    this.DatePaidField = value;
                    this.RaisePropertyChanged("DatePaid");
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
        public string PaidInFull {
            get {
                return this.PaidInFullField;
            }
            set {
                if ((object.ReferenceEquals(this.PaidInFullField, value) != true)) {
                    this.PaidInFullField = value;
                    this.RaisePropertyChanged("PaidInFull");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PaymentAmount {
            get {
                return this.PaymentAmountField;
            }
            set {
                if ((this.PaymentAmountField.Equals(value) != true)) {
                    this.PaymentAmountField = value;
                    this.RaisePropertyChanged("PaymentAmount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentTypeCode {
            get {
                return this.PaymentTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentTypeCodeField, value) != true)) {
                    this.PaymentTypeCodeField = value;
                    this.RaisePropertyChanged("PaymentTypeCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentTypeText {
            get {
                return this.PaymentTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentTypeTextField, value) != true)) {
                    this.PaymentTypeTextField = value;
                    this.RaisePropertyChanged("PaymentTypeText");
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
        public string ReferenceNumber {
            get {
                return this.ReferenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceNumberField, value) != true)) {
                    this.ReferenceNumberField = value;
                    this.RaisePropertyChanged("ReferenceNumber");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911Message", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class NG911Message : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecipientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityTime {
            get {
                return this.ActivityTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityTimeField, value) != true)) {
                    this.ActivityTimeField = value;
                    this.RaisePropertyChanged("ActivityTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipient {
            get {
                return this.RecipientField;
            }
            set {
                if ((object.ReferenceEquals(this.RecipientField, value) != true)) {
                    this.RecipientField = value;
                    this.RaisePropertyChanged("Recipient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender {
            get {
                return this.SenderField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderField, value) != true)) {
                    this.SenderField = value;
                    this.RaisePropertyChanged("Sender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
    }
}
