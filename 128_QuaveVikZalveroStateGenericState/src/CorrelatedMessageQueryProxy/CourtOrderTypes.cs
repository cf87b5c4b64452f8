using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
public partial class CaseType : ComplexObjectType {
    
    private string caseTrackingIDField;
    
    private string messageNumberField;
    
    private string organizationORIIDField;
    
    private string courtORIIDField;
    
    private string fileNumberField;
    
    private string fileDescriptionField;
    
    private string oriDescriptionField;
    
    private string dateOfEntryField;
    
    private string recordExpirationDateField;
    
    private string fileSubField;
    
    private string fileSubTextField;
    
    private string nCICRecordNumberField;
    
    private string agencyNotificationIndicatorField;
    
    private string miscCaseInfoTextField;
    
    private string dateOfRecoveryField;
    
    private string recoveringAgencyCaseTrackingIDField;
    
    private string recoveringAgencyIdentifierField;
    
    private string recoveringLocationField;
    
    private string locationHeldField;
    
    private string locationStolenField;
    
    private string timeStolenField;
    
    private string linkageAgencyTextField;
    
    private string linkageAgencyIDField;
    
    private string linkageRecordIDField;
    
    private string caseRelationInfoField;
    
    private ActivityType activityDetailsField;
    
    private string iDTheftTypeField;
    
    private string iDTheftTypeDescField;
    
    private RecipientType recipientsField;
    
    private string notifiedORIIDsField;
    
    private string armedIndicatorField;
    
    private string latentPrintExamIndicatorField;
    
    private ProtectiveOrderInfoType protectiveOrderInfoField;
    
    private DetainerRecordType detainerRecordField;
    
    private CaveatTextType[] caveatTextField;
    
    private string violentPersonCodeField;
    
    private string dateOfPurgeField;
    
    private string criteriaForEntryField;
    
    private string groupNameField;
    
    private string subGroupNameField;
    
    private string identifyingDressField;
    
    private string grafittiDescriptionField;
    
    private string identifyingHandSignalsField;
    
    private string agencyPointofContactField;
    
    private TattoDescriptionType tattoDescriptionRecordField;
    
    /// <remarks/>
    public string CaseTrackingID {
        get {
            return this.caseTrackingIDField;
        }
        set {
            this.caseTrackingIDField = value;
        }
    }
    
    /// <remarks/>
    public string MessageNumber {
        get {
            return this.messageNumberField;
        }
        set {
            this.messageNumberField = value;
        }
    }
    
    /// <remarks/>
    public string OrganizationORIID {
        get {
            return this.organizationORIIDField;
        }
        set {
            this.organizationORIIDField = value;
        }
    }
    
    /// <remarks/>
    public string CourtORIID {
        get {
            return this.courtORIIDField;
        }
        set {
            this.courtORIIDField = value;
        }
    }
    
    /// <remarks/>
    public string FileNumber {
        get {
            return this.fileNumberField;
        }
        set {
            this.fileNumberField = value;
        }
    }
    
    /// <remarks/>
    public string FileDescription {
        get {
            return this.fileDescriptionField;
        }
        set {
            this.fileDescriptionField = value;
        }
    }
    
    /// <remarks/>
    public string OriDescription {
        get {
            return this.oriDescriptionField;
        }
        set {
            this.oriDescriptionField = value;
        }
    }
    
    /// <remarks/>
    public string DateOfEntry {
        get {
            return this.dateOfEntryField;
        }
        set {
            this.dateOfEntryField = value;
        }
    }
    
    /// <remarks/>
    public string RecordExpirationDate {
        get {
            return this.recordExpirationDateField;
        }
        set {
            this.recordExpirationDateField = value;
        }
    }
    
    /// <remarks/>
    public string FileSub {
        get {
            return this.fileSubField;
        }
        set {
            this.fileSubField = value;
        }
    }
    
    /// <remarks/>
    public string FileSubText {
        get {
            return this.fileSubTextField;
        }
        set {
            this.fileSubTextField = value;
        }
    }
    
    /// <remarks/>
    public string NCICRecordNumber {
        get {
            return this.nCICRecordNumberField;
        }
        set {
            this.nCICRecordNumberField = value;
        }
    }
    
