namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/ext/1.1")]
    public partial class DmvDriverDetailsType : ComplexObjectType {
        private PersonDriverLicenseType personDriverLicenseField;
        private string driverLicenseStatusField;
        private string duplicateLicenseIssuedCodeField;
        private string endorsementField;
        private string restrictionsField;
        private string licenseSuspensionStatusCodeField;
        private string licenseSuspensionItemsAffectedField;
        private string licenseSuspensionDateField;
        private bool licenseSuspensionIndicatorField;
        private string commercialLicenseStatusField;
        private string publicBranerexTransportPermitStatusField;
        private string cancellationStatusField;
        private string cancellationDateField;
        private bool driverLicenseCancelledIndicatorField;
        private string cancellationStateField;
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
        private DmvDriverDetailsTypeMedical medicalField;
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
        public bool LicenseSuspensionIndicator {
            get {
                return this.licenseSuspensionIndicatorField;
            }
            set {
                this.licenseSuspensionIndicatorField = value;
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
        public bool DriverLicenseCancelledIndicator {
            get {
                return this.driverLicenseCancelledIndicatorField;
            }
            set {
                this.driverLicenseCancelledIndicatorField = value;
            }
        }
        public string CancellationState {
            get {
                return this.cancellationStateField;
            }
            set {
                this.cancellationStateField = value;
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
        public DmvDriverDetailsTypeMedical Medical {
            get {
                return this.medicalField;
            }
            set {
                this.medicalField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/ext/1.1")]
    public partial class DmvRegistrationDetailsType : ComplexObjectType {
        private string registrationStatusField;
        private bool registrationStatusIndicatorField;
        private string lastTransactionField;
        private string dmvClassCodeField;
        private string dmvIssuedTitleIndicatorField;
        private string taxTownCodeField;
        private PersonType primaryOwnerField;
        private PersonType secondaryOwnerField;
        private AddressType domicileAddressField;
        private VehicleType registeredVehicleField;
        private string vehicleWeightField;
        private string declaredWeightField;
        private string vehicleMaxLoadField;
        private bool stolenVehicleIndicatorField;
        private string lesseeField;
        private string lesseeAddressField;
        private string lienHolderField;
        private string secIntNameField;
        private string secIntAddressField;
        private PermitType permitField;
        private string propertyTaxComplianceField;
        private string parkingTicketComplianceField;
        private string emissionsTestDueField;
        private string insuranceComplianceField;
        private string cGS14140Field;
        private string cGS14213BField;
        private string cGS14213B2Field;
        private string cVSDOutofStateExceptionField;
        public string RegistrationStatus {
            get {
                return this.registrationStatusField;
            }
            set {
                this.registrationStatusField = value;
            }
        }
        public bool RegistrationStatusIndicator {
            get {
                return this.registrationStatusIndicatorField;
            }
            set {
                this.registrationStatusIndicatorField = value;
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
        public PersonType PrimaryOwner {
            get {
                return this.primaryOwnerField;
            }
            set {
                this.primaryOwnerField = value;
            }
        }
        public PersonType SecondaryOwner {
            get {
                return this.secondaryOwnerField;
            }
            set {
                this.secondaryOwnerField = value;
            }
        }
        public AddressType DomicileAddress {
            get {
                return this.domicileAddressField;
            }
            set {
                this.domicileAddressField = value;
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
        public string DeclaredWeight {
            get {
                return this.declaredWeightField;
            }
            set {
                this.declaredWeightField = value;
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
        public bool StolenVehicleIndicator {
            get {
                return this.stolenVehicleIndicatorField;
            }
            set {
                this.stolenVehicleIndicatorField = value;
            }
        }
        public string Lessee {
            get {
                return this.lesseeField;
            }
            set {
                this.lesseeField = value;
            }
        }
        public string LesseeAddress {
            get {
                return this.lesseeAddressField;
            }
            set {
                this.lesseeAddressField = value;
            }
        }
        public string LienHolder {
            get {
                return this.lienHolderField;
            }
            set {
                this.lienHolderField = value;
            }
        }
        public string SecIntName {
            get {
                return this.secIntNameField;
            }
            set {
                this.secIntNameField = value;
            }
        }
        public string SecIntAddress {
            get {
                return this.secIntAddressField;
            }
            set {
                this.secIntAddressField = value;
            }
        }
        public PermitType Permit {
            get {
                return this.permitField;
            }
            set {
                this.permitField = value;
            }
        }
        public string PropertyTaxCompliance {
            get {
                return this.propertyTaxComplianceField;
            }
            set {
                this.propertyTaxComplianceField = value;
            }
        }
        public string ParkingTicketCompliance {
            get {
                return this.parkingTicketComplianceField;
            }
            set {
                this.parkingTicketComplianceField = value;
            }
        }
        public string EmissionsTestDue {
            get {
                return this.emissionsTestDueField;
            }
            set {
                this.emissionsTestDueField = value;
            }
        }
        public string InsuranceCompliance {
            get {
                return this.insuranceComplianceField;
            }
            set {
                this.insuranceComplianceField = value;
            }
        }
        public string CGS14140 {
            get {
                return this.cGS14140Field;
            }
            set {
                this.cGS14140Field = value;
            }
        }
        public string CGS14213B {
            get {
                return this.cGS14213BField;
            }
            set {
                this.cGS14213BField = value;
            }
        }
        public string CGS14213B2 {
            get {
                return this.cGS14213B2Field;
            }
            set {
                this.cGS14213B2Field = value;
            }
        }
        public string CVSDOutofStateException {
            get {
                return this.cVSDOutofStateExceptionField;
            }
            set {
                this.cVSDOutofStateExceptionField = value;
            }
        }
    }

}
