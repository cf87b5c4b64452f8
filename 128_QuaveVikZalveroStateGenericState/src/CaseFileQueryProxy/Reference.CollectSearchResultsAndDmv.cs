namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectREGSearchResultsType : ComplexObjectType {
        private string totalREGHitCountField;
        private string startingREGHitCountField;
        private string endingREGHitCountField;

        /// <remarks/>
        public string TotalREGHitCount {
            get {
                return this.totalREGHitCountField;
            }
            set {
                this.totalREGHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingREGHitCount {
            get {
                return this.startingREGHitCountField;
            }
            set {
                this.startingREGHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingREGHitCount {
            get {
                return this.endingREGHitCountField;
            }
            set {
                this.endingREGHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectMNUSearchResultsType : ComplexObjectType {
        private string totalMNUHitCountField;
        private string startingMNUHitCountField;
        private string endingMNUHitCountField;

        /// <remarks/>
        public string TotalMNUHitCount {
            get {
                return this.totalMNUHitCountField;
            }
            set {
                this.totalMNUHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingMNUHitCount {
            get {
                return this.startingMNUHitCountField;
            }
            set {
                this.startingMNUHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingMNUHitCount {
            get {
                return this.endingMNUHitCountField;
            }
            set {
                this.endingMNUHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectFBISearchResultsType : ComplexObjectType {
        private string totalFBIHitCountField;
        private string startingFBIHitCountField;
        private string endingFBIHitCountField;

        /// <remarks/>
        public string TotalFBIHitCount {
            get {
                return this.totalFBIHitCountField;
            }
            set {
                this.totalFBIHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingFBIHitCount {
            get {
                return this.startingFBIHitCountField;
            }
            set {
                this.startingFBIHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingFBIHitCount {
            get {
                return this.endingFBIHitCountField;
            }
            set {
                this.endingFBIHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectVYRSearchResultsType : ComplexObjectType {
        private string totalVYRHitCountField;
        private string startingVYRHitCountField;
        private string endingVYRHitCountField;

        /// <remarks/>
        public string TotalVYRHitCount {
            get {
                return this.totalVYRHitCountField;
            }
            set {
                this.totalVYRHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingVYRHitCount {
            get {
                return this.startingVYRHitCountField;
            }
            set {
                this.startingVYRHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingVYRHitCount {
            get {
                return this.endingVYRHitCountField;
            }
            set {
                this.endingVYRHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectSOCSearchResultsType : ComplexObjectType {
        private string totalSOCHitCountField;
        private string startingSOCHitCountField;
        private string endingSOCHitCountField;

        /// <remarks/>
        public string TotalSOCHitCount {
            get {
                return this.totalSOCHitCountField;
            }
            set {
                this.totalSOCHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingSOCHitCount {
            get {
                return this.startingSOCHitCountField;
            }
            set {
                this.startingSOCHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingSOCHitCount {
            get {
                return this.endingSOCHitCountField;
            }
            set {
                this.endingSOCHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectZipSearchResultsType : ComplexObjectType {
        private string totalZipHitCountField;
        private string startingZipHitCountField;
        private string endingZipHitCountField;

        /// <remarks/>
        public string TotalZipHitCount {
            get {
                return this.totalZipHitCountField;
            }
            set {
                this.totalZipHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingZipHitCount {
            get {
                return this.startingZipHitCountField;
            }
            set {
                this.startingZipHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingZipHitCount {
            get {
                return this.endingZipHitCountField;
            }
            set {
                this.endingZipHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectOLNSearchResultsType : ComplexObjectType {
        private string totalOLNHitCountField;
        private string startingOLNHitCountField;
        private string endingOLNHitCountField;

        /// <remarks/>
        public string TotalOLNHitCount {
            get {
                return this.totalOLNHitCountField;
            }
            set {
                this.totalOLNHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingOLNHitCount {
            get {
                return this.startingOLNHitCountField;
            }
            set {
                this.startingOLNHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingOLNHitCount {
            get {
                return this.endingOLNHitCountField;
            }
            set {
                this.endingOLNHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectVinSearchResultsType : ComplexObjectType {
        private string totalVinHitCountField;
        private string startingVinHitCountField;
        private string endingVinHitCountField;

        /// <remarks/>
        public string TotalVinHitCount {
            get {
                return this.totalVinHitCountField;
            }
            set {
                this.totalVinHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingVinHitCount {
            get {
                return this.startingVinHitCountField;
            }
            set {
                this.startingVinHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingVinHitCount {
            get {
                return this.endingVinHitCountField;
            }
            set {
                this.endingVinHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class CollectNameSearchResultsType : ComplexObjectType {
        private string totalNameHitCountField;
        private string startingNameHitCountField;
        private string endingNameHitCountField;

        /// <remarks/>
        public string TotalNameHitCount {
            get {
                return this.totalNameHitCountField;
            }
            set {
                this.totalNameHitCountField = value;
            }
        }

        /// <remarks/>
        public string StartingNameHitCount {
            get {
                return this.startingNameHitCountField;
            }
            set {
                this.startingNameHitCountField = value;
            }
        }

        /// <remarks/>
        public string EndingNameHitCount {
            get {
                return this.endingNameHitCountField;
            }
            set {
                this.endingNameHitCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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

        /// <remarks/>
        public string RegistrationStatus {
            get {
                return this.registrationStatusField;
            }
            set {
                this.registrationStatusField = value;
            }
        }

        /// <remarks/>
        public bool RegistrationStatusIndicator {
            get {
                return this.registrationStatusIndicatorField;
            }
            set {
                this.registrationStatusIndicatorField = value;
            }
        }

        /// <remarks/>
        public string LastTransaction {
            get {
                return this.lastTransactionField;
            }
            set {
                this.lastTransactionField = value;
            }
        }

        /// <remarks/>
        public string DmvClassCode {
            get {
                return this.dmvClassCodeField;
            }
            set {
                this.dmvClassCodeField = value;
            }
        }

        /// <remarks/>
        public string DmvIssuedTitleIndicator {
            get {
                return this.dmvIssuedTitleIndicatorField;
            }
            set {
                this.dmvIssuedTitleIndicatorField = value;
            }
        }

        /// <remarks/>
        public string TaxTownCode {
            get {
                return this.taxTownCodeField;
            }
            set {
                this.taxTownCodeField = value;
            }
        }

        /// <remarks/>
        public PersonType PrimaryOwner {
            get {
                return this.primaryOwnerField;
            }
            set {
                this.primaryOwnerField = value;
            }
        }

        /// <remarks/>
        public PersonType SecondaryOwner {
            get {
                return this.secondaryOwnerField;
            }
            set {
                this.secondaryOwnerField = value;
            }
        }

        /// <remarks/>
        public AddressType DomicileAddress {
            get {
                return this.domicileAddressField;
            }
            set {
                this.domicileAddressField = value;
            }
        }

        /// <remarks/>
        public VehicleType RegisteredVehicle {
            get {
                return this.registeredVehicleField;
            }
            set {
                this.registeredVehicleField = value;
            }
        }

        /// <remarks/>
        public string VehicleWeight {
            get {
                return this.vehicleWeightField;
            }
            set {
                this.vehicleWeightField = value;
            }
        }

        /// <remarks/>
        public string DeclaredWeight {
            get {
                return this.declaredWeightField;
            }
            set {
                this.declaredWeightField = value;
            }
        }

        /// <remarks/>
        public string VehicleMaxLoad {
            get {
                return this.vehicleMaxLoadField;
            }
            set {
                this.vehicleMaxLoadField = value;
            }
        }

        /// <remarks/>
        public bool StolenVehicleIndicator {
            get {
                return this.stolenVehicleIndicatorField;
            }
            set {
                this.stolenVehicleIndicatorField = value;
            }
        }

        /// <remarks/>
        public string Lessee {
            get {
                return this.lesseeField;
            }
            set {
                this.lesseeField = value;
            }
        }

        /// <remarks/>
        public string LesseeAddress {
            get {
                return this.lesseeAddressField;
            }
            set {
                this.lesseeAddressField = value;
            }
        }

        /// <remarks/>
        public string LienHolder {
            get {
                return this.lienHolderField;
            }
            set {
                this.lienHolderField = value;
            }
        }

        /// <remarks/>
        public string SecIntName {
            get {
                return this.secIntNameField;
            }
            set {
                this.secIntNameField = value;
            }
        }

        /// <remarks/>
        public string SecIntAddress {
            get {
                return this.secIntAddressField;
            }
            set {
                this.secIntAddressField = value;
            }
        }

        /// <remarks/>
        public PermitType Permit {
            get {
                return this.permitField;
            }
            set {
                this.permitField = value;
            }
        }

        /// <remarks/>
        public string PropertyTaxCompliance {
            get {
                return this.propertyTaxComplianceField;
            }
            set {
                this.propertyTaxComplianceField = value;
            }
        }

        /// <remarks/>
        public string ParkingTicketCompliance {
            get {
                return this.parkingTicketComplianceField;
            }
            set {
                this.parkingTicketComplianceField = value;
            }
        }

        /// <remarks/>
        public string EmissionsTestDue {
            get {
                return this.emissionsTestDueField;
            }
            set {
                this.emissionsTestDueField = value;
            }
        }

        /// <remarks/>
        public string InsuranceCompliance {
            get {
                return this.insuranceComplianceField;
            }
            set {
                this.insuranceComplianceField = value;
            }
        }

        /// <remarks/>
        public string CGS14140 {
            get {
                return this.cGS14140Field;
            }
            set {
                this.cGS14140Field = value;
            }
        }

        /// <remarks/>
        public string CGS14213B {
            get {
                return this.cGS14213BField;
            }
            set {
                this.cGS14213BField = value;
            }
        }

        /// <remarks/>
        public string CGS14213B2 {
            get {
                return this.cGS14213B2Field;
            }
            set {
                this.cGS14213B2Field = value;
            }
        }

        /// <remarks/>
        public string CVSDOutofStateException {
            get {
                return this.cVSDOutofStateExceptionField;
            }
            set {
                this.cVSDOutofStateExceptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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

        /// <remarks/>
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }

        /// <remarks/>
        public string DriverLicenseStatus {
            get {
                return this.driverLicenseStatusField;
            }
            set {
                this.driverLicenseStatusField = value;
            }
        }

        /// <remarks/>
        public string DuplicateLicenseIssuedCode {
            get {
                return this.duplicateLicenseIssuedCodeField;
            }
            set {
                this.duplicateLicenseIssuedCodeField = value;
            }
        }

        /// <remarks/>
        public string Endorsement {
            get {
                return this.endorsementField;
            }
            set {
                this.endorsementField = value;
            }
        }

        /// <remarks/>
        public string Restrictions {
            get {
                return this.restrictionsField;
            }
            set {
                this.restrictionsField = value;
            }
        }

        /// <remarks/>
        public string LicenseSuspensionStatusCode {
            get {
                return this.licenseSuspensionStatusCodeField;
            }
            set {
                this.licenseSuspensionStatusCodeField = value;
            }
        }

        /// <remarks/>
        public string LicenseSuspensionItemsAffected {
            get {
                return this.licenseSuspensionItemsAffectedField;
            }
            set {
                this.licenseSuspensionItemsAffectedField = value;
            }
        }

        /// <remarks/>
        public string LicenseSuspensionDate {
            get {
                return this.licenseSuspensionDateField;
            }
            set {
                this.licenseSuspensionDateField = value;
            }
        }

        /// <remarks/>
        public bool LicenseSuspensionIndicator {
            get {
                return this.licenseSuspensionIndicatorField;
            }
            set {
                this.licenseSuspensionIndicatorField = value;
            }
        }

        /// <remarks/>
        public string CommercialLicenseStatus {
            get {
                return this.commercialLicenseStatusField;
            }
            set {
                this.commercialLicenseStatusField = value;
            }
        }

        /// <remarks/>
        public string PublicBranerexTransportPermitStatus {
            get {
                return this.publicBranerexTransportPermitStatusField;
            }
            set {
                this.publicBranerexTransportPermitStatusField = value;
            }
        }

        /// <remarks/>
        public string CancellationStatus {
            get {
                return this.cancellationStatusField;
            }
            set {
                this.cancellationStatusField = value;
            }
        }

        /// <remarks/>
        public string CancellationDate {
            get {
                return this.cancellationDateField;
            }
            set {
                this.cancellationDateField = value;
            }
        }

        /// <remarks/>
        public bool DriverLicenseCancelledIndicator {
            get {
                return this.driverLicenseCancelledIndicatorField;
            }
            set {
                this.driverLicenseCancelledIndicatorField = value;
            }
        }

        /// <remarks/>
        public string CancellationState {
            get {
                return this.cancellationStateField;
            }
            set {
                this.cancellationStateField = value;
            }
        }

        /// <remarks/>
        public string OrganDonorCode {
            get {
                return this.organDonorCodeField;
            }
            set {
                this.organDonorCodeField = value;
            }
        }

        /// <remarks/>
        public string PendingActionWithdraw {
            get {
                return this.pendingActionWithdrawField;
            }
            set {
                this.pendingActionWithdrawField = value;
            }
        }

        /// <remarks/>
        public string DmvIDCard {
            get {
                return this.dmvIDCardField;
            }
            set {
                this.dmvIDCardField = value;
            }
        }

        /// <remarks/>
        public string OperatorFullName {
            get {
                return this.operatorFullNameField;
            }
            set {
                this.operatorFullNameField = value;
            }
        }

        /// <remarks/>
        public string OperatorDateOfBirth {
            get {
                return this.operatorDateOfBirthField;
            }
            set {
                this.operatorDateOfBirthField = value;
            }
        }

        /// <remarks/>
        public string OperatorSex {
            get {
                return this.operatorSexField;
            }
            set {
                this.operatorSexField = value;
            }
        }

        /// <remarks/>
        public string OperatorHeight {
            get {
                return this.operatorHeightField;
            }
            set {
                this.operatorHeightField = value;
            }
        }

        /// <remarks/>
        public string OperatorEyeColorCode {
            get {
                return this.operatorEyeColorCodeField;
            }
            set {
                this.operatorEyeColorCodeField = value;
            }
        }

        /// <remarks/>
        public AddressType DriverMailingAddress {
            get {
                return this.driverMailingAddressField;
            }
            set {
                this.driverMailingAddressField = value;
            }
        }

        /// <remarks/>
        public AddressType DriverResidenceAddress {
            get {
                return this.driverResidenceAddressField;
            }
            set {
                this.driverResidenceAddressField = value;
            }
        }

        /// <remarks/>
        public DmvDriverDetailsTypeMedical Medical {
            get {
                return this.medicalField;
            }
            set {
                this.medicalField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public partial class DmvDriverDetailsTypeMedical {
        private string selfCertificationField;
        private string certificationField;
        private string certificationExpirationDateField;
        private string federalVarianceField;
        private string skillPerformanceEvaluationField;

        /// <remarks/>
        public string SelfCertification {
            get {
                return this.selfCertificationField;
            }
            set {
                this.selfCertificationField = value;
            }
        }

        /// <remarks/>
        public string Certification {
            get {
                return this.certificationField;
            }
            set {
                this.certificationField = value;
            }
        }

        /// <remarks/>
        public string CertificationExpirationDate {
            get {
                return this.certificationExpirationDateField;
            }
            set {
                this.certificationExpirationDateField = value;
            }
        }

        /// <remarks/>
        public string FederalVariance {
            get {
                return this.federalVarianceField;
            }
            set {
                this.federalVarianceField = value;
            }
        }

        /// <remarks/>
        public string SkillPerformanceEvaluation {
            get {
                return this.skillPerformanceEvaluationField;
            }
            set {
                this.skillPerformanceEvaluationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class DMVResponseType : ComplexObjectType {
        private DmvDriverDetailsType[] driverDetailsField;
        private DmvRegistrationDetailsType[] registrationDetailsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverDetails")]
        public DmvDriverDetailsType[] DriverDetails {
            get {
                return this.driverDetailsField;
            }
            set {
                this.driverDetailsField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class RecentRegInquiry : ComplexObjectType {
        private RegistrationType registrationRecordField;
        private string operatorField;
        private string organizationORIIDField;
        private System.DateTime inquiryDateField;
        private string inquiryTimeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InquiryDate {
            get {
                return this.inquiryDateField;
            }
            set {
                this.inquiryDateField = value;
            }
        }

        /// <remarks/>
        public string InquiryTime {
            get {
                return this.inquiryTimeField;
            }
            set {
                this.inquiryTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class RecentPersonNameInquiry : ComplexObjectType {
        private PersonNameType personNameField;
        private string personBirthDateField;
        private string personSexCodeField;
        private string operatorField;
        private string organizationORIIDField;
        private System.DateTime inquiryDateField;
        private string inquiryTimeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InquiryDate {
            get {
                return this.inquiryDateField;
            }
            set {
                this.inquiryDateField = value;
            }
        }

        /// <remarks/>
        public string InquiryTime {
            get {
                return this.inquiryTimeField;
            }
            set {
                this.inquiryTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public partial class RecentInquiriesType : ComplexObjectType {
        private RecentPersonNameInquiry[] recentPersonNameInquiryField;
        private RecentRegInquiry[] recentRegInquiryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RecentPersonNameInquiry")]
        public RecentPersonNameInquiry[] RecentPersonNameInquiry {
            get {
                return this.recentPersonNameInquiryField;
            }
            set {
                this.recentPersonNameInquiryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RecentRegInquiry")]
        public RecentRegInquiry[] RecentRegInquiry {
            get {
                return this.recentRegInquiryField;
            }
            set {
                this.recentRegInquiryField = value;
            }
        }
    }
}
