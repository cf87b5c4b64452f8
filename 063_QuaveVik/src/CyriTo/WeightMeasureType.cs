namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class WeightMeasureType : MeasureType {
        
        private MassCodeType weightUnitCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MassCodeType WeightUnitCode {
            get {
                return this.weightUnitCodeField;
            }
            set {
                this.weightUnitCodeField = value;
            }
        }
    }
}
