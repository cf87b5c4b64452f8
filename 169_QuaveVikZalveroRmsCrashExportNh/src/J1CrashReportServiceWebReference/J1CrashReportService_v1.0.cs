namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashLocationCoordinatesDecimal {
        
        private decimal latitudeField;
        
        private decimal longitudeField;
        
        /// <remarks/>
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashLocationCoordinatesDegree {
        
        private string latitudeField;
        
        private string longitudeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashLocation {
        
        private typeCrashLocationCoordinatesDegree gPSCoordinatesDegreeField;
        
        private typeCrashLocationCoordinatesDecimal gPSCoordinatesDecimalField;
        
        private typeCrashLocationMileMarker mileMarkerField;
        
        private typeCrashLocationLinkNodeSystem linkNodeField;
        
        /// <remarks/>
        public typeCrashLocationCoordinatesDegree GPSCoordinatesDegree {
            get {
                return this.gPSCoordinatesDegreeField;
            }
            set {
                this.gPSCoordinatesDegreeField = value;
            }
        }
        
        /// <remarks/>
        public typeCrashLocationCoordinatesDecimal GPSCoordinatesDecimal {
            get {
                return this.gPSCoordinatesDecimalField;
            }
            set {
                this.gPSCoordinatesDecimalField = value;
            }
        }
        
        /// <remarks/>
        public typeCrashLocationMileMarker MileMarker {
            get {
                return this.mileMarkerField;
            }
            set {
                this.mileMarkerField = value;
            }
        }
        
        /// <remarks/>
        public typeCrashLocationLinkNodeSystem LinkNode {
            get {
                return this.linkNodeField;
            }
            set {
                this.linkNodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashVehicle {
        
        private string unitNumberField;
        
        private enumV2MotorVehicleUnitType unitTypeField;
        
        private bool unitTypeFieldSpecified;
        
        private enumV23HitAndRun hitAndRunField;
        
        private string licensePlateNumberField;
        
        private string licensePlateTypeField;
        
        private enumStateCode registrationStateField;
        
        private bool registrationStateFieldSpecified;
        
        private enumCountryCode registrationCountryField;
        
        private bool registrationCountryFieldSpecified;
        
        private string registrationYearField;
        
        private string modelYearField;
        
        private string makeField;
        
        private string modelField;
        
        private string vehicleIdentificationNumberField;
        
        private string primaryColorField;
        
        private string secondaryColorField;
        
        private object itemField;
        
        private enumYesNo insuranceIndicatorField;
        
        private bool insuranceIndicatorFieldSpecified;
        
        private string insuranceCompanyNameField;
        
        private string insurancePolicyNumberField;
        
        private enumYesNo dSMV385IndicatorField;
        
        private bool dSMV385IndicatorFieldSpecified;
        
        private enumV8MotorVehicleBodyTypeCategory motorVehicleBodyTypeField;
        
        private bool motorVehicleBodyTypeFieldSpecified;
        
        private string totalOccupancyMotorVehicleField;
        
        private enumV10SpecialFunctionOfMotorVehicleInTransport specialFunctionVehicleField;
        
        private bool specialFunctionVehicleFieldSpecified;
        
        private enumYesNo governmentDriverExemptField;
        
        private bool governmentDriverExemptFieldSpecified;
        
        private enumV11EmergencyMotorVehicleUse emergencyUseIndicationField;
        
        private bool emergencyUseIndicationFieldSpecified;
        
        private enumV12MotorVehiclePostedStatutorySpeedLimit postedStatutorySpeedLimitTypeField;
        
        private bool postedStatutorySpeedLimitTypeFieldSpecified;
        
        private string postedStatutorySpeedLimitField;
        
        private enumV13DirectionOfTravelBeforeCrash directionOfTravelBeforeCrashField;
        
        private bool directionOfTravelBeforeCrashFieldSpecified;
        
        private enumV14TrafficwayDescription trafficwayDescriptionField;
        
        private bool trafficwayDescriptionFieldSpecified;
        
        private string totalLanesInRoadwayField;
        
        private enumV16RoadwayAlignmentandGradeHorizontalAlignment roadwayAlignmentField;
        
        private bool roadwayAlignmentFieldSpecified;
        
        private enumV16RoadwayAlignmentandGradeGrade roadGradeField;
        
        private bool roadGradeFieldSpecified;
        
        private enumV17TrafficControlDeviceTypeSubfield1 trafficControlDeviceField;
        
        private bool trafficControlDeviceFieldSpecified;
        
        private enumV17TrafficControlDeviceTypeSubfield2 trafficControlDeviceWorkingProperlyField;
        
        private bool trafficControlDeviceWorkingProperlyFieldSpecified;
        
        private string trafficControlDeviceNotWorkingReasonField;
        
        private enumV18MotorVehicleManeuverAction vehicleActionPriorToCrashField;
        
        private bool vehicleActionPriorToCrashFieldSpecified;
        
        private enumV20SequenceOfEvents[] vehicleEventSequenceField;
        
        private enumV20SequenceOfEvents vehicleMostHarmfulEventField;
        
        private bool vehicleMostHarmfulEventFieldSpecified;
        
        private enumV19VehicleDamageSubfield1 initialImpactAreaField;
        
        private bool initialImpactAreaFieldSpecified;
        
        private enumV19VehicleDamageSubfield2[] damagedAreasField;
        
        private enumV19VehicleDamageSubfield3 extentOfDamageField;
        
        private bool extentOfDamageFieldSpecified;
        
        private enumV24TowedDueToDisablingDamage towedDueDisablingDamageField;
        
        private bool towedDueDisablingDamageFieldSpecified;
        
        private string towingCompanyField;
        
        private string towedToField;
        
        private enumV25ContributingCircumstancesMotorVehicle[] contributingCircumstancesField;
        
        private enumYesNo commercialTruckBusHazmatOrNinePlusPassengerField;
        
        private bool commercialTruckBusHazmatOrNinePlusPassengerFieldSpecified;
        
        private typeCrashVehicleAdditionalVehicle[] additionalVehicleField;
        
        private typeCrashVehicleDriver driverField;
        
        private typeCrashVehicleOccupant[] occupantField;
        
        private typeCrashVehicleMotorCarrier motorCarrierField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string UnitNumber {
            get {
                return this.unitNumberField;
            }
            set {
                this.unitNumberField = value;
            }
        }
        
        /// <remarks/>
        public enumV2MotorVehicleUnitType UnitType {
            get {
                return this.unitTypeField;
            }
            set {
                this.unitTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitTypeSpecified {
            get {
                return this.unitTypeFieldSpecified;
            }
            set {
                this.unitTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV23HitAndRun HitAndRun {
            get {
                return this.hitAndRunField;
            }
            set {
                this.hitAndRunField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string LicensePlateNumber {
            get {
                return this.licensePlateNumberField;
            }
            set {
                this.licensePlateNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string LicensePlateType {
            get {
                return this.licensePlateTypeField;
            }
            set {
                this.licensePlateTypeField = value;
            }
        }
        
        /// <remarks/>
        public enumStateCode RegistrationState {
            get {
                return this.registrationStateField;
            }
            set {
                this.registrationStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationStateSpecified {
            get {
                return this.registrationStateFieldSpecified;
            }
            set {
                this.registrationStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumCountryCode RegistrationCountry {
            get {
                return this.registrationCountryField;
            }
            set {
                this.registrationCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationCountrySpecified {
            get {
                return this.registrationCountryFieldSpecified;
            }
            set {
                this.registrationCountryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string RegistrationYear {
            get {
                return this.registrationYearField;
            }
            set {
                this.registrationYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        public string Make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string VehicleIdentificationNumber {
            get {
                return this.vehicleIdentificationNumberField;
            }
            set {
                this.vehicleIdentificationNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PrimaryColor {
            get {
                return this.primaryColorField;
            }
            set {
                this.primaryColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SecondaryColor {
            get {
                return this.secondaryColorField;
            }
            set {
                this.secondaryColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CorporationOwner", typeof(typeCrashOrganization))]
        [System.Xml.Serialization.XmlElementAttribute("IndividualOwner", typeof(typeCrashPerson))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public enumYesNo InsuranceIndicator {
            get {
                return this.insuranceIndicatorField;
            }
            set {
                this.insuranceIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsuranceIndicatorSpecified {
            get {
                return this.insuranceIndicatorFieldSpecified;
            }
            set {
                this.insuranceIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string InsuranceCompanyName {
            get {
                return this.insuranceCompanyNameField;
            }
            set {
                this.insuranceCompanyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string InsurancePolicyNumber {
            get {
                return this.insurancePolicyNumberField;
            }
            set {
                this.insurancePolicyNumberField = value;
            }
        }
        
        /// <remarks/>
        public enumYesNo DSMV385Indicator {
            get {
                return this.dSMV385IndicatorField;
            }
            set {
                this.dSMV385IndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DSMV385IndicatorSpecified {
            get {
                return this.dSMV385IndicatorFieldSpecified;
            }
            set {
                this.dSMV385IndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV8MotorVehicleBodyTypeCategory MotorVehicleBodyType {
            get {
                return this.motorVehicleBodyTypeField;
            }
            set {
                this.motorVehicleBodyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MotorVehicleBodyTypeSpecified {
            get {
                return this.motorVehicleBodyTypeFieldSpecified;
            }
            set {
                this.motorVehicleBodyTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalOccupancyMotorVehicle {
            get {
                return this.totalOccupancyMotorVehicleField;
            }
            set {
                this.totalOccupancyMotorVehicleField = value;
            }
        }
        
        /// <remarks/>
        public enumV10SpecialFunctionOfMotorVehicleInTransport SpecialFunctionVehicle {
            get {
                return this.specialFunctionVehicleField;
            }
            set {
                this.specialFunctionVehicleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialFunctionVehicleSpecified {
            get {
                return this.specialFunctionVehicleFieldSpecified;
            }
            set {
                this.specialFunctionVehicleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumYesNo GovernmentDriverExempt {
            get {
                return this.governmentDriverExemptField;
            }
            set {
                this.governmentDriverExemptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GovernmentDriverExemptSpecified {
            get {
                return this.governmentDriverExemptFieldSpecified;
            }
            set {
                this.governmentDriverExemptFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV11EmergencyMotorVehicleUse EmergencyUseIndication {
            get {
                return this.emergencyUseIndicationField;
            }
            set {
                this.emergencyUseIndicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmergencyUseIndicationSpecified {
            get {
                return this.emergencyUseIndicationFieldSpecified;
            }
            set {
                this.emergencyUseIndicationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV12MotorVehiclePostedStatutorySpeedLimit PostedStatutorySpeedLimitType {
            get {
                return this.postedStatutorySpeedLimitTypeField;
            }
            set {
                this.postedStatutorySpeedLimitTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostedStatutorySpeedLimitTypeSpecified {
            get {
                return this.postedStatutorySpeedLimitTypeFieldSpecified;
            }
            set {
                this.postedStatutorySpeedLimitTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string PostedStatutorySpeedLimit {
            get {
                return this.postedStatutorySpeedLimitField;
            }
            set {
                this.postedStatutorySpeedLimitField = value;
            }
        }
        
        /// <remarks/>
        public enumV13DirectionOfTravelBeforeCrash DirectionOfTravelBeforeCrash {
            get {
                return this.directionOfTravelBeforeCrashField;
            }
            set {
                this.directionOfTravelBeforeCrashField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirectionOfTravelBeforeCrashSpecified {
            get {
                return this.directionOfTravelBeforeCrashFieldSpecified;
            }
            set {
                this.directionOfTravelBeforeCrashFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV14TrafficwayDescription TrafficwayDescription {
            get {
                return this.trafficwayDescriptionField;
            }
            set {
                this.trafficwayDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrafficwayDescriptionSpecified {
            get {
                return this.trafficwayDescriptionFieldSpecified;
            }
            set {
                this.trafficwayDescriptionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalLanesInRoadway {
            get {
                return this.totalLanesInRoadwayField;
            }
            set {
                this.totalLanesInRoadwayField = value;
            }
        }
        
        /// <remarks/>
        public enumV16RoadwayAlignmentandGradeHorizontalAlignment RoadwayAlignment {
            get {
                return this.roadwayAlignmentField;
            }
            set {
                this.roadwayAlignmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadwayAlignmentSpecified {
            get {
                return this.roadwayAlignmentFieldSpecified;
            }
            set {
                this.roadwayAlignmentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV16RoadwayAlignmentandGradeGrade RoadGrade {
            get {
                return this.roadGradeField;
            }
            set {
                this.roadGradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadGradeSpecified {
            get {
                return this.roadGradeFieldSpecified;
            }
            set {
                this.roadGradeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV17TrafficControlDeviceTypeSubfield1 TrafficControlDevice {
            get {
                return this.trafficControlDeviceField;
            }
            set {
                this.trafficControlDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrafficControlDeviceSpecified {
            get {
                return this.trafficControlDeviceFieldSpecified;
            }
            set {
                this.trafficControlDeviceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV17TrafficControlDeviceTypeSubfield2 TrafficControlDeviceWorkingProperly {
            get {
                return this.trafficControlDeviceWorkingProperlyField;
            }
            set {
                this.trafficControlDeviceWorkingProperlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrafficControlDeviceWorkingProperlySpecified {
            get {
                return this.trafficControlDeviceWorkingProperlyFieldSpecified;
            }
            set {
                this.trafficControlDeviceWorkingProperlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TrafficControlDeviceNotWorkingReason {
            get {
                return this.trafficControlDeviceNotWorkingReasonField;
            }
            set {
                this.trafficControlDeviceNotWorkingReasonField = value;
            }
        }
        
        /// <remarks/>
        public enumV18MotorVehicleManeuverAction VehicleActionPriorToCrash {
            get {
                return this.vehicleActionPriorToCrashField;
            }
            set {
                this.vehicleActionPriorToCrashField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleActionPriorToCrashSpecified {
            get {
                return this.vehicleActionPriorToCrashFieldSpecified;
            }
            set {
                this.vehicleActionPriorToCrashFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleEventSequence")]
        public enumV20SequenceOfEvents[] VehicleEventSequence {
            get {
                return this.vehicleEventSequenceField;
            }
            set {
                this.vehicleEventSequenceField = value;
            }
        }
        
        /// <remarks/>
        public enumV20SequenceOfEvents VehicleMostHarmfulEvent {
            get {
                return this.vehicleMostHarmfulEventField;
            }
            set {
                this.vehicleMostHarmfulEventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleMostHarmfulEventSpecified {
            get {
                return this.vehicleMostHarmfulEventFieldSpecified;
            }
            set {
                this.vehicleMostHarmfulEventFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV19VehicleDamageSubfield1 InitialImpactArea {
            get {
                return this.initialImpactAreaField;
            }
            set {
                this.initialImpactAreaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InitialImpactAreaSpecified {
            get {
                return this.initialImpactAreaFieldSpecified;
            }
            set {
                this.initialImpactAreaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DamagedAreas")]
        public enumV19VehicleDamageSubfield2[] DamagedAreas {
            get {
                return this.damagedAreasField;
            }
            set {
                this.damagedAreasField = value;
            }
        }
        
        /// <remarks/>
        public enumV19VehicleDamageSubfield3 ExtentOfDamage {
            get {
                return this.extentOfDamageField;
            }
            set {
                this.extentOfDamageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtentOfDamageSpecified {
            get {
                return this.extentOfDamageFieldSpecified;
            }
            set {
                this.extentOfDamageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumV24TowedDueToDisablingDamage TowedDueDisablingDamage {
            get {
                return this.towedDueDisablingDamageField;
            }
            set {
                this.towedDueDisablingDamageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TowedDueDisablingDamageSpecified {
            get {
                return this.towedDueDisablingDamageFieldSpecified;
            }
            set {
                this.towedDueDisablingDamageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TowingCompany {
            get {
                return this.towingCompanyField;
            }
            set {
                this.towingCompanyField = value;
            }
        }
        
        /// <remarks/>
        public string TowedTo {
            get {
                return this.towedToField;
            }
            set {
                this.towedToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContributingCircumstances")]
        public enumV25ContributingCircumstancesMotorVehicle[] ContributingCircumstances {
            get {
                return this.contributingCircumstancesField;
            }
            set {
                this.contributingCircumstancesField = value;
            }
        }
        
        /// <remarks/>
        public enumYesNo CommercialTruckBusHazmatOrNinePlusPassenger {
            get {
                return this.commercialTruckBusHazmatOrNinePlusPassengerField;
            }
            set {
                this.commercialTruckBusHazmatOrNinePlusPassengerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommercialTruckBusHazmatOrNinePlusPassengerSpecified {
            get {
                return this.commercialTruckBusHazmatOrNinePlusPassengerFieldSpecified;
            }
            set {
                this.commercialTruckBusHazmatOrNinePlusPassengerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdditionalVehicle")]
        public typeCrashVehicleAdditionalVehicle[] AdditionalVehicle {
            get {
                return this.additionalVehicleField;
            }
            set {
                this.additionalVehicleField = value;
            }
        }
        
        /// <remarks/>
        public typeCrashVehicleDriver Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Occupant")]
        public typeCrashVehicleOccupant[] Occupant {
            get {
                return this.occupantField;
            }
            set {
                this.occupantField = value;
            }
        }
        
        /// <remarks/>
        public typeCrashVehicleMotorCarrier MotorCarrier {
            get {
                return this.motorCarrierField;
            }
            set {
                this.motorCarrierField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashLocationMileMarker {
        
        private decimal feetField;
        
        private string directionField;
        
        private string mileMarkerTextField;
        
        /// <remarks/>
        public decimal Feet {
            get {
                return this.feetField;
            }
            set {
                this.feetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MileMarkerText {
            get {
                return this.mileMarkerTextField;
            }
            set {
                this.mileMarkerTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashLocationLinkNodeSystem {
        
        private string firstNodeField;
        
        private typeCrashLocationCategory distanceCategoryField;
        
        private decimal distanceFromFirstNodeTowardSecondNodeField;
        
        private string secondNodeField;
        
        /// <remarks/>
        public string FirstNode {
            get {
                return this.firstNodeField;
            }
            set {
                this.firstNodeField = value;
            }
        }
        
        /// <remarks/>
        public typeCrashLocationCategory DistanceCategory {
            get {
                return this.distanceCategoryField;
            }
            set {
                this.distanceCategoryField = value;
            }
        }
        
        /// <remarks/>
        public decimal DistanceFromFirstNodeTowardSecondNode {
            get {
                return this.distanceFromFirstNodeTowardSecondNodeField;
            }
            set {
                this.distanceFromFirstNodeTowardSecondNodeField = value;
            }
        }
        
        /// <remarks/>
        public string SecondNode {
            get {
                return this.secondNodeField;
            }
            set {
                this.secondNodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashVehicleAdditionalVehicle {
        
        private string licensePlateNumberField;
        
        private string licensePlateTypeField;
        
        private enumStateCode registrationStateField;
        
        private bool registrationStateFieldSpecified;
        
        private enumCountryCode registrationCountryField;
        
        private bool registrationCountryFieldSpecified;
        
        private string registrationYearField;
        
        private string modelYearField;
        
        private string makeField;
        
        private string modelField;
        
        private string vehicleIdentificationNumberField;
        
        private string primaryColorField;
        
        private string secondaryColorField;
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string LicensePlateNumber {
            get {
                return this.licensePlateNumberField;
            }
            set {
                this.licensePlateNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string LicensePlateType {
            get {
                return this.licensePlateTypeField;
            }
            set {
                this.licensePlateTypeField = value;
            }
        }
        
        /// <remarks/>
        public enumStateCode RegistrationState {
            get {
                return this.registrationStateField;
            }
            set {
                this.registrationStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationStateSpecified {
            get {
                return this.registrationStateFieldSpecified;
            }
            set {
                this.registrationStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public enumCountryCode RegistrationCountry {
            get {
                return this.registrationCountryField;
            }
            set {
                this.registrationCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationCountrySpecified {
            get {
                return this.registrationCountryFieldSpecified;
            }
            set {
                this.registrationCountryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string RegistrationYear {
            get {
                return this.registrationYearField;
            }
            set {
                this.registrationYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        public string Make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string VehicleIdentificationNumber {
            get {
                return this.vehicleIdentificationNumberField;
            }
            set {
                this.vehicleIdentificationNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PrimaryColor {
            get {
                return this.primaryColorField;
            }
            set {
                this.primaryColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SecondaryColor {
            get {
                return this.secondaryColorField;
            }
            set {
                this.secondaryColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CorporationOwner", typeof(typeCrashOrganization))]
        [System.Xml.Serialization.XmlElementAttribute("IndividualOwner", typeof(typeCrashPerson))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
