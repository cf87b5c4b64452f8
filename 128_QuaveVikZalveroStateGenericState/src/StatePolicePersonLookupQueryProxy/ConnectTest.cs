namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
    public class VehicleBoatPartType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string propertyOwnerAppliedNumberField;
        
        private string partCategoryCodeField;
        
        private string partCategoryTextField;
        
        private string partBrandNameField;
        
        private string partBrandCodeField;
        
        private string engineDisplacementField;
        
        private string engineDisplacementUnitCodeField;
        
        private string engineDisplacementUnitTextField;
        
        private string modelYearField;

        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }

        public string PropertyOwnerAppliedNumber {
            get {
                return this.propertyOwnerAppliedNumberField;
            }
            set {
                this.propertyOwnerAppliedNumberField = value;
            }
        }

        public string PartCategoryCode {
            get {
                return this.partCategoryCodeField;
            }
            set {
                this.partCategoryCodeField = value;
            }
        }

        public string PartCategoryText {
            get {
                return this.partCategoryTextField;
            }
            set {
                this.partCategoryTextField = value;
            }
        }

        public string PartBrandName {
            get {
                return this.partBrandNameField;
            }
            set {
                this.partBrandNameField = value;
            }
        }

        public string PartBrandCode {
            get {
                return this.partBrandCodeField;
            }
            set {
                this.partBrandCodeField = value;
            }
        }

        public string EngineDisplacement {
            get {
                return this.engineDisplacementField;
            }
            set {
                this.engineDisplacementField = value;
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

        public string EngineDisplacementUnitText {
            get {
                return this.engineDisplacementUnitTextField;
            }
            set {
                this.engineDisplacementUnitTextField = value;
            }
        }

        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
    public class CoastGaurdRecord : ComplexObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
    public class DmvRegistrationDetailsType : ComplexObjectType {
        
        private string registrationStatusField;
        
        private bool registrationStatusIndicatorField;
        
        private string lastTransactionField;
        
        private string dmvClassCodeField;
        
        private string dmvIssuedTitleIndicatorField;
        
        private string taxTownCodeField;
        
        private PersonType1 primaryOwnerField;
        
        private PersonType1 secondaryOwnerField;
        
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

        public PersonType1 PrimaryOwner {
            get {
                return this.primaryOwnerField;
            }
            set {
                this.primaryOwnerField = value;
            }
        }

        public PersonType1 SecondaryOwner {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
    public class DmvDriverDetailsType : ComplexObjectType {
        
        private string imageTokenField;
        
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
        
        private PersonNameType operatorNameField;
        
        private string operatorDateOfBirthField;
        
        private string operatorSexField;
        
        private string operatorHeightField;
        
        private string operatorEyeColorCodeField;
        
        private AddressType driverMailingAddressField;
        
        private AddressType driverResidenceAddressField;
        
        private DmvDriverDetailsTypeMedical medicalField;

        public string ImageToken {
            get {
                return this.imageTokenField;
            }
            set {
                this.imageTokenField = value;
            }
        }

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

        public PersonNameType OperatorName {
            get {
                return this.operatorNameField;
            }
            set {
                this.operatorNameField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://collect.justice.example/sp/ext/1.1")]
    public class DmvDriverDetailsTypeMedical {
        
        private string selfCertificationField;
        
        private string certificationField;
        
        private string certificationExpirationDateField;
        
        private string federalVarianceField;
        
        private string skillPerformanceEvaluationField;

        public string SelfCertification {
            get {
                return this.selfCertificationField;
            }
            set {
                this.selfCertificationField = value;
            }
        }

        public string Certification {
            get {
                return this.certificationField;
            }
            set {
                this.certificationField = value;
            }
        }

        public string CertificationExpirationDate {
            get {
                return this.certificationExpirationDateField;
            }
            set {
                this.certificationExpirationDateField = value;
            }
        }

        public string FederalVariance {
            get {
                return this.federalVarianceField;
            }
            set {
                this.federalVarianceField = value;
            }
        }

        public string SkillPerformanceEvaluation {
            get {
                return this.skillPerformanceEvaluationField;
            }
            set {
                this.skillPerformanceEvaluationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    public class AliasResponseType : ComplexObjectType {
        
        private AliasRecordType aliasRecordField;
        
        private CaveatTextType[] caveatsField;
        
        private ErrorInfoSectionType errorInfoSectionField;

        public AliasRecordType AliasRecord {
            get {
                return this.aliasRecordField;
            }
            set {
                this.aliasRecordField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Caveats")]
        public CaveatTextType[] Caveats {
            get {
                return this.caveatsField;
            }
            set {
                this.caveatsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    public class AliasRecordType : ComplexObjectType {
        
        private PersonType personField;
        
        private string subjectSPBINumberField;
        
        private string felonyIndicatorField;
        
        private string personFBIIDField;
        
        private string inmateNumberField;
        
        private string iIIStatusField;
        
        private string iIIDateField;
        
        private string alienRegistrationNumberField;
        
        private PersonNameType[] personAlternateNameField;
        
        private string[] personBirthDateField;
        
        private DocketType[] docketField;

        public PersonType Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string SubjectSPBINumber {
            get {
                return this.subjectSPBINumberField;
            }
            set {
                this.subjectSPBINumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string InmateNumber {
            get {
                return this.inmateNumberField;
            }
            set {
                this.inmateNumberField = value;
            }
        }

        public string IIIStatus {
            get {
                return this.iIIStatusField;
            }
            set {
                this.iIIStatusField = value;
            }
        }

        public string IIIDate {
            get {
                return this.iIIDateField;
            }
            set {
                this.iIIDateField = value;
            }
        }

        public string AlienRegistrationNumber {
            get {
                return this.alienRegistrationNumberField;
            }
            set {
                this.alienRegistrationNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName", Namespace="https://collect.justice.example/sp/ext/1.1")]
        public PersonNameType[] PersonAlternateName {
            get {
                return this.personAlternateNameField;
            }
            set {
                this.personAlternateNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate", Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string[] PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Docket")]
        public DocketType[] Docket {
            get {
                return this.docketField;
            }
            set {
                this.docketField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    public class PersonType : ComplexObjectType {
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personHeightMeasureField;
        
        private string personWeightMeasureField;
        
        private string personHairColorCodeField;
        
        private string personEyeColorCodeField;
        
        private string fingerprintClassificationCodeField;
        
        private string personPlaceOfBirthField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonHeightMeasure {
            get {
                return this.personHeightMeasureField;
            }
            set {
                this.personHeightMeasureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonWeightMeasure {
            get {
                return this.personWeightMeasureField;
            }
            set {
                this.personWeightMeasureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonHairColorCode {
            get {
                return this.personHairColorCodeField;
            }
            set {
                this.personHairColorCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonEyeColorCode {
            get {
                return this.personEyeColorCodeField;
            }
            set {
                this.personEyeColorCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string FingerprintClassificationCode {
            get {
                return this.fingerprintClassificationCodeField;
            }
            set {
                this.fingerprintClassificationCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonPlaceOfBirth {
            get {
                return this.personPlaceOfBirthField;
            }
            set {
                this.personPlaceOfBirthField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    public class AliasRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private RapHitRecordType rapHitRecordField;
        
        private PersonNameType requesterField;
        
        private string operatorField;
        
        private string caseTrackingIDField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }

        public RapHitRecordType RapHitRecord {
            get {
                return this.rapHitRecordField;
            }
            set {
                this.rapHitRecordField = value;
            }
        }

        public PersonNameType Requester {
            get {
                return this.requesterField;
            }
            set {
                this.requesterField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    public class RapHitRecordType : HitRecordType {
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string subjectSPBINumberField;
        
        private string personFBIIDField;
        
        private string statusField;
        
        private string felonyIndicatorField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string SubjectSPBINumber {
            get {
                return this.subjectSPBINumberField;
            }
            set {
                this.subjectSPBINumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }

        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuspenseHitRecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RapHitRecordType))]
    public class HitRecordType : ComplexObjectType {
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string matchPercentageField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string MatchPercentage {
            get {
                return this.matchPercentageField;
            }
            set {
                this.matchPercentageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    public class SuspenseHitRecordType : HitRecordType {
        
        private string dateOfArrestField;
        
        private string docketIDField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string DateOfArrest {
            get {
                return this.dateOfArrestField;
            }
            set {
                this.dateOfArrestField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public string DocketID {
            get {
                return this.docketIDField;
            }
            set {
                this.docketIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    public class SuspenseHitListType : ComplexObjectType {
        
        private SuspenseHitRecordType[] suspenseHitRecordField;
        
        private CaveatTextType[] caveatsField;
        
        private ErrorInfoSectionType errorInfoSectionField;

        [System.Xml.Serialization.XmlElementAttribute("SuspenseHitRecord")]
        public SuspenseHitRecordType[] SuspenseHitRecord {
            get {
                return this.suspenseHitRecordField;
            }
            set {
                this.suspenseHitRecordField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Caveats")]
        public CaveatTextType[] Caveats {
            get {
                return this.caveatsField;
            }
            set {
                this.caveatsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.justice.example/sp/cjis/1.1")]
    public class RapSheetResponseType : ComplexObjectType {
        
        private RapSheetType rapSheetField;
        
        private ErrorInfoSectionType errorInfoSectionField;

        public RapSheetType RapSheet {
            get {
                return this.rapSheetField;
            }
            set {
                this.rapSheetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.justice.example/sp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
}
