namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/queries/1.1")]
    public class QueryHitListType : ComplexObjectType {
        
        private TotalHitCountType[] totalHitCountField;
        
        private MultiplePersonHitListType[] multiplePersonHitListField;
        
        private MultipleAddrHitListType[] multipleAddrHitListField;

        private MultipleFBIIDHitListType[] multipleFBIIDHitListField;

        private MultipleLicenseHitListType[] multipleLicenseHitListField;

        private MultipleMiscNumberHitListType[] multipleMiscNumberHitListField;

        private MultipleSSNHitListType[] multipleSSNHitListField;

        private MultipleVehicleRegHitListType[] multipleVehicleRegHitListField;

        private MultipleVehicleMakeHitListType[] multipleVehicleMakeHitListField;

        private MultipleVehicleVINHitListType[] multipleVehicleVINHitListField;

        private MultipleBoatRegHitListType[] multipleBoatRegHitListField;

        private MultipleBoatMakeHitListType[] multipleBoatMakeHitListField;

        private MultipleBoatHullIDHitListType[] multipleBoatHullIDHitListField;

        private MultipleBoatCertificateHitListType[] multipleBoatCertificateHitListField;

        [System.Xml.Serialization.XmlElementAttribute("TotalHitCount")]
        public TotalHitCountType[] TotalHitCount {
            get {
                return this.totalHitCountField;
            }
            set {
                this.totalHitCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultiplePersonHitList")]
        public MultiplePersonHitListType[] MultiplePersonHitList {
            get {
                return this.multiplePersonHitListField;
            }
            set {
                this.multiplePersonHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleAddrHitList")]
        public MultipleAddrHitListType[] MultipleAddrHitList {
            get {
                return this.multipleAddrHitListField;
            }
            set {
                this.multipleAddrHitListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MultipleFBIIDHitList")]
        public MultipleFBIIDHitListType[] MultipleFBIIDHitList {
            get {
                return this.multipleFBIIDHitListField;
            }
            set {
                this.multipleFBIIDHitListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MultipleLicenseHitList")]
        public MultipleLicenseHitListType[] MultipleLicenseHitList {
            get {
                return this.multipleLicenseHitListField;
            }
            set {
                this.multipleLicenseHitListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MultipleMiscNumberHitList")]
        public MultipleMiscNumberHitListType[] MultipleMiscNumberHitList {
            get {
                return this.multipleMiscNumberHitListField;
            }
            set {
                this.multipleMiscNumberHitListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MultipleSSNHitList")]
        public MultipleSSNHitListType[] MultipleSSNHitList {
            get {
                return this.multipleSSNHitListField;
            }
            set {
                this.multipleSSNHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleRegHitList")]
        public MultipleVehicleRegHitListType[] MultipleVehicleRegHitList {
            get {
                return this.multipleVehicleRegHitListField;
            }
            set {
                this.multipleVehicleRegHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleMakeHitList")]
        public MultipleVehicleMakeHitListType[] MultipleVehicleMakeHitList {
            get {
                return this.multipleVehicleMakeHitListField;
            }
            set {
                this.multipleVehicleMakeHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleVINHitList")]
        public MultipleVehicleVINHitListType[] MultipleVehicleVINHitList {
            get {
                return this.multipleVehicleVINHitListField;
            }
            set {
                this.multipleVehicleVINHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatRegHitList")]
        public MultipleBoatRegHitListType[] MultipleBoatRegHitList {
            get {
                return this.multipleBoatRegHitListField;
            }
            set {
                this.multipleBoatRegHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatMakeHitList")]
        public MultipleBoatMakeHitListType[] MultipleBoatMakeHitList {
            get {
                return this.multipleBoatMakeHitListField;
            }
            set {
                this.multipleBoatMakeHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatHullIDHitList")]
        public MultipleBoatHullIDHitListType[] MultipleBoatHullIDHitList {
            get {
                return this.multipleBoatHullIDHitListField;
            }
            set {
                this.multipleBoatHullIDHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatCertificateHitList")]
        public MultipleBoatCertificateHitListType[] MultipleBoatCertificateHitList {
            get {
                return this.multipleBoatCertificateHitListField;
            }
            set {
                this.multipleBoatCertificateHitListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/ext/1.1")]
    public class TotalHitCountType {
        
        private TotalHitCountTypeHitListCategory hitListCategoryField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TotalHitCountTypeHitListCategory HitListCategory {
            get {
                return this.hitListCategoryField;
            }
            set {
                this.hitListCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/queries/1.1")]
    public class MultiplePersonHitListType : ComplexObjectType {
        
        private string matchPercentageField;
        
        private string recordClassField;
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personHispanicIndicatorField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string MatchPercentage {
            get {
                return this.matchPercentageField;
            }
            set {
                this.matchPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string PersonHispanicIndicator {
            get {
                return this.personHispanicIndicatorField;
            }
            set {
                this.personHispanicIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/ext/1.1")]
    public class PersonNameType : ComplexObjectType {
        
        private string personGivenNameField;
        
        private string personMiddleNameField;
        
        private string personLastNameField;
        
        public string PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
            }
        }
        
        public string PersonMiddleName {
            get {
                return this.personMiddleNameField;
            }
            set {
                this.personMiddleNameField = value;
            }
        }
        
        public string PersonLastName {
            get {
                return this.personLastNameField;
            }
            set {
                this.personLastNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/queries/1.1")]
    public class MultipleAddrHitListType {
        
        private AddressType subjectAddressField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public AddressType SubjectAddress {
            get {
                return this.subjectAddressField;
            }
            set {
                this.subjectAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/ext/1.1")]
    public class AddressType : ComplexObjectType {
        
        private string streetNameField;
        
        private string streetNumberField;
        
        private string zipCodeField;
        
        private string zipCodeExtensionField;
        
        private string cityField;
        
        private string stateCodeField;
        
        private string countyField;
        
        private string countryField;
        
        private string secondaryStreetAddressField;
        
        private string addressCategoryCodeField;
        
        private string addressCategoryTextField;
        
        private string documentedAddressDateField;
        
        private string addressStartDateField;
        
        private string addressEndDateField;
        
        private string addressSuppressTextField;
        
        public string StreetName {
            get {
                return this.streetNameField;
            }
            set {
                this.streetNameField = value;
            }
        }
        
        public string StreetNumber {
            get {
                return this.streetNumberField;
            }
            set {
                this.streetNumberField = value;
            }
        }
        
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        public string ZipCodeExtension {
            get {
                return this.zipCodeExtensionField;
            }
            set {
                this.zipCodeExtensionField = value;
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
        
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        public string County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string SecondaryStreetAddress {
            get {
                return this.secondaryStreetAddressField;
            }
            set {
                this.secondaryStreetAddressField = value;
            }
        }
        
        public string AddressCategoryCode {
            get {
                return this.addressCategoryCodeField;
            }
            set {
                this.addressCategoryCodeField = value;
            }
        }
        
        public string AddressCategoryText {
            get {
                return this.addressCategoryTextField;
            }
            set {
                this.addressCategoryTextField = value;
            }
        }
        
        public string DocumentedAddressDate {
            get {
                return this.documentedAddressDateField;
            }
            set {
                this.documentedAddressDateField = value;
            }
        }
        
        public string AddressStartDate {
            get {
                return this.addressStartDateField;
            }
            set {
                this.addressStartDateField = value;
            }
        }
        
        public string AddressEndDate {
            get {
                return this.addressEndDateField;
            }
            set {
                this.addressEndDateField = value;
            }
        }
        
        public string AddressSuppressText {
            get {
                return this.addressSuppressTextField;
            }
            set {
                this.addressSuppressTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/queries/1.1")]
    public class MultipleFBIIDHitListType : ComplexObjectType {
        
        private string personFBIIDField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/queries/1.1")]
    public class MultipleLicenseHitListType {

        private string recordClassField;

        private PersonDriverLicenseType personDriverLicenseField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/ext/1.1")]
    public class PersonDriverLicenseType : ComplexObjectType {

        private string driverLicenseNumberField;

        private string driverLicenseStateField;

        private string driverLicenseExpirationDateField;

        private bool driverLicenseExpiredIndicatorField;

        private string driverLicenseClassField;

        private string driverLicenseIssuedDateField;

        public string DriverLicenseNumber {
            get {
                return this.driverLicenseNumberField;
            }
            set {
                this.driverLicenseNumberField = value;
            }
        }

        public string DriverLicenseState {
            get {
                return this.driverLicenseStateField;
            }
            set {
                this.driverLicenseStateField = value;
            }
        }

        public string DriverLicenseExpirationDate {
            get {
                return this.driverLicenseExpirationDateField;
            }
            set {
                this.driverLicenseExpirationDateField = value;
            }
        }

        public bool DriverLicenseExpiredIndicator {
            get {
                return this.driverLicenseExpiredIndicatorField;
            }
            set {
                this.driverLicenseExpiredIndicatorField = value;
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

        public string DriverLicenseIssuedDate {
            get {
                return this.driverLicenseIssuedDateField;
            }
            set {
                this.driverLicenseIssuedDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/queries/1.1")]
    public class MultipleMiscNumberHitListType {
        
        private string recordClassField;
        
        private PersonMiscNumberType personMiscNumberRecordField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public PersonMiscNumberType PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/ext/1.1")]
    public class PersonMiscNumberType : ComplexObjectType {
        
        private string personMiscNumberCodeField;
        
        private string personMiscNumberTextField;
        
        public string PersonMiscNumberCode {
            get {
                return this.personMiscNumberCodeField;
            }
            set {
                this.personMiscNumberCodeField = value;
            }
        }
        
        public string PersonMiscNumberText {
            get {
                return this.personMiscNumberTextField;
            }
            set {
                this.personMiscNumberTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/queries/1.1")]
    public class MultipleSSNHitListType : ComplexObjectType {

        private string personSSNIDField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/queries/1.1")]
    public class MultipleVehicleRegHitListType {
        
        private string recordClassField;
        
        private RegistrationType registrationRecordField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.example/query/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/query/ext/1.1")]
    public class RegistrationType : ComplexObjectType {
        
        private string registrationPlateIDField;
        
        private string registrationPlateStateCodeField;
        
        private string registrationPlateTypeCodeField;
        
        private string registrationExpirationDateField;
        
        private bool registrationExpiredField;
        
        private string registrationClassField;
        
        private string dispositionField;
        
        private string dispositionDateField;
        
        private string plateBackgroundField;
        
        private string registrationExceptionReasonField;
        
        private string registeredOwnerField;
        
        public string RegistrationPlateID {
            get {
                return this.registrationPlateIDField;
            }
            set {
                this.registrationPlateIDField = value;
            }
        }
        
        public string RegistrationPlateStateCode {
            get {
                return this.registrationPlateStateCodeField;
            }
            set {
                this.registrationPlateStateCodeField = value;
            }
        }
        
        public string RegistrationPlateTypeCode {
            get {
                return this.registrationPlateTypeCodeField;
            }
            set {
                this.registrationPlateTypeCodeField = value;
            }
        }
        
        public string RegistrationExpirationDate {
            get {
                return this.registrationExpirationDateField;
            }
            set {
                this.registrationExpirationDateField = value;
            }
        }
        
        public bool RegistrationExpired {
            get {
                return this.registrationExpiredField;
            }
            set {
                this.registrationExpiredField = value;
            }
        }
        
        public string RegistrationClass {
            get {
                return this.registrationClassField;
            }
            set {
                this.registrationClassField = value;
            }
        }
        
        public string Disposition {
            get {
                return this.dispositionField;
            }
            set {
                this.dispositionField = value;
            }
        }
        
        public string DispositionDate {
            get {
                return this.dispositionDateField;
            }
            set {
                this.dispositionDateField = value;
            }
        }
        
        public string PlateBackground {
            get {
                return this.plateBackgroundField;
            }
            set {
                this.plateBackgroundField = value;
            }
        }
        
        public string RegistrationExceptionReason {
            get {
                return this.registrationExceptionReasonField;
            }
            set {
                this.registrationExceptionReasonField = value;
            }
        }
        
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
    }
}
