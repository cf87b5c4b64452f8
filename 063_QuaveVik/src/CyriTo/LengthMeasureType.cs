namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class LengthMeasureType : MeasureType {
        
        private LengthCodeType lengthUnitCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LengthCodeType LengthUnitCode {
            get {
                return this.lengthUnitCodeField;
            }
            set {
                this.lengthUnitCodeField = value;
            }
        }
    }
}
