namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garnonorcrashmanualonline.com/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CrashReportCrashHeaderUnitsCommercial {
        
        private string carrierNumberUSDOTField;
        
        private string carrierNumberICC_MCField;
        
        private bool noCarrierNumberField;
        
        private bool noCarrierNumberFieldSpecified;
        
        private bool interStCarrierField;
        
        private bool interStCarrierFieldSpecified;
        
        private REFSTATE interStCarrierStField;
        
        private bool interStCarrierStFieldSpecified;
        
        private string interStCarrierStNumField;
        
        private string carrierNameField;
        
        private string carrierAddressField;
        
        private string cityField;
        
        private REFSTATE carrierStCodeField;
        
        private bool carrierStCodeFieldSpecified;
        
        private string carrierZipField;
        
        private int totalNumOfAxlesField;
        
        private bool totalNumOfAxlesFieldSpecified;
        
        private int grossVehWtRatingField;
        
        private bool grossVehWtRatingFieldSpecified;
        
        private short grossVehWtRatingUnitsField;
        
        private bool grossVehWtRatingUnitsFieldSpecified;
        
        private decimal vehicleLengthField;
        
        private bool vehicleLengthFieldSpecified;
        
        private short vehicleLengthUnitsField;
        
        private bool vehicleLengthUnitsFieldSpecified;
        
        private decimal trailerLengthField;
        
        private bool trailerLengthFieldSpecified;
        
        private short trailerLengthUnitsField;
        
        private bool trailerLengthUnitsFieldSpecified;
        
        private string trailerLicenseNumberField;
        
        private REFSTATE trailerLicenseStateField;
        
        private bool trailerLicenseStateFieldSpecified;
        
        private string trailerIdNumberField;
        
        private string trailerLicenseNumber2Field;
        
        private REFSTATE trailerLicenseState2Field;
        
        private bool trailerLicenseState2FieldSpecified;
        
        private string trailerIdNumber2Field;
        
        private bool hazMatPlacardField;
        
        private bool hazMatPlacardFieldSpecified;
        
        private bool hazMatSpilledField;
        
        private bool hazMatSpilledFieldSpecified;
        
        private string hazMatNumberField;
        
        private string hazMatClassNumField;
        
        private short vehConfigurationField;
        
        private bool vehConfigurationFieldSpecified;
        
        private short cargoBodyTypeField;
        
        private bool cargoBodyTypeFieldSpecified;
        
        private short sequenceOfEvent1Field;
        
        private bool sequenceOfEvent1FieldSpecified;
        
        private short sequenceOfEvent2Field;
        
        private bool sequenceOfEvent2FieldSpecified;
        
        private short sequenceOfEvent3Field;
        
        private bool sequenceOfEvent3FieldSpecified;
        
        private short sequenceOfEvent4Field;
        
        private bool sequenceOfEvent4FieldSpecified;
        
        private CrashReportCrashHeaderUnitsCommercialSourceOfCarrierName[] sourceOfCarrierNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CarrierNumberUSDOT {
            get {
                return this.carrierNumberUSDOTField;
            }
            set {
                this.carrierNumberUSDOTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CarrierNumberICC_MC {
            get {
                return this.carrierNumberICC_MCField;
            }
            set {
                this.carrierNumberICC_MCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool NoCarrierNumber {
            get {
                return this.noCarrierNumberField;
            }
            set {
                this.noCarrierNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoCarrierNumberSpecified {
            get {
                return this.noCarrierNumberFieldSpecified;
            }
            set {
                this.noCarrierNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool InterStCarrier {
            get {
                return this.interStCarrierField;
            }
            set {
                this.interStCarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InterStCarrierSpecified {
            get {
                return this.interStCarrierFieldSpecified;
            }
            set {
                this.interStCarrierFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSTATE InterStCarrierSt {
            get {
                return this.interStCarrierStField;
            }
            set {
                this.interStCarrierStField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InterStCarrierStSpecified {
            get {
                return this.interStCarrierStFieldSpecified;
            }
            set {
                this.interStCarrierStFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InterStCarrierStNum {
            get {
                return this.interStCarrierStNumField;
            }
            set {
                this.interStCarrierStNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CarrierName {
            get {
                return this.carrierNameField;
            }
            set {
                this.carrierNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CarrierAddress {
            get {
                return this.carrierAddressField;
            }
            set {
                this.carrierAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSTATE CarrierStCode {
            get {
                return this.carrierStCodeField;
            }
            set {
                this.carrierStCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CarrierStCodeSpecified {
            get {
                return this.carrierStCodeFieldSpecified;
            }
            set {
                this.carrierStCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CarrierZip {
            get {
                return this.carrierZipField;
            }
            set {
                this.carrierZipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int TotalNumOfAxles {
            get {
                return this.totalNumOfAxlesField;
            }
            set {
                this.totalNumOfAxlesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalNumOfAxlesSpecified {
            get {
                return this.totalNumOfAxlesFieldSpecified;
            }
            set {
                this.totalNumOfAxlesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int GrossVehWtRating {
            get {
                return this.grossVehWtRatingField;
            }
            set {
                this.grossVehWtRatingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossVehWtRatingSpecified {
            get {
                return this.grossVehWtRatingFieldSpecified;
            }
            set {
                this.grossVehWtRatingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short GrossVehWtRatingUnits {
            get {
                return this.grossVehWtRatingUnitsField;
            }
            set {
                this.grossVehWtRatingUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossVehWtRatingUnitsSpecified {
            get {
                return this.grossVehWtRatingUnitsFieldSpecified;
            }
            set {
                this.grossVehWtRatingUnitsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal VehicleLength {
            get {
                return this.vehicleLengthField;
            }
            set {
                this.vehicleLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleLengthSpecified {
            get {
                return this.vehicleLengthFieldSpecified;
            }
            set {
                this.vehicleLengthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short VehicleLengthUnits {
            get {
                return this.vehicleLengthUnitsField;
            }
            set {
                this.vehicleLengthUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleLengthUnitsSpecified {
            get {
                return this.vehicleLengthUnitsFieldSpecified;
            }
            set {
                this.vehicleLengthUnitsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TrailerLength {
            get {
                return this.trailerLengthField;
            }
            set {
                this.trailerLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrailerLengthSpecified {
            get {
                return this.trailerLengthFieldSpecified;
            }
            set {
                this.trailerLengthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short TrailerLengthUnits {
            get {
                return this.trailerLengthUnitsField;
            }
            set {
                this.trailerLengthUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrailerLengthUnitsSpecified {
            get {
                return this.trailerLengthUnitsFieldSpecified;
            }
            set {
                this.trailerLengthUnitsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TrailerLicenseNumber {
            get {
                return this.trailerLicenseNumberField;
            }
            set {
                this.trailerLicenseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSTATE TrailerLicenseState {
            get {
                return this.trailerLicenseStateField;
            }
            set {
                this.trailerLicenseStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrailerLicenseStateSpecified {
            get {
                return this.trailerLicenseStateFieldSpecified;
            }
            set {
                this.trailerLicenseStateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TrailerIdNumber {
            get {
                return this.trailerIdNumberField;
            }
            set {
                this.trailerIdNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TrailerLicenseNumber2 {
            get {
                return this.trailerLicenseNumber2Field;
            }
            set {
                this.trailerLicenseNumber2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSTATE TrailerLicenseState2 {
            get {
                return this.trailerLicenseState2Field;
            }
            set {
                this.trailerLicenseState2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrailerLicenseState2Specified {
            get {
                return this.trailerLicenseState2FieldSpecified;
            }
            set {
                this.trailerLicenseState2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TrailerIdNumber2 {
            get {
                return this.trailerIdNumber2Field;
            }
            set {
                this.trailerIdNumber2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool HazMatPlacard {
            get {
                return this.hazMatPlacardField;
            }
            set {
                this.hazMatPlacardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HazMatPlacardSpecified {
            get {
                return this.hazMatPlacardFieldSpecified;
            }
            set {
                this.hazMatPlacardFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool HazMatSpilled {
            get {
                return this.hazMatSpilledField;
            }
            set {
                this.hazMatSpilledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HazMatSpilledSpecified {
            get {
                return this.hazMatSpilledFieldSpecified;
            }
            set {
                this.hazMatSpilledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HazMatNumber {
            get {
                return this.hazMatNumberField;
            }
            set {
                this.hazMatNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HazMatClassNum {
            get {
                return this.hazMatClassNumField;
            }
            set {
                this.hazMatClassNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short VehConfiguration {
            get {
                return this.vehConfigurationField;
            }
            set {
                this.vehConfigurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehConfigurationSpecified {
            get {
                return this.vehConfigurationFieldSpecified;
            }
            set {
                this.vehConfigurationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short CargoBodyType {
            get {
                return this.cargoBodyTypeField;
            }
            set {
                this.cargoBodyTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CargoBodyTypeSpecified {
            get {
                return this.cargoBodyTypeFieldSpecified;
            }
            set {
                this.cargoBodyTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SequenceOfEvent1 {
            get {
                return this.sequenceOfEvent1Field;
            }
            set {
                this.sequenceOfEvent1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SequenceOfEvent1Specified {
            get {
                return this.sequenceOfEvent1FieldSpecified;
            }
            set {
                this.sequenceOfEvent1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SequenceOfEvent2 {
            get {
                return this.sequenceOfEvent2Field;
            }
            set {
                this.sequenceOfEvent2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SequenceOfEvent2Specified {
            get {
                return this.sequenceOfEvent2FieldSpecified;
            }
            set {
                this.sequenceOfEvent2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SequenceOfEvent3 {
            get {
                return this.sequenceOfEvent3Field;
            }
            set {
                this.sequenceOfEvent3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SequenceOfEvent3Specified {
            get {
                return this.sequenceOfEvent3FieldSpecified;
            }
            set {
                this.sequenceOfEvent3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SequenceOfEvent4 {
            get {
                return this.sequenceOfEvent4Field;
            }
            set {
                this.sequenceOfEvent4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SequenceOfEvent4Specified {
            get {
                return this.sequenceOfEvent4FieldSpecified;
            }
            set {
                this.sequenceOfEvent4FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SourceOfCarrierName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderUnitsCommercialSourceOfCarrierName[] SourceOfCarrierName {
            get {
                return this.sourceOfCarrierNameField;
            }
            set {
                this.sourceOfCarrierNameField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garnonorcrashmanualonline.com/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CrashReportCrashHeaderUnitsCommercialSourceOfCarrierName {
        
        private short sourceOfCarrierNameIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SourceOfCarrierNameId {
            get {
                return this.sourceOfCarrierNameIdField;
            }
            set {
                this.sourceOfCarrierNameIdField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garnonorcrashmanualonline.com/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CrashReportCrashHeaderUnitsPersons {
        
        private short personTypeField;
        
        private string lastNameField;
        
        private string firstNameField;
        
        private string miField;
        
        private string oprLicenseField;
        
        private REFSTATE oprLicenseStateCodeField;
        
        private bool oprLicenseStateCodeFieldSpecified;
        
        private REFLICENSECLASS oprLicenseClassField;
        
        private bool oprLicenseClassFieldSpecified;
        
        private string addressField;
        
        private string cityField;
        
        private REFSTATE stateCodeField;
        
        private bool stateCodeFieldSpecified;
        
        private string zipField;
        
        private string emailAddressField;
        
        private string phoneField;
        
        private REFSEX sexField;
        
        private bool sexFieldSpecified;
        
        private System.DateTime dOBField;
        
        private bool dOBFieldSpecified;
        
        private decimal ageField;
        
        private bool ageFieldSpecified;
        
        private bool seatBeltField;
        
        private bool seatBeltFieldSpecified;
        
        private bool cDLField;
        
        private bool cDLFieldSpecified;
        
        private string insuranceCoField;
        
        private string insurancePolicyField;
        
        private short seatLocationField;
        
        private bool seatLocationFieldSpecified;
        
        private short injuryField;
        
        private bool injuryFieldSpecified;
        
        private short ejectedField;
        
        private bool ejectedFieldSpecified;
        
        private short restraintField;
        
        private bool restraintFieldSpecified;
        
        private short airBagDeployedField;
        
        private bool airBagDeployedFieldSpecified;
        
        private short extractedField;
        
        private bool extractedFieldSpecified;
        
        private CrashReportCrashHeaderUnitsPersonsLicRestrictPermiss[] licRestrictPermissField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short PersonType {
            get {
                return this.personTypeField;
            }
            set {
                this.personTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MI {
            get {
                return this.miField;
            }
            set {
                this.miField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OprLicense {
            get {
                return this.oprLicenseField;
            }
            set {
                this.oprLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSTATE OprLicenseStateCode {
            get {
                return this.oprLicenseStateCodeField;
            }
            set {
                this.oprLicenseStateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OprLicenseStateCodeSpecified {
            get {
                return this.oprLicenseStateCodeFieldSpecified;
            }
            set {
                this.oprLicenseStateCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFLICENSECLASS OprLicenseClass {
            get {
                return this.oprLicenseClassField;
            }
            set {
                this.oprLicenseClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OprLicenseClassSpecified {
            get {
                return this.oprLicenseClassFieldSpecified;
            }
            set {
                this.oprLicenseClassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSTATE StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateCodeSpecified {
            get {
                return this.stateCodeFieldSpecified;
            }
            set {
                this.stateCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSEX Sex {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DOB {
            get {
                return this.dOBField;
            }
            set {
                this.dOBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DOBSpecified {
            get {
                return this.dOBFieldSpecified;
            }
            set {
                this.dOBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgeSpecified {
            get {
                return this.ageFieldSpecified;
            }
            set {
                this.ageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool SeatBelt {
            get {
                return this.seatBeltField;
            }
            set {
                this.seatBeltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeatBeltSpecified {
            get {
                return this.seatBeltFieldSpecified;
            }
            set {
                this.seatBeltFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool CDL {
            get {
                return this.cDLField;
            }
            set {
                this.cDLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CDLSpecified {
            get {
                return this.cDLFieldSpecified;
            }
            set {
                this.cDLFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InsuranceCo {
            get {
                return this.insuranceCoField;
            }
            set {
                this.insuranceCoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InsurancePolicy {
            get {
                return this.insurancePolicyField;
            }
            set {
                this.insurancePolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SeatLocation {
            get {
                return this.seatLocationField;
            }
            set {
                this.seatLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeatLocationSpecified {
            get {
                return this.seatLocationFieldSpecified;
            }
            set {
                this.seatLocationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Injury {
            get {
                return this.injuryField;
            }
            set {
                this.injuryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InjurySpecified {
            get {
                return this.injuryFieldSpecified;
            }
            set {
                this.injuryFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Ejected {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Restraint {
            get {
                return this.restraintField;
            }
            set {
                this.restraintField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestraintSpecified {
            get {
                return this.restraintFieldSpecified;
            }
            set {
                this.restraintFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short AirBagDeployed {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Extracted {
            get {
                return this.extractedField;
            }
            set {
                this.extractedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtractedSpecified {
            get {
                return this.extractedFieldSpecified;
            }
            set {
                this.extractedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LicRestrictPermiss", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderUnitsPersonsLicRestrictPermiss[] LicRestrictPermiss {
            get {
                return this.licRestrictPermissField;
            }
            set {
                this.licRestrictPermissField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garnonorcrashmanualonline.com/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CrashReportCrashHeaderUnitsPersonsLicRestrictPermiss {
        
        private REFLICRESTRICTPERMISS licRestrictPermissIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFLICRESTRICTPERMISS LicRestrictPermissId {
            get {
                return this.licRestrictPermissIdField;
            }
            set {
                this.licRestrictPermissIdField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garnonorcrashmanualonline.com/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CrashReportCrashHeaderUnitsVehDamageCode {
        
        private short vehDamageCodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short VehDamageCodeId {
            get {
                return this.vehDamageCodeIdField;
            }
            set {
                this.vehDamageCodeIdField = value;
            }
        }
    }
}
