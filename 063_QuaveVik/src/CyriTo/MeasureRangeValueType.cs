namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class MeasureRangeValueType : ComplexObjectType {
        
        private @decimal[] rangeMinimumValueField;
        
        private @decimal[] rangeMaximumValueField;
        
        [System.Xml.Serialization.XmlElementAttribute("RangeMinimumValue", IsNullable=true)]
        public @decimal[] RangeMinimumValue {
            get {
                return this.rangeMinimumValueField;
            }
            set {
                this.rangeMinimumValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RangeMaximumValue", IsNullable=true)]
        public @decimal[] RangeMaximumValue {
            get {
                return this.rangeMaximumValueField;
            }
            set {
                this.rangeMaximumValueField = value;
            }
        }
    }
}
