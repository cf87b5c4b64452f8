namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OdometerReadingMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WeightMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LengthMeasureType))]
    public class MeasureType : ComplexObjectType {
        
        private object[] itemsField;
        
        private TextType[] measureUnitTextField;
        
        private TextType[] measureCategoryTextField;
        
        private boolean[] measureEstimatedIndicatorField;
        
        [System.Xml.Serialization.XmlElementAttribute("MeasurePointValue", typeof(MeasurePointValueType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("MeasureRangeValue", typeof(MeasureRangeValueType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("MeasureText", typeof(TextType), IsNullable=true)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MeasureUnitText", IsNullable=true)]
        public TextType[] MeasureUnitText {
            get {
                return this.measureUnitTextField;
            }
            set {
                this.measureUnitTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MeasureCategoryText", IsNullable=true)]
        public TextType[] MeasureCategoryText {
            get {
                return this.measureCategoryTextField;
            }
            set {
                this.measureCategoryTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MeasureEstimatedIndicator", IsNullable=true)]
        public boolean[] MeasureEstimatedIndicator {
            get {
                return this.measureEstimatedIndicatorField;
            }
            set {
                this.measureEstimatedIndicatorField = value;
            }
        }
    }
}
