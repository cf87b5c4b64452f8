namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class DrivingIncidentType : IncidentType {
        
        private object[] items1Field;
        
        private object[] items2Field;
        
        private MeasureType[] drivingIncidentRecordedSpeedRateField;
        
        private boolean[] drivingIncidentCollisionIndicatorField;
        
        private boolean[] drivingIncidentDriverOwnershipIndicatorField;
        
        private TextType[] drivingIncidentFemalePassengerQuantityTextField;
        
        private object[] items3Field;
        
        private JurisdictionType[] drivingIncidentJurisdictionField;
        
        private boolean[] drivingIncidentLaserDetectionIndicatorField;
        
        private MeasureType[] drivingIncidentLegalSpeedRateField;
        
        private IdentificationType[] drivingIncidentLocatorReferenceIdentificationField;
        
        private TextType[] drivingIncidentMalePassengerQuantityTextField;
        
        private boolean[] drivingIncidentMobilePhoneIndicatorField;
        
        private PersonType[] drivingIncidentPassengerField;
        
        private TextType[] drivingIncidentPassengerDescriptionTextField;
        
        private TextType[] drivingIncidentPassengerQuantityTextField;
        
        private boolean[] drivingIncidentRadarDetectionIndicatorField;
        
        private TextType[] drivingIncidentRoadDescriptionTextField;
        
        private TextType[] drivingIncidentRoadCategoryTextField;
        
        private TextType[] drivingIncidentTrafficDescriptionTextField;
        
        private TextType[] drivingIncidentWeatherDescriptionTextField;
        
        private TextType[] drivingIncidentBloodAlcoholContentNumberTextField;
        
        [System.Xml.Serialization.XmlElementAttribute("DrivingAccidentSeverityCode", typeof(AccidentSeverityCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DrivingAccidentSeverityText", typeof(TextType), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentCMVCode", typeof(CMVCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentCMVText", typeof(TextType), IsNullable=true)]
        public object[] Items2 {
            get {
                return this.items2Field;
            }
            set {
                this.items2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentRecordedSpeedRate", IsNullable=true)]
        public MeasureType[] DrivingIncidentRecordedSpeedRate {
            get {
                return this.drivingIncidentRecordedSpeedRateField;
            }
            set {
                this.drivingIncidentRecordedSpeedRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentCollisionIndicator", IsNullable=true)]
        public boolean[] DrivingIncidentCollisionIndicator {
            get {
                return this.drivingIncidentCollisionIndicatorField;
            }
            set {
                this.drivingIncidentCollisionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentDriverOwnershipIndicator", IsNullable=true)]
        public boolean[] DrivingIncidentDriverOwnershipIndicator {
            get {
                return this.drivingIncidentDriverOwnershipIndicatorField;
            }
            set {
                this.drivingIncidentDriverOwnershipIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentFemalePassengerQuantityText", IsNullable=true)]
        public TextType[] DrivingIncidentFemalePassengerQuantityText {
            get {
                return this.drivingIncidentFemalePassengerQuantityTextField;
            }
            set {
                this.drivingIncidentFemalePassengerQuantityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentHazMatCode", typeof(HazMatCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentHazMatText", typeof(TextType), IsNullable=true)]
        public object[] Items3 {
            get {
                return this.items3Field;
            }
            set {
                this.items3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentJurisdiction", IsNullable=true)]
        public JurisdictionType[] DrivingIncidentJurisdiction {
            get {
                return this.drivingIncidentJurisdictionField;
            }
            set {
                this.drivingIncidentJurisdictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentLaserDetectionIndicator", IsNullable=true)]
        public boolean[] DrivingIncidentLaserDetectionIndicator {
            get {
                return this.drivingIncidentLaserDetectionIndicatorField;
            }
            set {
                this.drivingIncidentLaserDetectionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentLegalSpeedRate", IsNullable=true)]
        public MeasureType[] DrivingIncidentLegalSpeedRate {
            get {
                return this.drivingIncidentLegalSpeedRateField;
            }
            set {
                this.drivingIncidentLegalSpeedRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentLocatorReferenceIdentification", IsNullable=true)]
        public IdentificationType[] DrivingIncidentLocatorReferenceIdentification {
            get {
                return this.drivingIncidentLocatorReferenceIdentificationField;
            }
            set {
                this.drivingIncidentLocatorReferenceIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentMalePassengerQuantityText", IsNullable=true)]
        public TextType[] DrivingIncidentMalePassengerQuantityText {
            get {
                return this.drivingIncidentMalePassengerQuantityTextField;
            }
            set {
                this.drivingIncidentMalePassengerQuantityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentMobilePhoneIndicator", IsNullable=true)]
        public boolean[] DrivingIncidentMobilePhoneIndicator {
            get {
                return this.drivingIncidentMobilePhoneIndicatorField;
            }
            set {
                this.drivingIncidentMobilePhoneIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentPassenger", IsNullable=true)]
        public PersonType[] DrivingIncidentPassenger {
            get {
                return this.drivingIncidentPassengerField;
            }
            set {
                this.drivingIncidentPassengerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentPassengerDescriptionText", IsNullable=true)]
        public TextType[] DrivingIncidentPassengerDescriptionText {
            get {
                return this.drivingIncidentPassengerDescriptionTextField;
            }
            set {
                this.drivingIncidentPassengerDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentPassengerQuantityText", IsNullable=true)]
        public TextType[] DrivingIncidentPassengerQuantityText {
            get {
                return this.drivingIncidentPassengerQuantityTextField;
            }
            set {
                this.drivingIncidentPassengerQuantityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentRadarDetectionIndicator", IsNullable=true)]
        public boolean[] DrivingIncidentRadarDetectionIndicator {
            get {
                return this.drivingIncidentRadarDetectionIndicatorField;
            }
            set {
                this.drivingIncidentRadarDetectionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentRoadDescriptionText", IsNullable=true)]
        public TextType[] DrivingIncidentRoadDescriptionText {
            get {
                return this.drivingIncidentRoadDescriptionTextField;
            }
            set {
                this.drivingIncidentRoadDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentRoadCategoryText", IsNullable=true)]
        public TextType[] DrivingIncidentRoadCategoryText {
            get {
                return this.drivingIncidentRoadCategoryTextField;
            }
            set {
                this.drivingIncidentRoadCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentTrafficDescriptionText", IsNullable=true)]
        public TextType[] DrivingIncidentTrafficDescriptionText {
            get {
                return this.drivingIncidentTrafficDescriptionTextField;
            }
            set {
                this.drivingIncidentTrafficDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentWeatherDescriptionText", IsNullable=true)]
        public TextType[] DrivingIncidentWeatherDescriptionText {
            get {
                return this.drivingIncidentWeatherDescriptionTextField;
            }
            set {
                this.drivingIncidentWeatherDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingIncidentBloodAlcoholContentNumberText", IsNullable=true)]
        public TextType[] DrivingIncidentBloodAlcoholContentNumberText {
            get {
                return this.drivingIncidentBloodAlcoholContentNumberTextField;
            }
            set {
                this.drivingIncidentBloodAlcoholContentNumberTextField = value;
            }
        }
    }
}
