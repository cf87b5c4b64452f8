namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public class typeCrashCollisionOccurred {
        
        private typeCollisionOccurredCategory categoryField;
        
        private string routeOrStreetField;
        
        private enumV12MotorVehiclePostedStatutorySpeedLimit routeOrStreetPostedSpeedTypeField;
        
        private bool routeOrStreetPostedSpeedTypeFieldSpecified;

        private string routeOrStreetPostedSpeedField;
        
        private decimal distanceField;
        
        private bool distanceFieldSpecified;
        
        private string directionField;
        
        private string intersectingField;
        
        private enumV12MotorVehiclePostedStatutorySpeedLimit intersectingPostedSpeedTypeField;
        
        private bool intersectingPostedSpeedTypeFieldSpecified;

        private string intersectingPostedSpeedField;
        
        public typeCollisionOccurredCategory Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RouteOrStreet {
            get {
                return this.routeOrStreetField;
            }
            set {
                this.routeOrStreetField = value;
            }
        }
        
        public enumV12MotorVehiclePostedStatutorySpeedLimit RouteOrStreetPostedSpeedType {
            get {
                return this.routeOrStreetPostedSpeedTypeField;
            }
            set {
                this.routeOrStreetPostedSpeedTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RouteOrStreetPostedSpeedTypeSpecified {
            get {
                return this.routeOrStreetPostedSpeedTypeFieldSpecified;
            }
            set {
                this.routeOrStreetPostedSpeedTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string RouteOrStreetPostedSpeed {
            get {
                return this.routeOrStreetPostedSpeedField;
            }
            set {
                this.routeOrStreetPostedSpeedField = value;
            }
        }
        
        public decimal Distance {
            get {
                return this.distanceField;
            }
            set {
                this.distanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanceSpecified {
            get {
                return this.distanceFieldSpecified;
            }
            set {
                this.distanceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Intersecting {
            get {
                return this.intersectingField;
            }
            set {
                this.intersectingField = value;
            }
        }
        
        public enumV12MotorVehiclePostedStatutorySpeedLimit IntersectingPostedSpeedType {
            get {
                return this.intersectingPostedSpeedTypeField;
            }
            set {
                this.intersectingPostedSpeedTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntersectingPostedSpeedTypeSpecified {
            get {
                return this.intersectingPostedSpeedTypeFieldSpecified;
            }
            set {
                this.intersectingPostedSpeedTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string IntersectingPostedSpeed {
            get {
                return this.intersectingPostedSpeedField;
            }
            set {
                this.intersectingPostedSpeedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public class typeCrash {
        
        private string crashIDField;
        
        private string caseNumberField;
        
        private string amendmentNumberField;
        
        private enumYesNo reportableField;
        
        private enumYesNo hitAndRunField;
        
        private string numberOfUnitsField;
        
        private string crashDateTimeField;
        
        private enumTownCode townCodeField;
        
        private enumCountyCode countyCodeField;
        
        private string crashStateField;
        
        private string responderNameField;
        
        private string badgeNumberField;
        
        private string policeNotifiedDateTimeField;
        
        private string policeArrivedDateTimeField;
        
        private enumPoliceDeptCode reportingAgencyCodeField;
        
        private string approvedByField;
        
        private string approvalDateField;
        
        private enumP5InjuryStatus crashSeverityField;
        
        private string numberOfFatalitiesField;
        
        private string numberOfInjuredField;
        
        private string personsTransportedDueToInjuryField;
        
        private string eMSArrivedDateTimeField;

        private enumYesNo cARReportField;
        
        private bool cARReportFieldSpecified;

        private string cARReportNumberField;

        private enumYesNo photographsTakenField;

        private string photographerNameField;

        private typeCrashCollisionOccurred collisionOccurredField;

        private typeCrashLocation locationField;

        private enumC2CrashClassificationSubfield1 landOwnershipField;

        private bool landOwnershipFieldSpecified;

        private enumC2CrashClassificationSubfield2 relativeToTrafficwayField;

        private bool relativeToTrafficwayFieldSpecified;

        private enumC7FirstHarmfulEvent firstHarmfulEventField;

        private enumC8LocationOfFirstHarmfulEventRelativeToTheTrafficway locationOfFirstHarmfulEventField;

        private enumC9MannerOfCrashCollisionImpact mannerOfImpactField;

        private bool mannerOfImpactFieldSpecified;

        private enumC11WeatherConditions[] weatherConditionField;

        private enumC13RoadwaySurfaceCondition roadSurfaceConditionField;

        private enumC12LightCondition lightConditionField;

        private enumC14ContributingCircumstancesEnvironment[] contributingCircumstancesEnvironmentField;

        private enumC15ContributingCircumstancesRoad[] contributingCircumstancesRoadRelatedField;

        private enumC16RelationToJunctionWithinInterchangeArea relationToJunctionWithinInterchangeAreaField;
        
        private bool relationToJunctionWithinInterchangeAreaFieldSpecified;

        private enumC16RelationToJunctionSpecificLocation specificLocationField;

        private bool specificLocationFieldSpecified;

        private enumC17TypeOfIntersection typeOfIntersectionField;

        private bool typeOfIntersectionFieldSpecified;

        private enumC18SchoolBusRelated schoolBusRelatedField;

        private enumC19WorkZoneRelatedSubfield1 workZoneRelatedField;

        private enumC19WorkZoneRelatedSubfield2 workZoneLocationField;

        private bool workZoneLocationFieldSpecified;

        private enumC19WorkZoneRelatedSubfield3 workZoneTypeField;

        private bool workZoneTypeFieldSpecified;

        private enumC19WorkZoneRelatedSubfield4 workZoneWorkersPresentField;

        private bool workZoneWorkersPresentFieldSpecified;

        private enumC19WorkZoneRelatedSubfield5 workZoneLawEnforcementPresentField;

        private bool workZoneLawEnforcementPresentFieldSpecified;

        private string gistField;
        
        private object[] itemsField;
        
        private typeCrashNonVehiclePropertyDamage[] nonVehiclePropertyDamageField;
        
        private typeCrashPerson[] witnessField;
        
        public typeCrash() {
            this.crashStateField = "NH";
        }
        
        public string CrashID {
            get {
                return this.crashIDField;
            }
            set {
                this.crashIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CaseNumber {
            get {
                return this.caseNumberField;
            }
            set {
                this.caseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string AmendmentNumber {
            get {
                return this.amendmentNumberField;
            }
            set {
                this.amendmentNumberField = value;
            }
        }

        public enumYesNo Reportable {
            get {
                return this.reportableField;
            }
            set {
                this.reportableField = value;
            }
        }
        
        public enumYesNo HitAndRun {
            get {
                return this.hitAndRunField;
            }
            set {
                this.hitAndRunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfUnits {
            get {
                return this.numberOfUnitsField;
            }
            set {
                this.numberOfUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CrashDateTime {
            get {
                return this.crashDateTimeField;
            }
            set {
                this.crashDateTimeField = value;
            }
        }
        
        public enumTownCode TownCode {
            get {
                return this.townCodeField;
            }
            set {
                this.townCodeField = value;
            }
        }
        
        public enumCountyCode CountyCode {
            get {
                return this.countyCodeField;
            }
            set {
                this.countyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CrashState {
            get {
                return this.crashStateField;
            }
            set {
                this.crashStateField = value;
            }
        }
        
        public string ResponderName {
            get {
                return this.responderNameField;
            }
            set {
                this.responderNameField = value;
            }
        }
        
        public string BadgeNumber {
            get {
                return this.badgeNumberField;
            }
            set {
                this.badgeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PoliceNotifiedDateTime {
            get {
                return this.policeNotifiedDateTimeField;
            }
            set {
                this.policeNotifiedDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PoliceArrivedDateTime {
            get {
                return this.policeArrivedDateTimeField;
            }
            set {
                this.policeArrivedDateTimeField = value;
            }
        }
        
        public enumPoliceDeptCode ReportingAgencyCode {
            get {
                return this.reportingAgencyCodeField;
            }
            set {
                this.reportingAgencyCodeField = value;
            }
        }
        
        public string ApprovedBy {
            get {
                return this.approvedByField;
            }
            set {
                this.approvedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ApprovalDate {
            get {
                return this.approvalDateField;
            }
            set {
                this.approvalDateField = value;
            }
        }
        
        public enumP5InjuryStatus CrashSeverity {
            get {
                return this.crashSeverityField;
            }
            set {
                this.crashSeverityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberOfFatalities {
            get {
                return this.numberOfFatalitiesField;
            }
            set {
                this.numberOfFatalitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberOfInjured {
            get {
                return this.numberOfInjuredField;
            }
            set {
                this.numberOfInjuredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PersonsTransportedDueToInjury {
            get {
                return this.personsTransportedDueToInjuryField;
            }
            set {
                this.personsTransportedDueToInjuryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string EMSArrivedDateTime {
            get {
                return this.eMSArrivedDateTimeField;
            }
            set {
                this.eMSArrivedDateTimeField = value;
            }
        }
        
        public enumYesNo CARReport {
            get {
                return this.cARReportField;
            }
            set {
                this.cARReportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CARReportSpecified {
            get {
                return this.cARReportFieldSpecified;
            }
            set {
                this.cARReportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CARReportNumber {
            get {
                return this.cARReportNumberField;
            }
            set {
                this.cARReportNumberField = value;
            }
        }
        
        public enumYesNo PhotographsTaken {
            get {
                return this.photographsTakenField;
            }
            set {
                this.photographsTakenField = value;
            }
        }
        
        public string PhotographerName {
            get {
                return this.photographerNameField;
            }
            set {
                this.photographerNameField = value;
            }
        }
        
        public typeCrashCollisionOccurred CollisionOccurred {
            get {
                return this.collisionOccurredField;
            }
            set {
                this.collisionOccurredField = value;
            }
        }
        
        public typeCrashLocation Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public enumC2CrashClassificationSubfield1 LandOwnership {
            get {
                return this.landOwnershipField;
            }
            set {
                this.landOwnershipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LandOwnershipSpecified {
            get {
                return this.landOwnershipFieldSpecified;
            }
            set {
                this.landOwnershipFieldSpecified = value;
            }
        }
        
        public enumC2CrashClassificationSubfield2 RelativeToTrafficway {
            get {
                return this.relativeToTrafficwayField;
            }
            set {
                this.relativeToTrafficwayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelativeToTrafficwaySpecified {
            get {
                return this.relativeToTrafficwayFieldSpecified;
            }
            set {
                this.relativeToTrafficwayFieldSpecified = value;
            }
        }
        
        public enumC7FirstHarmfulEvent FirstHarmfulEvent {
            get {
                return this.firstHarmfulEventField;
            }
            set {
                this.firstHarmfulEventField = value;
            }
        }
        
        public enumC8LocationOfFirstHarmfulEventRelativeToTheTrafficway LocationOfFirstHarmfulEvent {
            get {
                return this.locationOfFirstHarmfulEventField;
            }
            set {
                this.locationOfFirstHarmfulEventField = value;
            }
        }
        
        public enumC9MannerOfCrashCollisionImpact MannerOfImpact {
            get {
                return this.mannerOfImpactField;
            }
            set {
                this.mannerOfImpactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MannerOfImpactSpecified {
            get {
                return this.mannerOfImpactFieldSpecified;
            }
            set {
                this.mannerOfImpactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WeatherCondition")]
        public enumC11WeatherConditions[] WeatherCondition {
            get {
                return this.weatherConditionField;
            }
            set {
                this.weatherConditionField = value;
            }
        }
        
        public enumC13RoadwaySurfaceCondition RoadSurfaceCondition {
            get {
                return this.roadSurfaceConditionField;
            }
            set {
                this.roadSurfaceConditionField = value;
            }
        }
        
        public enumC12LightCondition LightCondition {
            get {
                return this.lightConditionField;
            }
            set {
                this.lightConditionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ContributingCircumstancesEnvironment")]
        public enumC14ContributingCircumstancesEnvironment[] ContributingCircumstancesEnvironment {
            get {
                return this.contributingCircumstancesEnvironmentField;
            }
            set {
                this.contributingCircumstancesEnvironmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ContributingCircumstancesRoadRelated")]
        public enumC15ContributingCircumstancesRoad[] ContributingCircumstancesRoadRelated {
            get {
                return this.contributingCircumstancesRoadRelatedField;
            }
            set {
                this.contributingCircumstancesRoadRelatedField = value;
            }
        }
        
        public enumC16RelationToJunctionWithinInterchangeArea RelationToJunctionWithinInterchangeArea {
            get {
                return this.relationToJunctionWithinInterchangeAreaField;
            }
            set {
                this.relationToJunctionWithinInterchangeAreaField = value;
            }
        }
        
        // The crash case holds no value for this field (its one junction code goes to SpecificLocation), so it is
        // sent only when the message carries it, as the optional fields are, and not as the enum's first value.
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelationToJunctionWithinInterchangeAreaSpecified {
            get {
                return this.relationToJunctionWithinInterchangeAreaFieldSpecified;
            }
            set {
                this.relationToJunctionWithinInterchangeAreaFieldSpecified = value;
            }
        }
        
        public enumC16RelationToJunctionSpecificLocation SpecificLocation {
            get {
                return this.specificLocationField;
            }
            set {
                this.specificLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecificLocationSpecified {
            get {
                return this.specificLocationFieldSpecified;
            }
            set {
                this.specificLocationFieldSpecified = value;
            }
        }
        
        public enumC17TypeOfIntersection TypeOfIntersection {
            get {
                return this.typeOfIntersectionField;
            }
            set {
                this.typeOfIntersectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeOfIntersectionSpecified {
            get {
                return this.typeOfIntersectionFieldSpecified;
            }
            set {
                this.typeOfIntersectionFieldSpecified = value;
            }
        }
        
        public enumC18SchoolBusRelated SchoolBusRelated {
            get {
                return this.schoolBusRelatedField;
            }
            set {
                this.schoolBusRelatedField = value;
            }
        }
        
        public enumC19WorkZoneRelatedSubfield1 WorkZoneRelated {
            get {
                return this.workZoneRelatedField;
            }
            set {
                this.workZoneRelatedField = value;
            }
        }
        
        public enumC19WorkZoneRelatedSubfield2 WorkZoneLocation {
            get {
                return this.workZoneLocationField;
            }
            set {
                this.workZoneLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WorkZoneLocationSpecified {
            get {
                return this.workZoneLocationFieldSpecified;
            }
            set {
                this.workZoneLocationFieldSpecified = value;
            }
        }
        
        public enumC19WorkZoneRelatedSubfield3 WorkZoneType {
            get {
                return this.workZoneTypeField;
            }
            set {
                this.workZoneTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WorkZoneTypeSpecified {
            get {
                return this.workZoneTypeFieldSpecified;
            }
            set {
                this.workZoneTypeFieldSpecified = value;
            }
        }
        
        public enumC19WorkZoneRelatedSubfield4 WorkZoneWorkersPresent {
            get {
                return this.workZoneWorkersPresentField;
            }
            set {
                this.workZoneWorkersPresentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WorkZoneWorkersPresentSpecified {
            get {
                return this.workZoneWorkersPresentFieldSpecified;
            }
            set {
                this.workZoneWorkersPresentFieldSpecified = value;
            }
        }
        
        public enumC19WorkZoneRelatedSubfield5 WorkZoneLawEnforcementPresent {
            get {
                return this.workZoneLawEnforcementPresentField;
            }
            set {
                this.workZoneLawEnforcementPresentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WorkZoneLawEnforcementPresentSpecified {
            get {
                return this.workZoneLawEnforcementPresentFieldSpecified;
            }
            set {
                this.workZoneLawEnforcementPresentFieldSpecified = value;
            }
        }
        
        public string Gist {
            get {
                return this.gistField;
            }
            set {
                this.gistField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NonMotorist", typeof(typeCrashNonMotorist))]
        [System.Xml.Serialization.XmlElementAttribute("Vehicle", typeof(typeCrashVehicle))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NonVehiclePropertyDamage")]
        public typeCrashNonVehiclePropertyDamage[] NonVehiclePropertyDamage {
            get {
                return this.nonVehiclePropertyDamageField;
            }
            set {
                this.nonVehiclePropertyDamageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Witness")]
        public typeCrashPerson[] Witness {
            get {
                return this.witnessField;
            }
            set {
                this.witnessField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class J1Body {
        
        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("J1CAAFF", typeof(J1CAAFF))]
        [System.Xml.Serialization.XmlElementAttribute("J1CAAFFCHRI", typeof(J1CAAFFCHRI))]
        [System.Xml.Serialization.XmlElementAttribute("J1CAComplaint", typeof(J1CAComplaint))]
        [System.Xml.Serialization.XmlElementAttribute("J1Complaint", typeof(J1Complaint))]
        [System.Xml.Serialization.XmlElementAttribute("J1Crash", typeof(typeCrash))]
        [System.Xml.Serialization.XmlElementAttribute("J1CrashAttachment", typeof(typeCrashAttachment))]
        [System.Xml.Serialization.XmlElementAttribute("J1Disposition", typeof(J1Disposition))]
        [System.Xml.Serialization.XmlElementAttribute("J1ProtectiveOrder", typeof(J1ProtectiveOrder))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class J1CAAFF {
        
        private CourtToAppearFiling courtToAppearFilingField;
        
        private ChargeFiling[] chargeFilingField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CourtToAppearFiling CourtToAppearFiling {
            get {
                return this.courtToAppearFilingField;
            }
            set {
                this.courtToAppearFilingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeFiling", IsNullable=true)]
        public ChargeFiling[] ChargeFiling {
            get {
                return this.chargeFilingField;
            }
            set {
                this.chargeFilingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class CourtToAppearFiling {
        
        private string courtAppearORIField;
        
        private string courtAppearNameField;
        
        private string courtCaseNumberField;
        
        private string courtCaseFilingDateField;
        
        public string CourtAppearORI {
            get {
                return this.courtAppearORIField;
            }
            set {
                this.courtAppearORIField = value;
            }
        }
        
        public string CourtAppearName {
            get {
                return this.courtAppearNameField;
            }
            set {
                this.courtAppearNameField = value;
            }
        }
        
        public string CourtCaseNumber {
            get {
                return this.courtCaseNumberField;
            }
            set {
                this.courtCaseNumberField = value;
            }
        }
        
        public string CourtCaseFilingDate {
            get {
                return this.courtCaseFilingDateField;
            }
            set {
                this.courtCaseFilingDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class ChargeFiling {
        
        private string sINField;
        
        private string tenPrintTrackingNumberField;
        
        private System.Nullable<GrandJuryEnum> grandJuryStatusField;
        
        private bool grandJuryStatusFieldSpecified;

        private string filingAgencyORIField;
        
        private string courtChargeFilingDateField;
        
        private string courtChargeIDField;
        
        private string incidentChargeTimestampField;
        
        public ChargeFiling() {
            this.grandJuryStatusField = GrandJuryEnum.Item;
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
        public string TenPrintTrackingNumber {
            get {
                return this.tenPrintTrackingNumberField;
            }
            set {
                this.tenPrintTrackingNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<GrandJuryEnum> GrandJuryStatus {
            get {
                return this.grandJuryStatusField;
            }
            set {
                this.grandJuryStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrandJuryStatusSpecified {
            get {
                return this.grandJuryStatusFieldSpecified;
            }
            set {
                this.grandJuryStatusFieldSpecified = value;
            }
        }
        
        public string FilingAgencyORI {
            get {
                return this.filingAgencyORIField;
            }
            set {
                this.filingAgencyORIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtChargeFilingDate {
            get {
                return this.courtChargeFilingDateField;
            }
            set {
                this.courtChargeFilingDateField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class J1CAAFFCHRI {
        
        private CourtToAppearCMS courtToAppearCMSField;
        
        private Subject subjectField;
        
        private ChriIncident[] chriIncidentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CourtToAppearCMS CourtToAppearCMS {
            get {
                return this.courtToAppearCMSField;
            }
            set {
                this.courtToAppearCMSField = value;
            }
        }
        
        public Subject Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChriIncident")]
        public ChriIncident[] ChriIncident {
            get {
                return this.chriIncidentField;
            }
            set {
                this.chriIncidentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class CourtToAppearCMS {
        
        private string courtAppearORIField;
        
        private string courtAppearNameField;
        
        private string courtCaseNumberField;
        
        private string courtCaseFilingDateField;
        
        public string CourtAppearORI {
            get {
                return this.courtAppearORIField;
            }
            set {
                this.courtAppearORIField = value;
            }
        }
        
        public string CourtAppearName {
            get {
                return this.courtAppearNameField;
            }
            set {
                this.courtAppearNameField = value;
            }
        }
        
        public string CourtCaseNumber {
            get {
                return this.courtCaseNumberField;
            }
            set {
                this.courtCaseNumberField = value;
            }
        }
        
        public string CourtCaseFilingDate {
            get {
                return this.courtCaseFilingDateField;
            }
            set {
                this.courtCaseFilingDateField = value;
            }
        }
    }
}
