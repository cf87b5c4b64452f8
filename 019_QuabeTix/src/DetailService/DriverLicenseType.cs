namespace QuabeTix.DetailService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class DriverLicenseType : DriverAuthorizationType {
        
        private string driverLicensePermitQuantityField;
        
        private bool driverLicenseWithdrawalPendingIndicatorField;
        
        private bool driverLicenseWithdrawalPendingIndicatorFieldSpecified;
        
        private TextType driverLicenseCommercialClassTextField;
        
        private string driverLicenseCommercialClassCodeField;
        
        private TextType driverLicenseNonCommercialClassTextField;
        
        private TextType driverLicenseCommercialStatusTextField;
        
        private string driverLicenseCommercialStatusCodeField;
        
        private TextType driverLicenseNonCommercialStatusTextField;
        
        private string driverLicenseNonCommercialStatusCodeField;
        
        private ConvictionType driverLicenseConvictionField;
        
        private DriverLicensePermitType[] driverLicensePermitField;
        
        private DriverLicenseWithdrawalType driverLicenseWithdrawalField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string DriverLicensePermitQuantity {
            get {
                return this.driverLicensePermitQuantityField;
            }
            set {
                this.driverLicensePermitQuantityField = value;
            }
        }
        
        public bool DriverLicenseWithdrawalPendingIndicator {
            get {
                return this.driverLicenseWithdrawalPendingIndicatorField;
            }
            set {
                this.driverLicenseWithdrawalPendingIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseWithdrawalPendingIndicatorSpecified {
            get {
                return this.driverLicenseWithdrawalPendingIndicatorFieldSpecified;
            }
            set {
                this.driverLicenseWithdrawalPendingIndicatorFieldSpecified = value;
            }
        }
        
        public TextType DriverLicenseCommercialClassText {
            get {
                return this.driverLicenseCommercialClassTextField;
            }
            set {
                this.driverLicenseCommercialClassTextField = value;
            }
        }
        
        public string DriverLicenseCommercialClassCode {
            get {
                return this.driverLicenseCommercialClassCodeField;
            }
            set {
                this.driverLicenseCommercialClassCodeField = value;
            }
        }
        
        public TextType DriverLicenseNonCommercialClassText {
            get {
                return this.driverLicenseNonCommercialClassTextField;
            }
            set {
                this.driverLicenseNonCommercialClassTextField = value;
            }
        }
        
        public TextType DriverLicenseCommercialStatusText {
            get {
                return this.driverLicenseCommercialStatusTextField;
            }
            set {
                this.driverLicenseCommercialStatusTextField = value;
            }
        }
        
        public string DriverLicenseCommercialStatusCode {
            get {
                return this.driverLicenseCommercialStatusCodeField;
            }
            set {
                this.driverLicenseCommercialStatusCodeField = value;
            }
        }
        
        public TextType DriverLicenseNonCommercialStatusText {
            get {
                return this.driverLicenseNonCommercialStatusTextField;
            }
            set {
                this.driverLicenseNonCommercialStatusTextField = value;
            }
        }
        
        public string DriverLicenseNonCommercialStatusCode {
            get {
                return this.driverLicenseNonCommercialStatusCodeField;
            }
            set {
                this.driverLicenseNonCommercialStatusCodeField = value;
            }
        }
        
        public ConvictionType DriverLicenseConviction {
            get {
                return this.driverLicenseConvictionField;
            }
            set {
                this.driverLicenseConvictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DriverLicensePermit")]
        public DriverLicensePermitType[] DriverLicensePermit {
            get {
                return this.driverLicensePermitField;
            }
            set {
                this.driverLicensePermitField = value;
            }
        }
        
        public DriverLicenseWithdrawalType DriverLicenseWithdrawal {
            get {
                return this.driverLicenseWithdrawalField;
            }
            set {
                this.driverLicenseWithdrawalField = value;
            }
        }
    }
}
