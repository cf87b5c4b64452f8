namespace QuaveVik.Zalvero.VelleBex.Helpers {
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.ProxyEndPointReader.Proxy;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://QuaveVik/MessageBroker")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MNPerson))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://QuaveVik/MessageBroker", IsNullable=false)]
    public partial class Person {
        
        private PersonName nameField;
        
        private System.Nullable<System.DateTime> dateOfBirthField;

        private System.Nullable<NCICSexType> sexField;
        
        private string sexTextField;
        
        private System.Nullable<NCICRaceType> raceField;
        
        private string raceTextField;
        
        private string fbiNumberField;
        
        private string miscellaneousNumberField;
        
        private string socialSecurityNumberField;
        
        private string operatorLicenseNumberField;
        
        private System.Nullable<NCICStateType> operatorLicenseStateField;
        
        private string operatorLicenseStateTextField;
        
        private string licensePlateNumberField;
        
        private System.Nullable<NCICStateType> licensePlateStateField;
        
        private string licensePlateStateTextField;
        
        private string licensePlateTypeField;
        
        private string licensePlateYearField;
        
        private string vehicleIdentificationNumberField;
        
        private System.Nullable<NIEMVMAType> vehicleMakeField;
        
        private string vehicleMakeTextField;
        
        private string ncicNumberField;
        
        private System.Nullable<NCICYesNoType> imageIndicatorField;
        
        private System.Nullable<NCICYesNoType> relatedSearchHitField;
        
        private System.Nullable<NCICYesNoType> expandedNameSearchField;
        
        private string ageField;
        
        private System.Nullable<NIEMEyeColorType> eyeColorField;
        
        private string eyeColorTextField;
        
        private System.Nullable<NIEMHairColorType> hairColorField;
        
        private string hairColorTextField;
        
        private PersonHeight heightField;
        
        private PersonWeight weightField;
        
        private string bodyPartStatusField;
        
        private string areaField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PersonName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICSexType> Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SexText {
            get {
                return this.sexTextField;
            }
            set {
                this.sexTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICRaceType> Race {
            get {
                return this.raceField;
            }
            set {
                this.raceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RaceText {
            get {
                return this.raceTextField;
            }
            set {
                this.raceTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FbiNumber {
            get {
                return this.fbiNumberField;
            }
            set {
                this.fbiNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MiscellaneousNumber {
            get {
                return this.miscellaneousNumberField;
            }
            set {
                this.miscellaneousNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SocialSecurityNumber {
            get {
                return this.socialSecurityNumberField;
            }
            set {
                this.socialSecurityNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OperatorLicenseNumber {
            get {
                return this.operatorLicenseNumberField;
            }
            set {
                this.operatorLicenseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICStateType> OperatorLicenseState {
            get {
                return this.operatorLicenseStateField;
            }
            set {
                this.operatorLicenseStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OperatorLicenseStateText {
            get {
                return this.operatorLicenseStateTextField;
            }
            set {
                this.operatorLicenseStateTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicensePlateNumber {
            get {
                return this.licensePlateNumberField;
            }
            set {
                this.licensePlateNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICStateType> LicensePlateState {
            get {
                return this.licensePlateStateField;
            }
            set {
                this.licensePlateStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicensePlateStateText {
            get {
                return this.licensePlateStateTextField;
            }
            set {
                this.licensePlateStateTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicensePlateType {
            get {
                return this.licensePlateTypeField;
            }
            set {
                this.licensePlateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicensePlateYear {
            get {
                return this.licensePlateYearField;
            }
            set {
                this.licensePlateYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleIdentificationNumber {
            get {
                return this.vehicleIdentificationNumberField;
            }
            set {
                this.vehicleIdentificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NIEMVMAType> VehicleMake {
            get {
                return this.vehicleMakeField;
            }
            set {
                this.vehicleMakeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleMakeText {
            get {
                return this.vehicleMakeTextField;
            }
            set {
                this.vehicleMakeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NcicNumber {
            get {
                return this.ncicNumberField;
            }
            set {
                this.ncicNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> ImageIndicator {
            get {
                return this.imageIndicatorField;
            }
            set {
                this.imageIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> RelatedSearchHit {
            get {
                return this.relatedSearchHitField;
            }
            set {
                this.relatedSearchHitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> ExpandedNameSearch {
            get {
                return this.expandedNameSearchField;
            }
            set {
                this.expandedNameSearchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", IsNullable=true)]
        public string Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NIEMEyeColorType> EyeColor {
            get {
                return this.eyeColorField;
            }
            set {
                this.eyeColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EyeColorText {
            get {
                return this.eyeColorTextField;
            }
            set {
                this.eyeColorTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NIEMHairColorType> HairColor {
            get {
                return this.hairColorField;
            }
            set {
                this.hairColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HairColorText {
            get {
                return this.hairColorTextField;
            }
            set {
                this.hairColorTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PersonHeight Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PersonWeight Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BodyPartStatus {
            get {
                return this.bodyPartStatusField;
            }
            set {
                this.bodyPartStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PersonName {
        
        private string lastNameField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string suffixField;

        private string fullNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemContext {
        
        private string valueField;
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryRoute {
        
        private string valueField;
        
        private string typeField;
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PersonHeight {
        
        private float valueField;
        
        private LengthType unitOfMeasureField;
        
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public LengthType UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PersonWeight {
        
        private float valueField;
        
        private MassType unitOfMeasureField;
        
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public MassType UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://QuaveVik/MessageBroker", IsNullable=false)]
    public partial class MNPerson : Person {
        
        private System.Nullable<NCICYesNoType> juvenileField;
        
        private string disabiltyCertificationNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> Juvenile {
            get {
                return this.juvenileField;
            }
            set {
                this.juvenileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DisabiltyCertificationNumber {
            get {
                return this.disabiltyCertificationNumberField;
            }
            set {
                this.disabiltyCertificationNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://QuaveVik/MessageBroker", IsNullable=false)]
    public partial class Vehicle {
        
        private string licensePlateNumberField;
        
        private System.Nullable<NCICStateType> licensePlateStateField;
        
        private string licensePlateStateTextField;
        
        private string licensePlateTypeField;
        
        private string licensePlateYearField;
        
        private string vehicleIdentificationNumberField;
        
        private System.Nullable<NIEMVMAType> vehicleMakeField;
        
        private string vehicleMakeTextField;
        
        private string vehicleMakeYearField;
        
        private string ncicNumberField;
        
        private System.Nullable<NCICYesNoType> imageIndicatorField;
        
        private System.Nullable<NCICYesNoType> relatedSearchHitField;
        
        private string stickerNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicensePlateNumber {
            get {
                return this.licensePlateNumberField;
            }
            set {
                this.licensePlateNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICStateType> LicensePlateState {
            get {
                return this.licensePlateStateField;
            }
            set {
                this.licensePlateStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicensePlateStateText {
            get {
                return this.licensePlateStateTextField;
            }
            set {
                this.licensePlateStateTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicensePlateType {
            get {
                return this.licensePlateTypeField;
            }
            set {
                this.licensePlateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicensePlateYear {
            get {
                return this.licensePlateYearField;
            }
            set {
                this.licensePlateYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleIdentificationNumber {
            get {
                return this.vehicleIdentificationNumberField;
            }
            set {
                this.vehicleIdentificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NIEMVMAType> VehicleMake {
            get {
                return this.vehicleMakeField;
            }
            set {
                this.vehicleMakeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleMakeText {
            get {
                return this.vehicleMakeTextField;
            }
            set {
                this.vehicleMakeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VehicleMakeYear {
            get {
                return this.vehicleMakeYearField;
            }
            set {
                this.vehicleMakeYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NcicNumber {
            get {
                return this.ncicNumberField;
            }
            set {
                this.ncicNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> ImageIndicator {
            get {
                return this.imageIndicatorField;
            }
            set {
                this.imageIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> RelatedSearchHit {
            get {
                return this.relatedSearchHitField;
            }
            set {
                this.relatedSearchHitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StickerNumber {
            get {
                return this.stickerNumberField;
            }
            set {
                this.stickerNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://QuaveVik/MessageBroker", IsNullable=false)]
    public partial class Gun {
        
        private string serialNumberField;
        
        private string caliberField;
        
        private string makeField;
        
        private string modelField;
        
        private string ncicNumberField;
        
        private System.Nullable<NCICYesNoType> relatedSearchHitField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Caliber {
            get {
                return this.caliberField;
            }
            set {
                this.caliberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NcicNumber {
            get {
                return this.ncicNumberField;
            }
            set {
                this.ncicNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> RelatedSearchHit {
            get {
                return this.relatedSearchHitField;
            }
            set {
                this.relatedSearchHitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://QuaveVik/MessageBroker", IsNullable=false)]
    public partial class Article {
        
        private string typeField;
        
        private string serialNumberField;
        
        private string ncicNumberField;
        
        private System.Nullable<NCICYesNoType> imageIndicatorField;
        
        private System.Nullable<NCICYesNoType> relatedSearchHitField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NcicNumber {
            get {
                return this.ncicNumberField;
            }
            set {
                this.ncicNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> ImageIndicator {
            get {
                return this.imageIndicatorField;
            }
            set {
                this.imageIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NCICYesNoType> RelatedSearchHit {
            get {
                return this.relatedSearchHitField;
            }
            set {
                this.relatedSearchHitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://QuaveVik/MessageBroker")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://QuaveVik/MessageBroker", IsNullable=false)]
    public partial class FreeForm {
        
        private string messageTextField;
        
        public string MessageText {
            get {
                return this.messageTextField;
            }
            set {
                this.messageTextField = value;
            }
        }
    }
}
