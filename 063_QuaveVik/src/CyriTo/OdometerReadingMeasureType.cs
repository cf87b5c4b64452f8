namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class OdometerReadingMeasureType : MeasureType {
        
        private VehicleOdometerReadingUnitCodeType vehicleOdometerReadingUnitCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public VehicleOdometerReadingUnitCodeType VehicleOdometerReadingUnitCode {
            get {
                return this.vehicleOdometerReadingUnitCodeField;
            }
            set {
                this.vehicleOdometerReadingUnitCodeField = value;
            }
        }
    }
}
