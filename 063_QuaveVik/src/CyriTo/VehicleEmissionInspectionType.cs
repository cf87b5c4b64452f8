namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class VehicleEmissionInspectionType : VehicleInspectionType {
        
        private IdentificationType[] vehicleInspectionEmissionCertificationIdentificationField;
        
        private boolean[] vehicleInspectionEmissionPassIndicatorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleInspectionEmissionCertificationIdentification", IsNullable=true)]
        public IdentificationType[] VehicleInspectionEmissionCertificationIdentification {
            get {
                return this.vehicleInspectionEmissionCertificationIdentificationField;
            }
            set {
                this.vehicleInspectionEmissionCertificationIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleInspectionEmissionPassIndicator", IsNullable=true)]
        public boolean[] VehicleInspectionEmissionPassIndicator {
            get {
                return this.vehicleInspectionEmissionPassIndicatorField;
            }
            set {
                this.vehicleInspectionEmissionPassIndicatorField = value;
            }
        }
    }
}
