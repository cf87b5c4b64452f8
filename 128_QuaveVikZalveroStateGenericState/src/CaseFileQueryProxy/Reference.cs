namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ChargeType : ComplexObjectType {
        
        private string felonyIndicatorField;
        
        private string connecticutStatuteNumberField;
        
        private string connecticutStatuteTextField;
        
        private OffenseType offenseField;
        
        private ConvictionType convictionField;

        private string warrantTypeCodeField;

        private string warrantNumberField;

        private string warrantTypeDescriptionField;

        private string warrantExtraditionLimitationCodeField;

        private string warrantExtraditionLimitationTextField;
        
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
        
        /// <remarks/>
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string ConnecticutStatuteNumber {
            get {
                return this.connecticutStatuteNumberField;
            }
            set {
                this.connecticutStatuteNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ConnecticutStatuteText {
            get {
                return this.connecticutStatuteTextField;
            }
            set {
                this.connecticutStatuteTextField = value;
            }
        }
        
        /// <remarks/>
        public OffenseType Offense {
            get {
                return this.offenseField;
            }
            set {
                this.offenseField = value;
            }
        }
        
        /// <remarks/>
        public ConvictionType Conviction {
            get {
                return this.convictionField;
            }
            set {
                this.convictionField = value;
            }
        }

        /// <remarks/>
        public string WarrantTypeCode {
            get {
                return this.warrantTypeCodeField;
            }
            set {
                this.warrantTypeCodeField = value;
            }
        }

        /// <remarks/>
        public string WarrantTypeDescription {
            get {
                return this.warrantTypeDescriptionField;
            }
            set {
                this.warrantTypeDescriptionField = value;
            }
        }

        /// <remarks/>
        public string WarrantExtraditionLimitationCode {
            get {
                return this.warrantExtraditionLimitationCodeField;
            }
            set {
                this.warrantExtraditionLimitationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string WarrantExtraditionLimitationText {
            get {
                return this.warrantExtraditionLimitationTextField;
            }
            set {
                this.warrantExtraditionLimitationTextField = value;
            }
        }
        
        /// <remarks/>
        public string WarrantNumber {
            get {
                return this.warrantNumberField;
            }
            set {
                this.warrantNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeDisposition")]
        public string[] ChargeDisposition {
            get {
                return this.chargeDispositionField;
            }
            set {
                this.chargeDispositionField = value;
            }
        }
        
        /// <remarks/>
        public string CtsLit {
            get {
                return this.ctsLitField;
            }
            set {
                this.ctsLitField = value;
            }
        }
        
        /// <remarks/>
        public string CtsLit2 {
            get {
                return this.ctsLit2Field;
            }
            set {
                this.ctsLit2Field = value;
            }
        }
        
        /// <remarks/>
        public string DomesticViolText {
            get {
                return this.domesticViolTextField;
            }
            set {
                this.domesticViolTextField = value;
            }
        }
        
        /// <remarks/>
        public string OrigSubWord {
            get {
                return this.origSubWordField;
            }
            set {
                this.origSubWordField = value;
            }
        }
        
        /// <remarks/>
        public string OrigSubWord2 {
            get {
                return this.origSubWord2Field;
            }
            set {
                this.origSubWord2Field = value;
            }
        }
        
        /// <remarks/>
        public string RegistryDate {
            get {
                return this.registryDateField;
            }
            set {
                this.registryDateField = value;
            }
        }
        
        /// <remarks/>
        public string RegistryRestricted {
            get {
                return this.registryRestrictedField;
            }
            set {
                this.registryRestrictedField = value;
            }
        }
        
        /// <remarks/>
        public string RegistryTerm {
            get {
                return this.registryTermField;
            }
            set {
                this.registryTermField = value;
            }
        }
        
        /// <remarks/>
        public string RegistryText {
            get {
                return this.registryTextField;
            }
            set {
                this.registryTextField = value;
            }
        }
        
        /// <remarks/>
        public string SeqLparen {
            get {
                return this.seqLparenField;
            }
            set {
                this.seqLparenField = value;
            }
        }
        
        /// <remarks/>
        public string SeqRparen {
            get {
                return this.seqRparenField;
            }
            set {
                this.seqRparenField = value;
            }
        }
        
        /// <remarks/>
        public string SeqLparen2 {
            get {
                return this.seqLparen2Field;
            }
            set {
                this.seqLparen2Field = value;
            }
        }
        
        /// <remarks/>
        public string SeqRparen2 {
            get {
                return this.seqRparen2Field;
            }
            set {
                this.seqRparen2Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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

        /// <remarks/>
        public string NCICOffenseCode {
            get {
                return this.nCICOffenseCodeField;
            }
            set {
                this.nCICOffenseCodeField = value;
            }
        }

        /// <remarks/>
        public string NCICOffenseCodeDesc {
            get {
                return this.nCICOffenseCodeDescField;
            }
            set {
                this.nCICOffenseCodeDescField = value;
            }
        }
        
        /// <remarks/>
        public string NCICOffenseText {
            get {
                return this.nCICOffenseTextField;
            }
            set {
                this.nCICOffenseTextField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalOffenseCode {
            get {
                return this.originalOffenseCodeField;
            }
            set {
                this.originalOffenseCodeField = value;
            }
        }

        /// <remarks/>
        public string OriginalOffenseCodeDesc {
            get {
                return this.originalOffenseCodeDescField;
            }
            set {
                this.originalOffenseCodeDescField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalOffenseText {
            get {
                return this.originalOffenseTextField;
            }
            set {
                this.originalOffenseTextField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalStatuteNumber {
            get {
                return this.originalStatuteNumberField;
            }
            set {
                this.originalStatuteNumberField = value;
            }
        }
        
        /// <remarks/>
        public string OffenseOccurrenceDate {
            get {
                return this.offenseOccurrenceDateField;
            }
            set {
                this.offenseOccurrenceDateField = value;
            }
        }
        
        /// <remarks/>
        public string OrigionalCounts {
            get {
                return this.origionalCountsField;
            }
            set {
                this.origionalCountsField = value;
            }
        }
        
        /// <remarks/>
        public string SubstitutedCounts {
            get {
                return this.substitutedCountsField;
            }
            set {
                this.substitutedCountsField = value;
            }
        }
        
        /// <remarks/>
        public string OrigionalOffenseType {
            get {
                return this.origionalOffenseTypeField;
            }
            set {
                this.origionalOffenseTypeField = value;
            }
        }
        
        /// <remarks/>
        public string SubstitutedOffenseType {
            get {
                return this.substitutedOffenseTypeField;
            }
            set {
                this.substitutedOffenseTypeField = value;
            }
        }
        
        /// <remarks/>
        public string SubstitutedStatuteNumber {
            get {
                return this.substitutedStatuteNumberField;
            }
            set {
                this.substitutedStatuteNumberField = value;
            }
        }
        
        /// <remarks/>
        public string SubstitutedOffenseText {
            get {
                return this.substitutedOffenseTextField;
            }
            set {
                this.substitutedOffenseTextField = value;
            }
        }
        
        /// <remarks/>
        public string BondAmount {
            get {
                return this.bondAmountField;
            }
            set {
                this.bondAmountField = value;
            }
        }
        
        /// <remarks/>
        public string OrigionalRemarks {
            get {
                return this.origionalRemarksField;
            }
            set {
                this.origionalRemarksField = value;
            }
        }
        
        /// <remarks/>
        public string SubstitutedRemarks {
            get {
                return this.substitutedRemarksField;
            }
            set {
                this.substitutedRemarksField = value;
            }
        }
        
        /// <remarks/>
        public string CurrentOffenderStatus {
            get {
                return this.currentOffenderStatusField;
            }
            set {
                this.currentOffenderStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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

        /// <remarks/>
        public string ConvictionResultingInCode {
            get {
                return this.convictionResultingInCodeField;
            }
            set {
                this.convictionResultingInCodeField = value;
            }
        }

        /// <remarks/>
        public string ConvictionResultingInCodeDesc {
            get {
                return this.convictionResultingInCodeDescField;
            }
            set {
                this.convictionResultingInCodeDescField = value;
            }
        }
        
        /// <remarks/>
        public string Verdict {
            get {
                return this.verdictField;
            }
            set {
                this.verdictField = value;
            }
        }
        
        /// <remarks/>
        public string DateofConviction {
            get {
                return this.dateofConvictionField;
            }
            set {
                this.dateofConvictionField = value;
            }
        }
        
        /// <remarks/>
        public string PlaceOfCrime {
            get {
                return this.placeOfCrimeField;
            }
            set {
                this.placeOfCrimeField = value;
            }
        }
        
        /// <remarks/>
        public string WeaponUsage {
            get {
                return this.weaponUsageField;
            }
            set {
                this.weaponUsageField = value;
            }
        }
        
        /// <remarks/>
        public string ArrestingAgencyName {
            get {
                return this.arrestingAgencyNameField;
            }
            set {
                this.arrestingAgencyNameField = value;
            }
        }
        
        /// <remarks/>
        public string ArrestingAgencyCaseID {
            get {
                return this.arrestingAgencyCaseIDField;
            }
            set {
                this.arrestingAgencyCaseIDField = value;
            }
        }
        
        /// <remarks/>
        public string DateofIncarcerationStart {
            get {
                return this.dateofIncarcerationStartField;
            }
            set {
                this.dateofIncarcerationStartField = value;
            }
        }
        
        /// <remarks/>
        public string CustodyReleaseDate {
            get {
                return this.custodyReleaseDateField;
            }
            set {
                this.custodyReleaseDateField = value;
            }
        }
        
        /// <remarks/>
        public string ProbationRevocationDate {
            get {
                return this.probationRevocationDateField;
            }
            set {
                this.probationRevocationDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonCautionInformationCode")]
        public string[] PersonCautionInformationCode {
            get {
                return this.personCautionInformationCodeField;
            }
            set {
                this.personCautionInformationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonCautionInformationText")]
        public string[] PersonCautionInformationText {
            get {
                return this.personCautionInformationTextField;
            }
            set {
                this.personCautionInformationTextField = value;
            }
        }
        
        /// <remarks/>
        public FraudulentDataRecordType FraudulentData {
            get {
                return this.fraudulentDataField;
            }
            set {
                this.fraudulentDataField = value;
            }
        }
        
        /// <remarks/>
        public string CautionIndicator {
            get {
                return this.cautionIndicatorField;
            }
            set {
                this.cautionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string CASKUIndicator {
            get {
                return this.cASKUIndicatorField;
            }
            set {
                this.cASKUIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string AmberAlertIndicator {
            get {
                return this.amberAlertIndicatorField;
            }
            set {
                this.amberAlertIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string SilverAlertIndicator {
            get {
                return this.silverAlertIndicatorField;
            }
            set {
                this.silverAlertIndicatorField = value;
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
        public string SubjectExtraditionText {
            get {
                return this.subjectExtraditionTextField;
            }
            set {
                this.subjectExtraditionTextField = value;
            }
        }
        
        /// <remarks/>
        public string InmateNumber {
            get {
                return this.inmateNumberField;
            }
            set {
                this.inmateNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubjectSPBINumber")]
        public string[] SubjectSPBINumber {
            get {
                return this.subjectSPBINumberField;
            }
            set {
                this.subjectSPBINumberField = value;
            }
        }
        
        /// <remarks/>
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        /// <remarks/>
        public string UnidentifiedPersonBodyPartsText {
            get {
                return this.unidentifiedPersonBodyPartsTextField;
            }
            set {
                this.unidentifiedPersonBodyPartsTextField = value;
            }
        }
        
        /// <remarks/>
        public string CauseOfDeathText {
            get {
                return this.causeOfDeathTextField;
            }
            set {
                this.causeOfDeathTextField = value;
            }
        }
        
        /// <remarks/>
        public string MissingPersonCircumstanceCode {
            get {
                return this.missingPersonCircumstanceCodeField;
            }
            set {
                this.missingPersonCircumstanceCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MissingPersonCircumstanceText {
            get {
                return this.missingPersonCircumstanceTextField;
            }
            set {
                this.missingPersonCircumstanceTextField = value;
            }
        }
        
        /// <remarks/>
        public string PersonHeightMeasureLowRange {
            get {
                return this.personHeightMeasureLowRangeField;
            }
            set {
                this.personHeightMeasureLowRangeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonHeightMeasureHighRange {
            get {
                return this.personHeightMeasureHighRangeField;
            }
            set {
                this.personHeightMeasureHighRangeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonWeightMeasureLowRange {
            get {
                return this.personWeightMeasureLowRangeField;
            }
            set {
                this.personWeightMeasureLowRangeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonWeightMeasureHighRange {
            get {
                return this.personWeightMeasureHighRangeField;
            }
            set {
                this.personWeightMeasureHighRangeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonBirthYearRangeLow {
            get {
                return this.personBirthYearRangeLowField;
            }
            set {
                this.personBirthYearRangeLowField = value;
            }
        }
        
        /// <remarks/>
        public string PersonBirthYearRangeHigh {
            get {
                return this.personBirthYearRangeHighField;
            }
            set {
                this.personBirthYearRangeHighField = value;
            }
        }
        
        /// <remarks/>
        public EvaluationType MedicalEvaluation {
            get {
                return this.medicalEvaluationField;
            }
            set {
                this.medicalEvaluationField = value;
            }
        }
        
        /// <remarks/>
        public PersonDentalType SubjectDentalRecord {
            get {
                return this.subjectDentalRecordField;
            }
            set {
                this.subjectDentalRecordField = value;
            }
        }
        
        /// <remarks/>
        public ReferenceType RoleOfPerson {
            get {
                return this.roleOfPersonField;
            }
            set {
                this.roleOfPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Associate")]
        public ReferenceType[] Associate {
            get {
                return this.associateField;
            }
            set {
                this.associateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Victim")]
        public VictimType[] Victim {
            get {
                return this.victimField;
            }
            set {
                this.victimField = value;
            }
        }
        
        /// <remarks/>
        public string DNAImageIndicator {
            get {
                return this.dNAImageIndicatorField;
            }
            set {
                this.dNAImageIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string BiometricRepositoryOrganization {
            get {
                return this.biometricRepositoryOrganizationField;
            }
            set {
                this.biometricRepositoryOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public SupervisedReleaseType SupervisedRelease {
            get {
                return this.supervisedReleaseField;
            }
            set {
                this.supervisedReleaseField = value;
            }
        }
        
        /// <remarks/>
        public string JuvenileOffenderIndicator {
            get {
                return this.juvenileOffenderIndicatorField;
            }
            set {
                this.juvenileOffenderIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string PersonRegisteredOffenderIndicator {
            get {
                return this.personRegisteredOffenderIndicatorField;
            }
            set {
                this.personRegisteredOffenderIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RegisteredOffenderStatusCode")]
        public string[] RegisteredOffenderStatusCode {
            get {
                return this.registeredOffenderStatusCodeField;
            }
            set {
                this.registeredOffenderStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RegisteredOffenderStatusText")]
        public string[] RegisteredOffenderStatusText {
            get {
                return this.registeredOffenderStatusTextField;
            }
            set {
                this.registeredOffenderStatusTextField = value;
            }
        }

        /// <remarks/>
        public string TierLevelCode {
            get {
                return this.tierLevelCodeField;
            }
            set {
                this.tierLevelCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class FraudulentDataRecordType : ComplexObjectType {
        
        private PersonNameType[] personAlternateNameField;
        
        private string[] personBirthDateField;
        
        private string[] personSSNIDField;
        
        private PersonDriverLicenseType[] personDriverLicenseField;

        private PersonMiscNumberType[] personMiscNumberRecordField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
        public PersonNameType[] PersonAlternateName {
            get {
                return this.personAlternateNameField;
            }
            set {
                this.personAlternateNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate")]
        public string[] PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
        public string[] PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonDriverLicense")]
        public PersonDriverLicenseType[] PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonNameType : ComplexObjectType {
        
        private string personGivenNameField;
        
        private string personMiddleNameField;
        
        private string personLastNameField;
        
        /// <remarks/>
        public string PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonMiddleName {
            get {
                return this.personMiddleNameField;
            }
            set {
                this.personMiddleNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonLastName {
            get {
                return this.personLastNameField;
            }
            set {
                this.personLastNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonDriverLicenseType : ComplexObjectType {
        
        private string driverLicenseNumberField;
        
        private string driverLicenseStateField;
        
        private string driverLicenseExpirationDateField;
        
        private bool driverLicenseExpiredIndicatorField;
        
        private string driverLicenseClassField;

        private string driverLicenseIssuedDateField;

        /// <remarks/>
        public string DriverLicenseNumber {
            get {
                return this.driverLicenseNumberField;
            }
            set {
                this.driverLicenseNumberField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseState {
            get {
                return this.driverLicenseStateField;
            }
            set {
                this.driverLicenseStateField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseExpirationDate {
            get {
                return this.driverLicenseExpirationDateField;
            }
            set {
                this.driverLicenseExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        public bool DriverLicenseExpiredIndicator {
            get {
                return this.driverLicenseExpiredIndicatorField;
            }
            set {
                this.driverLicenseExpiredIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseClass {
            get {
                return this.driverLicenseClassField;
            }
            set {
                this.driverLicenseClassField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseIssuedDate {
            get {
                return this.driverLicenseIssuedDateField;
            }
            set {
                this.driverLicenseIssuedDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonMiscNumberType : ComplexObjectType {
        
        private string personMiscNumberCodeField;
        
        private string personMiscNumberTextField;
        
        /// <remarks/>
        public string PersonMiscNumberCode {
            get {
                return this.personMiscNumberCodeField;
            }
            set {
                this.personMiscNumberCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonMiscNumberText {
            get {
                return this.personMiscNumberTextField;
            }
            set {
                this.personMiscNumberTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonDentalType : ComplexObjectType {
        
        private PersonToothType[] personToothField;

        private string personDentalCharacteristicGeneralCodeField;

        private string dentalRemarksTextField;

        private string dentalXRayIndicatorField;

        private string dentalPhotoModelIndicatorField;

        private string dentalImageAvailableIndicatorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonTooth")]
        public PersonToothType[] PersonTooth {
            get {
                return this.personToothField;
            }
            set {
                this.personToothField = value;
            }
        }

        /// <remarks/>
        public string PersonDentalCharacteristicGeneralCode {
            get {
                return this.personDentalCharacteristicGeneralCodeField;
            }
            set {
                this.personDentalCharacteristicGeneralCodeField = value;
            }
        }
        
        /// <remarks/>
        public string DentalRemarksText {
            get {
                return this.dentalRemarksTextField;
            }
            set {
                this.dentalRemarksTextField = value;
            }
        }
        
        /// <remarks/>
        public string DentalXRayIndicator {
            get {
                return this.dentalXRayIndicatorField;
            }
            set {
                this.dentalXRayIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string DentalPhotoModelIndicator {
            get {
                return this.dentalPhotoModelIndicatorField;
            }
            set {
                this.dentalPhotoModelIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string DentalImageAvailableIndicator {
            get {
                return this.dentalImageAvailableIndicatorField;
            }
            set {
                this.dentalImageAvailableIndicatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonToothType : ComplexObjectType {
        
        private string personToothIDCodeField;
        
        private string personDentalCharacteristicCodeField;
        
        private string personDentalCharacteristicTextField;
        
        /// <remarks/>
        public string PersonToothIDCode {
            get {
                return this.personToothIDCodeField;
            }
            set {
                this.personToothIDCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonDentalCharacteristicCode {
            get {
                return this.personDentalCharacteristicCodeField;
            }
            set {
                this.personDentalCharacteristicCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonDentalCharacteristicText {
            get {
                return this.personDentalCharacteristicTextField;
            }
            set {
                this.personDentalCharacteristicTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class VictimType : ComplexObjectType {
        
        private ReferenceType roleOfPersonField;
        
        private string victimRelationshipCodeField;

        private string victimRelationshipTextField;

        /// <remarks/>
        public ReferenceType RoleOfPerson {
            get {
                return this.roleOfPersonField;
            }
            set {
                this.roleOfPersonField = value;
            }
        }

        /// <remarks/>
        public string VictimRelationshipCode {
            get {
                return this.victimRelationshipCodeField;
            }
            set {
                this.victimRelationshipCodeField = value;
            }
        }

        /// <remarks/>
        public string VictimRelationshipText {
            get {
                return this.victimRelationshipTextField;
            }
            set {
                this.victimRelationshipTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class SupervisedReleaseType : ComplexObjectType {
        
        private ReleaseSupervisorPersonType releaseSupervisorPersonField;
        
        private string releaseFromLocationField;
        
        private string placeOfIncarcerationField;
        
        private string warrantIssuingCourtORIIDField;
        
        private string sentencingCourtORIIDField;
        
        private string dateOfArrestField;

        private string arrestingAgencyORIIDField;

        /// <remarks/>
        public ReleaseSupervisorPersonType ReleaseSupervisorPerson {
            get {
                return this.releaseSupervisorPersonField;
            }
            set {
                this.releaseSupervisorPersonField = value;
            }
        }
        
        /// <remarks/>
        public string ReleaseFromLocation {
            get {
                return this.releaseFromLocationField;
            }
            set {
                this.releaseFromLocationField = value;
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
        
        /// <remarks/>
        public string WarrantIssuingCourtORIID {
            get {
                return this.warrantIssuingCourtORIIDField;
            }
            set {
                this.warrantIssuingCourtORIIDField = value;
            }
        }
        
        /// <remarks/>
        public string SentencingCourtORIID {
            get {
                return this.sentencingCourtORIIDField;
            }
            set {
                this.sentencingCourtORIIDField = value;
            }
        }
        
        /// <remarks/>
        public string DateOfArrest {
            get {
                return this.dateOfArrestField;
            }
            set {
                this.dateOfArrestField = value;
            }
        }
        
        /// <remarks/>
        public string ArrestingAgencyORIID {
            get {
                return this.arrestingAgencyORIIDField;
            }
            set {
                this.arrestingAgencyORIIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ReleaseSupervisorPersonType : ComplexObjectType {
        
        private PersonNameType personNameField;

        private ContactMeansType contactMeansField;

        /// <remarks/>
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }

        /// <remarks/>
        public ContactMeansType ContactMeans {
            get {
                return this.contactMeansField;
            }
            set {
                this.contactMeansField = value;
            }
        }
    }
}
