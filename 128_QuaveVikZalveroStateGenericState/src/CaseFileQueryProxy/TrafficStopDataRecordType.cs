namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public partial class TrafficStopDataRecordType : ComplexObjectType {
        
        private string recordIdField;
        
        private string locationField;
        
        private string cityField;
        
        private System.DateTime interventionDateField;
        
        private string timeField;
        
        private string officerBadgeIdField;
        
        private string sourceORIField;
        
        private string driverRaceCodeField;
        
        private string driverEthnicityCodeField;
        
        private string ageField;
        
        private string driverGenderField;
        
        private string natureOfStopField;
        
        private string statuteField;
        
        private string citationForStopField;
        
        private string residentOfMunicipalityField;
        
        private string connecticutResidentField;
        
        private string enforcementMethodCodeField;
        
        private string resultOfStopCodeField;
        
        private string durationOfStopCodeField;
        
        private string searchAsAResultFromStopIndicatorField;
        
        private string vehicleTowedIndicatorField;
        
        private string driverArrestedIndicatorField;
        
        private string searchAuthorizationCodesField;
        
        private string contrabandOrEvidenceFoundField;
        
        public string RecordId {
            get {
                return this.recordIdField;
            }
            set {
                this.recordIdField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InterventionDate {
            get {
                return this.interventionDateField;
            }
            set {
                this.interventionDateField = value;
            }
        }
        
        public string Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        public string OfficerBadgeId {
            get {
                return this.officerBadgeIdField;
            }
            set {
                this.officerBadgeIdField = value;
            }
        }
        
        public string SourceORI {
            get {
                return this.sourceORIField;
            }
            set {
                this.sourceORIField = value;
            }
        }
        
        public string DriverRaceCode {
            get {
                return this.driverRaceCodeField;
            }
            set {
                this.driverRaceCodeField = value;
            }
        }
        
        public string DriverEthnicityCode {
            get {
                return this.driverEthnicityCodeField;
            }
            set {
                this.driverEthnicityCodeField = value;
            }
        }
        
        public string Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        public string DriverGender {
            get {
                return this.driverGenderField;
            }
            set {
                this.driverGenderField = value;
            }
        }
        
        public string NatureOfStop {
            get {
                return this.natureOfStopField;
            }
            set {
                this.natureOfStopField = value;
            }
        }
        
        public string Statute {
            get {
                return this.statuteField;
            }
            set {
                this.statuteField = value;
            }
        }
        
        public string CitationForStop {
            get {
                return this.citationForStopField;
            }
            set {
                this.citationForStopField = value;
            }
        }
        
        public string ResidentOfMunicipality {
            get {
                return this.residentOfMunicipalityField;
            }
            set {
                this.residentOfMunicipalityField = value;
            }
        }
        
        public string ConnecticutResident {
            get {
                return this.connecticutResidentField;
            }
            set {
                this.connecticutResidentField = value;
            }
        }
        
        public string EnforcementMethodCode {
            get {
                return this.enforcementMethodCodeField;
            }
            set {
                this.enforcementMethodCodeField = value;
            }
        }
        
        public string ResultOfStopCode {
            get {
                return this.resultOfStopCodeField;
            }
            set {
                this.resultOfStopCodeField = value;
            }
        }
        
        public string DurationOfStopCode {
            get {
                return this.durationOfStopCodeField;
            }
            set {
                this.durationOfStopCodeField = value;
            }
        }
        
        public string SearchAsAResultFromStopIndicator {
            get {
                return this.searchAsAResultFromStopIndicatorField;
            }
            set {
                this.searchAsAResultFromStopIndicatorField = value;
            }
        }
        
        public string VehicleTowedIndicator {
            get {
                return this.vehicleTowedIndicatorField;
            }
            set {
                this.vehicleTowedIndicatorField = value;
            }
        }
        
        public string DriverArrestedIndicator {
            get {
                return this.driverArrestedIndicatorField;
            }
            set {
                this.driverArrestedIndicatorField = value;
            }
        }
        
        public string SearchAuthorizationCodes {
            get {
                return this.searchAuthorizationCodesField;
            }
            set {
                this.searchAuthorizationCodesField = value;
            }
        }
        
        public string ContrabandOrEvidenceFound {
            get {
                return this.contrabandOrEvidenceFoundField;
            }
            set {
                this.contrabandOrEvidenceFoundField = value;
            }
        }
    }
}
