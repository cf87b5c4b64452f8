namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCorrelatedMessageProxy {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class RecentRegInquiry : ComplexObjectType {
        
        private RegistrationType registrationRecordField;
        
        private string operatorField;
        
        private string organizationORIIDField;
        
        private System.DateTime inquiryDateField;
        
        private string inquiryTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InquiryDate {
            get {
                return this.inquiryDateField;
            }
            set {
                this.inquiryDateField = value;
            }
        }
        
        public string InquiryTime {
            get {
                return this.inquiryTimeField;
            }
            set {
                this.inquiryTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class DMVResponseType : ComplexObjectType {
        
        private DmvDriverDetailsType[] driverDetailsField;
        
        private DmvRegistrationDetailsType[] registrationDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute("DriverDetails")]
        public DmvDriverDetailsType[] DriverDetails {
            get {
                return this.driverDetailsField;
            }
            set {
                this.driverDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegistrationDetails")]
        public DmvRegistrationDetailsType[] RegistrationDetails {
            get {
                return this.registrationDetailsField;
            }
            set {
                this.registrationDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class DmvDriverDetailsType : ComplexObjectType {
        
        private PersonDriverLicenseType personDriverLicenseField;
        
        private string driverLicenseStatusField;
        
        private string duplicateLicenseIssuedCodeField;
        
        private string endorsementField;
        
        private string restrictionsField;
        
        private string licenseSuspensionStatusCodeField;
        
        private string licenseSuspensionItemsAffectedField;
        
        private string licenseSuspensionDateField;
        
        private string commercialLicenseStatusField;
        
        private string publicBranerexTransportPermitStatusField;
        
        private string cancellationStatusField;
        
        private string cancellationDateField;
        
        private string organDonorCodeField;
        
        private string pendingActionWithdrawField;
        
        private string dmvIDCardField;
        
        private string operatorFullNameField;
        
        private string operatorDateOfBirthField;
        
        private string operatorSexField;
        
        private string operatorHeightField;
        
        private string operatorEyeColorCodeField;
        
        private AddressType driverMailingAddressField;
        
        private AddressType driverResidenceAddressField;
        
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        public string DriverLicenseStatus {
            get {
                return this.driverLicenseStatusField;
            }
            set {
                this.driverLicenseStatusField = value;
            }
        }
        
        public string DuplicateLicenseIssuedCode {
            get {
                return this.duplicateLicenseIssuedCodeField;
            }
            set {
                this.duplicateLicenseIssuedCodeField = value;
            }
        }
        
        public string Endorsement {
            get {
                return this.endorsementField;
            }
            set {
                this.endorsementField = value;
            }
        }
        
        public string Restrictions {
            get {
                return this.restrictionsField;
            }
            set {
                this.restrictionsField = value;
            }
        }
        
        public string LicenseSuspensionStatusCode {
            get {
                return this.licenseSuspensionStatusCodeField;
            }
            set {
                this.licenseSuspensionStatusCodeField = value;
            }
        }
        
        public string LicenseSuspensionItemsAffected {
            get {
                return this.licenseSuspensionItemsAffectedField;
            }
            set {
                this.licenseSuspensionItemsAffectedField = value;
            }
        }
        
        public string LicenseSuspensionDate {
            get {
                return this.licenseSuspensionDateField;
            }
            set {
                this.licenseSuspensionDateField = value;
            }
        }
        
        public string CommercialLicenseStatus {
            get {
                return this.commercialLicenseStatusField;
            }
            set {
                this.commercialLicenseStatusField = value;
            }
        }
        
        public string PublicBranerexTransportPermitStatus {
            get {
                return this.publicBranerexTransportPermitStatusField;
            }
            set {
                this.publicBranerexTransportPermitStatusField = value;
            }
        }
        
        public string CancellationStatus {
            get {
                return this.cancellationStatusField;
            }
            set {
                this.cancellationStatusField = value;
            }
        }
        
        public string CancellationDate {
            get {
                return this.cancellationDateField;
            }
            set {
                this.cancellationDateField = value;
            }
        }
        
        public string OrganDonorCode {
            get {
                return this.organDonorCodeField;
            }
            set {
                this.organDonorCodeField = value;
            }
        }
        
        public string PendingActionWithdraw {
            get {
                return this.pendingActionWithdrawField;
            }
            set {
                this.pendingActionWithdrawField = value;
            }
        }
        
        public string DmvIDCard {
            get {
                return this.dmvIDCardField;
            }
            set {
                this.dmvIDCardField = value;
            }
        }
        
        public string OperatorFullName {
            get {
                return this.operatorFullNameField;
            }
            set {
                this.operatorFullNameField = value;
            }
        }
        
        public string OperatorDateOfBirth {
            get {
                return this.operatorDateOfBirthField;
            }
            set {
                this.operatorDateOfBirthField = value;
            }
        }
        
        public string OperatorSex {
            get {
                return this.operatorSexField;
            }
            set {
                this.operatorSexField = value;
            }
        }
        
        public string OperatorHeight {
            get {
                return this.operatorHeightField;
            }
            set {
                this.operatorHeightField = value;
            }
        }
        
        public string OperatorEyeColorCode {
            get {
                return this.operatorEyeColorCodeField;
            }
            set {
                this.operatorEyeColorCodeField = value;
            }
        }
        
        public AddressType DriverMailingAddress {
            get {
                return this.driverMailingAddressField;
            }
            set {
                this.driverMailingAddressField = value;
            }
        }
        
        public AddressType DriverResidenceAddress {
            get {
                return this.driverResidenceAddressField;
            }
            set {
                this.driverResidenceAddressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class DmvRegistrationDetailsType : ComplexObjectType {
        
        private string registrationStatusField;

        private string lastTransactionField;

        private string dmvClassCodeField;

        private string dmvIssuedTitleIndicatorField;

        private string taxTownCodeField;

        private string specialPlateTypeField;

        private string primaryOwnerFullNameField;

        private string primaryOwnerDateOfBirthField;

        private string primaryOwnerSexField;

        private AddressType primaryOwnerAddressField;

        private string secondaryOwnerFullNameField;

        private VehicleType registeredVehicleField;

        private string vehicleWeightField;

        private string vehicleMaxLoadField;

        public string RegistrationStatus {
            get {
                return this.registrationStatusField;
            }
            set {
                this.registrationStatusField = value;
            }
        }
        
        public string LastTransaction {
            get {
                return this.lastTransactionField;
            }
            set {
                this.lastTransactionField = value;
            }
        }
        
        public string DmvClassCode {
            get {
                return this.dmvClassCodeField;
            }
            set {
                this.dmvClassCodeField = value;
            }
        }
        
        public string DmvIssuedTitleIndicator {
            get {
                return this.dmvIssuedTitleIndicatorField;
            }
            set {
                this.dmvIssuedTitleIndicatorField = value;
            }
        }
        
        public string TaxTownCode {
            get {
                return this.taxTownCodeField;
            }
            set {
                this.taxTownCodeField = value;
            }
        }
        
        public string SpecialPlateType {
            get {
                return this.specialPlateTypeField;
            }
            set {
                this.specialPlateTypeField = value;
            }
        }
        
        public string PrimaryOwnerFullName {
            get {
                return this.primaryOwnerFullNameField;
            }
            set {
                this.primaryOwnerFullNameField = value;
            }
        }
        
        public string PrimaryOwnerDateOfBirth {
            get {
                return this.primaryOwnerDateOfBirthField;
            }
            set {
                this.primaryOwnerDateOfBirthField = value;
            }
        }
        
        public string PrimaryOwnerSex {
            get {
                return this.primaryOwnerSexField;
            }
            set {
                this.primaryOwnerSexField = value;
            }
        }
        
        public AddressType PrimaryOwnerAddress {
            get {
                return this.primaryOwnerAddressField;
            }
            set {
                this.primaryOwnerAddressField = value;
            }
        }
        
        public string SecondaryOwnerFullName {
            get {
                return this.secondaryOwnerFullNameField;
            }
            set {
                this.secondaryOwnerFullNameField = value;
            }
        }
        
        public VehicleType RegisteredVehicle {
            get {
                return this.registeredVehicleField;
            }
            set {
                this.registeredVehicleField = value;
            }
        }
        
        public string VehicleWeight {
            get {
                return this.vehicleWeightField;
            }
            set {
                this.vehicleWeightField = value;
            }
        }
        
        public string VehicleMaxLoad {
            get {
                return this.vehicleMaxLoadField;
            }
            set {
                this.vehicleMaxLoadField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class PersonVehicleBoatQueryRequestType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private PersonSearchParmsType personSearchParmsField;
        
        private VehicleSearchParmsType vehicleSearchParmsField;
        
        private BoatSearchParmsType boatSearchParmsField;
        
        private SearchOptionsType searchOptionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        public PersonSearchParmsType PersonSearchParms {
            get {
                return this.personSearchParmsField;
            }
            set {
                this.personSearchParmsField = value;
            }
        }
        
        public VehicleSearchParmsType VehicleSearchParms {
            get {
                return this.vehicleSearchParmsField;
            }
            set {
                this.vehicleSearchParmsField = value;
            }
        }
        
        public BoatSearchParmsType BoatSearchParms {
            get {
                return this.boatSearchParmsField;
            }
            set {
                this.boatSearchParmsField = value;
            }
        }
        
        public SearchOptionsType SearchOptions {
            get {
                return this.searchOptionsField;
            }
            set {
                this.searchOptionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class PersonSearchParmsType {
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personSSNIDField;
        
        private PersonDriverLicenseType personDriverLicenseField;
        
        private PersonMiscNumberType personMiscNumberRecordField;
        
        private string personFBIIDField;
        
        private string streetNameField;
        
        private string streetNumberField;
        
        private string zipCodeField;
        
        private string stateCodeField;
        
        private string expandedDOBSearchLimitField;
        
        private bool expandedNameSearchIndicatorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public PersonMiscNumberType PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string StreetName {
            get {
                return this.streetNameField;
            }
            set {
                this.streetNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string StreetNumber {
            get {
                return this.streetNumberField;
            }
            set {
                this.streetNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ExpandedDOBSearchLimit {
            get {
                return this.expandedDOBSearchLimitField;
            }
            set {
                this.expandedDOBSearchLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public bool ExpandedNameSearchIndicator {
            get {
                return this.expandedNameSearchIndicatorField;
            }
            set {
                this.expandedNameSearchIndicatorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class VehicleSearchParmsType {
        
        private RegistrationType registrationRecordField;
        
        private string makeCodeField;
        
        private string modelCodeField;
        
        private string styleCodeField;
        
        private string modelYearField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string vINNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string VINNumber {
            get {
                return this.vINNumberField;
            }
            set {
                this.vINNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class BoatSearchParmsType {
        
        private RegistrationType registrationRecordField;
        
        private string hullIDField;
        
        private string modelYearField;
        
        private string styleCodeField;
        
        private string makeCodeField;
        
        private string boatTypeCodeField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class SearchOptionsType : ComplexObjectType {
        
        private bool searchCOLLECTIndicatorField;
        
        private bool searchDMVIndicatorField;
        
        private bool searchInterpolIndicatorField;
        
        private bool searchNCICIndicatorField;
        
        private bool searchNLETSIndicatorField;
        
        private bool searchPRAWNIndicatorField;
        
        private bool searchWeaponsIndicatorField;
        
        private bool relatedSearchHitIndicatorField;
        
        public bool SearchCOLLECTIndicator {
            get {
                return this.searchCOLLECTIndicatorField;
            }
            set {
                this.searchCOLLECTIndicatorField = value;
            }
        }
        
        public bool SearchDMVIndicator {
            get {
                return this.searchDMVIndicatorField;
            }
            set {
                this.searchDMVIndicatorField = value;
            }
        }
        
        public bool SearchInterpolIndicator {
            get {
                return this.searchInterpolIndicatorField;
            }
            set {
                this.searchInterpolIndicatorField = value;
            }
        }
        
        public bool SearchNCICIndicator {
            get {
                return this.searchNCICIndicatorField;
            }
            set {
                this.searchNCICIndicatorField = value;
            }
        }
        
        public bool SearchNLETSIndicator {
            get {
                return this.searchNLETSIndicatorField;
            }
            set {
                this.searchNLETSIndicatorField = value;
            }
        }
        
        public bool SearchPRAWNIndicator {
            get {
                return this.searchPRAWNIndicatorField;
            }
            set {
                this.searchPRAWNIndicatorField = value;
            }
        }
        
        public bool SearchWeaponsIndicator {
            get {
                return this.searchWeaponsIndicatorField;
            }
            set {
                this.searchWeaponsIndicatorField = value;
            }
        }
        
        public bool RelatedSearchHitIndicator {
            get {
                return this.relatedSearchHitIndicatorField;
            }
            set {
                this.relatedSearchHitIndicatorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class FileOperationResponseType : ComplexObjectType {
        
        private AcknowledgeType[] acknowledgementField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Acknowledgement")]
        public AcknowledgeType[] Acknowledgement {
            get {
                return this.acknowledgementField;
            }
            set {
                this.acknowledgementField = value;
            }
        }
        
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class AcknowledgeType : ComplexObjectType {
        
        private string agencyNameField;
        
        private OperationStatus operationStatusField;

        private string messageNumberField;

        private string organizationORIIDField;

        private string operationDateField;

        private string operatorField;

        private string fileNumberField;

        private string fileSubField;

        private string caseTrackingIDField;

        private string operationResponseTextField;
        
        private CaveatTextType[] caveatTextField;
        
        public string AgencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
            }
        }
        
        public OperationStatus OperationStatus {
            get {
                return this.operationStatusField;
            }
            set {
                this.operationStatusField = value;
            }
        }
        
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        public string OperationDate {
            get {
                return this.operationDateField;
            }
            set {
                this.operationDateField = value;
            }
        }
        
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        public string OperationResponseText {
            get {
                return this.operationResponseTextField;
            }
            set {
                this.operationResponseTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CaveatText")]
        public CaveatTextType[] CaveatText {
            get {
                return this.caveatTextField;
            }
            set {
                this.caveatTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class CoastGaurdRecord : ComplexObjectType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PartRecord : ComplexObjectType {
        
        private string vehiclePartCategoryCodeField;
        
        private string vehiclePartBrandNameField;
        
        private string engineDisplacementUnitCodeField;
        
        private string vehiclePartMakeYearField;
        
        public string VehiclePartCategoryCode {
            get {
                return this.vehiclePartCategoryCodeField;
            }
            set {
                this.vehiclePartCategoryCodeField = value;
            }
        }
        
        public string VehiclePartBrandName {
            get {
                return this.vehiclePartBrandNameField;
            }
            set {
                this.vehiclePartBrandNameField = value;
            }
        }
        
        public string EngineDisplacementUnitCode {
            get {
                return this.engineDisplacementUnitCodeField;
            }
            set {
                this.engineDisplacementUnitCodeField = value;
            }
        }
        
        public string VehiclePartMakeYear {
            get {
                return this.vehiclePartMakeYearField;
            }
            set {
                this.vehiclePartMakeYearField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CorrelatedMessageOperationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CorrelatedMessageOperationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CorrelatedMessageResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CorrelatedMessageResponseType)(this.results[0]));
            }
        }
    }
}