    /// <remarks/>
    public string AgencyNotificationIndicator {
        get {
            return this.agencyNotificationIndicatorField;
        }
        set {
            this.agencyNotificationIndicatorField = value;
        }
    }
    
    /// <remarks/>
    public string MiscCaseInfoText {
        get {
            return this.miscCaseInfoTextField;
        }
        set {
            this.miscCaseInfoTextField = value;
        }
    }
    
    /// <remarks/>
    public string DateOfRecovery {
        get {
            return this.dateOfRecoveryField;
        }
        set {
            this.dateOfRecoveryField = value;
        }
    }
    
    /// <remarks/>
    public string RecoveringAgencyCaseTrackingID {
        get {
            return this.recoveringAgencyCaseTrackingIDField;
        }
        set {
            this.recoveringAgencyCaseTrackingIDField = value;
        }
    }
    
    /// <remarks/>
    public string RecoveringAgencyIdentifier {
        get {
            return this.recoveringAgencyIdentifierField;
        }
        set {
            this.recoveringAgencyIdentifierField = value;
        }
    }
    
    /// <remarks/>
    public string RecoveringLocation {
        get {
            return this.recoveringLocationField;
        }
        set {
            this.recoveringLocationField = value;
        }
    }
    
    /// <remarks/>
    public string LocationHeld {
        get {
            return this.locationHeldField;
        }
        set {
            this.locationHeldField = value;
        }
    }
    
    /// <remarks/>
    public string LocationStolen {
        get {
            return this.locationStolenField;
        }
        set {
            this.locationStolenField = value;
        }
    }
    
    /// <remarks/>
    public string TimeStolen {
        get {
            return this.timeStolenField;
        }
        set {
            this.timeStolenField = value;
        }
    }
    
    /// <remarks/>
    public string LinkageAgencyText {
        get {
            return this.linkageAgencyTextField;
        }
        set {
            this.linkageAgencyTextField = value;
        }
    }
    
    /// <remarks/>
    public string LinkageAgencyID {
        get {
            return this.linkageAgencyIDField;
        }
        set {
            this.linkageAgencyIDField = value;
        }
    }
    
    /// <remarks/>
    public string LinkageRecordID {
        get {
            return this.linkageRecordIDField;
        }
        set {
            this.linkageRecordIDField = value;
        }
    }
    
    /// <remarks/>
    public string CaseRelationInfo {
        get {
            return this.caseRelationInfoField;
        }
        set {
            this.caseRelationInfoField = value;
        }
    }
    
    /// <remarks/>
    public ActivityType ActivityDetails {
        get {
            return this.activityDetailsField;
        }
        set {
            this.activityDetailsField = value;
        }
    }
    
    /// <remarks/>
    public string IDTheftType {
        get {
            return this.iDTheftTypeField;
        }
        set {
            this.iDTheftTypeField = value;
        }
    }
    
    /// <remarks/>
    public string IDTheftTypeDesc {
        get {
            return this.iDTheftTypeDescField;
        }
        set {
            this.iDTheftTypeDescField = value;
        }
    }
    
    /// <remarks/>
    public RecipientType Recipients {
        get {
            return this.recipientsField;
        }
        set {
            this.recipientsField = value;
        }
    }
    
    /// <remarks/>
    public string NotifiedORIIDs {
        get {
            return this.notifiedORIIDsField;
        }
        set {
            this.notifiedORIIDsField = value;
        }
    }
    
    /// <remarks/>
    public string ArmedIndicator {
        get {
            return this.armedIndicatorField;
        }
        set {
            this.armedIndicatorField = value;
        }
    }
    
    /// <remarks/>
    public string LatentPrintExamIndicator {
        get {
            return this.latentPrintExamIndicatorField;
        }
        set {
            this.latentPrintExamIndicatorField = value;
        }
    }
    
    /// <remarks/>
    public ProtectiveOrderInfoType ProtectiveOrderInfo {
        get {
            return this.protectiveOrderInfoField;
        }
        set {
            this.protectiveOrderInfoField = value;
        }
    }
    
