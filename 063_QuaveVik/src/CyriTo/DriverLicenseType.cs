namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class DriverLicenseType : DriverLicenseBaseType {
        
        private object[] items1Field;
        
        private object[] items2Field;
        
        private PersonType[] driverLicenseIssuedPersonField;
        
        private TextType[] driverLicenseNonCommercialClassTextField;
        
        private object[] items3Field;
        
        private DriverLicensePermitType[] driverLicensePermitField;
        
        private integer[] driverLicensePermitQuantityField;
        
        private DriverLicenseWithdrawalType[] driverLicenseWithdrawalField;
        
        private boolean[] driverLicenseWithdrawalPendingIndicatorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseCommercialClassCode", typeof(DriverLicenseClassCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseCommercialClassText", typeof(TextType), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseCommercialStatusCode", typeof(DrivingStatusCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseCommercialStatusText", typeof(TextType), IsNullable=true)]
        public object[] Items2 {
            get {
                return this.items2Field;
            }
            set {
                this.items2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseIssuedPerson", IsNullable=true)]
        public PersonType[] DriverLicenseIssuedPerson {
            get {
                return this.driverLicenseIssuedPersonField;
            }
            set {
                this.driverLicenseIssuedPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseNonCommercialClassText", IsNullable=true)]
        public TextType[] DriverLicenseNonCommercialClassText {
            get {
                return this.driverLicenseNonCommercialClassTextField;
            }
            set {
                this.driverLicenseNonCommercialClassTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseNonCommercialStatusCode", typeof(DrivingStatusCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseNonCommercialStatusText", typeof(TextType), IsNullable=true)]
        public object[] Items3 {
            get {
                return this.items3Field;
            }
            set {
                this.items3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicensePermit", IsNullable=true)]
        public DriverLicensePermitType[] DriverLicensePermit {
            get {
                return this.driverLicensePermitField;
            }
            set {
                this.driverLicensePermitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicensePermitQuantity", IsNullable=true)]
        public integer[] DriverLicensePermitQuantity {
            get {
                return this.driverLicensePermitQuantityField;
            }
            set {
                this.driverLicensePermitQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawal", IsNullable=true)]
        public DriverLicenseWithdrawalType[] DriverLicenseWithdrawal {
            get {
                return this.driverLicenseWithdrawalField;
            }
            set {
                this.driverLicenseWithdrawalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseWithdrawalPendingIndicator", IsNullable=true)]
        public boolean[] DriverLicenseWithdrawalPendingIndicator {
            get {
                return this.driverLicenseWithdrawalPendingIndicatorField;
            }
            set {
                this.driverLicenseWithdrawalPendingIndicatorField = value;
            }
        }
    }
}
