namespace QuabeTix.DetailService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BoatType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CommercialVehicleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AirCraftType))]
    public partial class VehicleBasicsType : PropertyType {
        
        private TextType vehicleCargoTextField;
        
        private VehicleEngineType[] vehicleEngineField;
        
        private int vehicleEngineQuantityField;
        
        private bool vehicleEngineQuantityFieldSpecified;
        
        private int vehicleFirstSoldYearDateField;
        
        private bool vehicleFirstSoldYearDateFieldSpecified;
        
        private VehicleRegistrationType vehicleRegistrationField;
        
        private VehicleTitleType vehicleTitleField;
        
        private TextType vehicleUseTextField;
        
        private string vehicleUseCodeField;
        
        private TextType vehicleOwnershipTypeTextField;
        
        private bool vehicleLeaseIndicatorField;
        
        private bool vehicleLeaseIndicatorFieldSpecified;
        
        private bool vehicleRentalIndicatorField;
        
        private bool vehicleRentalIndicatorFieldSpecified;
        
        private bool vehicleTowedIndicatorField;
        
        private bool vehicleTowedIndicatorFieldSpecified;
        
        private bool vehicleWantedIndicatorField;
        
        private bool vehicleWantedIndicatorFieldSpecified;
        
        public TextType VehicleCargoText {
            get {
                return this.vehicleCargoTextField;
            }
            set {
                this.vehicleCargoTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VehicleEngine")]
        public VehicleEngineType[] VehicleEngine {
            get {
                return this.vehicleEngineField;
            }
            set {
                this.vehicleEngineField = value;
            }
        }
        
        public int VehicleEngineQuantity {
            get {
                return this.vehicleEngineQuantityField;
            }
            set {
                this.vehicleEngineQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleEngineQuantitySpecified {
            get {
                return this.vehicleEngineQuantityFieldSpecified;
            }
            set {
                this.vehicleEngineQuantityFieldSpecified = value;
            }
        }
        
        public int VehicleFirstSoldYearDate {
            get {
                return this.vehicleFirstSoldYearDateField;
            }
            set {
                this.vehicleFirstSoldYearDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleFirstSoldYearDateSpecified {
            get {
                return this.vehicleFirstSoldYearDateFieldSpecified;
            }
            set {
                this.vehicleFirstSoldYearDateFieldSpecified = value;
            }
        }
        
        public VehicleRegistrationType VehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }
        
        public VehicleTitleType VehicleTitle {
            get {
                return this.vehicleTitleField;
            }
            set {
                this.vehicleTitleField = value;
            }
        }
        
        public TextType VehicleUseText {
            get {
                return this.vehicleUseTextField;
            }
            set {
                this.vehicleUseTextField = value;
            }
        }
        
        public string VehicleUseCode {
            get {
                return this.vehicleUseCodeField;
            }
            set {
                this.vehicleUseCodeField = value;
            }
        }
        
        public TextType VehicleOwnershipTypeText {
            get {
                return this.vehicleOwnershipTypeTextField;
            }
            set {
                this.vehicleOwnershipTypeTextField = value;
            }
        }
        
        public bool VehicleLeaseIndicator {
            get {
                return this.vehicleLeaseIndicatorField;
            }
            set {
                this.vehicleLeaseIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleLeaseIndicatorSpecified {
            get {
                return this.vehicleLeaseIndicatorFieldSpecified;
            }
            set {
                this.vehicleLeaseIndicatorFieldSpecified = value;
            }
        }
        
        public bool VehicleRentalIndicator {
            get {
                return this.vehicleRentalIndicatorField;
            }
            set {
                this.vehicleRentalIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleRentalIndicatorSpecified {
            get {
                return this.vehicleRentalIndicatorFieldSpecified;
            }
            set {
                this.vehicleRentalIndicatorFieldSpecified = value;
            }
        }
        
        public bool VehicleTowedIndicator {
            get {
                return this.vehicleTowedIndicatorField;
            }
            set {
                this.vehicleTowedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleTowedIndicatorSpecified {
            get {
                return this.vehicleTowedIndicatorFieldSpecified;
            }
            set {
                this.vehicleTowedIndicatorFieldSpecified = value;
            }
        }
        
        public bool VehicleWantedIndicator {
            get {
                return this.vehicleWantedIndicatorField;
            }
            set {
                this.vehicleWantedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleWantedIndicatorSpecified {
            get {
                return this.vehicleWantedIndicatorFieldSpecified;
            }
            set {
                this.vehicleWantedIndicatorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class AirCraftType : VehicleBasicsType {
        
        private IDType aircraftTailIDField;
        
        private string aircraftMakeCodeField;
        
        private string aircraftModelCodeField;
        
        private int aircraftYearDateField;
        
        private bool aircraftYearDateFieldSpecified;
        
        private string aircraftStyleCodeField;
        
        private TextType aircraftFuselageColorTextField;
        
        private string aircraftFuselageColorCodeField;
        
        private TextType aircraftWingColorTextField;
        
        private string aircraftWingColorCodeField;
        
        private int aircraftEngineQuantityField;
        
        private bool aircraftEngineQuantityFieldSpecified;
        
        private TextType aircraftAirportNameField;
        
        private IDType aircraftAirportIDField;
        
        public IDType AircraftTailID {
            get {
                return this.aircraftTailIDField;
            }
            set {
                this.aircraftTailIDField = value;
            }
        }
        
        public string AircraftMakeCode {
            get {
                return this.aircraftMakeCodeField;
            }
            set {
                this.aircraftMakeCodeField = value;
            }
        }
        
        public string AircraftModelCode {
            get {
                return this.aircraftModelCodeField;
            }
            set {
                this.aircraftModelCodeField = value;
            }
        }
        
        public int AircraftYearDate {
            get {
                return this.aircraftYearDateField;
            }
            set {
                this.aircraftYearDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AircraftYearDateSpecified {
            get {
                return this.aircraftYearDateFieldSpecified;
            }
            set {
                this.aircraftYearDateFieldSpecified = value;
            }
        }
        
        public string AircraftStyleCode {
            get {
                return this.aircraftStyleCodeField;
            }
            set {
                this.aircraftStyleCodeField = value;
            }
        }
        
        public TextType AircraftFuselageColorText {
            get {
                return this.aircraftFuselageColorTextField;
            }
            set {
                this.aircraftFuselageColorTextField = value;
            }
        }
        
        public string AircraftFuselageColorCode {
            get {
                return this.aircraftFuselageColorCodeField;
            }
            set {
                this.aircraftFuselageColorCodeField = value;
            }
        }
        
        public TextType AircraftWingColorText {
            get {
                return this.aircraftWingColorTextField;
            }
            set {
                this.aircraftWingColorTextField = value;
            }
        }
        
        public string AircraftWingColorCode {
            get {
                return this.aircraftWingColorCodeField;
            }
            set {
                this.aircraftWingColorCodeField = value;
            }
        }
        
        public int AircraftEngineQuantity {
            get {
                return this.aircraftEngineQuantityField;
            }
            set {
                this.aircraftEngineQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AircraftEngineQuantitySpecified {
            get {
                return this.aircraftEngineQuantityFieldSpecified;
            }
            set {
                this.aircraftEngineQuantityFieldSpecified = value;
            }
        }
        
        public TextType AircraftAirportName {
            get {
                return this.aircraftAirportNameField;
            }
            set {
                this.aircraftAirportNameField = value;
            }
        }
        
        public IDType AircraftAirportID {
            get {
                return this.aircraftAirportIDField;
            }
            set {
                this.aircraftAirportIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FirearmRegistrationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleRegistrationType))]
    public partial class PropertyRegistrationType : SuperType {
        
        private IDType registrationIDField;
        
        private TextType registrationAuthorityNameField;
        
        private System.DateTime registrationEffectiveDateField;
        
        private bool registrationEffectiveDateFieldSpecified;
        
        private System.DateTime registrationExpirationDateField;
        
        private bool registrationExpirationDateFieldSpecified;
        
        private TextType locationCountyNameField;
        
        private string locationCountyCodeField;
        
        private TextType registrationJurisdictionNameField;
        
        private TextType locationCountryNameField;
        
        private string locationCountryCodefips104Field;
        
        private StatusType registrationStatusField;
        
        private bool registrationOutsideJurisdictionIndicatorField;
        
        private bool registrationOutsideJurisdictionIndicatorFieldSpecified;
        
        private int registrationDuplicateQuantityField;
        
        private bool registrationDuplicateQuantityFieldSpecified;
        
        private ObligationType registrationFeeField;
        
        private OrganizationType[] registrationPartyOrganizationField;
        
        private PersonType[] registrationPartyPersonField;
        
        public IDType RegistrationID {
            get {
                return this.registrationIDField;
            }
            set {
                this.registrationIDField = value;
            }
        }
        
        public TextType RegistrationAuthorityName {
            get {
                return this.registrationAuthorityNameField;
            }
            set {
                this.registrationAuthorityNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime RegistrationEffectiveDate {
            get {
                return this.registrationEffectiveDateField;
            }
            set {
                this.registrationEffectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationEffectiveDateSpecified {
            get {
                return this.registrationEffectiveDateFieldSpecified;
            }
            set {
                this.registrationEffectiveDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime RegistrationExpirationDate {
            get {
                return this.registrationExpirationDateField;
            }
            set {
                this.registrationExpirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationExpirationDateSpecified {
            get {
                return this.registrationExpirationDateFieldSpecified;
            }
            set {
                this.registrationExpirationDateFieldSpecified = value;
            }
        }
        
        public TextType LocationCountyName {
            get {
                return this.locationCountyNameField;
            }
            set {
                this.locationCountyNameField = value;
            }
        }
        
        public string LocationCountyCode {
            get {
                return this.locationCountyCodeField;
            }
            set {
                this.locationCountyCodeField = value;
            }
        }
        
        public TextType RegistrationJurisdictionName {
            get {
                return this.registrationJurisdictionNameField;
            }
            set {
                this.registrationJurisdictionNameField = value;
            }
        }
        
        public TextType LocationCountryName {
            get {
                return this.locationCountryNameField;
            }
            set {
                this.locationCountryNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocationCountryCode.fips10-4")]
        public string LocationCountryCodefips104 {
            get {
                return this.locationCountryCodefips104Field;
            }
            set {
                this.locationCountryCodefips104Field = value;
            }
        }
        
        public StatusType RegistrationStatus {
            get {
                return this.registrationStatusField;
            }
            set {
                this.registrationStatusField = value;
            }
        }
        
        public bool RegistrationOutsideJurisdictionIndicator {
            get {
                return this.registrationOutsideJurisdictionIndicatorField;
            }
            set {
                this.registrationOutsideJurisdictionIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationOutsideJurisdictionIndicatorSpecified {
            get {
                return this.registrationOutsideJurisdictionIndicatorFieldSpecified;
            }
            set {
                this.registrationOutsideJurisdictionIndicatorFieldSpecified = value;
            }
        }
        
        public int RegistrationDuplicateQuantity {
            get {
                return this.registrationDuplicateQuantityField;
            }
            set {
                this.registrationDuplicateQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationDuplicateQuantitySpecified {
            get {
                return this.registrationDuplicateQuantityFieldSpecified;
            }
            set {
                this.registrationDuplicateQuantityFieldSpecified = value;
            }
        }
        
        public ObligationType RegistrationFee {
            get {
                return this.registrationFeeField;
            }
            set {
                this.registrationFeeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegistrationParty.Organization")]
        public OrganizationType[] RegistrationPartyOrganization {
            get {
                return this.registrationPartyOrganizationField;
            }
            set {
                this.registrationPartyOrganizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegistrationParty.Person")]
        public PersonType[] RegistrationPartyPerson {
            get {
                return this.registrationPartyPersonField;
            }
            set {
                this.registrationPartyPersonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class FirearmRegistrationType : PropertyRegistrationType {
        
        private System.DateTime firearmRegistrationAcquisitionDateField;
        
        private bool firearmRegistrationAcquisitionDateFieldSpecified;
        
        private System.DateTime firearmRegistrationTrainingCourseCompletionDateField;
        
        private bool firearmRegistrationTrainingCourseCompletionDateFieldSpecified;
        
        private TextType firearmRegistrationTrainingCourseAgencyNameField;
        
        private bool firearmRegistrationTrainingCourseIndicatorField;
        
        private bool firearmRegistrationTrainingCourseIndicatorFieldSpecified;
        
        private bool personConcealedFirearmPermitHolderIndicatorField;
        
        private bool personConcealedFirearmPermitHolderIndicatorFieldSpecified;
        
        private ConcealedCarryPermitType[] concealedCarryPermitField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime FirearmRegistrationAcquisitionDate {
            get {
                return this.firearmRegistrationAcquisitionDateField;
            }
            set {
                this.firearmRegistrationAcquisitionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirearmRegistrationAcquisitionDateSpecified {
            get {
                return this.firearmRegistrationAcquisitionDateFieldSpecified;
            }
            set {
                this.firearmRegistrationAcquisitionDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime FirearmRegistrationTrainingCourseCompletionDate {
            get {
                return this.firearmRegistrationTrainingCourseCompletionDateField;
            }
            set {
                this.firearmRegistrationTrainingCourseCompletionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirearmRegistrationTrainingCourseCompletionDateSpecified {
            get {
                return this.firearmRegistrationTrainingCourseCompletionDateFieldSpecified;
            }
            set {
                this.firearmRegistrationTrainingCourseCompletionDateFieldSpecified = value;
            }
        }
        
        public TextType FirearmRegistrationTrainingCourseAgencyName {
            get {
                return this.firearmRegistrationTrainingCourseAgencyNameField;
            }
            set {
                this.firearmRegistrationTrainingCourseAgencyNameField = value;
            }
        }
        
        public bool FirearmRegistrationTrainingCourseIndicator {
            get {
                return this.firearmRegistrationTrainingCourseIndicatorField;
            }
            set {
                this.firearmRegistrationTrainingCourseIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirearmRegistrationTrainingCourseIndicatorSpecified {
            get {
                return this.firearmRegistrationTrainingCourseIndicatorFieldSpecified;
            }
            set {
                this.firearmRegistrationTrainingCourseIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool PersonConcealedFirearmPermitHolderIndicator {
            get {
                return this.personConcealedFirearmPermitHolderIndicatorField;
            }
            set {
                this.personConcealedFirearmPermitHolderIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonConcealedFirearmPermitHolderIndicatorSpecified {
            get {
                return this.personConcealedFirearmPermitHolderIndicatorFieldSpecified;
            }
            set {
                this.personConcealedFirearmPermitHolderIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConcealedCarryPermit")]
        public ConcealedCarryPermitType[] ConcealedCarryPermit {
            get {
                return this.concealedCarryPermitField;
            }
            set {
                this.concealedCarryPermitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class ConcealedCarryPermitType : ConcealedCarryAuthorizationType {
        
        private TextType concealedCarryPermitTypeTextField;
        
        private string concealedCarryPermitTypeCodeField;
        
        private bool concealedCarryPermitDuplicateIndicatorField;
        
        private bool concealedCarryPermitDuplicateIndicatorFieldSpecified;
        
        public TextType ConcealedCarryPermitTypeText {
            get {
                return this.concealedCarryPermitTypeTextField;
            }
            set {
                this.concealedCarryPermitTypeTextField = value;
            }
        }
        
        public string ConcealedCarryPermitTypeCode {
            get {
                return this.concealedCarryPermitTypeCodeField;
            }
            set {
                this.concealedCarryPermitTypeCodeField = value;
            }
        }
        
        public bool ConcealedCarryPermitDuplicateIndicator {
            get {
                return this.concealedCarryPermitDuplicateIndicatorField;
            }
            set {
                this.concealedCarryPermitDuplicateIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConcealedCarryPermitDuplicateIndicatorSpecified {
            get {
                return this.concealedCarryPermitDuplicateIndicatorFieldSpecified;
            }
            set {
                this.concealedCarryPermitDuplicateIndicatorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class VehicleEngineType : SuperType {
        
        private IDType vehicleEngineIDField;
        
        private int vehicleEngineCylinderQuantityField;
        
        private bool vehicleEngineCylinderQuantityFieldSpecified;
        
        private string vehicleEngineHorsepowerQuantityField;
        
        private string vehicleEnginePowerDisplacementTextField;
        
        private MeasureType vehicleEngineDisplacementMeasureField;
        
        private TextType vehicleFuelTypeTextField;
        
        private string vehicleFuelTypeCodeField;
        
        public IDType VehicleEngineID {
            get {
                return this.vehicleEngineIDField;
            }
            set {
                this.vehicleEngineIDField = value;
            }
        }
        
        public int VehicleEngineCylinderQuantity {
            get {
                return this.vehicleEngineCylinderQuantityField;
            }
            set {
                this.vehicleEngineCylinderQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleEngineCylinderQuantitySpecified {
            get {
                return this.vehicleEngineCylinderQuantityFieldSpecified;
            }
            set {
                this.vehicleEngineCylinderQuantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string VehicleEngineHorsepowerQuantity {
            get {
                return this.vehicleEngineHorsepowerQuantityField;
            }
            set {
                this.vehicleEngineHorsepowerQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string VehicleEnginePowerDisplacementText {
            get {
                return this.vehicleEnginePowerDisplacementTextField;
            }
            set {
                this.vehicleEnginePowerDisplacementTextField = value;
            }
        }
        
        public MeasureType VehicleEngineDisplacementMeasure {
            get {
                return this.vehicleEngineDisplacementMeasureField;
            }
            set {
                this.vehicleEngineDisplacementMeasureField = value;
            }
        }
        
        public TextType VehicleFuelTypeText {
            get {
                return this.vehicleFuelTypeTextField;
            }
            set {
                this.vehicleFuelTypeTextField = value;
            }
        }
        
        public string VehicleFuelTypeCode {
            get {
                return this.vehicleFuelTypeCodeField;
            }
            set {
                this.vehicleFuelTypeCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class VehicleRegistrationType : PropertyRegistrationType {
        
        private IDType vehicleRegistrationPlateIDField;
        
        private TextType vehicleRegistrationPlateTypeTextField;
        
        private string vehicleRegistrationPlateTypeCodeField;
        
        private TextType vehicleRegistrationPlateColorTextField;
        
        private string vehicleRegistrationPlateColorCodeField;
        
        private string vehicleRegistrationStatusCodeField;
        
        private TextType vehicleRegistrationStatusDetailTextField;
        
        private string vehicleRegistrationStatusDetailCodeField;
        
        private WeightMeasureType vehicleRegistrationGrossWeightMeasureField;
        
        private DecalType vehicleRegistrationDecalField;
        
        private bool vehicleRegistrationRoadIndicatorField;
        
        private bool vehicleRegistrationRoadIndicatorFieldSpecified;
        
        public IDType VehicleRegistrationPlateID {
            get {
                return this.vehicleRegistrationPlateIDField;
            }
            set {
                this.vehicleRegistrationPlateIDField = value;
            }
        }
        
        public TextType VehicleRegistrationPlateTypeText {
            get {
                return this.vehicleRegistrationPlateTypeTextField;
            }
            set {
                this.vehicleRegistrationPlateTypeTextField = value;
            }
        }
        
        public string VehicleRegistrationPlateTypeCode {
            get {
                return this.vehicleRegistrationPlateTypeCodeField;
            }
            set {
                this.vehicleRegistrationPlateTypeCodeField = value;
            }
        }
        
        public TextType VehicleRegistrationPlateColorText {
            get {
                return this.vehicleRegistrationPlateColorTextField;
            }
            set {
                this.vehicleRegistrationPlateColorTextField = value;
            }
        }
        
        public string VehicleRegistrationPlateColorCode {
            get {
                return this.vehicleRegistrationPlateColorCodeField;
            }
            set {
                this.vehicleRegistrationPlateColorCodeField = value;
            }
        }
        
        public string VehicleRegistrationStatusCode {
            get {
                return this.vehicleRegistrationStatusCodeField;
            }
            set {
                this.vehicleRegistrationStatusCodeField = value;
            }
        }
        
        public TextType VehicleRegistrationStatusDetailText {
            get {
                return this.vehicleRegistrationStatusDetailTextField;
            }
            set {
                this.vehicleRegistrationStatusDetailTextField = value;
            }
        }
        
        public string VehicleRegistrationStatusDetailCode {
            get {
                return this.vehicleRegistrationStatusDetailCodeField;
            }
            set {
                this.vehicleRegistrationStatusDetailCodeField = value;
            }
        }
        
        public WeightMeasureType VehicleRegistrationGrossWeightMeasure {
            get {
                return this.vehicleRegistrationGrossWeightMeasureField;
            }
            set {
                this.vehicleRegistrationGrossWeightMeasureField = value;
            }
        }
        
        public DecalType VehicleRegistrationDecal {
            get {
                return this.vehicleRegistrationDecalField;
            }
            set {
                this.vehicleRegistrationDecalField = value;
            }
        }
        
        public bool VehicleRegistrationRoadIndicator {
            get {
                return this.vehicleRegistrationRoadIndicatorField;
            }
            set {
                this.vehicleRegistrationRoadIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleRegistrationRoadIndicatorSpecified {
            get {
                return this.vehicleRegistrationRoadIndicatorFieldSpecified;
            }
            set {
                this.vehicleRegistrationRoadIndicatorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConcealedCarryPermitType))]
    public partial class ConcealedCarryAuthorizationType : AuthorizationType {
        
        private ConcealedCarryIssuingAuthorityIDType concealedCarryAuthorizationIDDetailedField;
        
        private ConcealedCarryRestrictionType concealedCarryRestrictionField;
        
        [System.Xml.Serialization.XmlElementAttribute("ConcealedCarryAuthorizationID.Detailed")]
        public ConcealedCarryIssuingAuthorityIDType ConcealedCarryAuthorizationIDDetailed {
            get {
                return this.concealedCarryAuthorizationIDDetailedField;
            }
            set {
                this.concealedCarryAuthorizationIDDetailedField = value;
            }
        }
        
        public ConcealedCarryRestrictionType ConcealedCarryRestriction {
            get {
                return this.concealedCarryRestrictionField;
            }
            set {
                this.concealedCarryRestrictionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class ConcealedCarryRestrictionType : SuperType {
        
        private TextType concealedCarryRestrictionTextField;
        
        private string concealedCarryRestrictionCodeField;
        
        private TextType concealedCarryRestrictionDescriptionTextField;
        
        private System.DateTime concealedCarryRestrictionEndDateField;
        
        private bool concealedCarryRestrictionEndDateFieldSpecified;
        
        public TextType ConcealedCarryRestrictionText {
            get {
                return this.concealedCarryRestrictionTextField;
            }
            set {
                this.concealedCarryRestrictionTextField = value;
            }
        }
        
        public string ConcealedCarryRestrictionCode {
            get {
                return this.concealedCarryRestrictionCodeField;
            }
            set {
                this.concealedCarryRestrictionCodeField = value;
            }
        }
        
        public TextType ConcealedCarryRestrictionDescriptionText {
            get {
                return this.concealedCarryRestrictionDescriptionTextField;
            }
            set {
                this.concealedCarryRestrictionDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ConcealedCarryRestrictionEndDate {
            get {
                return this.concealedCarryRestrictionEndDateField;
            }
            set {
                this.concealedCarryRestrictionEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConcealedCarryRestrictionEndDateSpecified {
            get {
                return this.concealedCarryRestrictionEndDateFieldSpecified;
            }
            set {
                this.concealedCarryRestrictionEndDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class DecalType : SuperType {
        
        private IDType decalIDField;
        
        private TextType decalColorTextField;
        
        private TextType decalPeriodTextField;
        
        private string decalPeriodCodeField;
        
        private int decalYearDateField;
        
        private bool decalYearDateFieldSpecified;
        
        private string decalMonthDateField;
        
        public IDType DecalID {
            get {
                return this.decalIDField;
            }
            set {
                this.decalIDField = value;
            }
        }
        
        public TextType DecalColorText {
            get {
                return this.decalColorTextField;
            }
            set {
                this.decalColorTextField = value;
            }
        }
        
        public TextType DecalPeriodText {
            get {
                return this.decalPeriodTextField;
            }
            set {
                this.decalPeriodTextField = value;
            }
        }
        
        public string DecalPeriodCode {
            get {
                return this.decalPeriodCodeField;
            }
            set {
                this.decalPeriodCodeField = value;
            }
        }
        
        public int DecalYearDate {
            get {
                return this.decalYearDateField;
            }
            set {
                this.decalYearDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecalYearDateSpecified {
            get {
                return this.decalYearDateFieldSpecified;
            }
            set {
                this.decalYearDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gMonth")]
        public string DecalMonthDate {
            get {
                return this.decalMonthDateField;
            }
            set {
                this.decalMonthDateField = value;
            }
        }
    }
}
