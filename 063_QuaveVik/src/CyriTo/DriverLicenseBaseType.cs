namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverLicensePermitType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverLicenseType))]
    public class DriverLicenseBaseType : ComplexObjectType {
        
        private IdentificationType[] driverLicenseIdentificationField;
        
        private object[] itemsField;
        
        private DateType[] driverLicenseExpirationDateField;
        
        private DateType[] driverLicenseIssueDateField;
        
        private PersonType[] driverLicensePersonField;
        
        private DrivingRestrictionType[] driverLicenseRestrictionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseIdentification", IsNullable=true)]
        public IdentificationType[] DriverLicenseIdentification {
            get {
                return this.driverLicenseIdentificationField;
            }
            set {
                this.driverLicenseIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseEndorsementCode", typeof(DrivingEndorsementCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseEndorsementText", typeof(TextType), IsNullable=true)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseExpirationDate", IsNullable=true)]
        public DateType[] DriverLicenseExpirationDate {
            get {
                return this.driverLicenseExpirationDateField;
            }
            set {
                this.driverLicenseExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseIssueDate", IsNullable=true)]
        public DateType[] DriverLicenseIssueDate {
            get {
                return this.driverLicenseIssueDateField;
            }
            set {
                this.driverLicenseIssueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicensePerson", IsNullable=true)]
        public PersonType[] DriverLicensePerson {
            get {
                return this.driverLicensePersonField;
            }
            set {
                this.driverLicensePersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseRestriction", IsNullable=true)]
        public DrivingRestrictionType[] DriverLicenseRestriction {
            get {
                return this.driverLicenseRestrictionField;
            }
            set {
                this.driverLicenseRestrictionField = value;
            }
        }
    }
}
