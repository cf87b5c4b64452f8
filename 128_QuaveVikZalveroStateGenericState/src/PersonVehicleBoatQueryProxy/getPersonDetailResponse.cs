namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class TattoDescriptionType : ComplexObjectType {
        
        private string tattoDescriptionCodeField;
        
        private string tattoDescriptionTextField;
        
        public string TattoDescriptionCode {
            get {
                return this.tattoDescriptionCodeField;
            }
            set {
                this.tattoDescriptionCodeField = value;
            }
        }
        
        public string TattoDescriptionText {
            get {
                return this.tattoDescriptionTextField;
            }
            set {
                this.tattoDescriptionTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SubjectType", Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public class SubjectType1 : ComplexObjectType {
        
        private string personCautionInformationCodeField;
        
        private string cautionIndicatorField;
        
        private string inmateNumberField;
        
        private string subjectSPBINumberField;
        
        private string personFBIIDField;
        
        private ReferenceType roleOfPersonField;
        
        private string dNAImageIndicatorField;
        
        private string armedIndicatorField;
        
        private string biometricRepositoryOrganizationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonCautionInformationCode {
            get {
                return this.personCautionInformationCodeField;
            }
            set {
                this.personCautionInformationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CautionIndicator {
            get {
                return this.cautionIndicatorField;
            }
            set {
                this.cautionIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string InmateNumber {
            get {
                return this.inmateNumberField;
            }
            set {
                this.inmateNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SubjectSPBINumber {
            get {
                return this.subjectSPBINumberField;
            }
            set {
                this.subjectSPBINumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ReferenceType RoleOfPerson {
            get {
                return this.roleOfPersonField;
            }
            set {
                this.roleOfPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DNAImageIndicator {
            get {
                return this.dNAImageIndicatorField;
            }
            set {
                this.dNAImageIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ArmedIndicator {
            get {
                return this.armedIndicatorField;
            }
            set {
                this.armedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string BiometricRepositoryOrganization {
            get {
                return this.biometricRepositoryOrganizationField;
            }
            set {
                this.biometricRepositoryOrganizationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PersonType", Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public class PersonType1 : ComplexObjectType {
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personHispanicIndicatorField;
        
        private string personPlaceOfBirthField;
        
        private string personCitizenshipCodeField;
        
        private PersonMiscNumberType personMiscNumberRecordField;
        
        private string personHeightMeasureField;
        
        private string personWeightMeasureField;
        
        private string personHairColorCodeField;
        
        private string personEyeColorCodeField;
        
        private string personSkinColorCodeField;
        
        private string fingerprintClassificationCodeField;
        
        private string personSSNIDField;
        
        private string physicalMarkingsCodeField;
        
        private PersonDriverLicenseType personDriverLicenseField;
        
        private ContactMeansType[] contactMeansField;
        
        private string personBloodTypeCodeField;
        
        private string personCircumcisionIndicatorField;
        
        private string personFootPrintAvailableIndicatorField;
        
        private string personXRayImageAvailableIndicatorField;
        
        private string personEyewearDescriptionTextField;
        
        private string personVisionPrescriptionTextField;
        
        private string personJewelryTypeTextField;
        
        private string personJewelryDescriptionTextField;
        
        private ImageType[] imageField;
        
        private string firearmsPermitField;
        
        private string relationshipTypeField;
        
        private string[] protectionOrderConditionCodeField;
        
        private string[] protectionOrderConditionTextField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonHispanicIndicator {
            get {
                return this.personHispanicIndicatorField;
            }
            set {
                this.personHispanicIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonPlaceOfBirth {
            get {
                return this.personPlaceOfBirthField;
            }
            set {
                this.personPlaceOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonCitizenshipCode {
            get {
                return this.personCitizenshipCodeField;
            }
            set {
                this.personCitizenshipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonMiscNumberType PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonHeightMeasure {
            get {
                return this.personHeightMeasureField;
            }
            set {
                this.personHeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonWeightMeasure {
            get {
                return this.personWeightMeasureField;
            }
            set {
                this.personWeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonHairColorCode {
            get {
                return this.personHairColorCodeField;
            }
            set {
                this.personHairColorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonEyeColorCode {
            get {
                return this.personEyeColorCodeField;
            }
            set {
                this.personEyeColorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSkinColorCode {
            get {
                return this.personSkinColorCodeField;
            }
            set {
                this.personSkinColorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FingerprintClassificationCode {
            get {
                return this.fingerprintClassificationCodeField;
            }
            set {
                this.fingerprintClassificationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PhysicalMarkingsCode {
            get {
                return this.physicalMarkingsCodeField;
            }
            set {
                this.physicalMarkingsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ContactMeans", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ContactMeansType[] ContactMeans {
            get {
                return this.contactMeansField;
            }
            set {
                this.contactMeansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonBloodTypeCode {
            get {
                return this.personBloodTypeCodeField;
            }
            set {
                this.personBloodTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonCircumcisionIndicator {
            get {
                return this.personCircumcisionIndicatorField;
            }
            set {
                this.personCircumcisionIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonFootPrintAvailableIndicator {
            get {
                return this.personFootPrintAvailableIndicatorField;
            }
            set {
                this.personFootPrintAvailableIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonXRayImageAvailableIndicator {
            get {
                return this.personXRayImageAvailableIndicatorField;
            }
            set {
                this.personXRayImageAvailableIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonEyewearDescriptionText {
            get {
                return this.personEyewearDescriptionTextField;
            }
            set {
                this.personEyewearDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonVisionPrescriptionText {
            get {
                return this.personVisionPrescriptionTextField;
            }
            set {
                this.personVisionPrescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonJewelryTypeText {
            get {
                return this.personJewelryTypeTextField;
            }
            set {
                this.personJewelryTypeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonJewelryDescriptionText {
            get {
                return this.personJewelryDescriptionTextField;
            }
            set {
                this.personJewelryDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Image", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ImageType[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FirearmsPermit {
            get {
                return this.firearmsPermitField;
            }
            set {
                this.firearmsPermitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RelationshipType {
            get {
                return this.relationshipTypeField;
            }
            set {
                this.relationshipTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string[] ProtectionOrderConditionCode {
            get {
                return this.protectionOrderConditionCodeField;
            }
            set {
                this.protectionOrderConditionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string[] ProtectionOrderConditionText {
            get {
                return this.protectionOrderConditionTextField;
            }
            set {
                this.protectionOrderConditionTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public class ProtectiveOrderEntryRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private ProtectiveOrderRecordType protectiveOrderRecordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        public ProtectiveOrderRecordType ProtectiveOrderRecord {
            get {
                return this.protectiveOrderRecordField;
            }
            set {
                this.protectiveOrderRecordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class FileOperationResponseType : ComplexObjectType {
        
        private AcknowledgeType[] acknowledgementField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Acknowledgement")]
        public AcknowledgeType[] Acknowledgement {
            get {
                return this.acknowledgementField;
            }
            set {
                this.acknowledgementField = value;
            }
        }
        
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class AcknowledgeType : ComplexObjectType {
        
        private string agencyNameField;
        
        private OperationStatusType operationStatusField;
        
        private string messageNumberField;
        
        private string organizationORIIDField;
        
        private string operationDateField;
        
        private string operatorField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string caseTrackingIDField;
        
        private string operationResponseTextField;
        
        private string relatedCaseInfoXMLField;
        
        private CaveatTextType[] caveatTextField;
        
        public string AgencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
            }
        }
        
        public OperationStatusType OperationStatus {
            get {
                return this.operationStatusField;
            }
            set {
                this.operationStatusField = value;
            }
        }
        
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        public string OperationDate {
            get {
                return this.operationDateField;
            }
            set {
                this.operationDateField = value;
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
        
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        public string OperationResponseText {
            get {
                return this.operationResponseTextField;
            }
            set {
                this.operationResponseTextField = value;
            }
        }
        
        public string RelatedCaseInfoXML {
            get {
                return this.relatedCaseInfoXMLField;
            }
            set {
                this.relatedCaseInfoXMLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CaveatText")]
        public CaveatTextType[] CaveatText {
            get {
                return this.caveatTextField;
            }
            set {
                this.caveatTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class GASSearchCountersType : ComplexObjectType {
        
        private string collectArticleStartField;
        
        private string collectArticleCountField;
        
        private string collectFirearmStartField;
        
        private string collectFirearmCountField;
        
        private string collectSecuritiesCountField;
        
        private string collectSecuritiesStartField;
        
        private string collectModusCountField;
        
        private string collectModusStartField;
        
        private string collectOCACountField;
        
        private string collectOCAStartField;
        
        public string CollectArticleStart {
            get {
                return this.collectArticleStartField;
            }
            set {
                this.collectArticleStartField = value;
            }
        }
        
        public string CollectArticleCount {
            get {
                return this.collectArticleCountField;
            }
            set {
                this.collectArticleCountField = value;
            }
        }
        
        public string CollectFirearmStart {
            get {
                return this.collectFirearmStartField;
            }
            set {
                this.collectFirearmStartField = value;
            }
        }
        
        public string CollectFirearmCount {
            get {
                return this.collectFirearmCountField;
            }
            set {
                this.collectFirearmCountField = value;
            }
        }
        
        public string CollectSecuritiesCount {
            get {
                return this.collectSecuritiesCountField;
            }
            set {
                this.collectSecuritiesCountField = value;
            }
        }
        
        public string CollectSecuritiesStart {
            get {
                return this.collectSecuritiesStartField;
            }
            set {
                this.collectSecuritiesStartField = value;
            }
        }
        
        public string CollectModusCount {
            get {
                return this.collectModusCountField;
            }
            set {
                this.collectModusCountField = value;
            }
        }
        
        public string CollectModusStart {
            get {
                return this.collectModusStartField;
            }
            set {
                this.collectModusStartField = value;
            }
        }
        
        public string CollectOCACount {
            get {
                return this.collectOCACountField;
            }
            set {
                this.collectOCACountField = value;
            }
        }
        
        public string CollectOCAStart {
            get {
                return this.collectOCAStartField;
            }
            set {
                this.collectOCAStartField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class SearchOptionsType : ComplexObjectType {
        
        private bool searchCOLLECTIndicatorField;
        
        private bool searchDEPIndicatorField;
        
        private bool searchDMVIndicatorField;
        
        private bool searchInterpolIndicatorField;
        
        private bool searchNCICIndicatorField;
        
        private bool searchNLETSIndicatorField;
        
        private bool searchPRAWNIndicatorField;
        
        private bool searchWeaponsIndicatorField;
        
        private bool relatedSearchHitIndicatorField;
        
        public bool SearchCOLLECTIndicator {
            get {
                return this.searchCOLLECTIndicatorField;
            }
            set {
                this.searchCOLLECTIndicatorField = value;
            }
        }
        
        public bool SearchDEPIndicator {
            get {
                return this.searchDEPIndicatorField;
            }
            set {
                this.searchDEPIndicatorField = value;
            }
        }
        
        public bool SearchDMVIndicator {
            get {
                return this.searchDMVIndicatorField;
            }
            set {
                this.searchDMVIndicatorField = value;
            }
        }
        
        public bool SearchInterpolIndicator {
            get {
                return this.searchInterpolIndicatorField;
            }
            set {
                this.searchInterpolIndicatorField = value;
            }
        }
        
        public bool SearchNCICIndicator {
            get {
                return this.searchNCICIndicatorField;
            }
            set {
                this.searchNCICIndicatorField = value;
            }
        }
        
        public bool SearchNLETSIndicator {
            get {
                return this.searchNLETSIndicatorField;
            }
            set {
                this.searchNLETSIndicatorField = value;
            }
        }
        
        public bool SearchPRAWNIndicator {
            get {
                return this.searchPRAWNIndicatorField;
            }
            set {
                this.searchPRAWNIndicatorField = value;
            }
        }
        
        public bool SearchWeaponsIndicator {
            get {
                return this.searchWeaponsIndicatorField;
            }
            set {
                this.searchWeaponsIndicatorField = value;
            }
        }
        
        public bool RelatedSearchHitIndicator {
            get {
                return this.relatedSearchHitIndicatorField;
            }
            set {
                this.relatedSearchHitIndicatorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ModusOperandiRecordType : ComplexObjectType {
        
        private string areaOfTheftField;
        
        private string methodOfEntryField;
        
        private string pointOfEntryField;
        
        private string instrumentUsedForEntryField;
        
        private string timeOfEntryField;
        
        public string AreaOfTheft {
            get {
                return this.areaOfTheftField;
            }
            set {
                this.areaOfTheftField = value;
            }
        }
        
        public string MethodOfEntry {
            get {
                return this.methodOfEntryField;
            }
            set {
                this.methodOfEntryField = value;
            }
        }
        
        public string PointOfEntry {
            get {
                return this.pointOfEntryField;
            }
            set {
                this.pointOfEntryField = value;
            }
        }
        
        public string InstrumentUsedForEntry {
            get {
                return this.instrumentUsedForEntryField;
            }
            set {
                this.instrumentUsedForEntryField = value;
            }
        }
        
        public string TimeOfEntry {
            get {
                return this.timeOfEntryField;
            }
            set {
                this.timeOfEntryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class FileDetailsType : ComplexObjectType {
        
        private CaseType caseInfoField;
        
        private ChargeType[] chargeField;
        
        private SubjectType[] subjectField;
        
        private PersonType[] personField;
        
        private VehicleType[] vehicleField;
        
        private VesselType[] boatField;
        
        private VehicleBoatPartType vehicleBoatPartField;
        
        private ArticleType articleField;
        
        private FirearmType firearmField;
        
        private SecurityType securityField;
        
        private ModusOperandiRecordType modusOperandiField;
        
        public CaseType CaseInfo {
            get {
                return this.caseInfoField;
            }
            set {
                this.caseInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Charge")]
        public ChargeType[] Charge {
            get {
                return this.chargeField;
            }
            set {
                this.chargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Subject")]
        public SubjectType[] Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Person")]
        public PersonType[] Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vehicle")]
        public VehicleType[] Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Boat")]
        public VesselType[] Boat {
            get {
                return this.boatField;
            }
            set {
                this.boatField = value;
            }
        }
        
        public VehicleBoatPartType VehicleBoatPart {
            get {
                return this.vehicleBoatPartField;
            }
            set {
                this.vehicleBoatPartField = value;
            }
        }
        
        public ArticleType Article {
            get {
                return this.articleField;
            }
            set {
                this.articleField = value;
            }
        }
        
        public FirearmType Firearm {
            get {
                return this.firearmField;
            }
            set {
                this.firearmField = value;
            }
        }
        
        public SecurityType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        public ModusOperandiRecordType ModusOperandi {
            get {
                return this.modusOperandiField;
            }
            set {
                this.modusOperandiField = value;
            }
        }
    }
}
