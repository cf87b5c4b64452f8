namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
    public partial class AddressType : ComplexObjectType {
        
        private string streetNameField;
        
        private string streetNumberField;
        
        private string zipCodeField;
        
        private string zipCodeExtensionField;
        
        private string cityField;
        
        private string stateCodeField;
        
        private string countyField;
        
        private string addressCategoryCodeField;
        
        private string addressCategoryTextField;
        
        private string documentedAddressDateField;
        
        /// <remarks/>
        public string StreetName {
            get {
                return this.streetNameField;
            }
            set {
                this.streetNameField = value;
            }
        }
        
        /// <remarks/>
        public string StreetNumber {
            get {
                return this.streetNumberField;
            }
            set {
                this.streetNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ZipCodeExtension {
            get {
                return this.zipCodeExtensionField;
            }
            set {
                this.zipCodeExtensionField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        /// <remarks/>
        public string County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        /// <remarks/>
        public string AddressCategoryCode {
            get {
                return this.addressCategoryCodeField;
            }
            set {
                this.addressCategoryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string AddressCategoryText {
            get {
                return this.addressCategoryTextField;
            }
            set {
                this.addressCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        public string DocumentedAddressDate {
            get {
                return this.documentedAddressDateField;
            }
            set {
                this.documentedAddressDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
    public partial class ImageType : ComplexObjectType {
        
        private string imageIDField;
        
        private string imageCaptureDateField;
        
        private string imageFormatField;
        
        private string imageSizeField;
        
        private string imageCategoryTextField;
        
        private string imageCategoryCodeField;
        
        private string imageDescriptionField;
        
        private byte[] imageBinaryDataField;
        
        /// <remarks/>
        public string ImageID {
            get {
                return this.imageIDField;
            }
            set {
                this.imageIDField = value;
            }
        }
        
        /// <remarks/>
        public string ImageCaptureDate {
            get {
                return this.imageCaptureDateField;
            }
            set {
                this.imageCaptureDateField = value;
            }
        }
        
        /// <remarks/>
        public string ImageFormat {
            get {
                return this.imageFormatField;
            }
            set {
                this.imageFormatField = value;
            }
        }
        
        /// <remarks/>
        public string ImageSize {
            get {
                return this.imageSizeField;
            }
            set {
                this.imageSizeField = value;
            }
        }
        
        /// <remarks/>
        public string ImageCategoryText {
            get {
                return this.imageCategoryTextField;
            }
            set {
                this.imageCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        public string ImageCategoryCode {
            get {
                return this.imageCategoryCodeField;
            }
            set {
                this.imageCategoryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ImageDescription {
            get {
                return this.imageDescriptionField;
            }
            set {
                this.imageDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ImageBinaryData {
            get {
                return this.imageBinaryDataField;
            }
            set {
                this.imageBinaryDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
    public partial class VehicleType : ComplexObjectType {
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelCodeField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string styleCodeField;
        
        private string modelYearField;
        
        private string vINNumberField;
        
        private ImageType[] imageField;
        
        private string keyInVehicleIndicatorField;

        private string locationStolenField;
        
        private RegistrationType vehicleRegistrationField;
        
        /// <remarks/>
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        public string VINNumber {
            get {
                return this.vINNumberField;
            }
            set {
                this.vINNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Image")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        public string KeyInVehicleIndicator {
            get {
                return this.keyInVehicleIndicatorField;
            }
            set {
                this.keyInVehicleIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string LocationStolen {
            get {
                return this.locationStolenField;
            }
            set {
                this.locationStolenField = value;
            }
        }
        
        /// <remarks/>
        public RegistrationType VehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
    public partial class RegistrationType : ComplexObjectType {
        
        private string registrationPlateIDField;
        
        private string registrationPlateStateCodeField;
        
        private string registrationPlateTypeCodeField;
        
        private string registrationExpirationDateField;

        private string registrationClassField;
        
        /// <remarks/>
        public string RegistrationPlateID {
            get {
                return this.registrationPlateIDField;
            }
            set {
                this.registrationPlateIDField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationPlateStateCode {
            get {
                return this.registrationPlateStateCodeField;
            }
            set {
                this.registrationPlateStateCodeField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationPlateTypeCode {
            get {
                return this.registrationPlateTypeCodeField;
            }
            set {
                this.registrationPlateTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationExpirationDate {
            get {
                return this.registrationExpirationDateField;
            }
            set {
                this.registrationExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        public string RegistrationClass {
            get {
                return this.registrationClassField;
            }
            set {
                this.registrationClassField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
    public partial class VesselType : ComplexObjectType {
        
        private string hullShapeCodeField;
        
        private string hullMaterialCodeField;
        
        private string propulsionCodeField;
        
        private string nameField;
        
        private string lengthMeasureField;
        
        private string hullIDField;
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelTextField;
        
        private string boatTypeCodeField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string modelYearField;
        
        private RegistrationType boatRegistrationField;
        
        private ImageType[] imageField;
        
        /// <remarks/>
        public string HullShapeCode {
            get {
                return this.hullShapeCodeField;
            }
            set {
                this.hullShapeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string HullMaterialCode {
            get {
                return this.hullMaterialCodeField;
            }
            set {
                this.hullMaterialCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PropulsionCode {
            get {
                return this.propulsionCodeField;
            }
            set {
                this.propulsionCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string LengthMeasure {
            get {
                return this.lengthMeasureField;
            }
            set {
                this.lengthMeasureField = value;
            }
        }
        
        /// <remarks/>
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
            }
        }
        
        /// <remarks/>
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ModelText {
            get {
                return this.modelTextField;
            }
            set {
                this.modelTextField = value;
            }
        }
        
        /// <remarks/>
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        public RegistrationType BoatRegistration {
            get {
                return this.boatRegistrationField;
            }
            set {
                this.boatRegistrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Image")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/queries/1.0")]
    public partial class MultipleCaseFileHitListType {
        
        private string dateOfEntryField;
        
        private string dateOfExpirationField;
        
        private string activityDateField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string DateOfEntry {
            get {
                return this.dateOfEntryField;
            }
            set {
                this.dateOfEntryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string DateOfExpiration {
            get {
                return this.dateOfExpirationField;
            }
            set {
                this.dateOfExpirationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/queries/1.0")]
    public partial class PersonVehicleBoatQueryResponseType {
        
        private QueryHitListType queryHitListField;
        
        private RecentInquiriesType recentInquiriesField;
        
        private DMVResponseType dMVResponseField;
        
        private string nCICResponseCorrelIDField;
        
        private string nLETSResponseCorrelIDField;
        
        private string pRAWNResponseCorrelIDField;

        private string weaponsResponseCorrelIDField;
        
        private string[] infoMessagesField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        /// <remarks/>
        public QueryHitListType QueryHitList {
            get {
                return this.queryHitListField;
            }
            set {
                this.queryHitListField = value;
            }
        }
        
        /// <remarks/>
        public RecentInquiriesType RecentInquiries {
            get {
                return this.recentInquiriesField;
            }
            set {
                this.recentInquiriesField = value;
            }
        }
        
        /// <remarks/>
        public DMVResponseType DMVResponse {
            get {
                return this.dMVResponseField;
            }
            set {
                this.dMVResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string NCICResponseCorrelID {
            get {
                return this.nCICResponseCorrelIDField;
            }
            set {
                this.nCICResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string NLETSResponseCorrelID {
            get {
                return this.nLETSResponseCorrelIDField;
            }
            set {
                this.nLETSResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string PRAWNResponseCorrelID {
            get {
                return this.pRAWNResponseCorrelIDField;
            }
            set {
                this.pRAWNResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string WeaponsResponseCorrelID {
            get {
                return this.weaponsResponseCorrelIDField;
            }
            set {
                this.weaponsResponseCorrelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InfoMessages", Namespace="https://records.agency.example/sp/ext/1.0")]
        public string[] InfoMessages {
            get {
                return this.infoMessagesField;
            }
            set {
                this.infoMessagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/queries/1.0")]
    public partial class QueryHitListType : ComplexObjectType {
        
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TotalHitCount")]
        public TotalHitCountType[] TotalHitCount {
            get {
                return this.totalHitCountField;
            }
            set {
                this.totalHitCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultiplePersonHitList")]
        public MultiplePersonHitListType[] MultiplePersonHitList {
            get {
                return this.multiplePersonHitListField;
            }
            set {
                this.multiplePersonHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleAddrHitList")]
        public MultipleAddrHitListType[] MultipleAddrHitList {
            get {
                return this.multipleAddrHitListField;
            }
            set {
                this.multipleAddrHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleFBIIDHitList")]
        public MultipleFBIIDHitListType[] MultipleFBIIDHitList {
            get {
                return this.multipleFBIIDHitListField;
            }
            set {
                this.multipleFBIIDHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleLicenseHitList")]
        public MultipleLicenseHitListType[] MultipleLicenseHitList {
            get {
                return this.multipleLicenseHitListField;
            }
            set {
                this.multipleLicenseHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleMiscNumberHitList")]
        public MultipleMiscNumberHitListType[] MultipleMiscNumberHitList {
            get {
                return this.multipleMiscNumberHitListField;
            }
            set {
                this.multipleMiscNumberHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleSSNHitList")]
        public MultipleSSNHitListType[] MultipleSSNHitList {
            get {
                return this.multipleSSNHitListField;
            }
            set {
                this.multipleSSNHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleRegHitList")]
        public MultipleVehicleRegHitListType[] MultipleVehicleRegHitList {
            get {
                return this.multipleVehicleRegHitListField;
            }
            set {
                this.multipleVehicleRegHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleMakeHitList")]
        public MultipleVehicleMakeHitListType[] MultipleVehicleMakeHitList {
            get {
                return this.multipleVehicleMakeHitListField;
            }
            set {
                this.multipleVehicleMakeHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleVINHitList")]
        public MultipleVehicleVINHitListType[] MultipleVehicleVINHitList {
            get {
                return this.multipleVehicleVINHitListField;
            }
            set {
                this.multipleVehicleVINHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatRegHitList")]
        public MultipleBoatRegHitListType[] MultipleBoatRegHitList {
            get {
                return this.multipleBoatRegHitListField;
            }
            set {
                this.multipleBoatRegHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatMakeHitList")]
        public MultipleBoatMakeHitListType[] MultipleBoatMakeHitList {
            get {
                return this.multipleBoatMakeHitListField;
            }
            set {
                this.multipleBoatMakeHitListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatHullIDHitList")]
        public MultipleBoatHullIDHitListType[] MultipleBoatHullIDHitList {
            get {
                return this.multipleBoatHullIDHitListField;
            }
            set {
                this.multipleBoatHullIDHitListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
    public partial class TotalHitCountType {
        
        private TotalHitCountTypeHitListCategory hitListCategoryField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TotalHitCountTypeHitListCategory HitListCategory {
            get {
                return this.hitListCategoryField;
            }
            set {
                this.hitListCategoryField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/queries/1.0")]
    public partial class MultiplePersonHitListType : ComplexObjectType {
        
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string PersonHispanicIndicator {
            get {
                return this.personHispanicIndicatorField;
            }
            set {
                this.personHispanicIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/queries/1.0")]
    public partial class MultipleAddrHitListType {
        
        private AddressType subjectAddressField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public AddressType SubjectAddress {
            get {
                return this.subjectAddressField;
            }
            set {
                this.subjectAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/queries/1.0")]
    public partial class MultipleFBIIDHitListType : ComplexObjectType {
        
        private string personFBIIDField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/sp/queries/1.0")]
    public partial class MultipleLicenseHitListType {
        
        private string recordClassField;
        
        private PersonDriverLicenseType personDriverLicenseField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/sp/ext/1.0")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
}
