namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashVehicleOccupant {
        
        private enumP4PersonMotoristType personTypeField;
        
        private bool personTypeFieldSpecified;
        
        private typeCrashPerson personField;
        
        private enumP7SeatingPositionSubfield1 seatingRowField;
        
        private bool seatingRowFieldSpecified;
        
        private enumP7SeatingPositionSubfield2 seatPositionField;
        
        private bool seatPositionFieldSpecified;
        
        private enumP7SeatingPositionSubfield3 otherLocationField;
        
        private bool otherLocationFieldSpecified;
        
        private enumP5InjuryStatus injuryStatusField;
        
        private bool injuryStatusFieldSpecified;
        
        private enumPL4InjuryArea injuryAreaField;
        
        private bool injuryAreaFieldSpecified;
        
        private enumP28TransportedToFirstMedicalFacilityBy transportedField;
        
        private bool transportedFieldSpecified;
        
        private string eMSField;
        
        private string medicalFacilityField;
        
        private enumP10Ejection ejectedField;
        
        private bool ejectedFieldSpecified;
        
        private enumP8RestraintSystemsMotorcycleHelmetUseSubfield1 restraintSystemField;
        
        private bool restraintSystemFieldSpecified;
        
        private enumP8RestraintSystemsMotorcycleHelmetUseSubfield2 motorcycleHelmetUseField;
        
        private bool motorcycleHelmetUseFieldSpecified;
        
        private enumP9AirBagDeployed airBagDeployedField;
        
        private bool airBagDeployedFieldSpecified;
        
        private enumP18LawEnforcementSuspectsAlcoholUse lawEnforcementSuspectsAlcoholUseField;
        
        private bool lawEnforcementSuspectsAlcoholUseFieldSpecified;
        
        private enumP19AlcoholTestSubfield1 alcoholTestStatusField;
        
        private bool alcoholTestStatusFieldSpecified;
        
        private enumP19AlcoholTestSubfield2 alcoholTestTypeField;
        
        private bool alcoholTestTypeFieldSpecified;
        
        private string alcoholTestResultField;
        
        private enumP20LawEnforcementSuspectsDrugUse lawEnforcementSuspectsDrugUseField;
        
        private bool lawEnforcementSuspectsDrugUseFieldSpecified;
        
        private enumP21DrugTestSubfield1 drugTestStatusField;
        
        private bool drugTestStatusFieldSpecified;
        
        private enumP21DrugTestSubfield2 drugTestTypeField;
        
        private bool drugTestTypeFieldSpecified;
        
        private enumP21DrugTestSubfield3 drugTestResultField;
        
        private bool drugTestResultFieldSpecified;
        
        public enumP4PersonMotoristType PersonType {
            get {
                return this.personTypeField;
            }
            set {
                this.personTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonTypeSpecified {
            get {
                return this.personTypeFieldSpecified;
            }
            set {
                this.personTypeFieldSpecified = value;
            }
        }
        
        public typeCrashPerson Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        public enumP7SeatingPositionSubfield1 SeatingRow {
            get {
                return this.seatingRowField;
            }
            set {
                this.seatingRowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeatingRowSpecified {
            get {
                return this.seatingRowFieldSpecified;
            }
            set {
                this.seatingRowFieldSpecified = value;
            }
        }
        
        public enumP7SeatingPositionSubfield2 SeatPosition {
            get {
                return this.seatPositionField;
            }
            set {
                this.seatPositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeatPositionSpecified {
            get {
                return this.seatPositionFieldSpecified;
            }
            set {
                this.seatPositionFieldSpecified = value;
            }
        }
        
        public enumP7SeatingPositionSubfield3 OtherLocation {
            get {
                return this.otherLocationField;
            }
            set {
                this.otherLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherLocationSpecified {
            get {
                return this.otherLocationFieldSpecified;
            }
            set {
                this.otherLocationFieldSpecified = value;
            }
        }
        
        public enumP5InjuryStatus InjuryStatus {
            get {
                return this.injuryStatusField;
            }
            set {
                this.injuryStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InjuryStatusSpecified {
            get {
                return this.injuryStatusFieldSpecified;
            }
            set {
                this.injuryStatusFieldSpecified = value;
            }
        }
        
        public enumPL4InjuryArea InjuryArea {
            get {
                return this.injuryAreaField;
            }
            set {
                this.injuryAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InjuryAreaSpecified {
            get {
                return this.injuryAreaFieldSpecified;
            }
            set {
                this.injuryAreaFieldSpecified = value;
            }
        }
        
        public enumP28TransportedToFirstMedicalFacilityBy Transported {
            get {
                return this.transportedField;
            }
            set {
                this.transportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransportedSpecified {
            get {
                return this.transportedFieldSpecified;
            }
            set {
                this.transportedFieldSpecified = value;
            }
        }
        
        public string EMS {
            get {
                return this.eMSField;
            }
            set {
                this.eMSField = value;
            }
        }
        
        public string MedicalFacility {
            get {
                return this.medicalFacilityField;
            }
            set {
                this.medicalFacilityField = value;
            }
        }
        
        public enumP10Ejection Ejected {
            get {
                return this.ejectedField;
            }
            set {
                this.ejectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjectedSpecified {
            get {
                return this.ejectedFieldSpecified;
            }
            set {
                this.ejectedFieldSpecified = value;
            }
        }
        
        public enumP8RestraintSystemsMotorcycleHelmetUseSubfield1 RestraintSystem {
            get {
                return this.restraintSystemField;
            }
            set {
                this.restraintSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestraintSystemSpecified {
            get {
                return this.restraintSystemFieldSpecified;
            }
            set {
                this.restraintSystemFieldSpecified = value;
            }
        }
        
        public enumP8RestraintSystemsMotorcycleHelmetUseSubfield2 MotorcycleHelmetUse {
            get {
                return this.motorcycleHelmetUseField;
            }
            set {
                this.motorcycleHelmetUseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MotorcycleHelmetUseSpecified {
            get {
                return this.motorcycleHelmetUseFieldSpecified;
            }
            set {
                this.motorcycleHelmetUseFieldSpecified = value;
            }
        }
        
        public enumP9AirBagDeployed AirBagDeployed {
            get {
                return this.airBagDeployedField;
            }
            set {
                this.airBagDeployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirBagDeployedSpecified {
            get {
                return this.airBagDeployedFieldSpecified;
            }
            set {
                this.airBagDeployedFieldSpecified = value;
            }
        }
        
        public enumP18LawEnforcementSuspectsAlcoholUse LawEnforcementSuspectsAlcoholUse {
            get {
                return this.lawEnforcementSuspectsAlcoholUseField;
            }
            set {
                this.lawEnforcementSuspectsAlcoholUseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LawEnforcementSuspectsAlcoholUseSpecified {
            get {
                return this.lawEnforcementSuspectsAlcoholUseFieldSpecified;
            }
            set {
                this.lawEnforcementSuspectsAlcoholUseFieldSpecified = value;
            }
        }
        
        public enumP19AlcoholTestSubfield1 AlcoholTestStatus {
            get {
                return this.alcoholTestStatusField;
            }
            set {
                this.alcoholTestStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlcoholTestStatusSpecified {
            get {
                return this.alcoholTestStatusFieldSpecified;
            }
            set {
                this.alcoholTestStatusFieldSpecified = value;
            }
        }
        
        public enumP19AlcoholTestSubfield2 AlcoholTestType {
            get {
                return this.alcoholTestTypeField;
            }
            set {
                this.alcoholTestTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlcoholTestTypeSpecified {
            get {
                return this.alcoholTestTypeFieldSpecified;
            }
            set {
                this.alcoholTestTypeFieldSpecified = value;
            }
        }
        
        public string AlcoholTestResult {
            get {
                return this.alcoholTestResultField;
            }
            set {
                this.alcoholTestResultField = value;
            }
        }
        
        public enumP20LawEnforcementSuspectsDrugUse LawEnforcementSuspectsDrugUse {
            get {
                return this.lawEnforcementSuspectsDrugUseField;
            }
            set {
                this.lawEnforcementSuspectsDrugUseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LawEnforcementSuspectsDrugUseSpecified {
            get {
                return this.lawEnforcementSuspectsDrugUseFieldSpecified;
            }
            set {
                this.lawEnforcementSuspectsDrugUseFieldSpecified = value;
            }
        }
        
        public enumP21DrugTestSubfield1 DrugTestStatus {
            get {
                return this.drugTestStatusField;
            }
            set {
                this.drugTestStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrugTestStatusSpecified {
            get {
                return this.drugTestStatusFieldSpecified;
            }
            set {
                this.drugTestStatusFieldSpecified = value;
            }
        }
        
        public enumP21DrugTestSubfield2 DrugTestType {
            get {
                return this.drugTestTypeField;
            }
            set {
                this.drugTestTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrugTestTypeSpecified {
            get {
                return this.drugTestTypeFieldSpecified;
            }
            set {
                this.drugTestTypeFieldSpecified = value;
            }
        }
        
        public enumP21DrugTestSubfield3 DrugTestResult {
            get {
                return this.drugTestResultField;
            }
            set {
                this.drugTestResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrugTestResultSpecified {
            get {
                return this.drugTestResultFieldSpecified;
            }
            set {
                this.drugTestResultFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashVehicleDriver {
        
        private enumP11DriverLicenseJurisdiction driverLicenseJurisdictionField;
        
        private bool driverLicenseJurisdictionFieldSpecified;
        
        private enumYesNo commercialDriverLicenseField;
        
        private bool commercialDriverLicenseFieldSpecified;
        
        private enumPL2DriverLicenseStatusSubfield2 driverLicenseStatusField;
        
        private bool driverLicenseStatusFieldSpecified;
        
        private enumEnforcementAction enforcementActionField;
        
        private bool enforcementActionFieldSpecified;
        
        private string[] warningOrSummonsRSAField;
        
        private string arrestReferenceNumberField;
        
        private enumYesNo motorVehicleReviewRecommendedField;
        
        private bool motorVehicleReviewRecommendedFieldSpecified;
        
        private enumPL1DriverLicenseRestrictions[] driverLicenseRestrictionsField;
        
        private enumP12DriverLicenseNumberClassCDLAndEndorsementsSubfield4 driverLicenseEndorsementsField;
        
        private bool driverLicenseEndorsementsFieldSpecified;
        
        private enumP13SpeedingRelated speedingRelatedField;
        
        private bool speedingRelatedFieldSpecified;
        
        private enumP16DriverDistractedBy driverDistractedByField;
        
        private bool driverDistractedByFieldSpecified;
        
        private enumP17ConditionAtTimeOfTheCrash[] conditionAtTimeOfCrashField;
        
        private enumP14DriverActionsAtTimeOfCrash[] driverActionsAtTimeOfCrashField;
        
        public enumP11DriverLicenseJurisdiction DriverLicenseJurisdiction {
            get {
                return this.driverLicenseJurisdictionField;
            }
            set {
                this.driverLicenseJurisdictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseJurisdictionSpecified {
            get {
                return this.driverLicenseJurisdictionFieldSpecified;
            }
            set {
                this.driverLicenseJurisdictionFieldSpecified = value;
            }
        }
        
        public enumYesNo CommercialDriverLicense {
            get {
                return this.commercialDriverLicenseField;
            }
            set {
                this.commercialDriverLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommercialDriverLicenseSpecified {
            get {
                return this.commercialDriverLicenseFieldSpecified;
            }
            set {
                this.commercialDriverLicenseFieldSpecified = value;
            }
        }
        
        public enumPL2DriverLicenseStatusSubfield2 DriverLicenseStatus {
            get {
                return this.driverLicenseStatusField;
            }
            set {
                this.driverLicenseStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseStatusSpecified {
            get {
                return this.driverLicenseStatusFieldSpecified;
            }
            set {
                this.driverLicenseStatusFieldSpecified = value;
            }
        }
        
        public enumEnforcementAction EnforcementAction {
            get {
                return this.enforcementActionField;
            }
            set {
                this.enforcementActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnforcementActionSpecified {
            get {
                return this.enforcementActionFieldSpecified;
            }
            set {
                this.enforcementActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WarningOrSummonsRSA")]
        public string[] WarningOrSummonsRSA {
            get {
                return this.warningOrSummonsRSAField;
            }
            set {
                this.warningOrSummonsRSAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ArrestReferenceNumber {
            get {
                return this.arrestReferenceNumberField;
            }
            set {
                this.arrestReferenceNumberField = value;
            }
        }
        
        public enumYesNo MotorVehicleReviewRecommended {
            get {
                return this.motorVehicleReviewRecommendedField;
            }
            set {
                this.motorVehicleReviewRecommendedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MotorVehicleReviewRecommendedSpecified {
            get {
                return this.motorVehicleReviewRecommendedFieldSpecified;
            }
            set {
                this.motorVehicleReviewRecommendedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseRestrictions")]
        public enumPL1DriverLicenseRestrictions[] DriverLicenseRestrictions {
            get {
                return this.driverLicenseRestrictionsField;
            }
            set {
                this.driverLicenseRestrictionsField = value;
            }
        }
        
        public enumP12DriverLicenseNumberClassCDLAndEndorsementsSubfield4 DriverLicenseEndorsements {
            get {
                return this.driverLicenseEndorsementsField;
            }
            set {
                this.driverLicenseEndorsementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseEndorsementsSpecified {
            get {
                return this.driverLicenseEndorsementsFieldSpecified;
            }
            set {
                this.driverLicenseEndorsementsFieldSpecified = value;
            }
        }
        
        public enumP13SpeedingRelated SpeedingRelated {
            get {
                return this.speedingRelatedField;
            }
            set {
                this.speedingRelatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedingRelatedSpecified {
            get {
                return this.speedingRelatedFieldSpecified;
            }
            set {
                this.speedingRelatedFieldSpecified = value;
            }
        }
        
        public enumP16DriverDistractedBy DriverDistractedBy {
            get {
                return this.driverDistractedByField;
            }
            set {
                this.driverDistractedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverDistractedBySpecified {
            get {
                return this.driverDistractedByFieldSpecified;
            }
            set {
                this.driverDistractedByFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConditionAtTimeOfCrash")]
        public enumP17ConditionAtTimeOfTheCrash[] ConditionAtTimeOfCrash {
            get {
                return this.conditionAtTimeOfCrashField;
            }
            set {
                this.conditionAtTimeOfCrashField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DriverActionsAtTimeOfCrash")]
        public enumP14DriverActionsAtTimeOfCrash[] DriverActionsAtTimeOfCrash {
            get {
                return this.driverActionsAtTimeOfCrashField;
            }
            set {
                this.driverActionsAtTimeOfCrashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashOrganization {
        
        private string corporationNameField;
        
        private object itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        private string primaryNumberField;
        
        private string secondaryNumberField;
        
        private typeAddressLawEnforcement addressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CorporationName {
            get {
                return this.corporationNameField;
            }
            set {
                this.corporationNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CustomerNumberBusiness", typeof(string), DataType="normalizedString")]
        [System.Xml.Serialization.XmlElementAttribute("IDMSNameKey", typeof(string), DataType="normalizedString", IsNullable=true)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public string PrimaryNumber {
            get {
                return this.primaryNumberField;
            }
            set {
                this.primaryNumberField = value;
            }
        }
        
        public string SecondaryNumber {
            get {
                return this.secondaryNumberField;
            }
            set {
                this.secondaryNumberField = value;
            }
        }
        
        public typeAddressLawEnforcement Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }
}
