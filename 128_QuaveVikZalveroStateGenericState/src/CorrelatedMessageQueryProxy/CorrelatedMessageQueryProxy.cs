namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class DentalRecordDeleteRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string caseTrackingIDField;
        
        private string nCICRecordNumberField;
        
        private string fileNumberField;
        
        private string caseAgencyORIIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string CaseAgencyORIID {
            get {
                return this.caseAgencyORIIDField;
            }
            set {
                this.caseAgencyORIIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class DentalRecordModifyRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string caseTrackingIDField;
        
        private string nCICRecordNumberField;
        
        private string fileNumberField;
        
        private string caseAgencyORIIDField;
        
        private PersonDentalType subjectDentalRecordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string CaseAgencyORIID {
            get {
                return this.caseAgencyORIIDField;
            }
            set {
                this.caseAgencyORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public PersonDentalType SubjectDentalRecord {
            get {
                return this.subjectDentalRecordField;
            }
            set {
                this.subjectDentalRecordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class DentalRecordEntryRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string caseTrackingIDField;
        
        private string nCICRecordNumberField;
        
        private string fileNumberField;
        
        private string caseAgencyORIIDField;
        
        private PersonDentalType subjectDentalRecordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string CaseAgencyORIID {
            get {
                return this.caseAgencyORIIDField;
            }
            set {
                this.caseAgencyORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public PersonDentalType SubjectDentalRecord {
            get {
                return this.subjectDentalRecordField;
            }
            set {
                this.subjectDentalRecordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class DeleteImagesOnFileRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string nCICRecordNumberField;
        
        private string organizationORIIDField;
        
        private string[] imageIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ImageID", Namespace="https://records.agency.example/svc/ext/1.1")]
        public string[] ImageID {
            get {
                return this.imageIDField;
            }
            set {
                this.imageIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class SaveImagesToFileRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string nCICRecordNumberField;
        
        private string organizationORIIDField;
        
        private ImageType[] imageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Image", Namespace="https://records.agency.example/svc/ext/1.1")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class GetImagesOnFileResponseType : ComplexObjectType {
        
        private string messageNumberField;
        
        private ImageType[] imageField;
        
        private string infoMessagesField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Image", Namespace="https://records.agency.example/svc/ext/1.1")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string InfoMessages {
            get {
                return this.infoMessagesField;
            }
            set {
                this.infoMessagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class GetImagesOnFileRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class SupplementalDataDeleteRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string recordClassField;
        
        private string nCICRecordNumberField;
        
        private string fileNumberField;
        
        private string caseTrackingIDField;
        
        private string organizationORIIDField;
        
        private SupplementalPersonType supplementalPersonField;
        
        private SupplementalPersonType supplementalProtecteeField;
        
        private VehicleType supplementalVehicleField;
        
        private VesselType supplementalBoatField;
        
        private string victimAgeField;
        
        private string victimSexCodeField;
        
        private string victimRelationshipCodeField;
        
        private string subjectSPBINumberField;
        
        private string registeredOffenderStatusCodeField;
        
        private string miscCaseInfoTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public SupplementalPersonType SupplementalPerson {
            get {
                return this.supplementalPersonField;
            }
            set {
                this.supplementalPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public SupplementalPersonType SupplementalProtectee {
            get {
                return this.supplementalProtecteeField;
            }
            set {
                this.supplementalProtecteeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public VehicleType SupplementalVehicle {
            get {
                return this.supplementalVehicleField;
            }
            set {
                this.supplementalVehicleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public VesselType SupplementalBoat {
            get {
                return this.supplementalBoatField;
            }
            set {
                this.supplementalBoatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string VictimAge {
            get {
                return this.victimAgeField;
            }
            set {
                this.victimAgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string VictimSexCode {
            get {
                return this.victimSexCodeField;
            }
            set {
                this.victimSexCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string VictimRelationshipCode {
            get {
                return this.victimRelationshipCodeField;
            }
            set {
                this.victimRelationshipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string SubjectSPBINumber {
            get {
                return this.subjectSPBINumberField;
            }
            set {
                this.subjectSPBINumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string RegisteredOffenderStatusCode {
            get {
                return this.registeredOffenderStatusCodeField;
            }
            set {
                this.registeredOffenderStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MiscCaseInfoText {
            get {
                return this.miscCaseInfoTextField;
            }
            set {
                this.miscCaseInfoTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class SupplementalPersonType : ComplexObjectType {
        
        private PersonNameType personAlternateNameField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personHispanicIndicatorField;
        
        private string personBirthDateField;
        
        private string personCitizenshipCodeField;
        
        private string personSSNIDField;
        
        private string physicalMarkingsCodeField;
        
        private PersonDriverLicenseType personDriverLicenseField;
        
        private ContactMeansType contactMeansField;
        
        private string personCautionInformationCodeField;
        
        private PersonMiscNumberType personMiscNumberRecordField;
        
        private PersonProfessionalLicenseType personProfessionalLicenseField;
        
        private string employmentEmployerNameField;
        
        private string employmentOccupationTextField;
        
        private string schoolNameField;
        
        private string[] protectionOrderConditionCodeField;
        
        private string[] protectionOrderConditionTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public PersonNameType PersonAlternateName {
            get {
                return this.personAlternateNameField;
            }
            set {
                this.personAlternateNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string PersonHispanicIndicator {
            get {
                return this.personHispanicIndicatorField;
            }
            set {
                this.personHispanicIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string PersonCitizenshipCode {
            get {
                return this.personCitizenshipCodeField;
            }
            set {
                this.personCitizenshipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string PhysicalMarkingsCode {
            get {
                return this.physicalMarkingsCodeField;
            }
            set {
                this.physicalMarkingsCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ContactMeansType ContactMeans {
            get {
                return this.contactMeansField;
            }
            set {
                this.contactMeansField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string PersonCautionInformationCode {
            get {
                return this.personCautionInformationCodeField;
            }
            set {
                this.personCautionInformationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public PersonMiscNumberType PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public PersonProfessionalLicenseType PersonProfessionalLicense {
            get {
                return this.personProfessionalLicenseField;
            }
            set {
                this.personProfessionalLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string EmploymentEmployerName {
            get {
                return this.employmentEmployerNameField;
            }
            set {
                this.employmentEmployerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string EmploymentOccupationText {
            get {
                return this.employmentOccupationTextField;
            }
            set {
                this.employmentOccupationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string SchoolName {
            get {
                return this.schoolNameField;
            }
            set {
                this.schoolNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode", Namespace="https://records.agency.example/svc/ext/1.1")]
        public string[] ProtectionOrderConditionCode {
            get {
                return this.protectionOrderConditionCodeField;
            }
            set {
                this.protectionOrderConditionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText", Namespace="https://records.agency.example/svc/ext/1.1")]
        public string[] ProtectionOrderConditionText {
            get {
                return this.protectionOrderConditionTextField;
            }
            set {
                this.protectionOrderConditionTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/svc/common/1.1")]
    public partial class SupplementalDataEntryRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageNumberField;
        
        private string nCICRecordNumberField;
        
        private string recordClassField;
        
        private string fileNumberField;
        
        private string caseTrackingIDField;
        
        private string organizationORIIDField;
        
        private SupplementalPersonType supplementalPersonField;
        
        private PersonType1 supplementalProtecteeField;
        
        private VehicleType supplementalVehicleField;
        
        private VesselType supplementalBoatField;
        
        private string victimAgeField;
        
        private string victimSexCodeField;
        
        private string victimRelationshipCodeField;
        
        private string subjectSPBINumberField;
        
        private string registeredOffenderStatusCodeField;
        
        private string miscCaseInfoTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string NCICRecordNumber {
            get {
                return this.nCICRecordNumberField;
            }
            set {
                this.nCICRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public SupplementalPersonType SupplementalPerson {
            get {
                return this.supplementalPersonField;
            }
            set {
                this.supplementalPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PersonType1 SupplementalProtectee {
            get {
                return this.supplementalProtecteeField;
            }
            set {
                this.supplementalProtecteeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public VehicleType SupplementalVehicle {
            get {
                return this.supplementalVehicleField;
            }
            set {
                this.supplementalVehicleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public VesselType SupplementalBoat {
            get {
                return this.supplementalBoatField;
            }
            set {
                this.supplementalBoatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string VictimAge {
            get {
                return this.victimAgeField;
            }
            set {
                this.victimAgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string VictimSexCode {
            get {
                return this.victimSexCodeField;
            }
            set {
                this.victimSexCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string VictimRelationshipCode {
            get {
                return this.victimRelationshipCodeField;
            }
            set {
                this.victimRelationshipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string SubjectSPBINumber {
            get {
                return this.subjectSPBINumberField;
            }
            set {
                this.subjectSPBINumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string RegisteredOffenderStatusCode {
            get {
                return this.registeredOffenderStatusCodeField;
            }
            set {
                this.registeredOffenderStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://records.agency.example/svc/ext/1.1")]
        public string MiscCaseInfoText {
            get {
                return this.miscCaseInfoTextField;
            }
            set {
                this.miscCaseInfoTextField = value;
            }
        }
    }
}
