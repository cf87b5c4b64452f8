using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ChargeType : ComplexObjectType
    {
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

        public string FelonyIndicator
        {
            get
            {
                return this.felonyIndicatorField;
            }
            set
            {
                this.felonyIndicatorField = value;
            }
        }

        public string ConnecticutStatuteNumber
        {
            get
            {
                return this.connecticutStatuteNumberField;
            }
            set
            {
                this.connecticutStatuteNumberField = value;
            }
        }

        public string ConnecticutStatuteText
        {
            get
            {
                return this.connecticutStatuteTextField;
            }
            set
            {
                this.connecticutStatuteTextField = value;
            }
        }

        public OffenseType Offense
        {
            get
            {
                return this.offenseField;
            }
            set
            {
                this.offenseField = value;
            }
        }

        public ConvictionType Conviction
        {
            get
            {
                return this.convictionField;
            }
            set
            {
                this.convictionField = value;
            }
        }

        public string WarrantTypeCode
        {
            get
            {
                return this.warrantTypeCodeField;
            }
            set
            {
                this.warrantTypeCodeField = value;
            }
        }

        public string WarrantTypeDescription
        {
            get
            {
                return this.warrantTypeDescriptionField;
            }
            set
            {
                this.warrantTypeDescriptionField = value;
            }
        }

        public string WarrantExtraditionLimitationCode
        {
            get
            {
                return this.warrantExtraditionLimitationCodeField;
            }
            set
            {
                this.warrantExtraditionLimitationCodeField = value;
            }
        }

        public string WarrantExtraditionLimitationText
        {
            get
            {
                return this.warrantExtraditionLimitationTextField;
            }
            set
            {
                this.warrantExtraditionLimitationTextField = value;
            }
        }

        public string WarrantNumber
        {
            get
            {
                return this.warrantNumberField;
            }
            set
            {
                this.warrantNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ChargeDisposition")]
        public string[] ChargeDisposition
        {
            get
            {
                return this.chargeDispositionField;
            }
            set
            {
                this.chargeDispositionField = value;
            }
        }

        public string CtsLit
        {
            get
            {
                return this.ctsLitField;
            }
            set
            {
                this.ctsLitField = value;
            }
        }

        public string CtsLit2
        {
            get
            {
                return this.ctsLit2Field;
            }
            set
            {
                this.ctsLit2Field = value;
            }
        }

        public string DomesticViolText
        {
            get
            {
                return this.domesticViolTextField;
            }
            set
            {
                this.domesticViolTextField = value;
            }
        }

        public string OrigSubWord
        {
            get
            {
                return this.origSubWordField;
            }
            set
            {
                this.origSubWordField = value;
            }
        }

        public string OrigSubWord2
        {
            get
            {
                return this.origSubWord2Field;
            }
            set
            {
                this.origSubWord2Field = value;
            }
        }

        public string RegistryDate
        {
            get
            {
                return this.registryDateField;
            }
            set
            {
                this.registryDateField = value;
            }
        }

        public string RegistryRestricted
        {
            get
            {
                return this.registryRestrictedField;
            }
            set
            {
                this.registryRestrictedField = value;
            }
        }

        public string RegistryTerm
        {
            get
            {
                return this.registryTermField;
            }
            set
            {
                this.registryTermField = value;
            }
        }

        public string RegistryText
        {
            get
            {
                return this.registryTextField;
            }
            set
            {
                this.registryTextField = value;
            }
        }

        public string SeqLparen
        {
            get
            {
                return this.seqLparenField;
            }
            set
            {
                this.seqLparenField = value;
            }
        }

        public string SeqRparen
        {
            get
            {
                return this.seqRparenField;
            }
            set
            {
                this.seqRparenField = value;
            }
        }

        public string SeqLparen2
        {
            get
            {
                return this.seqLparen2Field;
            }
            set
            {
                this.seqLparen2Field = value;
            }
        }

        public string SeqRparen2
        {
            get
            {
                return this.seqRparen2Field;
            }
            set
            {
                this.seqRparen2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class OffenseType : ComplexObjectType
    {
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

        public string NCICOffenseCode
        {
            get
            {
                return this.nCICOffenseCodeField;
            }
            set
            {
                this.nCICOffenseCodeField = value;
            }
        }

        public string NCICOffenseCodeDesc
        {
            get
            {
                return this.nCICOffenseCodeDescField;
            }
            set
            {
                this.nCICOffenseCodeDescField = value;
            }
        }

        public string NCICOffenseText
        {
            get
            {
                return this.nCICOffenseTextField;
            }
            set
            {
                this.nCICOffenseTextField = value;
            }
        }

        public string OriginalOffenseCode
        {
            get
            {
                return this.originalOffenseCodeField;
            }
            set
            {
                this.originalOffenseCodeField = value;
            }
        }

        public string OriginalOffenseCodeDesc
        {
            get
            {
                return this.originalOffenseCodeDescField;
            }
            set
            {
                this.originalOffenseCodeDescField = value;
            }
        }

        public string OriginalOffenseText
        {
            get
            {
                return this.originalOffenseTextField;
            }
            set
            {
                this.originalOffenseTextField = value;
            }
        }

        public string OriginalStatuteNumber
        {
            get
            {
                return this.originalStatuteNumberField;
            }
            set
            {
                this.originalStatuteNumberField = value;
            }
        }

        public string OffenseOccurrenceDate
        {
            get
            {
                return this.offenseOccurrenceDateField;
            }
            set
            {
                this.offenseOccurrenceDateField = value;
            }
        }

        public string OrigionalCounts
        {
            get
            {
                return this.origionalCountsField;
            }
            set
            {
                this.origionalCountsField = value;
            }
        }

        public string SubstitutedCounts
        {
            get
            {
                return this.substitutedCountsField;
            }
            set
            {
                this.substitutedCountsField = value;
            }
        }

        public string OrigionalOffenseType
        {
            get
            {
                return this.origionalOffenseTypeField;
            }
            set
            {
                this.origionalOffenseTypeField = value;
            }
        }

        public string SubstitutedOffenseType
        {
            get
            {
                return this.substitutedOffenseTypeField;
            }
            set
            {
                this.substitutedOffenseTypeField = value;
            }
        }

        public string SubstitutedStatuteNumber
        {
            get
            {
                return this.substitutedStatuteNumberField;
            }
            set
            {
                this.substitutedStatuteNumberField = value;
            }
        }

        public string SubstitutedOffenseText
        {
            get
            {
                return this.substitutedOffenseTextField;
            }
            set
            {
                this.substitutedOffenseTextField = value;
            }
        }

        public string BondAmount
        {
            get
            {
                return this.bondAmountField;
            }
            set
            {
                this.bondAmountField = value;
            }
        }

        public string OrigionalRemarks
        {
            get
            {
                return this.origionalRemarksField;
            }
            set
            {
                this.origionalRemarksField = value;
            }
        }

        public string SubstitutedRemarks
        {
            get
            {
                return this.substitutedRemarksField;
            }
            set
            {
                this.substitutedRemarksField = value;
            }
        }

        public string CurrentOffenderStatus
        {
            get
            {
                return this.currentOffenderStatusField;
            }
            set
            {
                this.currentOffenderStatusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ConvictionType : ComplexObjectType
    {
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

        public string ConvictionResultingInCode
        {
            get
            {
                return this.convictionResultingInCodeField;
            }
            set
            {
                this.convictionResultingInCodeField = value;
            }
        }

        public string ConvictionResultingInCodeDesc
        {
            get
            {
                return this.convictionResultingInCodeDescField;
            }
            set
            {
                this.convictionResultingInCodeDescField = value;
            }
        }

        public string Verdict
        {
            get
            {
                return this.verdictField;
            }
            set
            {
                this.verdictField = value;
            }
        }

        public string DateofConviction
        {
            get
            {
                return this.dateofConvictionField;
            }
            set
            {
                this.dateofConvictionField = value;
            }
        }

        public string PlaceOfCrime
        {
            get
            {
                return this.placeOfCrimeField;
            }
            set
            {
                this.placeOfCrimeField = value;
            }
        }

        public string WeaponUsage
        {
            get
            {
                return this.weaponUsageField;
            }
            set
            {
                this.weaponUsageField = value;
            }
        }

        public string ArrestingAgencyName
        {
            get
            {
                return this.arrestingAgencyNameField;
            }
            set
            {
                this.arrestingAgencyNameField = value;
            }
        }

        public string ArrestingAgencyCaseID
        {
            get
            {
                return this.arrestingAgencyCaseIDField;
            }
            set
            {
                this.arrestingAgencyCaseIDField = value;
            }
        }

        public string DateofIncarcerationStart
        {
            get
            {
                return this.dateofIncarcerationStartField;
            }
            set
            {
                this.dateofIncarcerationStartField = value;
            }
        }

        public string CustodyReleaseDate
        {
            get
            {
                return this.custodyReleaseDateField;
            }
            set
            {
                this.custodyReleaseDateField = value;
            }
        }

        public string ProbationRevocationDate
        {
            get
            {
                return this.probationRevocationDateField;
            }
            set
            {
                this.probationRevocationDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class SubjectType : ComplexObjectType
    {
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
        public string[] PersonCautionInformationCode
        {
            get
            {
                return this.personCautionInformationCodeField;
            }
            set
            {
                this.personCautionInformationCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonCautionInformationText")]
        public string[] PersonCautionInformationText
        {
            get
            {
                return this.personCautionInformationTextField;
            }
            set
            {
                this.personCautionInformationTextField = value;
            }
        }

        public FraudulentDataRecordType FraudulentData
        {
            get
            {
                return this.fraudulentDataField;
            }
            set
            {
                this.fraudulentDataField = value;
            }
        }

        public string CautionIndicator
        {
            get
            {
                return this.cautionIndicatorField;
            }
            set
            {
                this.cautionIndicatorField = value;
            }
        }

        public string CASKUIndicator
        {
            get
            {
                return this.cASKUIndicatorField;
            }
            set
            {
                this.cASKUIndicatorField = value;
            }
        }

        public string AmberAlertIndicator
        {
            get
            {
                return this.amberAlertIndicatorField;
            }
            set
            {
                this.amberAlertIndicatorField = value;
            }
        }

        public string SilverAlertIndicator
        {
            get
            {
                return this.silverAlertIndicatorField;
            }
            set
            {
                this.silverAlertIndicatorField = value;
            }
        }

        public string ArmedIndicator
        {
            get
            {
                return this.armedIndicatorField;
            }
            set
            {
                this.armedIndicatorField = value;
            }
        }

        public string SubjectExtraditionText
        {
            get
            {
                return this.subjectExtraditionTextField;
            }
            set
            {
                this.subjectExtraditionTextField = value;
            }
        }

        public string InmateNumber
        {
            get
            {
                return this.inmateNumberField;
            }
            set
            {
                this.inmateNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SubjectSPBINumber")]
        public string[] SubjectSPBINumber
        {
            get
            {
                return this.subjectSPBINumberField;
            }
            set
            {
                this.subjectSPBINumberField = value;
            }
        }

        public string PersonFBIID
        {
            get
            {
                return this.personFBIIDField;
            }
            set
            {
                this.personFBIIDField = value;
            }
        }

        public string UnidentifiedPersonBodyPartsText
        {
            get
            {
                return this.unidentifiedPersonBodyPartsTextField;
            }
            set
            {
                this.unidentifiedPersonBodyPartsTextField = value;
            }
        }

        public string CauseOfDeathText
        {
            get
            {
                return this.causeOfDeathTextField;
            }
            set
            {
                this.causeOfDeathTextField = value;
            }
        }

        public string MissingPersonCircumstanceCode
        {
            get
            {
                return this.missingPersonCircumstanceCodeField;
            }
            set
            {
                this.missingPersonCircumstanceCodeField = value;
            }
        }

        public string MissingPersonCircumstanceText
        {
            get
            {
                return this.missingPersonCircumstanceTextField;
            }
            set
            {
                this.missingPersonCircumstanceTextField = value;
            }
        }

        public string PersonHeightMeasureLowRange
        {
            get
            {
                return this.personHeightMeasureLowRangeField;
            }
            set
            {
                this.personHeightMeasureLowRangeField = value;
            }
        }

        public string PersonHeightMeasureHighRange
        {
            get
            {
                return this.personHeightMeasureHighRangeField;
            }
            set
            {
                this.personHeightMeasureHighRangeField = value;
            }
        }

        public string PersonWeightMeasureLowRange
        {
            get
            {
                return this.personWeightMeasureLowRangeField;
            }
            set
            {
                this.personWeightMeasureLowRangeField = value;
            }
        }

        public string PersonWeightMeasureHighRange
        {
            get
            {
                return this.personWeightMeasureHighRangeField;
            }
            set
            {
                this.personWeightMeasureHighRangeField = value;
            }
        }

        public string PersonBirthYearRangeLow
        {
            get
            {
                return this.personBirthYearRangeLowField;
            }
            set
            {
                this.personBirthYearRangeLowField = value;
            }
        }

        public string PersonBirthYearRangeHigh
        {
            get
            {
                return this.personBirthYearRangeHighField;
            }
            set
            {
                this.personBirthYearRangeHighField = value;
            }
        }

        public EvaluationType MedicalEvaluation
        {
            get
            {
                return this.medicalEvaluationField;
            }
            set
            {
                this.medicalEvaluationField = value;
            }
        }

        public PersonDentalType SubjectDentalRecord
        {
            get
            {
                return this.subjectDentalRecordField;
            }
            set
            {
                this.subjectDentalRecordField = value;
            }
        }

        public ReferenceType RoleOfPerson
        {
            get
            {
                return this.roleOfPersonField;
            }
            set
            {
                this.roleOfPersonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Associate")]
        public ReferenceType[] Associate
        {
            get
            {
                return this.associateField;
            }
            set
            {
                this.associateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Victim")]
        public VictimType[] Victim
        {
            get
            {
                return this.victimField;
            }
            set
            {
                this.victimField = value;
            }
        }

        public string DNAImageIndicator
        {
            get
            {
                return this.dNAImageIndicatorField;
            }
            set
            {
                this.dNAImageIndicatorField = value;
            }
        }

        public string BiometricRepositoryOrganization
        {
            get
            {
                return this.biometricRepositoryOrganizationField;
            }
            set
            {
                this.biometricRepositoryOrganizationField = value;
            }
        }

        public SupervisedReleaseType SupervisedRelease
        {
            get
            {
                return this.supervisedReleaseField;
            }
            set
            {
                this.supervisedReleaseField = value;
            }
        }

        public string JuvenileOffenderIndicator
        {
            get
            {
                return this.juvenileOffenderIndicatorField;
            }
            set
            {
                this.juvenileOffenderIndicatorField = value;
            }
        }

        public string PersonRegisteredOffenderIndicator
        {
            get
            {
                return this.personRegisteredOffenderIndicatorField;
            }
            set
            {
                this.personRegisteredOffenderIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RegisteredOffenderStatusCode")]
        public string[] RegisteredOffenderStatusCode
        {
            get
            {
                return this.registeredOffenderStatusCodeField;
            }
            set
            {
                this.registeredOffenderStatusCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RegisteredOffenderStatusText")]
        public string[] RegisteredOffenderStatusText
        {
            get
            {
                return this.registeredOffenderStatusTextField;
            }
            set
            {
                this.registeredOffenderStatusTextField = value;
            }
        }

        public string TierLevelCode
        {
            get
            {
                return this.tierLevelCodeField;
            }
            set
            {
                this.tierLevelCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class FraudulentDataRecordType : ComplexObjectType
    {
        private PersonNameType[] personAlternateNameField;

        private string[] personBirthDateField;

        private string[] personSSNIDField;

        private PersonDriverLicenseType[] personDriverLicenseField;

        private PersonMiscNumberType[] personMiscNumberRecordField;

        [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
        public PersonNameType[] PersonAlternateName
        {
            get
            {
                return this.personAlternateNameField;
            }
            set
            {
                this.personAlternateNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate")]
        public string[] PersonBirthDate
        {
            get
            {
                return this.personBirthDateField;
            }
            set
            {
                this.personBirthDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
        public string[] PersonSSNID
        {
            get
            {
                return this.personSSNIDField;
            }
            set
            {
                this.personSSNIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonDriverLicense")]
        public PersonDriverLicenseType[] PersonDriverLicense
        {
            get
            {
                return this.personDriverLicenseField;
            }
            set
            {
                this.personDriverLicenseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonMiscNumberRecord")]
        public PersonMiscNumberType[] PersonMiscNumberRecord
        {
            get
            {
                return this.personMiscNumberRecordField;
            }
            set
            {
                this.personMiscNumberRecordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonDentalType : ComplexObjectType
    {
        private PersonToothType[] personToothField;

        private string personDentalCharacteristicGeneralCodeField;

        private string dentalRemarksTextField;

        private string dentalXRayIndicatorField;

        private string dentalPhotoModelIndicatorField;

        private string dentalImageAvailableIndicatorField;

        [System.Xml.Serialization.XmlElementAttribute("PersonTooth")]
        public PersonToothType[] PersonTooth
        {
            get
            {
                return this.personToothField;
            }
            set
            {
                this.personToothField = value;
            }
        }

        public string PersonDentalCharacteristicGeneralCode
        {
            get
            {
                return this.personDentalCharacteristicGeneralCodeField;
            }
            set
            {
                this.personDentalCharacteristicGeneralCodeField = value;
            }
        }

        public string DentalRemarksText
        {
            get
            {
                return this.dentalRemarksTextField;
            }
            set
            {
                this.dentalRemarksTextField = value;
            }
        }

        public string DentalXRayIndicator
        {
            get
            {
                return this.dentalXRayIndicatorField;
            }
            set
            {
                this.dentalXRayIndicatorField = value;
            }
        }

        public string DentalPhotoModelIndicator
        {
            get
            {
                return this.dentalPhotoModelIndicatorField;
            }
            set
            {
                this.dentalPhotoModelIndicatorField = value;
            }
        }

        public string DentalImageAvailableIndicator
        {
            get
            {
                return this.dentalImageAvailableIndicatorField;
            }
            set
            {
                this.dentalImageAvailableIndicatorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonToothType : ComplexObjectType
    {
        private string personToothIDCodeField;

        private string personDentalCharacteristicCodeField;

        private string personDentalCharacteristicTextField;

        public string PersonToothIDCode
        {
            get
            {
                return this.personToothIDCodeField;
            }
            set
            {
                this.personToothIDCodeField = value;
            }
        }

        public string PersonDentalCharacteristicCode
        {
            get
            {
                return this.personDentalCharacteristicCodeField;
            }
            set
            {
                this.personDentalCharacteristicCodeField = value;
            }
        }

        public string PersonDentalCharacteristicText
        {
            get
            {
                return this.personDentalCharacteristicTextField;
            }
            set
            {
                this.personDentalCharacteristicTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class VictimType : ComplexObjectType
    {
        private ReferenceType roleOfPersonField;

        private string victimRelationshipCodeField;

        private string victimRelationshipTextField;

        public ReferenceType RoleOfPerson
        {
            get
            {
                return this.roleOfPersonField;
            }
            set
            {
                this.roleOfPersonField = value;
            }
        }

        public string VictimRelationshipCode
        {
            get
            {
                return this.victimRelationshipCodeField;
            }
            set
            {
                this.victimRelationshipCodeField = value;
            }
        }

        public string VictimRelationshipText
        {
            get
            {
                return this.victimRelationshipTextField;
            }
            set
            {
                this.victimRelationshipTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class SupervisedReleaseType : ComplexObjectType
    {
        private ReleaseSupervisorPersonType releaseSupervisorPersonField;

        private string releaseFromLocationField;

        private string placeOfIncarcerationField;

        private string warrantIssuingCourtORIIDField;

        private string sentencingCourtORIIDField;

        private string dateOfArrestField;

        private string arrestingAgencyORIIDField;

        public ReleaseSupervisorPersonType ReleaseSupervisorPerson
        {
            get
            {
                return this.releaseSupervisorPersonField;
            }
            set
            {
                this.releaseSupervisorPersonField = value;
            }
        }

        public string ReleaseFromLocation
        {
            get
            {
                return this.releaseFromLocationField;
            }
            set
            {
                this.releaseFromLocationField = value;
            }
        }

        public string PlaceOfIncarceration
        {
            get
            {
                return this.placeOfIncarcerationField;
            }
            set
            {
                this.placeOfIncarcerationField = value;
            }
        }

        public string WarrantIssuingCourtORIID
        {
            get
            {
                return this.warrantIssuingCourtORIIDField;
            }
            set
            {
                this.warrantIssuingCourtORIIDField = value;
            }
        }

        public string SentencingCourtORIID
        {
            get
            {
                return this.sentencingCourtORIIDField;
            }
            set
            {
                this.sentencingCourtORIIDField = value;
            }
        }

        public string DateOfArrest
        {
            get
            {
                return this.dateOfArrestField;
            }
            set
            {
                this.dateOfArrestField = value;
            }
        }

        public string ArrestingAgencyORIID
        {
            get
            {
                return this.arrestingAgencyORIIDField;
            }
            set
            {
                this.arrestingAgencyORIIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ReleaseSupervisorPersonType : ComplexObjectType
    {
        private PersonNameType personNameField;

        private ContactMeansType contactMeansField;

        public PersonNameType PersonName
        {
            get
            {
                return this.personNameField;
            }
            set
            {
                this.personNameField = value;
            }
        }

        public ContactMeansType ContactMeans
        {
            get
            {
                return this.contactMeansField;
            }
            set
            {
                this.contactMeansField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class VesselType : ComplexObjectType
    {
        private string hullShapeCodeField;

        private string hullShapeTextField;

        private string hullMaterialCodeField;

        private string hullMaterialTextField;

        private string propulsionCodeField;

        private string propulsionTextField;

        private string nameField;

        private string lengthMeasureField;

        private string hullIDField;

        private string ownerAppliedNumberField;

        private string makeCodeField;

        private string makeTextField;

        private string modelTextField;

        private string boatTypeCodeField;

        private string boatTypeTextField;

        private string colorPrimaryCodeField;

        private string colorSecondaryCodeField;

        private string modelYearField;

        private string homePortField;

        private string boatCoastGuardIDField;

        private RegistrationType boatRegistrationField;

        private ImageType[] imageField;

        public string HullShapeCode
        {
            get
            {
                return this.hullShapeCodeField;
            }
            set
            {
                this.hullShapeCodeField = value;
            }
        }

        public string HullShapeText
        {
            get
            {
                return this.hullShapeTextField;
            }
            set
            {
                this.hullShapeTextField = value;
            }
        }

        public string HullMaterialCode
        {
            get
            {
                return this.hullMaterialCodeField;
            }
            set
            {
                this.hullMaterialCodeField = value;
            }
        }

        public string HullMaterialText
        {
            get
            {
                return this.hullMaterialTextField;
            }
            set
            {
                this.hullMaterialTextField = value;
            }
        }

        public string PropulsionCode
        {
            get
            {
                return this.propulsionCodeField;
            }
            set
            {
                this.propulsionCodeField = value;
            }
        }

        public string PropulsionText
        {
            get
            {
                return this.propulsionTextField;
            }
            set
            {
                this.propulsionTextField = value;
            }
        }

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string LengthMeasure
        {
            get
            {
                return this.lengthMeasureField;
            }
            set
            {
                this.lengthMeasureField = value;
            }
        }

        public string HullID
        {
            get
            {
                return this.hullIDField;
            }
            set
            {
                this.hullIDField = value;
            }
        }

        public string OwnerAppliedNumber
        {
            get
            {
                return this.ownerAppliedNumberField;
            }
            set
            {
                this.ownerAppliedNumberField = value;
            }
        }

        public string MakeCode
        {
            get
            {
                return this.makeCodeField;
            }
            set
            {
                this.makeCodeField = value;
            }
        }

        public string MakeText
        {
            get
            {
                return this.makeTextField;
            }
            set
            {
                this.makeTextField = value;
            }
        }

        public string ModelText
        {
            get
            {
                return this.modelTextField;
            }
            set
            {
                this.modelTextField = value;
            }
        }

        public string BoatTypeCode
        {
            get
            {
                return this.boatTypeCodeField;
            }
            set
            {
                this.boatTypeCodeField = value;
            }
        }

        public string BoatTypeText
        {
            get
            {
                return this.boatTypeTextField;
            }
            set
            {
                this.boatTypeTextField = value;
            }
        }

        public string ColorPrimaryCode
        {
            get
            {
                return this.colorPrimaryCodeField;
            }
            set
            {
                this.colorPrimaryCodeField = value;
            }
        }

        public string ColorSecondaryCode
        {
            get
            {
                return this.colorSecondaryCodeField;
            }
            set
            {
                this.colorSecondaryCodeField = value;
            }
        }

        public string ModelYear
        {
            get
            {
                return this.modelYearField;
            }
            set
            {
                this.modelYearField = value;
            }
        }

        public string HomePort
        {
            get
            {
                return this.homePortField;
            }
            set
            {
                this.homePortField = value;
            }
        }

        public string BoatCoastGuardID
        {
            get
            {
                return this.boatCoastGuardIDField;
            }
            set
            {
                this.boatCoastGuardIDField = value;
            }
        }

        public RegistrationType BoatRegistration
        {
            get
            {
                return this.boatRegistrationField;
            }
            set
            {
                this.boatRegistrationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Image")]
        public ImageType[] Image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }
    }
}
