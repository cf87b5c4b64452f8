namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsuredPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisteredOffenderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JudicialOfficialType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseOfficialType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WitnessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnforcementOfficialType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubjectType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OccupantType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PersonType : SuperType {
        
        private PersonNameType personNameField;
        
        private PersonNameType[] personAlternateNameField;
        
        private ResidenceType[] residenceField;
        
        private ContactInformationType primaryContactInformationField;
        
        private EmploymentType employmentField;
        
        private TextType personDescriptionTextField;
        
        private System.DateTime[] personBirthDateField;
        
        private LocationType[] personBirthLocationField;
        
        private string[] personBirthPlaceCodeField;
        
        private System.DateTime[] personDeathDateField;
        
        private AgeMeasureType personAgeMeasureField;
        
        private RangeAgeMeasureType personAgeMeasureRangeField;
        
        private TextType personAgeDescriptionTextField;
        
        private DriverLicenseType[] driverLicenseField;
        
        private bool personRegisteredOffenderIndicatorField;
        
        private bool personRegisteredOffenderIndicatorFieldSpecified;
        
        private bool personConcealedFirearmPermitHolderIndicatorField;
        
        private bool personConcealedFirearmPermitHolderIndicatorFieldSpecified;
        
        private bool personFirearmPermitHolderIndicatorField;
        
        private bool personFirearmPermitHolderIndicatorFieldSpecified;
        
        private string personFirearmSalesDisqualifiedCodeField;
        
        private PersonAssignedIDDetailsType personAssignedIDDetailsField;
        
        private PersonPhysicalDetailsType personPhysicalDetailsField;
        
        private PersonSocialDetailsType personSocialDetailsField;
        
        private PersonBiometricDetailsType[] personBiometricDetailsField;
        
        private PersonMedicalDetailsType personMedicalDetailsField;
        
        private SubjectType[] personAccompliceWithSubjectField;
        
        private PersonType[] personAcquaintanceField;
        
        private OrganizationType[] personAffiliationOrganizationField;
        
        private PersonType[] personAliasField;
        
        private PersonType[] personChildField;
        
        private ContactInformationType[] personDayContactField;
        
        private PersonType[] personDomesticPartnerField;
        
        private ContactInformationType[] personEmergencyContactField;
        
        private ContactInformationType[] personEveningContactField;
        
        private OrganizationType[] personGangAffiliationField;
        
        private PersonType[] personGuardianField;
        
        private EmploymentType[] personEmploymentHistoryField;
        
        private ActivityType[] personModusOperandiField;
        
        private PersonType[] personNeighborField;
        
        private ContactInformationType[] personNightContactField;
        
        private PersonType[] personParentField;
        
        private PersonType[] personSpouseField;
        
        private ContactInformationType[] personUnspecifiedContactField;
        
        private ContactInformationType[] personWorkContactField;
        
        private LocationType[] personWorkLocationLocationField;
        
        private StructureType[] personWorkLocationStructureField;

        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
        public PersonNameType[] PersonAlternateName {
            get {
                return this.personAlternateNameField;
            }
            set {
                this.personAlternateNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Residence")]
        public ResidenceType[] Residence {
            get {
                return this.residenceField;
            }
            set {
                this.residenceField = value;
            }
        }

        public ContactInformationType PrimaryContactInformation {
            get {
                return this.primaryContactInformationField;
            }
            set {
                this.primaryContactInformationField = value;
            }
        }

        public EmploymentType Employment {
            get {
                return this.employmentField;
            }
            set {
                this.employmentField = value;
            }
        }

        public TextType PersonDescriptionText {
            get {
                return this.personDescriptionTextField;
            }
            set {
                this.personDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate", DataType="date")]
        public System.DateTime[] PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonBirthLocation")]
        public LocationType[] PersonBirthLocation {
            get {
                return this.personBirthLocationField;
            }
            set {
                this.personBirthLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonBirthPlaceCode")]
        public string[] PersonBirthPlaceCode {
            get {
                return this.personBirthPlaceCodeField;
            }
            set {
                this.personBirthPlaceCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonDeathDate", DataType="date")]
        public System.DateTime[] PersonDeathDate {
            get {
                return this.personDeathDateField;
            }
            set {
                this.personDeathDateField = value;
            }
        }

        public AgeMeasureType PersonAgeMeasure {
            get {
                return this.personAgeMeasureField;
            }
            set {
                this.personAgeMeasureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonAgeMeasure.Range")]
        public RangeAgeMeasureType PersonAgeMeasureRange {
            get {
                return this.personAgeMeasureRangeField;
            }
            set {
                this.personAgeMeasureRangeField = value;
            }
        }

        public TextType PersonAgeDescriptionText {
            get {
                return this.personAgeDescriptionTextField;
            }
            set {
                this.personAgeDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DriverLicense")]
        public DriverLicenseType[] DriverLicense {
            get {
                return this.driverLicenseField;
            }
            set {
                this.driverLicenseField = value;
            }
        }

        public bool PersonRegisteredOffenderIndicator {
            get {
                return this.personRegisteredOffenderIndicatorField;
            }
            set {
                this.personRegisteredOffenderIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonRegisteredOffenderIndicatorSpecified {
            get {
                return this.personRegisteredOffenderIndicatorFieldSpecified;
            }
            set {
                this.personRegisteredOffenderIndicatorFieldSpecified = value;
            }
        }

        public bool PersonConcealedFirearmPermitHolderIndicator {
            get {
                return this.personConcealedFirearmPermitHolderIndicatorField;
            }
            set {
                this.personConcealedFirearmPermitHolderIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonConcealedFirearmPermitHolderIndicatorSpecified {
            get {
                return this.personConcealedFirearmPermitHolderIndicatorFieldSpecified;
            }
            set {
                this.personConcealedFirearmPermitHolderIndicatorFieldSpecified = value;
            }
        }

        public bool PersonFirearmPermitHolderIndicator {
            get {
                return this.personFirearmPermitHolderIndicatorField;
            }
            set {
                this.personFirearmPermitHolderIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonFirearmPermitHolderIndicatorSpecified {
            get {
                return this.personFirearmPermitHolderIndicatorFieldSpecified;
            }
            set {
                this.personFirearmPermitHolderIndicatorFieldSpecified = value;
            }
        }

        public string PersonFirearmSalesDisqualifiedCode {
            get {
                return this.personFirearmSalesDisqualifiedCodeField;
            }
            set {
                this.personFirearmSalesDisqualifiedCodeField = value;
            }
        }

        public PersonAssignedIDDetailsType PersonAssignedIDDetails {
            get {
                return this.personAssignedIDDetailsField;
            }
            set {
                this.personAssignedIDDetailsField = value;
            }
        }

        public PersonPhysicalDetailsType PersonPhysicalDetails {
            get {
                return this.personPhysicalDetailsField;
            }
            set {
                this.personPhysicalDetailsField = value;
            }
        }

        public PersonSocialDetailsType PersonSocialDetails {
            get {
                return this.personSocialDetailsField;
            }
            set {
                this.personSocialDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonBiometricDetails")]
        public PersonBiometricDetailsType[] PersonBiometricDetails {
            get {
                return this.personBiometricDetailsField;
            }
            set {
                this.personBiometricDetailsField = value;
            }
        }

        public PersonMedicalDetailsType PersonMedicalDetails {
            get {
                return this.personMedicalDetailsField;
            }
            set {
                this.personMedicalDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonAccompliceWithSubject")]
        public SubjectType[] PersonAccompliceWithSubject {
            get {
                return this.personAccompliceWithSubjectField;
            }
            set {
                this.personAccompliceWithSubjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonAcquaintance")]
        public PersonType[] PersonAcquaintance {
            get {
                return this.personAcquaintanceField;
            }
            set {
                this.personAcquaintanceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonAffiliationOrganization")]
        public OrganizationType[] PersonAffiliationOrganization {
            get {
                return this.personAffiliationOrganizationField;
            }
            set {
                this.personAffiliationOrganizationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonAlias")]
        public PersonType[] PersonAlias {
            get {
                return this.personAliasField;
            }
            set {
                this.personAliasField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonChild")]
        public PersonType[] PersonChild {
            get {
                return this.personChildField;
            }
            set {
                this.personChildField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonDayContact")]
        public ContactInformationType[] PersonDayContact {
            get {
                return this.personDayContactField;
            }
            set {
                this.personDayContactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonDomesticPartner")]
        public PersonType[] PersonDomesticPartner {
            get {
                return this.personDomesticPartnerField;
            }
            set {
                this.personDomesticPartnerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonEmergencyContact")]
        public ContactInformationType[] PersonEmergencyContact {
            get {
                return this.personEmergencyContactField;
            }
            set {
                this.personEmergencyContactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonEveningContact")]
        public ContactInformationType[] PersonEveningContact {
            get {
                return this.personEveningContactField;
            }
            set {
                this.personEveningContactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonGangAffiliation")]
        public OrganizationType[] PersonGangAffiliation {
            get {
                return this.personGangAffiliationField;
            }
            set {
                this.personGangAffiliationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonGuardian")]
        public PersonType[] PersonGuardian {
            get {
                return this.personGuardianField;
            }
            set {
                this.personGuardianField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonEmploymentHistory")]
        public EmploymentType[] PersonEmploymentHistory {
            get {
                return this.personEmploymentHistoryField;
            }
            set {
                this.personEmploymentHistoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonModusOperandi")]
        public ActivityType[] PersonModusOperandi {
            get {
                return this.personModusOperandiField;
            }
            set {
                this.personModusOperandiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonNeighbor")]
        public PersonType[] PersonNeighbor {
            get {
                return this.personNeighborField;
            }
            set {
                this.personNeighborField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonNightContact")]
        public ContactInformationType[] PersonNightContact {
            get {
                return this.personNightContactField;
            }
            set {
                this.personNightContactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonParent")]
        public PersonType[] PersonParent {
            get {
                return this.personParentField;
            }
            set {
                this.personParentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonSpouse")]
        public PersonType[] PersonSpouse {
            get {
                return this.personSpouseField;
            }
            set {
                this.personSpouseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonUnspecifiedContact")]
        public ContactInformationType[] PersonUnspecifiedContact {
            get {
                return this.personUnspecifiedContactField;
            }
            set {
                this.personUnspecifiedContactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonWorkContact")]
        public ContactInformationType[] PersonWorkContact {
            get {
                return this.personWorkContactField;
            }
            set {
                this.personWorkContactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonWorkLocation.Location")]
        public LocationType[] PersonWorkLocationLocation {
            get {
                return this.personWorkLocationLocationField;
            }
            set {
                this.personWorkLocationLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonWorkLocation.Structure")]
        public StructureType[] PersonWorkLocationStructure {
            get {
                return this.personWorkLocationStructureField;
            }
            set {
                this.personWorkLocationStructureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PersonNameType : SuperType {
        
        private TextType personPrefixNameField;
        
        private PersonNameTextType personGivenNameField;
        
        private PersonNameTextType personMiddleNameField;
        
        private PersonNameTextType personSurNameField;
        
        private TextType personSuffixNameField;
        
        private PersonNameTextType personMaidenNameField;
        
        private PersonNameTextType personFullNameField;
        
        private TextType personNameInitialsTextField;
        
        private string personNameTypeCodeField;

        public TextType PersonPrefixName {
            get {
                return this.personPrefixNameField;
            }
            set {
                this.personPrefixNameField = value;
            }
        }

        public PersonNameTextType PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
            }
        }

        public PersonNameTextType PersonMiddleName {
            get {
                return this.personMiddleNameField;
            }
            set {
                this.personMiddleNameField = value;
            }
        }

        public PersonNameTextType PersonSurName {
            get {
                return this.personSurNameField;
            }
            set {
                this.personSurNameField = value;
            }
        }

        public TextType PersonSuffixName {
            get {
                return this.personSuffixNameField;
            }
            set {
                this.personSuffixNameField = value;
            }
        }

        public PersonNameTextType PersonMaidenName {
            get {
                return this.personMaidenNameField;
            }
            set {
                this.personMaidenNameField = value;
            }
        }

        public PersonNameTextType PersonFullName {
            get {
                return this.personFullNameField;
            }
            set {
                this.personFullNameField = value;
            }
        }

        public TextType PersonNameInitialsText {
            get {
                return this.personNameInitialsTextField;
            }
            set {
                this.personNameInitialsTextField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token")]
        public string personNameTypeCode {
            get {
                return this.personNameTypeCodeField;
            }
            set {
                this.personNameTypeCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResidenceType : LocationType {
        
        private TextType residenceTypeTextField;
        
        private TextType residenceDescriptionTextField;
        
        private System.DateTime residenceStartDateField;
        
        private bool residenceStartDateFieldSpecified;
        
        private System.DateTime residenceEndDateField;
        
        private bool residenceEndDateFieldSpecified;
        
        private TextType residenceOccupancyTypeTextField;

        public TextType ResidenceTypeText {
            get {
                return this.residenceTypeTextField;
            }
            set {
                this.residenceTypeTextField = value;
            }
        }

        public TextType ResidenceDescriptionText {
            get {
                return this.residenceDescriptionTextField;
            }
            set {
                this.residenceDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ResidenceStartDate {
            get {
                return this.residenceStartDateField;
            }
            set {
                this.residenceStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResidenceStartDateSpecified {
            get {
                return this.residenceStartDateFieldSpecified;
            }
            set {
                this.residenceStartDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ResidenceEndDate {
            get {
                return this.residenceEndDateField;
            }
            set {
                this.residenceEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResidenceEndDateSpecified {
            get {
                return this.residenceEndDateFieldSpecified;
            }
            set {
                this.residenceEndDateFieldSpecified = value;
            }
        }

        public TextType ResidenceOccupancyTypeText {
            get {
                return this.residenceOccupancyTypeTextField;
            }
            set {
                this.residenceOccupancyTypeTextField = value;
            }
        }
    }
}
