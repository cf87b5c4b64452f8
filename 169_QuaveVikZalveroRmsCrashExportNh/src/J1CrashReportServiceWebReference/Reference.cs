namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashNonVehiclePropertyDamage {
        
        private enumPropertyDamageType propertyDamageTypeField;

        private string ownerNameField;

        private typeAddressLawEnforcement addressField;

        private string primaryNumberField;

        private string secondaryNumberField;

        private string descriptionField;
        
        public enumPropertyDamageType PropertyDamageType {
            get {
                return this.propertyDamageTypeField;
            }
            set {
                this.propertyDamageTypeField = value;
            }
        }
        
        public string OwnerName {
            get {
                return this.ownerNameField;
            }
            set {
                this.ownerNameField = value;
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
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeAddressLawEnforcement {
        
        private string streetField;

        private string cityField;

        private enumStateCode stateField;

        private bool stateFieldSpecified;

        private enumCountryCode countryField;

        private bool countryFieldSpecified;

        private string postalCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public enumStateCode State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        public enumCountryCode Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CountrySpecified {
            get {
                return this.countryFieldSpecified;
            }
            set {
                this.countryFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashVehicleMotorCarrier {
        
        private enumV26MotorCarrierIdentificationSubfield5 carrierTypeField;

        private string carrierNameField;

        private string primaryNumberField;

        private string secondaryNumberField;

        private typeAddressLawEnforcement addressField;

        private string uSDOTNumberField;

        private string mCMXNumberField;

        private string mCSAPNumberField;

        private enumV28VehicleConfiguration vehicleConfigurationField;

        private enumV29CargoBodyType cargoBodyTypeField;

        private enumV27GrossVehicleWeightRatingGrossCombinationWeightRating grossVehicleWeightField;

        private enumV22BusUse busUseField;

        private enumV30HazardousMaterialsCargoOnlySubfield1 vehicleDisplayedHazmatPlacardField;

        private string hazmatClassNumberField;

        private string hazmatIDNumberField;

        private string hazmatNameField;

        private enumV30HazardousMaterialsCargoOnlySubfield3 releaseOfHazmatFromVehicleField;
        
        public enumV26MotorCarrierIdentificationSubfield5 CarrierType {
            get {
                return this.carrierTypeField;
            }
            set {
                this.carrierTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CarrierName {
            get {
                return this.carrierNameField;
            }
            set {
                this.carrierNameField = value;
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
        
        public string USDOTNumber {
            get {
                return this.uSDOTNumberField;
            }
            set {
                this.uSDOTNumberField = value;
            }
        }
        
        public string MCMXNumber {
            get {
                return this.mCMXNumberField;
            }
            set {
                this.mCMXNumberField = value;
            }
        }
        
        public string MCSAPNumber {
            get {
                return this.mCSAPNumberField;
            }
            set {
                this.mCSAPNumberField = value;
            }
        }
        
        public enumV28VehicleConfiguration VehicleConfiguration {
            get {
                return this.vehicleConfigurationField;
            }
            set {
                this.vehicleConfigurationField = value;
            }
        }
        
        public enumV29CargoBodyType CargoBodyType {
            get {
                return this.cargoBodyTypeField;
            }
            set {
                this.cargoBodyTypeField = value;
            }
        }
        
        public enumV27GrossVehicleWeightRatingGrossCombinationWeightRating GrossVehicleWeight {
            get {
                return this.grossVehicleWeightField;
            }
            set {
                this.grossVehicleWeightField = value;
            }
        }
        
        public enumV22BusUse BusUse {
            get {
                return this.busUseField;
            }
            set {
                this.busUseField = value;
            }
        }
        
        public enumV30HazardousMaterialsCargoOnlySubfield1 VehicleDisplayedHazmatPlacard {
            get {
                return this.vehicleDisplayedHazmatPlacardField;
            }
            set {
                this.vehicleDisplayedHazmatPlacardField = value;
            }
        }
        
        public string HazmatClassNumber {
            get {
                return this.hazmatClassNumberField;
            }
            set {
                this.hazmatClassNumberField = value;
            }
        }
        
        public string HazmatIDNumber {
            get {
                return this.hazmatIDNumberField;
            }
            set {
                this.hazmatIDNumberField = value;
            }
        }
        
        public string HazmatName {
            get {
                return this.hazmatNameField;
            }
            set {
                this.hazmatNameField = value;
            }
        }
        
        public enumV30HazardousMaterialsCargoOnlySubfield3 ReleaseOfHazmatFromVehicle {
            get {
                return this.releaseOfHazmatFromVehicleField;
            }
            set {
                this.releaseOfHazmatFromVehicleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashPerson {
        
        private string lastNameField;

        private string firstNameField;

        private string middleNameField;

        private string suffixField;

        private string dateOfBirthField;

        private enumP3Sex sexField;

        private bool sexFieldSpecified;

        private string primaryNumberField;

        private string secondaryNumberField;

        private string itemField;

        private ItemChoiceType1 itemElementNameField;

        private string driverLicenseClassField;

        private enumStateCode driverLicenseStateField;

        private bool driverLicenseStateFieldSpecified;

        private enumCountryCode driverLicenseCountryField;

        private bool driverLicenseCountryFieldSpecified;

        private typeAddressLawEnforcement addressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }
        
        public enumP3Sex Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SexSpecified {
            get {
                return this.sexFieldSpecified;
            }
            set {
                this.sexFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("CustomerNumber", typeof(string), DataType="normalizedString")]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseNumberNH", typeof(string), DataType="normalizedString")]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicenseNumberNHLegacy", typeof(string), DataType="normalizedString")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public string DriverLicenseClass {
            get {
                return this.driverLicenseClassField;
            }
            set {
                this.driverLicenseClassField = value;
            }
        }
        
        public enumStateCode DriverLicenseState {
            get {
                return this.driverLicenseStateField;
            }
            set {
                this.driverLicenseStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseStateSpecified {
            get {
                return this.driverLicenseStateFieldSpecified;
            }
            set {
                this.driverLicenseStateFieldSpecified = value;
            }
        }
        
        public enumCountryCode DriverLicenseCountry {
            get {
                return this.driverLicenseCountryField;
            }
            set {
                this.driverLicenseCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriverLicenseCountrySpecified {
            get {
                return this.driverLicenseCountryFieldSpecified;
            }
            set {
                this.driverLicenseCountryFieldSpecified = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashNonMotorist {
        
        private string unitNumberField;

        private enumP4PersonNonMotoristType personTypeNonMotoristField;

        private typeCrashPerson personField;

        private enumP5InjuryStatus injuryStatusField;

        private enumPL4InjuryArea injuryAreaField;

        private bool injuryAreaFieldSpecified;

        private enumP28TransportedToFirstMedicalFacilityBy transportedField;

        private bool transportedFieldSpecified;

        private string eMSField;

        private string medicalFacilityField;

        private enumP17ConditionAtTimeOfTheCrash[] conditionAtTimeOfCrashField;

        private enumP18LawEnforcementSuspectsAlcoholUse lawEnforcementSuspectsAlcoholUseField;

        private enumP19AlcoholTestSubfield1 alcoholTestStatusField;

        private bool alcoholTestStatusFieldSpecified;

        private enumP19AlcoholTestSubfield2 alcoholTestTypeField;

        private bool alcoholTestTypeFieldSpecified;

        private string alcoholTestResultField;

        private enumP20LawEnforcementSuspectsDrugUse lawEnforcementSuspectsDrugUseField;

        private enumP21DrugTestSubfield1 drugTestStatusField;

        private bool drugTestStatusFieldSpecified;

        private enumP21DrugTestSubfield2 drugTestTypeField;

        private bool drugTestTypeFieldSpecified;

        private enumP21DrugTestSubfield3 drugTestResultField;

        private bool drugTestResultFieldSpecified;

        private enumP23NonMotoristActionCircumstancePriorToCrashSubfield1 nonMotoristActionPriorCrashField;

        private enumP23NonMotoristActionCircumstancePriorToCrashSubfield2 goingToOrFromSchoolField;

        private enumP24NonMotoristActionsCircumstancesAtTimeOfCrash[] nonMotoristActionAtTimeOfCrashField;

        private enumP25NonMotoristLocationAtTimeOfCrash nonMotoristLocationAtTimeOfCrashField;

        private enumP26NonMotoristSafetyEquipment[] nonMotoristSafetyEquipmentField;

        private string nonMotoristStrikingVehicleUnitNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string UnitNumber {
            get {
                return this.unitNumberField;
            }
            set {
                this.unitNumberField = value;
            }
        }
        
        public enumP4PersonNonMotoristType PersonTypeNonMotorist {
            get {
                return this.personTypeNonMotoristField;
            }
            set {
                this.personTypeNonMotoristField = value;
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
        
        public enumP5InjuryStatus InjuryStatus {
            get {
                return this.injuryStatusField;
            }
            set {
                this.injuryStatusField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConditionAtTimeOfCrash")]
        public enumP17ConditionAtTimeOfTheCrash[] ConditionAtTimeOfCrash {
            get {
                return this.conditionAtTimeOfCrashField;
            }
            set {
                this.conditionAtTimeOfCrashField = value;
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
        
        public enumP23NonMotoristActionCircumstancePriorToCrashSubfield1 NonMotoristActionPriorCrash {
            get {
                return this.nonMotoristActionPriorCrashField;
            }
            set {
                this.nonMotoristActionPriorCrashField = value;
            }
        }
        
        public enumP23NonMotoristActionCircumstancePriorToCrashSubfield2 GoingToOrFromSchool {
            get {
                return this.goingToOrFromSchoolField;
            }
            set {
                this.goingToOrFromSchoolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NonMotoristActionAtTimeOfCrash")]
        public enumP24NonMotoristActionsCircumstancesAtTimeOfCrash[] NonMotoristActionAtTimeOfCrash {
            get {
                return this.nonMotoristActionAtTimeOfCrashField;
            }
            set {
                this.nonMotoristActionAtTimeOfCrashField = value;
            }
        }
        
        public enumP25NonMotoristLocationAtTimeOfCrash NonMotoristLocationAtTimeOfCrash {
            get {
                return this.nonMotoristLocationAtTimeOfCrashField;
            }
            set {
                this.nonMotoristLocationAtTimeOfCrashField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NonMotoristSafetyEquipment")]
        public enumP26NonMotoristSafetyEquipment[] NonMotoristSafetyEquipment {
            get {
                return this.nonMotoristSafetyEquipmentField;
            }
            set {
                this.nonMotoristSafetyEquipmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NonMotoristStrikingVehicleUnitNumber {
            get {
                return this.nonMotoristStrikingVehicleUnitNumberField;
            }
            set {
                this.nonMotoristStrikingVehicleUnitNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public partial class typeCrashAttachment {
        
        private string crashIDField;

        private string crashAttachmentIDField;

        private string attachmentFileNameField;

        private string attachmentTypeField;

        private string attachmentSizeField;

        private byte[] attachmentDataField;
        
        public string CrashID {
            get {
                return this.crashIDField;
            }
            set {
                this.crashIDField = value;
            }
        }
        
        public string CrashAttachmentID {
            get {
                return this.crashAttachmentIDField;
            }
            set {
                this.crashAttachmentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AttachmentFileName {
            get {
                return this.attachmentFileNameField;
            }
            set {
                this.attachmentFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AttachmentType {
            get {
                return this.attachmentTypeField;
            }
            set {
                this.attachmentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string AttachmentSize {
            get {
                return this.attachmentSizeField;
            }
            set {
                this.attachmentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] AttachmentData {
            get {
                return this.attachmentDataField;
            }
            set {
                this.attachmentDataField = value;
            }
        }
    }
}
