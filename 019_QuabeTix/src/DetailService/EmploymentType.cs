namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EmploymentType : SuperType {
        
        private TextType employmentEmployerNameField;
        
        private TextType employmentDepartmentNameField;
        
        private TextType employmentPositionNameField;
        
        private TextType employmentOccupationTextField;
        
        private string employmentOccupationCodeField;
        
        private TextType employmentOccupationTypeTextField;
        
        private string employmentOccupationTypeCodeField;
        
        private TextType[] employmentRankTextField;
        
        private IDType employmentPersonIDField;
        
        private StatusType employmentStatusField;
        
        private ContactInformationType[] employmentContactInformationField;
        
        private LocationType[] employmentLocationField;
        
        private System.DateTime employmentStartDateField;
        
        private bool employmentStartDateFieldSpecified;
        
        private System.DateTime employmentEndDateField;
        
        private bool employmentEndDateFieldSpecified;
        
        private TextType employmentEndReasonTextField;
        
        private TextType employmentShiftTextField;
        
        private MeasureType employmentEarningsRateField;
        
        private EnforcementUnitType employmentAssignedUnitEnforcementUnitField;
        
        private OrganizationType employmentAssignedUnitOrganizationField;
        
        private PersonType[] employmentEmployeeField;
        
        private PersonType employmentSupervisorField;
        
        private OrganizationType employmentEmployerOrganizationField;
        
        private PersonType[] employmentEmployerPersonField;

        public TextType EmploymentEmployerName {
            get {
                return this.employmentEmployerNameField;
            }
            set {
                this.employmentEmployerNameField = value;
            }
        }

        public TextType EmploymentDepartmentName {
            get {
                return this.employmentDepartmentNameField;
            }
            set {
                this.employmentDepartmentNameField = value;
            }
        }

        public TextType EmploymentPositionName {
            get {
                return this.employmentPositionNameField;
            }
            set {
                this.employmentPositionNameField = value;
            }
        }

        public TextType EmploymentOccupationText {
            get {
                return this.employmentOccupationTextField;
            }
            set {
                this.employmentOccupationTextField = value;
            }
        }

        public string EmploymentOccupationCode {
            get {
                return this.employmentOccupationCodeField;
            }
            set {
                this.employmentOccupationCodeField = value;
            }
        }

        public TextType EmploymentOccupationTypeText {
            get {
                return this.employmentOccupationTypeTextField;
            }
            set {
                this.employmentOccupationTypeTextField = value;
            }
        }

        public string EmploymentOccupationTypeCode {
            get {
                return this.employmentOccupationTypeCodeField;
            }
            set {
                this.employmentOccupationTypeCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EmploymentRankText")]
        public TextType[] EmploymentRankText {
            get {
                return this.employmentRankTextField;
            }
            set {
                this.employmentRankTextField = value;
            }
        }

        public IDType EmploymentPersonID {
            get {
                return this.employmentPersonIDField;
            }
            set {
                this.employmentPersonIDField = value;
            }
        }

        public StatusType EmploymentStatus {
            get {
                return this.employmentStatusField;
            }
            set {
                this.employmentStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EmploymentContactInformation")]
        public ContactInformationType[] EmploymentContactInformation {
            get {
                return this.employmentContactInformationField;
            }
            set {
                this.employmentContactInformationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EmploymentLocation")]
        public LocationType[] EmploymentLocation {
            get {
                return this.employmentLocationField;
            }
            set {
                this.employmentLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EmploymentStartDate {
            get {
                return this.employmentStartDateField;
            }
            set {
                this.employmentStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmploymentStartDateSpecified {
            get {
                return this.employmentStartDateFieldSpecified;
            }
            set {
                this.employmentStartDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EmploymentEndDate {
            get {
                return this.employmentEndDateField;
            }
            set {
                this.employmentEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmploymentEndDateSpecified {
            get {
                return this.employmentEndDateFieldSpecified;
            }
            set {
                this.employmentEndDateFieldSpecified = value;
            }
        }

        public TextType EmploymentEndReasonText {
            get {
                return this.employmentEndReasonTextField;
            }
            set {
                this.employmentEndReasonTextField = value;
            }
        }

        public TextType EmploymentShiftText {
            get {
                return this.employmentShiftTextField;
            }
            set {
                this.employmentShiftTextField = value;
            }
        }

        public MeasureType EmploymentEarningsRate {
            get {
                return this.employmentEarningsRateField;
            }
            set {
                this.employmentEarningsRateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EmploymentAssignedUnit.EnforcementUnit")]
        public EnforcementUnitType EmploymentAssignedUnitEnforcementUnit {
            get {
                return this.employmentAssignedUnitEnforcementUnitField;
            }
            set {
                this.employmentAssignedUnitEnforcementUnitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EmploymentAssignedUnit.Organization")]
        public OrganizationType EmploymentAssignedUnitOrganization {
            get {
                return this.employmentAssignedUnitOrganizationField;
            }
            set {
                this.employmentAssignedUnitOrganizationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EmploymentEmployee")]
        public PersonType[] EmploymentEmployee {
            get {
                return this.employmentEmployeeField;
            }
            set {
                this.employmentEmployeeField = value;
            }
        }

        public PersonType EmploymentSupervisor {
            get {
                return this.employmentSupervisorField;
            }
            set {
                this.employmentSupervisorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EmploymentEmployer.Organization")]
        public OrganizationType EmploymentEmployerOrganization {
            get {
                return this.employmentEmployerOrganizationField;
            }
            set {
                this.employmentEmployerOrganizationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EmploymentEmployer.Person")]
        public PersonType[] EmploymentEmployerPerson {
            get {
                return this.employmentEmployerPersonField;
            }
            set {
                this.employmentEmployerPersonField = value;
            }
        }
    }
}
