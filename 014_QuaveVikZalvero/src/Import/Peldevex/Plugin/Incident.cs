namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class Incident {
        
        private string sINField;
        
        private string courtChargeIDField;
        
        private string incidentDateField;
        
        private string incidentEndDateField;
        
        private IndicatorEnum dateOnOrAboutFlagField;
        
        private IndicatorEnum servedInHandFlagField;
        
        private bool servedInHandFlagFieldSpecified;
        
        private string incidentTimeField;
        
        private IndicatorEnum timeAtOrAboutFlagField;
        
        private bool timeAtOrAboutFlagFieldSpecified;
        
        private DrivingIncident drivingIncidentField;
        
        private string incidentJurisdictionCityField;
        
        private IncidentArrest incidentArrestField;
        
        private IncidentCharge incidentChargeField;
        
        private GrandJury grandJuryField;
        
        private ComplaintEnum complaintTypeField;
        
        public Incident() {
            this.dateOnOrAboutFlagField = IndicatorEnum.N;
            this.timeAtOrAboutFlagField = IndicatorEnum.N;
        }
        
        public string SIN {
            get {
                return this.sINField;
            }
            set {
                this.sINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtChargeID {
            get {
                return this.courtChargeIDField;
            }
            set {
                this.courtChargeIDField = value;
            }
        }
        
        public string IncidentDate {
            get {
                return this.incidentDateField;
            }
            set {
                this.incidentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndDate {
            get {
                return this.incidentEndDateField;
            }
            set {
                this.incidentEndDateField = value;
            }
        }
        
        public IndicatorEnum DateOnOrAboutFlag {
            get {
                return this.dateOnOrAboutFlagField;
            }
            set {
                this.dateOnOrAboutFlagField = value;
            }
        }
        
        public IndicatorEnum ServedInHandFlag {
            get {
                return this.servedInHandFlagField;
            }
            set {
                this.servedInHandFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServedInHandFlagSpecified {
            get {
                return this.servedInHandFlagFieldSpecified;
            }
            set {
                this.servedInHandFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentTime {
            get {
                return this.incidentTimeField;
            }
            set {
                this.incidentTimeField = value;
            }
        }
        
        public IndicatorEnum TimeAtOrAboutFlag {
            get {
                return this.timeAtOrAboutFlagField;
            }
            set {
                this.timeAtOrAboutFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeAtOrAboutFlagSpecified {
            get {
                return this.timeAtOrAboutFlagFieldSpecified;
            }
            set {
                this.timeAtOrAboutFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DrivingIncident DrivingIncident {
            get {
                return this.drivingIncidentField;
            }
            set {
                this.drivingIncidentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentJurisdictionCity {
            get {
                return this.incidentJurisdictionCityField;
            }
            set {
                this.incidentJurisdictionCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IncidentArrest IncidentArrest {
            get {
                return this.incidentArrestField;
            }
            set {
                this.incidentArrestField = value;
            }
        }
        
        public IncidentCharge IncidentCharge {
            get {
                return this.incidentChargeField;
            }
            set {
                this.incidentChargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GrandJury GrandJury {
            get {
                return this.grandJuryField;
            }
            set {
                this.grandJuryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ComplaintEnum ComplaintType {
            get {
                return this.complaintTypeField;
            }
            set {
                this.complaintTypeField = value;
            }
        }
    }
}
