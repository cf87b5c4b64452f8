using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy {

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class TelephoneNumberType : ComplexObjectType {
    
    private string areaCodeField;
    
    private string numberField;
    
    private string extensionField;
    
    private string telephoneNumberTypeCodeField;
    
    private string telephoneNumberTypeTextField;
    
    public string AreaCode {
        get {
            return this.areaCodeField;
        }
        set {
            this.areaCodeField = value;
        }
    }
    
    public string Number {
        get {
            return this.numberField;
        }
        set {
            this.numberField = value;
        }
    }
    
    public string Extension {
        get {
            return this.extensionField;
        }
        set {
            this.extensionField = value;
        }
    }
    
    public string TelephoneNumberTypeCode {
        get {
            return this.telephoneNumberTypeCodeField;
        }
        set {
            this.telephoneNumberTypeCodeField = value;
        }
    }
    
    public string TelephoneNumberTypeText {
        get {
            return this.telephoneNumberTypeTextField;
        }
        set {
            this.telephoneNumberTypeTextField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class AddressType : ComplexObjectType {
    
    private string streetNameField;
    
    private string streetNumberField;
    
    private string zipCodeField;
    
    private string zipCodeExtensionField;
    
    private string cityField;
    
    private string stateCodeField;
    
    private string countyField;
    
    private string countryField;
    
    private string secondaryStreetAddressField;
    
    private string addressCategoryCodeField;
    
    private string addressCategoryTextField;
    
    private string documentedAddressDateField;
    
    private string addressStartDateField;
    
    private string addressEndDateField;
    
    private string addressSuppressTextField;
    
    public string StreetName {
        get {
            return this.streetNameField;
        }
        set {
            this.streetNameField = value;
        }
    }
    
    public string StreetNumber {
        get {
            return this.streetNumberField;
        }
        set {
            this.streetNumberField = value;
        }
    }
    
    public string ZipCode {
        get {
            return this.zipCodeField;
        }
        set {
            this.zipCodeField = value;
        }
    }
    
    public string ZipCodeExtension {
        get {
            return this.zipCodeExtensionField;
        }
        set {
            this.zipCodeExtensionField = value;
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
    
    public string StateCode {
        get {
            return this.stateCodeField;
        }
        set {
            this.stateCodeField = value;
        }
    }
    
    public string County {
        get {
            return this.countyField;
        }
        set {
            this.countyField = value;
        }
    }
    
    public string Country {
        get {
            return this.countryField;
        }
        set {
            this.countryField = value;
        }
    }
    
    public string SecondaryStreetAddress {
        get {
            return this.secondaryStreetAddressField;
        }
        set {
            this.secondaryStreetAddressField = value;
        }
    }
    
    public string AddressCategoryCode {
        get {
            return this.addressCategoryCodeField;
        }
        set {
            this.addressCategoryCodeField = value;
        }
    }
    
    public string AddressCategoryText {
        get {
            return this.addressCategoryTextField;
        }
        set {
            this.addressCategoryTextField = value;
        }
    }
    
    public string DocumentedAddressDate {
        get {
            return this.documentedAddressDateField;
        }
        set {
            this.documentedAddressDateField = value;
        }
    }
    
    public string AddressStartDate {
        get {
            return this.addressStartDateField;
        }
        set {
            this.addressStartDateField = value;
        }
    }
    
    public string AddressEndDate {
        get {
            return this.addressEndDateField;
        }
        set {
            this.addressEndDateField = value;
        }
    }
    
    public string AddressSuppressText {
        get {
            return this.addressSuppressTextField;
        }
        set {
            this.addressSuppressTextField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class RecipientType : ComplexObjectType {
    
    private string[] destinationORIField;
    
    private string[] routeIDField;
    
    [System.Xml.Serialization.XmlElementAttribute("DestinationORI")]
    public string[] DestinationORI {
        get {
            return this.destinationORIField;
        }
        set {
            this.destinationORIField = value;
        }
    }
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class ProtectiveOrderInfoType : ComplexObjectType {
    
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
    
    public string ProtectiveOrderNumber {
        get {
            return this.protectiveOrderNumberField;
        }
        set {
            this.protectiveOrderNumberField = value;
        }
    }
    
    public string ProtectionOrderTypeCode {
        get {
            return this.protectionOrderTypeCodeField;
        }
        set {
            this.protectionOrderTypeCodeField = value;
        }
    }
    
    public string ProtectionOrderTypeText {
        get {
            return this.protectionOrderTypeTextField;
        }
        set {
            this.protectionOrderTypeTextField = value;
        }
    }
    
    public string ProtectionOrderBradyCode {
        get {
            return this.protectionOrderBradyCodeField;
        }
        set {
            this.protectionOrderBradyCodeField = value;
        }
    }
    
    public string ProtectionOrderSealed {
        get {
            return this.protectionOrderSealedField;
        }
        set {
            this.protectionOrderSealedField = value;
        }
    }
    
    public string ProtectionOrderConfidential {
        get {
            return this.protectionOrderConfidentialField;
        }
        set {
            this.protectionOrderConfidentialField = value;
        }
    }
    
    public string ProtectionOrderDisclosable {
        get {
            return this.protectionOrderDisclosableField;
        }
        set {
            this.protectionOrderDisclosableField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode")]
    public string[] ProtectionOrderConditionCode {
        get {
            return this.protectionOrderConditionCodeField;
        }
        set {
            this.protectionOrderConditionCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText")]
    public string[] ProtectionOrderConditionText {
        get {
            return this.protectionOrderConditionTextField;
        }
        set {
            this.protectionOrderConditionTextField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PersonAsProtecteeReference")]
    public ReferenceType[] PersonAsProtecteeReference {
        get {
            return this.personAsProtecteeReferenceField;
        }
        set {
            this.personAsProtecteeReferenceField = value;
        }
    }
    
    public string ProtectionOrderServiceInformationCode {
        get {
            return this.protectionOrderServiceInformationCodeField;
        }
        set {
            this.protectionOrderServiceInformationCodeField = value;
        }
    }
    
    public string ProtectionOrderServiceDate {
        get {
            return this.protectionOrderServiceDateField;
        }
        set {
            this.protectionOrderServiceDateField = value;
        }
    }
    
    public string ProtectionOrderServiceType {
        get {
            return this.protectionOrderServiceTypeField;
        }
        set {
            this.protectionOrderServiceTypeField = value;
        }
    }
    
    public string ServiceInformation {
        get {
            return this.serviceInformationField;
        }
        set {
            this.serviceInformationField = value;
        }
    }
    
    public string ServiceDate {
        get {
            return this.serviceDateField;
        }
        set {
            this.serviceDateField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class DetainerRecordType : ComplexObjectType {
    
    private string dateOfDetainerField;
    
    private string detainerCaseNumberField;
    
    private string incarceratingAgencyIdentifierField;
    
    private string incarcerationStartDateField;
    
    private string sentenceExpirationDateField;
    
    private string placeOfIncarcerationField;
    
    public string DateOfDetainer {
        get {
            return this.dateOfDetainerField;
        }
        set {
            this.dateOfDetainerField = value;
        }
    }
    
    public string DetainerCaseNumber {
        get {
            return this.detainerCaseNumberField;
        }
        set {
            this.detainerCaseNumberField = value;
        }
    }
    
    public string IncarceratingAgencyIdentifier {
        get {
            return this.incarceratingAgencyIdentifierField;
        }
        set {
            this.incarceratingAgencyIdentifierField = value;
        }
    }
    
    public string IncarcerationStartDate {
        get {
            return this.incarcerationStartDateField;
        }
        set {
            this.incarcerationStartDateField = value;
        }
    }
    
    public string SentenceExpirationDate {
        get {
            return this.sentenceExpirationDateField;
        }
        set {
            this.sentenceExpirationDateField = value;
        }
    }
    
    public string PlaceOfIncarceration {
        get {
            return this.placeOfIncarcerationField;
        }
        set {
            this.placeOfIncarcerationField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class ChargeType : ComplexObjectType {
    
    private string felonyIndicatorField;
    
    private string connecticutStatuteNumberField;
    
    private string connecticutStatuteTextField;
    
    private OffenseType offenseField;
    
    private ConvictionType convictionField;
    
    private string warrantTypeCodeField;
    
    private string warrantTypeDescriptionField;
    
    private string warrantExtraditionLimitationCodeField;
    
    private string warrantExtraditionLimitationTextField;
    
    private string warrantNumberField;
    
    private string[] chargeDispositionField;
    
    private string ctsLitField;
    
    private string ctsLit2Field;
    
    private string domesticViolTextField;
    
    private string origSubWordField;
    
    private string origSubWord2Field;
    
    private string registryDateField;
    
    private string registryRestrictedField;
    
    private string registryTermField;
    
    private string registryTextField;
    
    private string seqLparenField;
    
    private string seqRparenField;
    
    private string seqLparen2Field;
    
    private string seqRparen2Field;
    
    public string FelonyIndicator {
        get {
            return this.felonyIndicatorField;
        }
        set {
            this.felonyIndicatorField = value;
        }
    }
    
    public string ConnecticutStatuteNumber {
        get {
            return this.connecticutStatuteNumberField;
        }
        set {
            this.connecticutStatuteNumberField = value;
        }
    }
    
    public string ConnecticutStatuteText {
        get {
            return this.connecticutStatuteTextField;
        }
        set {
            this.connecticutStatuteTextField = value;
        }
    }
    
    public OffenseType Offense {
        get {
            return this.offenseField;
        }
        set {
            this.offenseField = value;
        }
    }
    
    public ConvictionType Conviction {
        get {
            return this.convictionField;
        }
        set {
            this.convictionField = value;
        }
    }
    
    public string WarrantTypeCode {
        get {
            return this.warrantTypeCodeField;
        }
        set {
            this.warrantTypeCodeField = value;
        }
    }
    
    public string WarrantTypeDescription {
        get {
            return this.warrantTypeDescriptionField;
        }
        set {
            this.warrantTypeDescriptionField = value;
        }
    }
    
    public string WarrantExtraditionLimitationCode {
        get {
            return this.warrantExtraditionLimitationCodeField;
        }
        set {
            this.warrantExtraditionLimitationCodeField = value;
        }
    }
    
    public string WarrantExtraditionLimitationText {
        get {
            return this.warrantExtraditionLimitationTextField;
        }
        set {
            this.warrantExtraditionLimitationTextField = value;
        }
    }
    
    public string WarrantNumber {
        get {
            return this.warrantNumberField;
        }
        set {
            this.warrantNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ChargeDisposition")]
    public string[] ChargeDisposition {
        get {
            return this.chargeDispositionField;
        }
        set {
            this.chargeDispositionField = value;
        }
    }
    
    public string CtsLit {
        get {
            return this.ctsLitField;
        }
        set {
            this.ctsLitField = value;
        }
    }
    
    public string CtsLit2 {
        get {
            return this.ctsLit2Field;
        }
        set {
            this.ctsLit2Field = value;
        }
    }
    
    public string DomesticViolText {
        get {
            return this.domesticViolTextField;
        }
        set {
            this.domesticViolTextField = value;
        }
    }
    
    public string OrigSubWord {
        get {
            return this.origSubWordField;
        }
        set {
            this.origSubWordField = value;
        }
    }
    
    public string OrigSubWord2 {
        get {
            return this.origSubWord2Field;
        }
        set {
            this.origSubWord2Field = value;
        }
    }
    
    public string RegistryDate {
        get {
            return this.registryDateField;
        }
        set {
            this.registryDateField = value;
        }
    }
    
    public string RegistryRestricted {
        get {
            return this.registryRestrictedField;
        }
        set {
            this.registryRestrictedField = value;
        }
    }
    
    public string RegistryTerm {
        get {
            return this.registryTermField;
        }
        set {
            this.registryTermField = value;
        }
    }
    
    public string RegistryText {
        get {
            return this.registryTextField;
        }
        set {
            this.registryTextField = value;
        }
    }
    
    public string SeqLparen {
        get {
            return this.seqLparenField;
        }
        set {
            this.seqLparenField = value;
        }
    }
    
    public string SeqRparen {
        get {
            return this.seqRparenField;
        }
        set {
            this.seqRparenField = value;
        }
    }
    
    public string SeqLparen2 {
        get {
            return this.seqLparen2Field;
        }
        set {
            this.seqLparen2Field = value;
        }
    }
    
    public string SeqRparen2 {
        get {
            return this.seqRparen2Field;
        }
        set {
            this.seqRparen2Field = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class OffenseType : ComplexObjectType {
    
    private string nCICOffenseCodeField;
    
    private string nCICOffenseCodeDescField;
    
    private string nCICOffenseTextField;
    
    private string originalOffenseCodeField;
    
    private string originalOffenseCodeDescField;
    
    private string originalOffenseTextField;
    
    private string originalStatuteNumberField;
    
    private string offenseOccurrenceDateField;
    
    private string origionalCountsField;
    
    private string substitutedCountsField;
    
    private string origionalOffenseTypeField;
    
    private string substitutedOffenseTypeField;
    
    private string substitutedStatuteNumberField;
    
    private string substitutedOffenseTextField;
    
    private string bondAmountField;
    
    private string origionalRemarksField;
    
    private string substitutedRemarksField;
    
    private string currentOffenderStatusField;
    
    public string NCICOffenseCode {
        get {
            return this.nCICOffenseCodeField;
        }
        set {
            this.nCICOffenseCodeField = value;
        }
    }
    
    public string NCICOffenseCodeDesc {
        get {
            return this.nCICOffenseCodeDescField;
        }
        set {
            this.nCICOffenseCodeDescField = value;
        }
    }
    
    public string NCICOffenseText {
        get {
            return this.nCICOffenseTextField;
        }
        set {
            this.nCICOffenseTextField = value;
        }
    }
    
    public string OriginalOffenseCode {
        get {
            return this.originalOffenseCodeField;
        }
        set {
            this.originalOffenseCodeField = value;
        }
    }
    
    public string OriginalOffenseCodeDesc {
        get {
            return this.originalOffenseCodeDescField;
        }
        set {
            this.originalOffenseCodeDescField = value;
        }
    }
    
    public string OriginalOffenseText {
        get {
            return this.originalOffenseTextField;
        }
        set {
            this.originalOffenseTextField = value;
        }
    }
    
    public string OriginalStatuteNumber {
        get {
            return this.originalStatuteNumberField;
        }
        set {
            this.originalStatuteNumberField = value;
        }
    }
    
    public string OffenseOccurrenceDate {
        get {
            return this.offenseOccurrenceDateField;
        }
        set {
            this.offenseOccurrenceDateField = value;
        }
    }
    
    public string OrigionalCounts {
        get {
            return this.origionalCountsField;
        }
        set {
            this.origionalCountsField = value;
        }
    }
    
    public string SubstitutedCounts {
        get {
            return this.substitutedCountsField;
        }
        set {
            this.substitutedCountsField = value;
        }
    }
    
    public string OrigionalOffenseType {
        get {
            return this.origionalOffenseTypeField;
        }
        set {
            this.origionalOffenseTypeField = value;
        }
    }
    
    public string SubstitutedOffenseType {
        get {
            return this.substitutedOffenseTypeField;
        }
        set {
            this.substitutedOffenseTypeField = value;
        }
    }
    
    public string SubstitutedStatuteNumber {
        get {
            return this.substitutedStatuteNumberField;
        }
        set {
            this.substitutedStatuteNumberField = value;
        }
    }
    
    public string SubstitutedOffenseText {
        get {
            return this.substitutedOffenseTextField;
        }
        set {
            this.substitutedOffenseTextField = value;
        }
    }
    
    public string BondAmount {
        get {
            return this.bondAmountField;
        }
        set {
            this.bondAmountField = value;
        }
    }
    
    public string OrigionalRemarks {
        get {
            return this.origionalRemarksField;
        }
        set {
            this.origionalRemarksField = value;
        }
    }
    
    public string SubstitutedRemarks {
        get {
            return this.substitutedRemarksField;
        }
        set {
            this.substitutedRemarksField = value;
        }
    }
    
    public string CurrentOffenderStatus {
        get {
            return this.currentOffenderStatusField;
        }
        set {
            this.currentOffenderStatusField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class ConvictionType : ComplexObjectType {
    
    private string convictionResultingInCodeField;
    
    private string convictionResultingInCodeDescField;
    
    private string verdictField;
    
    private string dateofConvictionField;
    
    private string placeOfCrimeField;
    
    private string weaponUsageField;
    
    private string arrestingAgencyNameField;
    
    private string arrestingAgencyCaseIDField;
    
    private string dateofIncarcerationStartField;
    
    private string custodyReleaseDateField;
    
    private string probationRevocationDateField;
    
    public string ConvictionResultingInCode {
        get {
            return this.convictionResultingInCodeField;
        }
        set {
            this.convictionResultingInCodeField = value;
        }
    }
    
    public string ConvictionResultingInCodeDesc {
        get {
            return this.convictionResultingInCodeDescField;
        }
        set {
            this.convictionResultingInCodeDescField = value;
        }
    }
    
    public string Verdict {
        get {
            return this.verdictField;
        }
        set {
            this.verdictField = value;
        }
    }
    
    public string DateofConviction {
        get {
            return this.dateofConvictionField;
        }
        set {
            this.dateofConvictionField = value;
        }
    }
    
    public string PlaceOfCrime {
        get {
            return this.placeOfCrimeField;
        }
        set {
            this.placeOfCrimeField = value;
        }
    }
    
    public string WeaponUsage {
        get {
            return this.weaponUsageField;
        }
        set {
            this.weaponUsageField = value;
        }
    }
    
    public string ArrestingAgencyName {
        get {
            return this.arrestingAgencyNameField;
        }
        set {
            this.arrestingAgencyNameField = value;
        }
    }
    
    public string ArrestingAgencyCaseID {
        get {
            return this.arrestingAgencyCaseIDField;
        }
        set {
            this.arrestingAgencyCaseIDField = value;
        }
    }
    
    public string DateofIncarcerationStart {
        get {
            return this.dateofIncarcerationStartField;
        }
        set {
            this.dateofIncarcerationStartField = value;
        }
    }
    
    public string CustodyReleaseDate {
        get {
            return this.custodyReleaseDateField;
        }
        set {
            this.custodyReleaseDateField = value;
        }
    }
    
    public string ProbationRevocationDate {
        get {
            return this.probationRevocationDateField;
        }
        set {
            this.probationRevocationDateField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class SubjectType : ComplexObjectType {
    
    private string[] personCautionInformationCodeField;
    
    private string[] personCautionInformationTextField;
    
    private FraudulentDataRecordType fraudulentDataField;
    
    private string cautionIndicatorField;
    
    private string cASKUIndicatorField;
    
    private string amberAlertIndicatorField;
    
    private string silverAlertIndicatorField;
    
    private string armedIndicatorField;
    
    private string subjectExtraditionTextField;
    
    private string inmateNumberField;
    
    private string[] subjectSPBINumberField;
    
    private string personFBIIDField;
    
    private string unidentifiedPersonBodyPartsTextField;
    
    private string causeOfDeathTextField;
    
    private string missingPersonCircumstanceCodeField;
    
    private string missingPersonCircumstanceTextField;
    
    private string personHeightMeasureLowRangeField;
    
    private string personHeightMeasureHighRangeField;
    
    private string personWeightMeasureLowRangeField;
    
    private string personWeightMeasureHighRangeField;
    
    private string personBirthYearRangeLowField;
    
    private string personBirthYearRangeHighField;
    
    private EvaluationType medicalEvaluationField;
    
    private PersonDentalType subjectDentalRecordField;
    
    private ReferenceType roleOfPersonField;
    
    private ReferenceType[] associateField;
    
    private VictimType[] victimField;
    
    private string dNAImageIndicatorField;
    
    private string biometricRepositoryOrganizationField;
    
    private SupervisedReleaseType supervisedReleaseField;
    
    private string juvenileOffenderIndicatorField;
    
    private string personRegisteredOffenderIndicatorField;
    
    private string[] registeredOffenderStatusCodeField;
    
    private string[] registeredOffenderStatusTextField;
    
    private string tierLevelCodeField;
    
    [System.Xml.Serialization.XmlElementAttribute("PersonCautionInformationCode")]
    public string[] PersonCautionInformationCode {
        get {
            return this.personCautionInformationCodeField;
        }
        set {
            this.personCautionInformationCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PersonCautionInformationText")]
    public string[] PersonCautionInformationText {
        get {
            return this.personCautionInformationTextField;
        }
        set {
            this.personCautionInformationTextField = value;
        }
    }
    
    public FraudulentDataRecordType FraudulentData {
        get {
            return this.fraudulentDataField;
        }
        set {
            this.fraudulentDataField = value;
        }
    }
    
    public string CautionIndicator {
        get {
            return this.cautionIndicatorField;
        }
        set {
            this.cautionIndicatorField = value;
        }
    }
    
    public string CASKUIndicator {
        get {
            return this.cASKUIndicatorField;
        }
        set {
            this.cASKUIndicatorField = value;
        }
    }
    
    public string AmberAlertIndicator {
        get {
            return this.amberAlertIndicatorField;
        }
        set {
            this.amberAlertIndicatorField = value;
        }
    }
    
    public string SilverAlertIndicator {
        get {
            return this.silverAlertIndicatorField;
        }
        set {
            this.silverAlertIndicatorField = value;
        }
    }
    
    public string ArmedIndicator {
        get {
            return this.armedIndicatorField;
        }
        set {
            this.armedIndicatorField = value;
        }
    }
    
    public string SubjectExtraditionText {
        get {
            return this.subjectExtraditionTextField;
        }
        set {
            this.subjectExtraditionTextField = value;
        }
    }
    
    public string InmateNumber {
        get {
            return this.inmateNumberField;
        }
        set {
            this.inmateNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SubjectSPBINumber")]
    public string[] SubjectSPBINumber {
        get {
            return this.subjectSPBINumberField;
        }
        set {
            this.subjectSPBINumberField = value;
        }
    }
    
    public string PersonFBIID {
        get {
            return this.personFBIIDField;
        }
        set {
            this.personFBIIDField = value;
        }
    }
    
    public string UnidentifiedPersonBodyPartsText {
        get {
            return this.unidentifiedPersonBodyPartsTextField;
        }
        set {
            this.unidentifiedPersonBodyPartsTextField = value;
        }
    }
    
    public string CauseOfDeathText {
        get {
            return this.causeOfDeathTextField;
        }
        set {
            this.causeOfDeathTextField = value;
        }
    }
    
    public string MissingPersonCircumstanceCode {
        get {
            return this.missingPersonCircumstanceCodeField;
        }
        set {
            this.missingPersonCircumstanceCodeField = value;
        }
    }
    
    public string MissingPersonCircumstanceText {
        get {
            return this.missingPersonCircumstanceTextField;
        }
        set {
            this.missingPersonCircumstanceTextField = value;
        }
    }
    
    public string PersonHeightMeasureLowRange {
        get {
            return this.personHeightMeasureLowRangeField;
        }
        set {
            this.personHeightMeasureLowRangeField = value;
        }
    }
    
    public string PersonHeightMeasureHighRange {
        get {
            return this.personHeightMeasureHighRangeField;
        }
        set {
            this.personHeightMeasureHighRangeField = value;
        }
    }
    
    public string PersonWeightMeasureLowRange {
        get {
            return this.personWeightMeasureLowRangeField;
        }
        set {
            this.personWeightMeasureLowRangeField = value;
        }
    }
    
    public string PersonWeightMeasureHighRange {
        get {
            return this.personWeightMeasureHighRangeField;
        }
        set {
            this.personWeightMeasureHighRangeField = value;
        }
    }
    
    public string PersonBirthYearRangeLow {
        get {
            return this.personBirthYearRangeLowField;
        }
        set {
            this.personBirthYearRangeLowField = value;
        }
    }
    
    public string PersonBirthYearRangeHigh {
        get {
            return this.personBirthYearRangeHighField;
        }
        set {
            this.personBirthYearRangeHighField = value;
        }
    }
    
    public EvaluationType MedicalEvaluation {
        get {
            return this.medicalEvaluationField;
        }
        set {
            this.medicalEvaluationField = value;
        }
    }
    
    public PersonDentalType SubjectDentalRecord {
        get {
            return this.subjectDentalRecordField;
        }
        set {
            this.subjectDentalRecordField = value;
        }
    }
    
    public ReferenceType RoleOfPerson {
        get {
            return this.roleOfPersonField;
        }
        set {
            this.roleOfPersonField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Associate")]
    public ReferenceType[] Associate {
        get {
            return this.associateField;
        }
        set {
            this.associateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Victim")]
    public VictimType[] Victim {
        get {
            return this.victimField;
        }
        set {
            this.victimField = value;
        }
    }
    
    public string DNAImageIndicator {
        get {
            return this.dNAImageIndicatorField;
        }
        set {
            this.dNAImageIndicatorField = value;
        }
    }
    
    public string BiometricRepositoryOrganization {
        get {
            return this.biometricRepositoryOrganizationField;
        }
        set {
            this.biometricRepositoryOrganizationField = value;
        }
    }
    
    public SupervisedReleaseType SupervisedRelease {
        get {
            return this.supervisedReleaseField;
        }
        set {
            this.supervisedReleaseField = value;
        }
    }
    
    public string JuvenileOffenderIndicator {
        get {
            return this.juvenileOffenderIndicatorField;
        }
        set {
            this.juvenileOffenderIndicatorField = value;
        }
    }
    
    public string PersonRegisteredOffenderIndicator {
        get {
            return this.personRegisteredOffenderIndicatorField;
        }
        set {
            this.personRegisteredOffenderIndicatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RegisteredOffenderStatusCode")]
    public string[] RegisteredOffenderStatusCode {
        get {
            return this.registeredOffenderStatusCodeField;
        }
        set {
            this.registeredOffenderStatusCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RegisteredOffenderStatusText")]
    public string[] RegisteredOffenderStatusText {
        get {
            return this.registeredOffenderStatusTextField;
        }
        set {
            this.registeredOffenderStatusTextField = value;
        }
    }
    
    public string TierLevelCode {
        get {
            return this.tierLevelCodeField;
        }
        set {
            this.tierLevelCodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://lookup.agency.example/ext/1.1")]
public class FraudulentDataRecordType : ComplexObjectType {
    
    private PersonNameType[] personAlternateNameField;
    
    private string[] personBirthDateField;
    
    private string[] personSSNIDField;
    
    private PersonDriverLicenseType[] personDriverLicenseField;
    
    private PersonMiscNumberType[] personMiscNumberRecordField;
    
    [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
    public PersonNameType[] PersonAlternateName {
        get {
            return this.personAlternateNameField;
        }
        set {
            this.personAlternateNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate")]
    public string[] PersonBirthDate {
        get {
            return this.personBirthDateField;
        }
        set {
            this.personBirthDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
    public string[] PersonSSNID {
        get {
            return this.personSSNIDField;
        }
        set {
            this.personSSNIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PersonDriverLicense")]
    public PersonDriverLicenseType[] PersonDriverLicense {
        get {
            return this.personDriverLicenseField;
        }
        set {
            this.personDriverLicenseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PersonMiscNumberRecord")]
    public PersonMiscNumberType[] PersonMiscNumberRecord {
        get {
            return this.personMiscNumberRecordField;
        }
        set {
            this.personMiscNumberRecordField = value;
        }
    }
}
}
