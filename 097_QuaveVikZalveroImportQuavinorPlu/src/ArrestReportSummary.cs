namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miamiarrest.ws.ts")]
    public class ArrestReportSummary : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string arrestDateField;
        
        private string arrestLocationField;
        
        private string arrestTimeField;
        
        private string braceletNumberField;
        
        private string courtCaseNumberField;
        
        private string defendantBirthDateField;
        
        private string defendantDriversLicenseNumberField;
        
        private string defendantDriversLicenseStateField;
        
        private string defendantEthnicityField;
        
        private string defendantFirstNameField;
        
        private string defendantGenderField;
        
        private string defendantLastNameField;
        
        private string defendantMiddleNameField;
        
        private string defendantNameSuffixField;
        
        private string defendantRaceField;
        
        private string defendantStudentIdNumberField;
        
        private string firstChargeField;
        
        private string flagField;
        
        private string jacNumberField;
        
        private string jailNumberField;
        
        private string policeCaseNumberField;
        
        private string reportIdField;
        
        private bool? felonyField;
        
        private bool? misdemeanorField;
        
        private bool? trafficField;
        
        private bool? juvenileField;
        
        private bool? domesticViolenceField;
        
        private bool? mobileOpersationsVictimEmergencyServicesField;
        
        private bool? civilIntrfractionField;
        
        private bool? fugitiveWarrantField;
        
        private bool? inCustodyField;
        
        private bool? atLargeField;
        
        private bool? inStateWarrantField;
        
        private bool? outOfStateWarrantField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string arrestDate {
            get {
                return this.arrestDateField;
            }
            set {
                this.arrestDateField = value;
                this.RaisePropertyChanged("arrestDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string arrestLocation {
            get {
                return this.arrestLocationField;
            }
            set {
                this.arrestLocationField = value;
                this.RaisePropertyChanged("arrestLocation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string arrestTime {
            get {
                return this.arrestTimeField;
            }
            set {
                this.arrestTimeField = value;
                this.RaisePropertyChanged("arrestTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string braceletNumber {
            get {
                return this.braceletNumberField;
            }
            set {
                this.braceletNumberField = value;
                this.RaisePropertyChanged("braceletNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string courtCaseNumber {
            get {
                return this.courtCaseNumberField;
            }
            set {
                this.courtCaseNumberField = value;
                this.RaisePropertyChanged("courtCaseNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantBirthDate {
            get {
                return this.defendantBirthDateField;
            }
            set {
                this.defendantBirthDateField = value;
                this.RaisePropertyChanged("defendantBirthDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantDriversLicenseNumber {
            get {
                return this.defendantDriversLicenseNumberField;
            }
            set {
                this.defendantDriversLicenseNumberField = value;
                this.RaisePropertyChanged("defendantDriversLicenseNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantDriversLicenseState {
            get {
                return this.defendantDriversLicenseStateField;
            }
            set {
                this.defendantDriversLicenseStateField = value;
                this.RaisePropertyChanged("defendantDriversLicenseState");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantEthnicity {
            get {
                return this.defendantEthnicityField;
            }
            set {
                this.defendantEthnicityField = value;
                this.RaisePropertyChanged("defendantEthnicity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantFirstName {
            get {
                return this.defendantFirstNameField;
            }
            set {
                this.defendantFirstNameField = value;
                this.RaisePropertyChanged("defendantFirstName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantGender {
            get {
                return this.defendantGenderField;
            }
            set {
                this.defendantGenderField = value;
                this.RaisePropertyChanged("defendantGender");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantLastName {
            get {
                return this.defendantLastNameField;
            }
            set {
                this.defendantLastNameField = value;
                this.RaisePropertyChanged("defendantLastName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantMiddleName {
            get {
                return this.defendantMiddleNameField;
            }
            set {
                this.defendantMiddleNameField = value;
                this.RaisePropertyChanged("defendantMiddleName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantNameSuffix {
            get {
                return this.defendantNameSuffixField;
            }
            set {
                this.defendantNameSuffixField = value;
                this.RaisePropertyChanged("defendantNameSuffix");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantRace {
            get {
                return this.defendantRaceField;
            }
            set {
                this.defendantRaceField = value;
                this.RaisePropertyChanged("defendantRace");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defendantStudentIdNumber {
            get {
                return this.defendantStudentIdNumberField;
            }
            set {
                this.defendantStudentIdNumberField = value;
                this.RaisePropertyChanged("defendantStudentIdNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string firstCharge {
            get {
                return this.firstChargeField;
            }
            set {
                this.firstChargeField = value;
                this.RaisePropertyChanged("firstCharge");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
                this.RaisePropertyChanged("flag");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string jacNumber {
            get {
                return this.jacNumberField;
            }
            set {
                this.jacNumberField = value;
                this.RaisePropertyChanged("jacNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string jailNumber {
            get {
                return this.jailNumberField;
            }
            set {
                this.jailNumberField = value;
                this.RaisePropertyChanged("jailNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string policeCaseNumber {
            get {
                return this.policeCaseNumberField;
            }
            set {
                this.policeCaseNumberField = value;
                this.RaisePropertyChanged("policeCaseNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
                this.RaisePropertyChanged("reportId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? felony {
            get {
                return this.felonyField;
            }
            set {
                this.felonyField = value;
                this.RaisePropertyChanged("felony");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? misdemeanor {
            get {
                return this.misdemeanorField;
            }
            set {
                this.misdemeanorField = value;
                this.RaisePropertyChanged("misdemeanor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? traffic {
            get {
                return this.trafficField;
            }
            set {
                this.trafficField = value;
                this.RaisePropertyChanged("traffic");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? juvenile {
            get {
                return this.juvenileField;
            }
            set {
                this.juvenileField = value;
                this.RaisePropertyChanged("juvenile");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? domesticViolence {
            get {
                return this.domesticViolenceField;
            }
            set {
                this.domesticViolenceField = value;
                this.RaisePropertyChanged("domesticViolence");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? mobileOpersationsVictimEmergencyServices {
            get {
                return this.mobileOpersationsVictimEmergencyServicesField;
            }
            set {
                this.mobileOpersationsVictimEmergencyServicesField = value;
                this.RaisePropertyChanged("mobileOpersationsVictimEmergencyServices");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? civilIntrfraction {
            get {
                return this.civilIntrfractionField;
            }
            set {
                this.civilIntrfractionField = value;
                this.RaisePropertyChanged("civilIntrfraction");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? fugitiveWarrant {
            get {
                return this.fugitiveWarrantField;
            }
            set {
                this.fugitiveWarrantField = value;
                this.RaisePropertyChanged("fugitiveWarrant");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? inCustody {
            get {
                return this.inCustodyField;
            }
            set {
                this.inCustodyField = value;
                this.RaisePropertyChanged("inCustody");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? atLarge {
            get {
                return this.atLargeField;
            }
            set {
                this.atLargeField = value;
                this.RaisePropertyChanged("atLarge");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? inStateWarrant {
            get {
                return this.inStateWarrantField;
            }
            set {
                this.inStateWarrantField = value;
                this.RaisePropertyChanged("inStateWarrant");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? outOfStateWarrant {
            get {
                return this.outOfStateWarrantField;
            }
            set {
                this.outOfStateWarrantField = value;
                this.RaisePropertyChanged("outOfStateWarrant");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
