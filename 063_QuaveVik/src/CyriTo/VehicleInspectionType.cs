namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleEmissionInspectionType))]
    public class VehicleInspectionType : ActivityType {
        
        private AddressType[] vehicleInspectionAddressField;
        
        private IdentificationType[] vehicleInspectionInspectorIdentificationField;
        
        private object[] vehicleInspectionJurisdictionAuthorityField;
        
        private SmogCertificateCodeType[] vehicleInspectionSmogCertificateCodeField;
        
        private IdentificationType[] vehicleInspectionStationIdentificationField;
        
        private TextType[] vehicleInspectionTestCategoryTextField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleInspectionAddress", IsNullable=true)]
        public AddressType[] VehicleInspectionAddress {
            get {
                return this.vehicleInspectionAddressField;
            }
            set {
                this.vehicleInspectionAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleInspectionInspectorIdentification", IsNullable=true)]
        public IdentificationType[] VehicleInspectionInspectorIdentification {
            get {
                return this.vehicleInspectionInspectorIdentificationField;
            }
            set {
                this.vehicleInspectionInspectorIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleInspectionJurisdictionAuthority")]
        public object[] VehicleInspectionJurisdictionAuthority {
            get {
                return this.vehicleInspectionJurisdictionAuthorityField;
            }
            set {
                this.vehicleInspectionJurisdictionAuthorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleInspectionSmogCertificateCode", IsNullable=true)]
        public SmogCertificateCodeType[] VehicleInspectionSmogCertificateCode {
            get {
                return this.vehicleInspectionSmogCertificateCodeField;
            }
            set {
                this.vehicleInspectionSmogCertificateCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleInspectionStationIdentification", IsNullable=true)]
        public IdentificationType[] VehicleInspectionStationIdentification {
            get {
                return this.vehicleInspectionStationIdentificationField;
            }
            set {
                this.vehicleInspectionStationIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleInspectionTestCategoryText", IsNullable=true)]
        public TextType[] VehicleInspectionTestCategoryText {
            get {
                return this.vehicleInspectionTestCategoryTextField;
            }
            set {
                this.vehicleInspectionTestCategoryTextField = value;
            }
        }
    }
}
