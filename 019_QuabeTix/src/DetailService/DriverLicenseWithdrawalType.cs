namespace QuabeTix.DetailService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class DriverLicenseWithdrawalType : ActivityType {
        
        private System.DateTime driverLicenseWithdrawalEffectiveDateField;
        
        private bool driverLicenseWithdrawalEffectiveDateFieldSpecified;
        
        private System.DateTime driverLicenseWithdrawalEligibilityDateField;
        
        private bool driverLicenseWithdrawalEligibilityDateFieldSpecified;
        
        private string driverLicenseWithdrawalEligibilityCodeField;
        
        private System.DateTime driverLicenseWithdrawalReinstatementDateField;
        
        private bool driverLicenseWithdrawalReinstatementDateFieldSpecified;
        
        private TextType driverLicenseWithdrawalReasonReferenceCodeTextField;
        
        private string driverLicenseWithdrawalIssuingAuthorityCodeField;
        
        private TextType driverLicenseWithdrawalIssuingAuthorityTextField;
        
        private TextType driverLicenseWithdrawalActionTextField;
        
        private string driverLicenseWithdrawalActionCodeField;
        
        private TextType driverLicenseWithdrawalBasisTextField;
        
        private string driverLicenseWithdrawalBasisCodeField;
        
        private TextType driverLicenseWithdrawalTextField;
        
        private string driverLicenseWithdrawalCodeField;
        
        private TextType driverLicenseWithdrawalDueProcessStatusTextField;
        
        private string driverLicenseWithdrawalDueProcessStatusCodeField;
        
        private TextType driverLicenseWithdrawalExtentTextField;
        
        private string driverLicenseWithdrawalExtentCodeField;
        
        private TextType driverLicenseWithdrawalLocatorReferenceIDField;
        
        private DriverLicenseType driverLicenseField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DriverLicenseWithdrawalEffectiveDate {
            get {
                return this.driverLicenseWithdrawalEffectiveDateField;
            }
            set {
                this.driverLicenseWithdrawalEffectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseWithdrawalEffectiveDateSpecified {
            get {
                return this.driverLicenseWithdrawalEffectiveDateFieldSpecified;
            }
            set {
                this.driverLicenseWithdrawalEffectiveDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DriverLicenseWithdrawalEligibilityDate {
            get {
                return this.driverLicenseWithdrawalEligibilityDateField;
            }
            set {
                this.driverLicenseWithdrawalEligibilityDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseWithdrawalEligibilityDateSpecified {
            get {
                return this.driverLicenseWithdrawalEligibilityDateFieldSpecified;
            }
            set {
                this.driverLicenseWithdrawalEligibilityDateFieldSpecified = value;
            }
        }
        
        public string DriverLicenseWithdrawalEligibilityCode {
            get {
                return this.driverLicenseWithdrawalEligibilityCodeField;
            }
            set {
                this.driverLicenseWithdrawalEligibilityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DriverLicenseWithdrawalReinstatementDate {
            get {
                return this.driverLicenseWithdrawalReinstatementDateField;
            }
            set {
                this.driverLicenseWithdrawalReinstatementDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseWithdrawalReinstatementDateSpecified {
            get {
                return this.driverLicenseWithdrawalReinstatementDateFieldSpecified;
            }
            set {
                this.driverLicenseWithdrawalReinstatementDateFieldSpecified = value;
            }
        }
        
        public TextType DriverLicenseWithdrawalReasonReferenceCodeText {
            get {
                return this.driverLicenseWithdrawalReasonReferenceCodeTextField;
            }
            set {
                this.driverLicenseWithdrawalReasonReferenceCodeTextField = value;
            }
        }
        
        public string DriverLicenseWithdrawalIssuingAuthorityCode {
            get {
                return this.driverLicenseWithdrawalIssuingAuthorityCodeField;
            }
            set {
                this.driverLicenseWithdrawalIssuingAuthorityCodeField = value;
            }
        }
        
        public TextType DriverLicenseWithdrawalIssuingAuthorityText {
            get {
                return this.driverLicenseWithdrawalIssuingAuthorityTextField;
            }
            set {
                this.driverLicenseWithdrawalIssuingAuthorityTextField = value;
            }
        }
        
        public TextType DriverLicenseWithdrawalActionText {
            get {
                return this.driverLicenseWithdrawalActionTextField;
            }
            set {
                this.driverLicenseWithdrawalActionTextField = value;
            }
        }
        
        public string DriverLicenseWithdrawalActionCode {
            get {
                return this.driverLicenseWithdrawalActionCodeField;
            }
            set {
                this.driverLicenseWithdrawalActionCodeField = value;
            }
        }
        
        public TextType DriverLicenseWithdrawalBasisText {
            get {
                return this.driverLicenseWithdrawalBasisTextField;
            }
            set {
                this.driverLicenseWithdrawalBasisTextField = value;
            }
        }
        
        public string DriverLicenseWithdrawalBasisCode {
            get {
                return this.driverLicenseWithdrawalBasisCodeField;
            }
            set {
                this.driverLicenseWithdrawalBasisCodeField = value;
            }
        }
        
        public TextType DriverLicenseWithdrawalText {
            get {
                return this.driverLicenseWithdrawalTextField;
            }
            set {
                this.driverLicenseWithdrawalTextField = value;
            }
        }
        
        public string DriverLicenseWithdrawalCode {
            get {
                return this.driverLicenseWithdrawalCodeField;
            }
            set {
                this.driverLicenseWithdrawalCodeField = value;
            }
        }
        
        public TextType DriverLicenseWithdrawalDueProcessStatusText {
            get {
                return this.driverLicenseWithdrawalDueProcessStatusTextField;
            }
            set {
                this.driverLicenseWithdrawalDueProcessStatusTextField = value;
            }
        }
        
        public string DriverLicenseWithdrawalDueProcessStatusCode {
            get {
                return this.driverLicenseWithdrawalDueProcessStatusCodeField;
            }
            set {
                this.driverLicenseWithdrawalDueProcessStatusCodeField = value;
            }
        }
        
        public TextType DriverLicenseWithdrawalExtentText {
            get {
                return this.driverLicenseWithdrawalExtentTextField;
            }
            set {
                this.driverLicenseWithdrawalExtentTextField = value;
            }
        }
        
        public string DriverLicenseWithdrawalExtentCode {
            get {
                return this.driverLicenseWithdrawalExtentCodeField;
            }
            set {
                this.driverLicenseWithdrawalExtentCodeField = value;
            }
        }
        
        public TextType DriverLicenseWithdrawalLocatorReferenceID {
            get {
                return this.driverLicenseWithdrawalLocatorReferenceIDField;
            }
            set {
                this.driverLicenseWithdrawalLocatorReferenceIDField = value;
            }
        }
        
        public DriverLicenseType DriverLicense {
            get {
                return this.driverLicenseField;
            }
            set {
                this.driverLicenseField = value;
            }
        }
    }
}
