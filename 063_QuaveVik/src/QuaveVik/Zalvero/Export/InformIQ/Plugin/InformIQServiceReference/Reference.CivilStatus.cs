namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldReport", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class FieldReport : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FieldReportAttachment AttachmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportEditedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredbyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PaperFieldReporttLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportEditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SourceTableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SourceTableLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FieldReportAttachment Attachment {
            get {
                return this.AttachmentField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentField, value) != true)) {
                    this.AttachmentField = value;
                    this.RaisePropertyChanged("Attachment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReportEdited {
            get {
                return this.DateReportEditedField;
            }
            set {
                if ((this.DateReportEditedField.Equals(value) != true)) {
                    this.DateReportEditedField = value;
                    this.RaisePropertyChanged("DateReportEdited");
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
        public string Enteredby {
            get {
                return this.EnteredbyField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredbyField, value) != true)) {
                    this.EnteredbyField = value;
                    this.RaisePropertyChanged("Enteredby");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PaperFieldReporttLink {
            get {
                return this.PaperFieldReporttLinkField;
            }
            set {
                if ((this.PaperFieldReporttLinkField.Equals(value) != true)) {
                    this.PaperFieldReporttLinkField = value;
                    this.RaisePropertyChanged("PaperFieldReporttLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportBy {
            get {
                return this.ReportByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportByField, value) != true)) {
                    this.ReportByField = value;
                    this.RaisePropertyChanged("ReportBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportEditedBy {
            get {
                return this.ReportEditedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportEditedByField, value) != true)) {
                    this.ReportEditedByField = value;
                    this.RaisePropertyChanged("ReportEditedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportIdentification {
            get {
                return this.ReportIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportIdentificationField, value) != true)) {
                    this.ReportIdentificationField = value;
                    this.RaisePropertyChanged("ReportIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportType {
            get {
                return this.ReportTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportTypeField, value) != true)) {
                    this.ReportTypeField = value;
                    this.RaisePropertyChanged("ReportType");
                }
            }
        }
        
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilFee", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CivilFee : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilFeeLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilStatusLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExplanationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> FeeAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeeTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RelatedToLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ResponsibleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilFeeLink {
            get {
                return this.CivilFeeLinkField;
            }
            set {
                if ((this.CivilFeeLinkField.Equals(value) != true)) {
                    this.CivilFeeLinkField = value;
                    this.RaisePropertyChanged("CivilFeeLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilLink {
            get {
                return this.CivilLinkField;
            }
            set {
                if ((this.CivilLinkField.Equals(value) != true)) {
                    this.CivilLinkField = value;
                    this.RaisePropertyChanged("CivilLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilNameLink {
            get {
                return this.CivilNameLinkField;
            }
            set {
                if ((this.CivilNameLinkField.Equals(value) != true)) {
                    this.CivilNameLinkField = value;
                    this.RaisePropertyChanged("CivilNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilStatusLink {
            get {
                return this.CivilStatusLinkField;
            }
            set {
                if ((this.CivilStatusLinkField.Equals(value) != true)) {
                    this.CivilStatusLinkField = value;
                    this.RaisePropertyChanged("CivilStatusLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFee {
            get {
                return this.DateFeeField;
            }
            set {
                if ((this.DateFeeField.Equals(value) != true)) {
                    this.DateFeeField = value;
                    this.RaisePropertyChanged("DateFee");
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
        public string Explanation {
            get {
                return this.ExplanationField;
            }
            set {
                if ((object.ReferenceEquals(this.ExplanationField, value) != true)) {
                    this.ExplanationField = value;
                    this.RaisePropertyChanged("Explanation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> FeeAmount {
            get {
                return this.FeeAmountField;
            }
            set {
                if ((this.FeeAmountField.Equals(value) != true)) {
                    this.FeeAmountField = value;
                    this.RaisePropertyChanged("FeeAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeeTypeCode {
            get {
                return this.FeeTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FeeTypeCodeField, value) != true)) {
                    this.FeeTypeCodeField = value;
                    this.RaisePropertyChanged("FeeTypeCode");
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
        public System.Nullable<int> RelatedToLink {
            get {
                return this.RelatedToLinkField;
            }
            set {
                if ((this.RelatedToLinkField.Equals(value) != true)) {
                    this.RelatedToLinkField = value;
                    this.RaisePropertyChanged("RelatedToLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ResponsibleLink {
            get {
                return this.ResponsibleLinkField;
            }
            set {
                if ((this.ResponsibleLinkField.Equals(value) != true)) {
                    this.ResponsibleLinkField = value;
                    this.RaisePropertyChanged("ResponsibleLink");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilPayment", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CivilPayment : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CivilPaymentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PaymentAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaymentMethodCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaymentMethodTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaymentTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaymentTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ResponsibleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckNumber {
            get {
                return this.CheckNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckNumberField, value) != true)) {
                    this.CheckNumberField = value;
                    this.RaisePropertyChanged("CheckNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilLink {
            get {
                return this.CivilLinkField;
            }
            set {
                if ((this.CivilLinkField.Equals(value) != true)) {
                    this.CivilLinkField = value;
                    this.RaisePropertyChanged("CivilLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilNameLink {
            get {
                return this.CivilNameLinkField;
            }
            set {
                if ((this.CivilNameLinkField.Equals(value) != true)) {
                    this.CivilNameLinkField = value;
                    this.RaisePropertyChanged("CivilNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CivilPaymentLink {
            get {
                return this.CivilPaymentLinkField;
            }
            set {
                if ((this.CivilPaymentLinkField.Equals(value) != true)) {
                    this.CivilPaymentLinkField = value;
                    this.RaisePropertyChanged("CivilPaymentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatePayment {
            get {
                return this.DatePaymentField;
            }
            set {
                if ((this.DatePaymentField.Equals(value) != true)) {
                    this.DatePaymentField = value;
                    this.RaisePropertyChanged("DatePayment");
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
        public string PaymentMethodCode {
            get {
                return this.PaymentMethodCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentMethodCodeField, value) != true)) {
                    this.PaymentMethodCodeField = value;
                    this.RaisePropertyChanged("PaymentMethodCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentMethodText {
            get {
                return this.PaymentMethodTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentMethodTextField, value) != true)) {
                    this.PaymentMethodTextField = value;
                    this.RaisePropertyChanged("PaymentMethodText");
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
        public System.Nullable<int> ResponsibleLink {
            get {
                return this.ResponsibleLinkField;
            }
            set {
                if ((this.ResponsibleLinkField.Equals(value) != true)) {
                    this.ResponsibleLinkField = value;
                    this.RaisePropertyChanged("ResponsibleLink");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CivilStatus", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class CivilStatus : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> MileageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonNonserviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonReturnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CivilStatusSubstitute SubstituteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CivilStatusSubAddress SubstituteAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SubstituteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubstituteRelationshipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeSpentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeServiceField;
        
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
        public System.Nullable<System.DateTime> DateStatus {
            get {
                return this.DateStatusField;
            }
            set {
                if ((this.DateStatusField.Equals(value) != true)) {
                    this.DateStatusField = value;
                    this.RaisePropertyChanged("DateStatus");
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
        public string Jurisdiction {
            get {
                return this.JurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.JurisdictionField, value) != true)) {
                    this.JurisdictionField = value;
                    this.RaisePropertyChanged("Jurisdiction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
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
        public System.Nullable<double> Mileage {
            get {
                return this.MileageField;
            }
            set {
                if ((this.MileageField.Equals(value) != true)) {
                    this.MileageField = value;
                    this.RaisePropertyChanged("Mileage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerID {
            get {
                return this.OfficerIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIDField, value) != true)) {
                    this.OfficerIDField = value;
                    this.RaisePropertyChanged("OfficerID");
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
        public string ReasonNonservice {
            get {
                return this.ReasonNonserviceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonNonserviceField, value) != true)) {
                    this.ReasonNonserviceField = value;
                    this.RaisePropertyChanged("ReasonNonservice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonReturned {
            get {
                return this.ReasonReturnedField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonReturnedField, value) != true)) {
                    this.ReasonReturnedField = value;
                    this.RaisePropertyChanged("ReasonReturned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusField, value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CivilStatusSubstitute Substitute {
            get {
                return this.SubstituteField;
            }
            set {
                if ((object.ReferenceEquals(this.SubstituteField, value) != true)) {
                    this.SubstituteField = value;
                    this.RaisePropertyChanged("Substitute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CivilStatusSubAddress SubstituteAddress {
            get {
                return this.SubstituteAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.SubstituteAddressField, value) != true)) {
                    this.SubstituteAddressField = value;
                    this.RaisePropertyChanged("SubstituteAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SubstituteFlag {
            get {
                return this.SubstituteFlagField;
            }
            set {
                if ((this.SubstituteFlagField.Equals(value) != true)) {
                    this.SubstituteFlagField = value;
                    this.RaisePropertyChanged("SubstituteFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubstituteRelationship {
            get {
                return this.SubstituteRelationshipField;
            }
            set {
                if ((object.ReferenceEquals(this.SubstituteRelationshipField, value) != true)) {
                    this.SubstituteRelationshipField = value;
                    this.RaisePropertyChanged("SubstituteRelationship");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeSpent {
            get {
                return this.TimeSpentField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeSpentField, value) != true)) {
                    this.TimeSpentField = value;
                    this.RaisePropertyChanged("TimeSpent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeService {
            get {
                return this.TypeServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeServiceField, value) != true)) {
                    this.TypeServiceField = value;
                    this.RaisePropertyChanged("TypeService");
                }
            }
        }
    }
}
