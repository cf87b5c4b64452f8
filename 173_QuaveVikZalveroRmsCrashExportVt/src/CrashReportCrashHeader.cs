namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garnonorcrashmanualonline.com/")]
    public class CrashReportCrashHeader {
        
        private REFREPORTINGAGENCY reportingAgencyField;
        
        private string reportNumberField;
        
        private System.DateTime crashTimeField;
        
        private bool crashTimeFieldSpecified;
        
        private bool timeUnknownField;
        
        private bool timeUnknownFieldSpecified;
        
        private System.DateTime crashDateField;
        
        private bool crashDateFieldSpecified;
        
        private REFCITYCODE cityOrTownField;
        
        private bool cityOrTownFieldSpecified;
        
        private string streetAddressField;
        
        private string tH_NumberField;
        
        private string vT_NumberField;
        
        private string uS_NumberField;
        
        private string i_NumberField;
        
        private string intersectionWithField;
        
        private double distanceFromNearestStrField;
        
        private bool distanceFromNearestStrFieldSpecified;
        
        private short distanceFromUnitsField;
        
        private bool distanceFromUnitsFieldSpecified;
        
        private REFPOSTEDSPEED postedSpeedField;
        
        private bool postedSpeedFieldSpecified;
        
        private REFDIRECTION dirFromNearestIntStField;
        
        private bool dirFromNearestIntStFieldSpecified;
        
        private short dirOfCollisionField;
        
        private bool dirOfCollisionFieldSpecified;
        
        private short latLongUnitsField;
        
        private bool latLongUnitsFieldSpecified;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private string mileMarker1Field;
        
        private string mileMarker2Field;
        
        private string mileMarker3Field;
        
        private short crashTypeField;
        
        private bool crashTypeFieldSpecified;
        
        private short trafficSignalsField;
        
        private bool trafficSignalsFieldSpecified;
        
        private short weatherConditionField;
        
        private bool weatherConditionFieldSpecified;
        
        private short lightField;
        
        private bool lightFieldSpecified;
        
        private short roadCharacteristicsField;
        
        private bool roadCharacteristicsFieldSpecified;
        
        private short roadAlignField;
        
        private bool roadAlignFieldSpecified;
        
        private short roadDesignField;
        
        private bool roadDesignFieldSpecified;
        
        private short roadTypeField;
        
        private bool roadTypeFieldSpecified;
        
        private short surfaceConditionField;
        
        private bool surfaceConditionFieldSpecified;
        
        private short roadConditionField;
        
        private bool roadConditionFieldSpecified;
        
        private string reportingOfficerField;
        
        private System.DateTime reportingOfficerDateField;
        
        private bool reportingOfficerDateFieldSpecified;
        
        private bool isApprovedField;
        
        private bool isApprovedFieldSpecified;
        
        private string approvedField;
        
        private System.DateTime approvedDateField;
        
        private bool approvedDateFieldSpecified;
        
        private System.DateTime lastModifiedField;
        
        private bool lastModifiedFieldSpecified;
        
        private bool operatorReportRequiredField;
        
        private bool operatorReportRequiredFieldSpecified;
        
        private short policePhotoVideoTakenField;
        
        private bool policePhotoVideoTakenFieldSpecified;
        
        private string reportingOfficerEmailField;
        
        private string summaryField;
        
        private string eMSRunNumber1Field;
        
        private short eMSAgency1Field;
        
        private bool eMSAgency1FieldSpecified;
        
        private short destinationHospital1Field;
        
        private bool destinationHospital1FieldSpecified;
        
        private string eMSRunNumber2Field;
        
        private short eMSAgency2Field;
        
        private bool eMSAgency2FieldSpecified;
        
        private short destinationHospital2Field;
        
        private bool destinationHospital2FieldSpecified;
        
        private CrashReportCrashHeaderUnits[] unitsField;
        
        private CrashReportCrashHeaderProperty[] propertyField;
        
        private CrashReportCrashHeaderPedestriansOrBicyclist[] pedestriansOrBicyclistField;
        
        private CrashReportCrashHeaderWitnesses[] witnessesField;
        
        private CrashReportCrashHeaderImages[] imagesField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFREPORTINGAGENCY ReportingAgency {
            get {
                return this.reportingAgencyField;
            }
            set {
                this.reportingAgencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReportNumber {
            get {
                return this.reportNumberField;
            }
            set {
                this.reportNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time")]
        public System.DateTime CrashTime {
            get {
                return this.crashTimeField;
            }
            set {
                this.crashTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrashTimeSpecified {
            get {
                return this.crashTimeFieldSpecified;
            }
            set {
                this.crashTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool TimeUnknown {
            get {
                return this.timeUnknownField;
            }
            set {
                this.timeUnknownField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeUnknownSpecified {
            get {
                return this.timeUnknownFieldSpecified;
            }
            set {
                this.timeUnknownFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime CrashDate {
            get {
                return this.crashDateField;
            }
            set {
                this.crashDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrashDateSpecified {
            get {
                return this.crashDateFieldSpecified;
            }
            set {
                this.crashDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFCITYCODE CityOrTown {
            get {
                return this.cityOrTownField;
            }
            set {
                this.cityOrTownField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CityOrTownSpecified {
            get {
                return this.cityOrTownFieldSpecified;
            }
            set {
                this.cityOrTownFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StreetAddress {
            get {
                return this.streetAddressField;
            }
            set {
                this.streetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TH_Number {
            get {
                return this.tH_NumberField;
            }
            set {
                this.tH_NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VT_Number {
            get {
                return this.vT_NumberField;
            }
            set {
                this.vT_NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string US_Number {
            get {
                return this.uS_NumberField;
            }
            set {
                this.uS_NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string I_Number {
            get {
                return this.i_NumberField;
            }
            set {
                this.i_NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IntersectionWith {
            get {
                return this.intersectionWithField;
            }
            set {
                this.intersectionWithField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double DistanceFromNearestStr {
            get {
                return this.distanceFromNearestStrField;
            }
            set {
                this.distanceFromNearestStrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanceFromNearestStrSpecified {
            get {
                return this.distanceFromNearestStrFieldSpecified;
            }
            set {
                this.distanceFromNearestStrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DistanceFromUnits {
            get {
                return this.distanceFromUnitsField;
            }
            set {
                this.distanceFromUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanceFromUnitsSpecified {
            get {
                return this.distanceFromUnitsFieldSpecified;
            }
            set {
                this.distanceFromUnitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFPOSTEDSPEED PostedSpeed {
            get {
                return this.postedSpeedField;
            }
            set {
                this.postedSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostedSpeedSpecified {
            get {
                return this.postedSpeedFieldSpecified;
            }
            set {
                this.postedSpeedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFDIRECTION DirFromNearestIntSt {
            get {
                return this.dirFromNearestIntStField;
            }
            set {
                this.dirFromNearestIntStField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirFromNearestIntStSpecified {
            get {
                return this.dirFromNearestIntStFieldSpecified;
            }
            set {
                this.dirFromNearestIntStFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DirOfCollision {
            get {
                return this.dirOfCollisionField;
            }
            set {
                this.dirOfCollisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirOfCollisionSpecified {
            get {
                return this.dirOfCollisionFieldSpecified;
            }
            set {
                this.dirOfCollisionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short LatLongUnits {
            get {
                return this.latLongUnitsField;
            }
            set {
                this.latLongUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatLongUnitsSpecified {
            get {
                return this.latLongUnitsFieldSpecified;
            }
            set {
                this.latLongUnitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MileMarker1 {
            get {
                return this.mileMarker1Field;
            }
            set {
                this.mileMarker1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MileMarker2 {
            get {
                return this.mileMarker2Field;
            }
            set {
                this.mileMarker2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MileMarker3 {
            get {
                return this.mileMarker3Field;
            }
            set {
                this.mileMarker3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short CrashType {
            get {
                return this.crashTypeField;
            }
            set {
                this.crashTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrashTypeSpecified {
            get {
                return this.crashTypeFieldSpecified;
            }
            set {
                this.crashTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short TrafficSignals {
            get {
                return this.trafficSignalsField;
            }
            set {
                this.trafficSignalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrafficSignalsSpecified {
            get {
                return this.trafficSignalsFieldSpecified;
            }
            set {
                this.trafficSignalsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short WeatherCondition {
            get {
                return this.weatherConditionField;
            }
            set {
                this.weatherConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeatherConditionSpecified {
            get {
                return this.weatherConditionFieldSpecified;
            }
            set {
                this.weatherConditionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Light {
            get {
                return this.lightField;
            }
            set {
                this.lightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LightSpecified {
            get {
                return this.lightFieldSpecified;
            }
            set {
                this.lightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short RoadCharacteristics {
            get {
                return this.roadCharacteristicsField;
            }
            set {
                this.roadCharacteristicsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadCharacteristicsSpecified {
            get {
                return this.roadCharacteristicsFieldSpecified;
            }
            set {
                this.roadCharacteristicsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short RoadAlign {
            get {
                return this.roadAlignField;
            }
            set {
                this.roadAlignField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadAlignSpecified {
            get {
                return this.roadAlignFieldSpecified;
            }
            set {
                this.roadAlignFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short RoadDesign {
            get {
                return this.roadDesignField;
            }
            set {
                this.roadDesignField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadDesignSpecified {
            get {
                return this.roadDesignFieldSpecified;
            }
            set {
                this.roadDesignFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short RoadType {
            get {
                return this.roadTypeField;
            }
            set {
                this.roadTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadTypeSpecified {
            get {
                return this.roadTypeFieldSpecified;
            }
            set {
                this.roadTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SurfaceCondition {
            get {
                return this.surfaceConditionField;
            }
            set {
                this.surfaceConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurfaceConditionSpecified {
            get {
                return this.surfaceConditionFieldSpecified;
            }
            set {
                this.surfaceConditionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short RoadCondition {
            get {
                return this.roadConditionField;
            }
            set {
                this.roadConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadConditionSpecified {
            get {
                return this.roadConditionFieldSpecified;
            }
            set {
                this.roadConditionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReportingOfficer {
            get {
                return this.reportingOfficerField;
            }
            set {
                this.reportingOfficerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime ReportingOfficerDate {
            get {
                return this.reportingOfficerDateField;
            }
            set {
                this.reportingOfficerDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReportingOfficerDateSpecified {
            get {
                return this.reportingOfficerDateFieldSpecified;
            }
            set {
                this.reportingOfficerDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IsApproved {
            get {
                return this.isApprovedField;
            }
            set {
                this.isApprovedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsApprovedSpecified {
            get {
                return this.isApprovedFieldSpecified;
            }
            set {
                this.isApprovedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Approved {
            get {
                return this.approvedField;
            }
            set {
                this.approvedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime ApprovedDate {
            get {
                return this.approvedDateField;
            }
            set {
                this.approvedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApprovedDateSpecified {
            get {
                return this.approvedDateFieldSpecified;
            }
            set {
                this.approvedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedSpecified {
            get {
                return this.lastModifiedFieldSpecified;
            }
            set {
                this.lastModifiedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool OperatorReportRequired {
            get {
                return this.operatorReportRequiredField;
            }
            set {
                this.operatorReportRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperatorReportRequiredSpecified {
            get {
                return this.operatorReportRequiredFieldSpecified;
            }
            set {
                this.operatorReportRequiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short PolicePhotoVideoTaken {
            get {
                return this.policePhotoVideoTakenField;
            }
            set {
                this.policePhotoVideoTakenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PolicePhotoVideoTakenSpecified {
            get {
                return this.policePhotoVideoTakenFieldSpecified;
            }
            set {
                this.policePhotoVideoTakenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReportingOfficerEmail {
            get {
                return this.reportingOfficerEmailField;
            }
            set {
                this.reportingOfficerEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EMSRunNumber1 {
            get {
                return this.eMSRunNumber1Field;
            }
            set {
                this.eMSRunNumber1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short EMSAgency1 {
            get {
                return this.eMSAgency1Field;
            }
            set {
                this.eMSAgency1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EMSAgency1Specified {
            get {
                return this.eMSAgency1FieldSpecified;
            }
            set {
                this.eMSAgency1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DestinationHospital1 {
            get {
                return this.destinationHospital1Field;
            }
            set {
                this.destinationHospital1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DestinationHospital1Specified {
            get {
                return this.destinationHospital1FieldSpecified;
            }
            set {
                this.destinationHospital1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EMSRunNumber2 {
            get {
                return this.eMSRunNumber2Field;
            }
            set {
                this.eMSRunNumber2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short EMSAgency2 {
            get {
                return this.eMSAgency2Field;
            }
            set {
                this.eMSAgency2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EMSAgency2Specified {
            get {
                return this.eMSAgency2FieldSpecified;
            }
            set {
                this.eMSAgency2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DestinationHospital2 {
            get {
                return this.destinationHospital2Field;
            }
            set {
                this.destinationHospital2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DestinationHospital2Specified {
            get {
                return this.destinationHospital2FieldSpecified;
            }
            set {
                this.destinationHospital2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Units", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderUnits[] Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Property", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderProperty[] Property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PedestriansOrBicyclist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderPedestriansOrBicyclist[] PedestriansOrBicyclist {
            get {
                return this.pedestriansOrBicyclistField;
            }
            set {
                this.pedestriansOrBicyclistField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Witnesses", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderWitnesses[] Witnesses {
            get {
                return this.witnessesField;
            }
            set {
                this.witnessesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Images", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderImages[] Images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
    }
}
