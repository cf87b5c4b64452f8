namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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
        
        public string DriverLicenseNumber {
            get {
                return this.driverLicenseNumberField;
            }
            set {
                this.driverLicenseNumberField = value;
            }
        }
        
        public string DriverLicenseState {
            get {
                return this.driverLicenseStateField;
            }
            set {
                this.driverLicenseStateField = value;
            }
        }
        
        public string DriverLicenseExpirationDate {
            get {
                return this.driverLicenseExpirationDateField;
            }
            set {
                this.driverLicenseExpirationDateField = value;
            }
        }
        
        public bool DriverLicenseExpiredIndicator {
            get {
                return this.driverLicenseExpiredIndicatorField;
            }
            set {
                this.driverLicenseExpiredIndicatorField = value;
            }
        }
        
        public string DriverLicenseClass {
            get {
                return this.driverLicenseClassField;
            }
            set {
                this.driverLicenseClassField = value;
            }
        }
        
        public string DriverLicenseIssuedDate {
            get {
                return this.driverLicenseIssuedDateField;
            }
            set {
                this.driverLicenseIssuedDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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

        [System.Xml.Serialization.XmlElementAttribute("PersonTooth")]
        public PersonToothType[] PersonTooth {
            get {
                return this.personToothField;
            }
            set {
                this.personToothField = value;
            }
        }
        
        public string PersonDentalCharacteristicGeneralCode {
            get {
                return this.personDentalCharacteristicGeneralCodeField;
            }
            set {
                this.personDentalCharacteristicGeneralCodeField = value;
            }
        }
        
        public string DentalRemarksText {
            get {
                return this.dentalRemarksTextField;
            }
            set {
                this.dentalRemarksTextField = value;
            }
        }
        
        public string DentalXRayIndicator {
            get {
                return this.dentalXRayIndicatorField;
            }
            set {
                this.dentalXRayIndicatorField = value;
            }
        }
        
        public string DentalPhotoModelIndicator {
            get {
                return this.dentalPhotoModelIndicatorField;
            }
            set {
                this.dentalPhotoModelIndicatorField = value;
            }
        }
        
        public string DentalImageAvailableIndicator {
            get {
                return this.dentalImageAvailableIndicatorField;
            }
            set {
                this.dentalImageAvailableIndicatorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonToothType : ComplexObjectType {
        
        private string personToothIDCodeField;
        
        private string personDentalCharacteristicCodeField;

        private string personDentalCharacteristicTextField;
        
        public string PersonToothIDCode {
            get {
                return this.personToothIDCodeField;
            }
            set {
                this.personToothIDCodeField = value;
            }
        }
        
        public string PersonDentalCharacteristicCode {
            get {
                return this.personDentalCharacteristicCodeField;
            }
            set {
                this.personDentalCharacteristicCodeField = value;
            }
        }
        
        public string PersonDentalCharacteristicText {
            get {
                return this.personDentalCharacteristicTextField;
            }
            set {
                this.personDentalCharacteristicTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class VictimType : ComplexObjectType {
        
        private ReferenceType roleOfPersonField;
        
        private string victimRelationshipCodeField;
        
        private string victimRelationshipTextField;
        
        public ReferenceType RoleOfPerson {
            get {
                return this.roleOfPersonField;
            }
            set {
                this.roleOfPersonField = value;
            }
        }
        
        public string VictimRelationshipCode {
            get {
                return this.victimRelationshipCodeField;
            }
            set {
                this.victimRelationshipCodeField = value;
            }
        }
        
        public string VictimRelationshipText {
            get {
                return this.victimRelationshipTextField;
            }
            set {
                this.victimRelationshipTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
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
        
        public ReleaseSupervisorPersonType ReleaseSupervisorPerson {
            get {
                return this.releaseSupervisorPersonField;
            }
            set {
                this.releaseSupervisorPersonField = value;
            }
        }
        
        public string ReleaseFromLocation {
            get {
                return this.releaseFromLocationField;
            }
            set {
                this.releaseFromLocationField = value;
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
        
        public string WarrantIssuingCourtORIID {
            get {
                return this.warrantIssuingCourtORIIDField;
            }
            set {
                this.warrantIssuingCourtORIIDField = value;
            }
        }
        
        public string SentencingCourtORIID {
            get {
                return this.sentencingCourtORIIDField;
            }
            set {
                this.sentencingCourtORIIDField = value;
            }
        }
        
        public string DateOfArrest {
            get {
                return this.dateOfArrestField;
            }
            set {
                this.dateOfArrestField = value;
            }
        }
        
        public string ArrestingAgencyORIID {
            get {
                return this.arrestingAgencyORIIDField;
            }
            set {
                this.arrestingAgencyORIIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ReleaseSupervisorPersonType : ComplexObjectType {
        
        private PersonNameType personNameField;
        
        private ContactMeansType contactMeansField;
        
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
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
