namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/ext/1.1")]
    public class DmvRegistrationDetailsType : ComplexObjectType {
        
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
