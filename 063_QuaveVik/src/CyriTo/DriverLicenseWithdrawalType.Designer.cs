namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public partial class DriverLicenseWithdrawalType : ActivityType {
        
        private DriverLicenseType[] driverLicenseField;
        
        private object[] items1Field;
        
        private object[] items2Field;
        
        private object[] items3Field;
        
        private object[] items4Field;
        
        private DateType[] driverLicenseWithdrawalEffectiveDateField;
        
        private DriverLicenseWithdrawalEligibilityCodeType[] driverLicenseWithdrawalEligibilityCodeField;
        
        private DateType[] driverLicenseWithdrawalEligibilityDateField;
        
        private object[] items5Field;
        
        private object[] items6Field;
        
        private IdentificationType[] driverLicenseWithdrawalLocatorReferenceIdentificationField;
        
        private TextType[] driverLicenseWithdrawalReasonReferenceCodeField;
        
        private DateType[] driverLicenseWithdrawalReinstatementDateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicense", IsNullable=true)]
        public DriverLicenseType[] DriverLicense {
            get {
                return this.driverLicenseField;
            }
            set {
                this.driverLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalActionCode", typeof(DriverLicenseWithdrawalActionCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalActionText", typeof(TextType), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalBasisCode", typeof(DriverLicenseWithdrawalBasisCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalBasisText", typeof(TextType), IsNullable=true)]
        public object[] Items2 {
            get {
                return this.items2Field;
            }
            set {
                this.items2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalCode", typeof(DrivingOffenseCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalText", typeof(TextType), IsNullable=true)]
        public object[] Items3 {
            get {
                return this.items3Field;
            }
            set {
                this.items3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalDueProcessStatusCode", typeof(DriverLicenseWithdrawalDueProcessStatusCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalDueProcessStatusText", typeof(TextType), IsNullable=true)]
        public object[] Items4 {
            get {
                return this.items4Field;
            }
            set {
                this.items4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalEffectiveDate", IsNullable=true)]
        public DateType[] DriverLicenseWithdrawalEffectiveDate {
            get {
                return this.driverLicenseWithdrawalEffectiveDateField;
            }
            set {
                this.driverLicenseWithdrawalEffectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalEligibilityCode", IsNullable=true)]
        public DriverLicenseWithdrawalEligibilityCodeType[] DriverLicenseWithdrawalEligibilityCode {
            get {
                return this.driverLicenseWithdrawalEligibilityCodeField;
            }
            set {
                this.driverLicenseWithdrawalEligibilityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalEligibilityDate", IsNullable=true)]
        public DateType[] DriverLicenseWithdrawalEligibilityDate {
            get {
                return this.driverLicenseWithdrawalEligibilityDateField;
            }
            set {
                this.driverLicenseWithdrawalEligibilityDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalExtentCode", typeof(DriverLicenseWithdrawalExtentCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalExtentText", typeof(TextType), IsNullable=true)]
        public object[] Items5 {
            get {
                return this.items5Field;
            }
            set {
                this.items5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalIssuingAuthorityCode", typeof(JurisdictionAuthorityCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalIssuingAuthorityText", typeof(TextType), IsNullable=true)]
        public object[] Items6 {
            get {
                return this.items6Field;
            }
            set {
                this.items6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalLocatorReferenceIdentification", IsNullable=true)]
        public IdentificationType[] DriverLicenseWithdrawalLocatorReferenceIdentification {
            get {
                return this.driverLicenseWithdrawalLocatorReferenceIdentificationField;
            }
            set {
                this.driverLicenseWithdrawalLocatorReferenceIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalReasonReferenceCode", IsNullable=true)]
        public TextType[] DriverLicenseWithdrawalReasonReferenceCode {
            get {
                return this.driverLicenseWithdrawalReasonReferenceCodeField;
            }
            set {
                this.driverLicenseWithdrawalReasonReferenceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalReinstatementDate", IsNullable=true)]
        public DateType[] DriverLicenseWithdrawalReinstatementDate {
            get {
                return this.driverLicenseWithdrawalReinstatementDateField;
            }
            set {
                this.driverLicenseWithdrawalReinstatementDateField = value;
            }
        }
    }
}