    /// <remarks/>
    public DetainerRecordType DetainerRecord {
        get {
            return this.detainerRecordField;
        }
        set {
            this.detainerRecordField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CaveatText")]
    public CaveatTextType[] CaveatText {
        get {
            return this.caveatTextField;
        }
        set {
            this.caveatTextField = value;
        }
    }

    /// <remarks/>
    public string ViolentPersonCode {
        get {
            return this.violentPersonCodeField;
        }
        set {
            this.violentPersonCodeField = value;
        }
    }
    
    /// <remarks/>
    public string DateOfPurge {
        get {
            return this.dateOfPurgeField;
        }
        set {
            this.dateOfPurgeField = value;
        }
    }
    
    /// <remarks/>
    public string CriteriaForEntry {
        get {
            return this.criteriaForEntryField;
        }
        set {
            this.criteriaForEntryField = value;
        }
    }
    
    /// <remarks/>
    public string GroupName {
        get {
            return this.groupNameField;
        }
        set {
            this.groupNameField = value;
        }
    }
    
    /// <remarks/>
    public string SubGroupName {
        get {
            return this.subGroupNameField;
        }
        set {
            this.subGroupNameField = value;
        }
    }
    
    /// <remarks/>
    public string IdentifyingDress {
        get {
            return this.identifyingDressField;
        }
        set {
            this.identifyingDressField = value;
        }
    }
    
    /// <remarks/>
    public string GrafittiDescription {
        get {
            return this.grafittiDescriptionField;
        }
        set {
            this.grafittiDescriptionField = value;
        }
    }
    
    /// <remarks/>
    public string IdentifyingHandSignals {
        get {
            return this.identifyingHandSignalsField;
        }
        set {
            this.identifyingHandSignalsField = value;
        }
    }
    
    /// <remarks/>
    public string AgencyPointofContact {
        get {
            return this.agencyPointofContactField;
        }
        set {
            this.agencyPointofContactField = value;
        }
    }
    
    /// <remarks/>
    public TattoDescriptionType TattoDescriptionRecord {
        get {
            return this.tattoDescriptionRecordField;
        }
        set {
            this.tattoDescriptionRecordField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
public partial class RecipientType : ComplexObjectType {
    
    private string[] destinationORIField;
    
    private string[] routeIDField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("DestinationORI")]
    public string[] DestinationORI {
        get {
            return this.destinationORIField;
        }
        set {
            this.destinationORIField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("RouteID")]
    public string[] RouteID {
        get {
            return this.routeIDField;
        }
        set {
            this.routeIDField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
public partial class ProtectiveOrderInfoType : ComplexObjectType {
    
    private string protectiveOrderNumberField;
    
    private string protectionOrderTypeCodeField;
    
    private string protectionOrderTypeTextField;
    
    private string protectionOrderBradyCodeField;
    
    private string protectionOrderSealedField;
    
    private string protectionOrderConfidentialField;
    
    private string protectionOrderDisclosableField;
    
    private string[] protectionOrderConditionCodeField;
    
    private string[] protectionOrderConditionTextField;
    
    private ReferenceType[] personAsProtecteeReferenceField;
    
    private string protectionOrderServiceInformationCodeField;
    
    private string protectionOrderServiceDateField;
    
    private string protectionOrderServiceTypeField;
    
    private string serviceInformationField;
    
    private string serviceDateField;
    
    /// <remarks/>
    public string ProtectiveOrderNumber {
        get {
            return this.protectiveOrderNumberField;
        }
        set {
            this.protectiveOrderNumberField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderTypeCode {
        get {
            return this.protectionOrderTypeCodeField;
        }
        set {
            this.protectionOrderTypeCodeField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderTypeText {
        get {
            return this.protectionOrderTypeTextField;
        }
        set {
            this.protectionOrderTypeTextField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderBradyCode {
        get {
            return this.protectionOrderBradyCodeField;
        }
        set {
            this.protectionOrderBradyCodeField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderSealed {
        get {
            return this.protectionOrderSealedField;
        }
        set {
            this.protectionOrderSealedField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderConfidential {
        get {
            return this.protectionOrderConfidentialField;
        }
        set {
            this.protectionOrderConfidentialField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderDisclosable {
        get {
            return this.protectionOrderDisclosableField;
        }
        set {
            this.protectionOrderDisclosableField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode")]
    public string[] ProtectionOrderConditionCode {
        get {
            return this.protectionOrderConditionCodeField;
        }
        set {
            this.protectionOrderConditionCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText")]
    public string[] ProtectionOrderConditionText {
        get {
            return this.protectionOrderConditionTextField;
        }
        set {
            this.protectionOrderConditionTextField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PersonAsProtecteeReference")]
    public ReferenceType[] PersonAsProtecteeReference {
        get {
            return this.personAsProtecteeReferenceField;
        }
        set {
            this.personAsProtecteeReferenceField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderServiceInformationCode {
        get {
            return this.protectionOrderServiceInformationCodeField;
        }
        set {
            this.protectionOrderServiceInformationCodeField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderServiceDate {
        get {
            return this.protectionOrderServiceDateField;
        }
        set {
            this.protectionOrderServiceDateField = value;
        }
    }
    
    /// <remarks/>
    public string ProtectionOrderServiceType {
        get {
            return this.protectionOrderServiceTypeField;
        }
        set {
            this.protectionOrderServiceTypeField = value;
        }
    }
    
    /// <remarks/>
    public string ServiceInformation {
        get {
            return this.serviceInformationField;
        }
        set {
            this.serviceInformationField = value;
        }
    }
    
    /// <remarks/>
    public string ServiceDate {
        get {
            return this.serviceDateField;
        }
        set {
            this.serviceDateField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
public partial class DetainerRecordType : ComplexObjectType {
    
    private string dateOfDetainerField;
    
    private string detainerCaseNumberField;
    
    private string incarceratingAgencyIdentifierField;
    
    private string incarcerationStartDateField;
    
    private string sentenceExpirationDateField;
    
    private string placeOfIncarcerationField;
    
    /// <remarks/>
    public string DateOfDetainer {
        get {
            return this.dateOfDetainerField;
        }
        set {
            this.dateOfDetainerField = value;
        }
    }
    
    /// <remarks/>
    public string DetainerCaseNumber {
        get {
            return this.detainerCaseNumberField;
        }
        set {
            this.detainerCaseNumberField = value;
        }
    }
    
    /// <remarks/>
    public string IncarceratingAgencyIdentifier {
        get {
            return this.incarceratingAgencyIdentifierField;
        }
        set {
            this.incarceratingAgencyIdentifierField = value;
        }
    }
    
    /// <remarks/>
    public string IncarcerationStartDate {
        get {
            return this.incarcerationStartDateField;
        }
        set {
            this.incarcerationStartDateField = value;
        }
    }
    
    /// <remarks/>
    public string SentenceExpirationDate {
        get {
            return this.sentenceExpirationDateField;
        }
        set {
            this.sentenceExpirationDateField = value;
        }
    }
    
    /// <remarks/>
    public string PlaceOfIncarceration {
        get {
            return this.placeOfIncarcerationField;
        }
        set {
            this.placeOfIncarcerationField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
public partial class TattoDescriptionType : ComplexObjectType {
    
    private string tattoDescriptionCodeField;
    
    private string tattoDescriptionTextField;
    
    /// <remarks/>
    public string TattoDescriptionCode {
        get {
            return this.tattoDescriptionCodeField;
        }
        set {
            this.tattoDescriptionCodeField = value;
        }
    }
    
    /// <remarks/>
    public string TattoDescriptionText {
        get {
            return this.tattoDescriptionTextField;
        }
        set {
            this.tattoDescriptionTextField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="SubjectType", Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
public partial class SubjectType1 : ComplexObjectType {
    
    private string personCautionInformationCodeField;
    
    private string cautionIndicatorField;
    
    private string inmateNumberField;
    
    private string subjectSPBINumberField;
    
    private string personFBIIDField;
    
    private ReferenceType roleOfPersonField;
    
    private string dNAImageIndicatorField;
    
    private string armedIndicatorField;
    
    private string biometricRepositoryOrganizationField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonCautionInformationCode {
        get {
            return this.personCautionInformationCodeField;
        }
        set {
            this.personCautionInformationCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string CautionIndicator {
        get {
            return this.cautionIndicatorField;
        }
        set {
            this.cautionIndicatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string InmateNumber {
        get {
            return this.inmateNumberField;
        }
        set {
            this.inmateNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string SubjectSPBINumber {
        get {
            return this.subjectSPBINumberField;
        }
        set {
            this.subjectSPBINumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonFBIID {
        get {
            return this.personFBIIDField;
        }
        set {
            this.personFBIIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public ReferenceType RoleOfPerson {
        get {
            return this.roleOfPersonField;
        }
        set {
            this.roleOfPersonField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string DNAImageIndicator {
        get {
            return this.dNAImageIndicatorField;
        }
        set {
            this.dNAImageIndicatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string ArmedIndicator {
        get {
            return this.armedIndicatorField;
        }
        set {
            this.armedIndicatorField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PersonType", Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
public partial class PersonType1 : ComplexObjectType {
    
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
    public string PersonRaceCode {
        get {
            return this.personRaceCodeField;
        }
        set {
            this.personRaceCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonHispanicIndicator {
        get {
            return this.personHispanicIndicatorField;
        }
        set {
            this.personHispanicIndicatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonPlaceOfBirth {
        get {
            return this.personPlaceOfBirthField;
        }
        set {
            this.personPlaceOfBirthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonCitizenshipCode {
        get {
            return this.personCitizenshipCodeField;
        }
        set {
            this.personCitizenshipCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public PersonMiscNumberType PersonMiscNumberRecord {
        get {
            return this.personMiscNumberRecordField;
        }
        set {
            this.personMiscNumberRecordField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonHeightMeasure {
        get {
            return this.personHeightMeasureField;
        }
        set {
            this.personHeightMeasureField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonWeightMeasure {
        get {
            return this.personWeightMeasureField;
        }
        set {
            this.personWeightMeasureField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonHairColorCode {
        get {
            return this.personHairColorCodeField;
        }
        set {
            this.personHairColorCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonEyeColorCode {
        get {
            return this.personEyeColorCodeField;
        }
        set {
            this.personEyeColorCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonSkinColorCode {
        get {
            return this.personSkinColorCodeField;
        }
        set {
            this.personSkinColorCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string FingerprintClassificationCode {
        get {
            return this.fingerprintClassificationCodeField;
        }
        set {
            this.fingerprintClassificationCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonSSNID {
        get {
            return this.personSSNIDField;
        }
        set {
            this.personSSNIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PhysicalMarkingsCode {
        get {
            return this.physicalMarkingsCodeField;
        }
        set {
            this.physicalMarkingsCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public PersonDriverLicenseType PersonDriverLicense {
        get {
            return this.personDriverLicenseField;
        }
        set {
            this.personDriverLicenseField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ContactMeans", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public ContactMeansType[] ContactMeans {
        get {
            return this.contactMeansField;
        }
        set {
            this.contactMeansField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonBloodTypeCode {
        get {
            return this.personBloodTypeCodeField;
        }
        set {
            this.personBloodTypeCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonCircumcisionIndicator {
        get {
            return this.personCircumcisionIndicatorField;
        }
        set {
            this.personCircumcisionIndicatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonFootPrintAvailableIndicator {
        get {
            return this.personFootPrintAvailableIndicatorField;
        }
        set {
            this.personFootPrintAvailableIndicatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonXRayImageAvailableIndicator {
        get {
            return this.personXRayImageAvailableIndicatorField;
        }
        set {
            this.personXRayImageAvailableIndicatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonEyewearDescriptionText {
        get {
            return this.personEyewearDescriptionTextField;
        }
        set {
            this.personEyewearDescriptionTextField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonVisionPrescriptionText {
        get {
            return this.personVisionPrescriptionTextField;
        }
        set {
            this.personVisionPrescriptionTextField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonJewelryTypeText {
        get {
            return this.personJewelryTypeTextField;
        }
        set {
            this.personJewelryTypeTextField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string PersonJewelryDescriptionText {
        get {
            return this.personJewelryDescriptionTextField;
        }
        set {
            this.personJewelryDescriptionTextField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Image", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public ImageType[] Image {
        get {
            return this.imageField;
        }
        set {
            this.imageField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string FirearmsPermit {
        get {
            return this.firearmsPermitField;
        }
        set {
            this.firearmsPermitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string RelationshipType {
        get {
            return this.relationshipTypeField;
        }
        set {
            this.relationshipTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public string[] ProtectionOrderConditionCode {
        get {
            return this.protectionOrderConditionCodeField;
        }
        set {
            this.protectionOrderConditionCodeField = value;
        }
    }
    
    /// <remarks/>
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
}
