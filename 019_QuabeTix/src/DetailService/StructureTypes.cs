namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LongitudeCoordinateType : SuperType {
        
        private decimal longitudeDegreeValueField;
        
        private bool longitudeDegreeValueFieldSpecified;
        
        private decimal longitudeMinuteValueField;
        
        private bool longitudeMinuteValueFieldSpecified;
        
        private decimal longitudeSecondValueField;
        
        private bool longitudeSecondValueFieldSpecified;

        public decimal LongitudeDegreeValue {
            get {
                return this.longitudeDegreeValueField;
            }
            set {
                this.longitudeDegreeValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeDegreeValueSpecified {
            get {
                return this.longitudeDegreeValueFieldSpecified;
            }
            set {
                this.longitudeDegreeValueFieldSpecified = value;
            }
        }

        public decimal LongitudeMinuteValue {
            get {
                return this.longitudeMinuteValueField;
            }
            set {
                this.longitudeMinuteValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeMinuteValueSpecified {
            get {
                return this.longitudeMinuteValueFieldSpecified;
            }
            set {
                this.longitudeMinuteValueFieldSpecified = value;
            }
        }

        public decimal LongitudeSecondValue {
            get {
                return this.longitudeSecondValueField;
            }
            set {
                this.longitudeSecondValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeSecondValueSpecified {
            get {
                return this.longitudeSecondValueFieldSpecified;
            }
            set {
                this.longitudeSecondValueFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CircularRegionType : SuperType {
        
        private GeographicCoordinateType circularRegionCenterCoordinateField;
        
        private LengthMeasureType circularRegionRadiusLengthMeasureField;

        public GeographicCoordinateType CircularRegionCenterCoordinate {
            get {
                return this.circularRegionCenterCoordinateField;
            }
            set {
                this.circularRegionCenterCoordinateField = value;
            }
        }

        public LengthMeasureType CircularRegionRadiusLengthMeasure {
            get {
                return this.circularRegionRadiusLengthMeasureField;
            }
            set {
                this.circularRegionRadiusLengthMeasureField = value;
            }
        }
    }
}
