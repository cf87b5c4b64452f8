namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/ext/1.1")]
    public class DmvDriverDetailsType : ComplexObjectType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://query.example/svc/ext/1.1")]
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
}
