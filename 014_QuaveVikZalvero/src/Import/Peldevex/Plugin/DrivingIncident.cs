namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class DrivingIncident {
        
        private IndicatorEnum hazMatFlagField;
        
        private bool hazMatFlagFieldSpecified;
        
        private IndicatorEnum cmvFlagField;
        
        private bool cmvFlagFieldSpecified;
        
        private IndicatorEnum licensePresentedFlagField;
        
        private bool licensePresentedFlagFieldSpecified;
        
        private IndicatorEnum sixteenPlusPassFlagField;
        
        private bool sixteenPlusPassFlagFieldSpecified;
        
        private string vehicleSpeedField;
        
        private string postedSpeedField;
        
        private System.Nullable<SpeedCalcEnum> speedCalcMethodField;
        
        private bool speedCalcMethodFieldSpecified;
        
        private MotorVehicle motorVehicleField;
        
        private Citation citationField;
        
        public DrivingIncident() {
            this.hazMatFlagField = IndicatorEnum.N;
            this.cmvFlagField = IndicatorEnum.N;
            this.licensePresentedFlagField = IndicatorEnum.N;
            this.sixteenPlusPassFlagField = IndicatorEnum.N;
        }
        
        public IndicatorEnum HazMatFlag {
            get {
                return this.hazMatFlagField;
            }
            set {
                this.hazMatFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HazMatFlagSpecified {
            get {
                return this.hazMatFlagFieldSpecified;
            }
            set {
                this.hazMatFlagFieldSpecified = value;
            }
        }
        
        public IndicatorEnum CmvFlag {
            get {
                return this.cmvFlagField;
            }
            set {
                this.cmvFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CmvFlagSpecified {
            get {
                return this.cmvFlagFieldSpecified;
            }
            set {
                this.cmvFlagFieldSpecified = value;
            }
        }
        
        public IndicatorEnum LicensePresentedFlag {
            get {
                return this.licensePresentedFlagField;
            }
            set {
                this.licensePresentedFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicensePresentedFlagSpecified {
            get {
                return this.licensePresentedFlagFieldSpecified;
            }
            set {
                this.licensePresentedFlagFieldSpecified = value;
            }
        }
        
        public IndicatorEnum SixteenPlusPassFlag {
            get {
                return this.sixteenPlusPassFlagField;
            }
            set {
                this.sixteenPlusPassFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SixteenPlusPassFlagSpecified {
            get {
                return this.sixteenPlusPassFlagFieldSpecified;
            }
            set {
                this.sixteenPlusPassFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string VehicleSpeed {
            get {
                return this.vehicleSpeedField;
            }
            set {
                this.vehicleSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string PostedSpeed {
            get {
                return this.postedSpeedField;
            }
            set {
                this.postedSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<SpeedCalcEnum> SpeedCalcMethod {
            get {
                return this.speedCalcMethodField;
            }
            set {
                this.speedCalcMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedCalcMethodSpecified {
            get {
                return this.speedCalcMethodFieldSpecified;
            }
            set {
                this.speedCalcMethodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MotorVehicle MotorVehicle {
            get {
                return this.motorVehicleField;
            }
            set {
                this.motorVehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Citation Citation {
            get {
                return this.citationField;
            }
            set {
                this.citationField = value;
            }
        }
    }
}
