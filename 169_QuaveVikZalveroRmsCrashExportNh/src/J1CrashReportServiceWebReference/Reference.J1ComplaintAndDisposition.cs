namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class IncidentCharge {
        
        private string uniformChargeReferenceField;
        
        private string chargeStatuteField;
        
        private string chargeDescriptionField;
        
        private System.Nullable<DegreeEnum> degreeField;

        private System.Nullable<InchoateEnum> inchoateStatuteCodeField;
        
        private bool inchoateStatuteCodeFieldSpecified;
        
        private SentenceEnhancer[] additionalStatutesField;
        
        private string nHReasonCodeField;
        
        private string incidentChargeTimestampField;
        
        /// <remarks/>
        public string UniformChargeReference {
            get {
                return this.uniformChargeReferenceField;
            }
            set {
                this.uniformChargeReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChargeStatute {
            get {
                return this.chargeStatuteField;
            }
            set {
                this.chargeStatuteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChargeDescription {
            get {
                return this.chargeDescriptionField;
            }
            set {
                this.chargeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<DegreeEnum> Degree {
            get {
                return this.degreeField;
            }
            set {
                this.degreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<InchoateEnum> InchoateStatuteCode {
            get {
                return this.inchoateStatuteCodeField;
            }
            set {
                this.inchoateStatuteCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InchoateStatuteCodeSpecified {
            get {
                return this.inchoateStatuteCodeFieldSpecified;
            }
            set {
                this.inchoateStatuteCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SentenceEnhancer", IsNullable=false)]
        public SentenceEnhancer[] AdditionalStatutes {
            get {
                return this.additionalStatutesField;
            }
            set {
                this.additionalStatutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NHReasonCode {
            get {
                return this.nHReasonCodeField;
            }
            set {
                this.nHReasonCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentChargeTimestamp {
            get {
                return this.incidentChargeTimestampField;
            }
            set {
                this.incidentChargeTimestampField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class SentenceEnhancer {
        
        private SentEnhEnum sentenceEnhancerStatuteReferenceField;
        
        private string sentenceEnhancerDescriptionField;
        
        /// <remarks/>
        public SentEnhEnum SentenceEnhancerStatuteReference {
            get {
                return this.sentenceEnhancerStatuteReferenceField;
            }
            set {
                this.sentenceEnhancerStatuteReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SentenceEnhancerDescription {
            get {
                return this.sentenceEnhancerDescriptionField;
            }
            set {
                this.sentenceEnhancerDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class GrandJury {
        
        private System.Nullable<GrandJuryEnum> grandJuryStatusField;
        
        private string grandJuryDateField;

        /// <remarks/>
        public GrandJury() {
            this.grandJuryStatusField = GrandJuryEnum.Item;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<GrandJuryEnum> GrandJuryStatus {
            get {
                return this.grandJuryStatusField;
            }
            set {
                this.grandJuryStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GrandJuryDate {
            get {
                return this.grandJuryDateField;
            }
            set {
                this.grandJuryDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class J1CAComplaint {
        
        private CourtToAppear courtToAppearField;
        
        private CountyAttorney countyAttorneyField;
        
        private Subject subjectField;
        
        private IndicatorEnum incarceratedFlagField;
        
        private CAComplaintIncident[] cAComplaintIncidentField;

        /// <remarks/>
        public J1CAComplaint() {
            this.incarceratedFlagField = IndicatorEnum.N;
        }
        
        /// <remarks/>
        public CourtToAppear CourtToAppear {
            get {
                return this.courtToAppearField;
            }
            set {
                this.courtToAppearField = value;
            }
        }
        
        /// <remarks/>
        public CountyAttorney CountyAttorney {
            get {
                return this.countyAttorneyField;
            }
            set {
                this.countyAttorneyField = value;
            }
        }
        
        /// <remarks/>
        public Subject Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum IncarceratedFlag {
            get {
                return this.incarceratedFlagField;
            }
            set {
                this.incarceratedFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CAComplaintIncident")]
        public CAComplaintIncident[] CAComplaintIncident {
            get {
                return this.cAComplaintIncidentField;
            }
            set {
                this.cAComplaintIncidentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class CourtToAppear {
        
        private string courtAppearORIField;
        
        private string courtAppearNameField;
        
        private string courtCaseNumberField;
        
        private string courtAppearDateField;
        
        /// <remarks/>
        public string CourtAppearORI {
            get {
                return this.courtAppearORIField;
            }
            set {
                this.courtAppearORIField = value;
            }
        }
        
        /// <remarks/>
        public string CourtAppearName {
            get {
                return this.courtAppearNameField;
            }
            set {
                this.courtAppearNameField = value;
            }
        }
        
        /// <remarks/>
        public string CourtCaseNumber {
            get {
                return this.courtCaseNumberField;
            }
            set {
                this.courtCaseNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtAppearDate {
            get {
                return this.courtAppearDateField;
            }
            set {
                this.courtAppearDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class CountyAttorney {
        
        private string countyAttorneyOfficeField;
        
        private string countyAttorneyOfficeORIField;
        
        private string countyAttorneyCaseNumberField;
        
        private Prosecutor[] prosecutorField;
        
        /// <remarks/>
        public string CountyAttorneyOffice {
            get {
                return this.countyAttorneyOfficeField;
            }
            set {
                this.countyAttorneyOfficeField = value;
            }
        }
        
        /// <remarks/>
        public string CountyAttorneyOfficeORI {
            get {
                return this.countyAttorneyOfficeORIField;
            }
            set {
                this.countyAttorneyOfficeORIField = value;
            }
        }
        
        /// <remarks/>
        public string CountyAttorneyCaseNumber {
            get {
                return this.countyAttorneyCaseNumberField;
            }
            set {
                this.countyAttorneyCaseNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prosecutor")]
        public Prosecutor[] Prosecutor {
            get {
                return this.prosecutorField;
            }
            set {
                this.prosecutorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class Prosecutor {
        
        private string namePrefixField;
        
        private string nameFirstField;
        
        private string nameMiddleField;
        
        private string nameLastField;
        
        private string nameSuffixField;
        
        private string barNumberField;
        
        /// <remarks/>
        public string NamePrefix {
            get {
                return this.namePrefixField;
            }
            set {
                this.namePrefixField = value;
            }
        }
        
        /// <remarks/>
        public string NameFirst {
            get {
                return this.nameFirstField;
            }
            set {
                this.nameFirstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameMiddle {
            get {
                return this.nameMiddleField;
            }
            set {
                this.nameMiddleField = value;
            }
        }
        
        /// <remarks/>
        public string NameLast {
            get {
                return this.nameLastField;
            }
            set {
                this.nameLastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameSuffix {
            get {
                return this.nameSuffixField;
            }
            set {
                this.nameSuffixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BarNumber {
            get {
                return this.barNumberField;
            }
            set {
                this.barNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class CAComplaintIncident {
        
        private string sINField;
        
        private string courtChargeIDField;
        
        private string tenPrintTrackingNumberField;
        
        private string incidentDateField;
        
        private string incidentEndDateField;
        
        private IndicatorEnum dateOnOrAboutFlagField;
        
        private string incidentTimeField;
        
        private string incidentEndTimeField;
        
        private IndicatorEnum timeAtOrAboutFlagField;
        
        private bool timeAtOrAboutFlagFieldSpecified;
        
        private IndicatorEnum servedInHandFlagField;
        
        private DrivingIncident drivingIncidentField;
        
        private IncidentLocation incidentLocationField;
        
        private IncidentArrest incidentArrestField;
        
        private string incidentDescriptionField;
        
        private IncidentCharge incidentChargeField;
        
        private GrandJury grandJuryField;
        
        private opEnum opField;
        
        private bool opFieldSpecified;

        /// <remarks/>
        public CAComplaintIncident() {
            this.dateOnOrAboutFlagField = IndicatorEnum.N;
            this.timeAtOrAboutFlagField = IndicatorEnum.N;
        }
        
        /// <remarks/>
        public string SIN {
            get {
                return this.sINField;
            }
            set {
                this.sINField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtChargeID {
            get {
                return this.courtChargeIDField;
            }
            set {
                this.courtChargeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TenPrintTrackingNumber {
            get {
                return this.tenPrintTrackingNumberField;
            }
            set {
                this.tenPrintTrackingNumberField = value;
            }
        }
        
        /// <remarks/>
        public string IncidentDate {
            get {
                return this.incidentDateField;
            }
            set {
                this.incidentDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndDate {
            get {
                return this.incidentEndDateField;
            }
            set {
                this.incidentEndDateField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum DateOnOrAboutFlag {
            get {
                return this.dateOnOrAboutFlagField;
            }
            set {
                this.dateOnOrAboutFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentTime {
            get {
                return this.incidentTimeField;
            }
            set {
                this.incidentTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndTime {
            get {
                return this.incidentEndTimeField;
            }
            set {
                this.incidentEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum TimeAtOrAboutFlag {
            get {
                return this.timeAtOrAboutFlagField;
            }
            set {
                this.timeAtOrAboutFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeAtOrAboutFlagSpecified {
            get {
                return this.timeAtOrAboutFlagFieldSpecified;
            }
            set {
                this.timeAtOrAboutFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum ServedInHandFlag {
            get {
                return this.servedInHandFlagField;
            }
            set {
                this.servedInHandFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DrivingIncident DrivingIncident {
            get {
                return this.drivingIncidentField;
            }
            set {
                this.drivingIncidentField = value;
            }
        }
        
        /// <remarks/>
        public IncidentLocation IncidentLocation {
            get {
                return this.incidentLocationField;
            }
            set {
                this.incidentLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IncidentArrest IncidentArrest {
            get {
                return this.incidentArrestField;
            }
            set {
                this.incidentArrestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentDescription {
            get {
                return this.incidentDescriptionField;
            }
            set {
                this.incidentDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public IncidentCharge IncidentCharge {
            get {
                return this.incidentChargeField;
            }
            set {
                this.incidentChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GrandJury GrandJury {
            get {
                return this.grandJuryField;
            }
            set {
                this.grandJuryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public opEnum Op {
            get {
                return this.opField;
            }
            set {
                this.opField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpSpecified {
            get {
                return this.opFieldSpecified;
            }
            set {
                this.opFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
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

        /// <remarks/>
        public DrivingIncident() {
            this.hazMatFlagField = IndicatorEnum.N;
            this.cmvFlagField = IndicatorEnum.N;
            this.licensePresentedFlagField = IndicatorEnum.N;
            this.sixteenPlusPassFlagField = IndicatorEnum.N;
        }
        
        /// <remarks/>
        public IndicatorEnum HazMatFlag {
            get {
                return this.hazMatFlagField;
            }
            set {
                this.hazMatFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HazMatFlagSpecified {
            get {
                return this.hazMatFlagFieldSpecified;
            }
            set {
                this.hazMatFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum CmvFlag {
            get {
                return this.cmvFlagField;
            }
            set {
                this.cmvFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CmvFlagSpecified {
            get {
                return this.cmvFlagFieldSpecified;
            }
            set {
                this.cmvFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum LicensePresentedFlag {
            get {
                return this.licensePresentedFlagField;
            }
            set {
                this.licensePresentedFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicensePresentedFlagSpecified {
            get {
                return this.licensePresentedFlagFieldSpecified;
            }
            set {
                this.licensePresentedFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum SixteenPlusPassFlag {
            get {
                return this.sixteenPlusPassFlagField;
            }
            set {
                this.sixteenPlusPassFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SixteenPlusPassFlagSpecified {
            get {
                return this.sixteenPlusPassFlagFieldSpecified;
            }
            set {
                this.sixteenPlusPassFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string VehicleSpeed {
            get {
                return this.vehicleSpeedField;
            }
            set {
                this.vehicleSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string PostedSpeed {
            get {
                return this.postedSpeedField;
            }
            set {
                this.postedSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<SpeedCalcEnum> SpeedCalcMethod {
            get {
                return this.speedCalcMethodField;
            }
            set {
                this.speedCalcMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedCalcMethodSpecified {
            get {
                return this.speedCalcMethodFieldSpecified;
            }
            set {
                this.speedCalcMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MotorVehicle MotorVehicle {
            get {
                return this.motorVehicleField;
            }
            set {
                this.motorVehicleField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class MotorVehicle {
        
        private string registrationNumberField;
        
        private StateCodeEnum stateCodeField;
        
        private string plateTypeField;
        
        private string vehicleColorField;
        
        private string vehicleMakeField;
        
        private string vehicleModelField;
        
        private string vehicleYearField;
        
        private string vINField;

        /// <remarks/>
        public MotorVehicle() {
            this.stateCodeField = StateCodeEnum.NH;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegistrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        /// <remarks/>
        public StateCodeEnum StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlateType {
            get {
                return this.plateTypeField;
            }
            set {
                this.plateTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleColor {
            get {
                return this.vehicleColorField;
            }
            set {
                this.vehicleColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleMake {
            get {
                return this.vehicleMakeField;
            }
            set {
                this.vehicleMakeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleModel {
            get {
                return this.vehicleModelField;
            }
            set {
                this.vehicleModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleYear {
            get {
                return this.vehicleYearField;
            }
            set {
                this.vehicleYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VIN {
            get {
                return this.vINField;
            }
            set {
                this.vINField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class Citation {
        
        private string citationNumberField;
        
        private string iDMSReferenceIDField;
        
        private string citationPleaField;
        
        private System.Nullable<decimal> citationFineDueField;
        
        private bool citationFineDueFieldSpecified;
        
        private System.Nullable<decimal> adminFeeDueField;
        
        private bool adminFeeDueFieldSpecified;
        
        /// <remarks/>
        public string CitationNumber {
            get {
                return this.citationNumberField;
            }
            set {
                this.citationNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IDMSReferenceID {
            get {
                return this.iDMSReferenceIDField;
            }
            set {
                this.iDMSReferenceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CitationPlea {
            get {
                return this.citationPleaField;
            }
            set {
                this.citationPleaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CitationFineDue {
            get {
                return this.citationFineDueField;
            }
            set {
                this.citationFineDueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CitationFineDueSpecified {
            get {
                return this.citationFineDueFieldSpecified;
            }
            set {
                this.citationFineDueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> AdminFeeDue {
            get {
                return this.adminFeeDueField;
            }
            set {
                this.adminFeeDueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdminFeeDueSpecified {
            get {
                return this.adminFeeDueFieldSpecified;
            }
            set {
                this.adminFeeDueFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class J1Complaint {
        
        private CourtToAppearRMS courtToAppearRMSField;
        
        private Subject subjectField;
        
        private ComplaintIncident complaintIncidentField;
        
        private ComplaintEnum complaintTypeField;
        
        /// <remarks/>
        public CourtToAppearRMS CourtToAppearRMS {
            get {
                return this.courtToAppearRMSField;
            }
            set {
                this.courtToAppearRMSField = value;
            }
        }
        
        /// <remarks/>
        public Subject Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public ComplaintIncident ComplaintIncident {
            get {
                return this.complaintIncidentField;
            }
            set {
                this.complaintIncidentField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class CourtToAppearRMS {
        
        private ResponseEnum responseTypeField;
        
        private string courtAppearORIField;
        
        private string courtAppearNameField;
        
        private string courtAppearDateField;
        
        private string courtAppearTimeField;

        /// <remarks/>
        public CourtToAppearRMS() {
            this.responseTypeField = ResponseEnum.MA;
        }
        
        /// <remarks/>
        public ResponseEnum ResponseType {
            get {
                return this.responseTypeField;
            }
            set {
                this.responseTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CourtAppearORI {
            get {
                return this.courtAppearORIField;
            }
            set {
                this.courtAppearORIField = value;
            }
        }
        
        /// <remarks/>
        public string CourtAppearName {
            get {
                return this.courtAppearNameField;
            }
            set {
                this.courtAppearNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtAppearDate {
            get {
                return this.courtAppearDateField;
            }
            set {
                this.courtAppearDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtAppearTime {
            get {
                return this.courtAppearTimeField;
            }
            set {
                this.courtAppearTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class ComplaintIncident {
        
        private string sINField;
        
        private string tenPrintTrackingNumberField;
        
        private string incidentDateField;
        
        private string incidentEndDateField;
        
        private IndicatorEnum dateOnOrAboutFlagField;
        
        private string incidentTimeField;
        
        private string incidentEndTimeField;
        
        private IndicatorEnum timeAtOrAboutFlagField;
        
        private bool timeAtOrAboutFlagFieldSpecified;
        
        private IndicatorEnum servedInHandFlagField;
        
        private DrivingIncident drivingIncidentField;
        
        private IncidentLocation incidentLocationField;
        
        private IncidentArrest incidentArrestField;
        
        private string incidentDescriptionField;
        
        private IncidentCharge incidentChargeField;

        /// <remarks/>
        public ComplaintIncident() {
            this.dateOnOrAboutFlagField = IndicatorEnum.N;
            this.timeAtOrAboutFlagField = IndicatorEnum.N;
        }
        
        /// <remarks/>
        public string SIN {
            get {
                return this.sINField;
            }
            set {
                this.sINField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TenPrintTrackingNumber {
            get {
                return this.tenPrintTrackingNumberField;
            }
            set {
                this.tenPrintTrackingNumberField = value;
            }
        }
        
        /// <remarks/>
        public string IncidentDate {
            get {
                return this.incidentDateField;
            }
            set {
                this.incidentDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndDate {
            get {
                return this.incidentEndDateField;
            }
            set {
                this.incidentEndDateField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum DateOnOrAboutFlag {
            get {
                return this.dateOnOrAboutFlagField;
            }
            set {
                this.dateOnOrAboutFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentTime {
            get {
                return this.incidentTimeField;
            }
            set {
                this.incidentTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndTime {
            get {
                return this.incidentEndTimeField;
            }
            set {
                this.incidentEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum TimeAtOrAboutFlag {
            get {
                return this.timeAtOrAboutFlagField;
            }
            set {
                this.timeAtOrAboutFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeAtOrAboutFlagSpecified {
            get {
                return this.timeAtOrAboutFlagFieldSpecified;
            }
            set {
                this.timeAtOrAboutFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum ServedInHandFlag {
            get {
                return this.servedInHandFlagField;
            }
            set {
                this.servedInHandFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DrivingIncident DrivingIncident {
            get {
                return this.drivingIncidentField;
            }
            set {
                this.drivingIncidentField = value;
            }
        }
        
        /// <remarks/>
        public IncidentLocation IncidentLocation {
            get {
                return this.incidentLocationField;
            }
            set {
                this.incidentLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IncidentArrest IncidentArrest {
            get {
                return this.incidentArrestField;
            }
            set {
                this.incidentArrestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentDescription {
            get {
                return this.incidentDescriptionField;
            }
            set {
                this.incidentDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public IncidentCharge IncidentCharge {
            get {
                return this.incidentChargeField;
            }
            set {
                this.incidentChargeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class J1Disposition {
        
        private CourtAppeared courtAppearedField;
        
        private Subject subjectField;

        private DisposedIncident[] disposedIncidentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CourtAppeared CourtAppeared {
            get {
                return this.courtAppearedField;
            }
            set {
                this.courtAppearedField = value;
            }
        }
        
        /// <remarks/>
        public Subject Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DisposedIncident", IsNullable=true)]
        public DisposedIncident[] DisposedIncident {
            get {
                return this.disposedIncidentField;
            }
            set {
                this.disposedIncidentField = value;
            }
        }
    }
}
