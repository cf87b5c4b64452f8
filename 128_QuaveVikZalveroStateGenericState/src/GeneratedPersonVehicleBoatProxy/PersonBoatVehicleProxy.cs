using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedPersonVehicleBoatProxy
{
    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class FileDetailsType : ComplexObjectType
    {
        private CaseType caseInfoField;

        private ChargeType[] chargeField;

        private SubjectType[] subjectField;

        private PersonType[] personField;

        private VehicleType[] vehicleField;

        private VesselType[] boatField;

        /// <remarks/>
        public CaseType CaseInfo
        {
            get => caseInfoField;
            set => caseInfoField = value;
        }

        /// <remarks/>
        [XmlElement("Charge")]
        public ChargeType[] Charge
        {
            get => chargeField;
            set => chargeField = value;
        }

        /// <remarks/>
        [XmlElement("Subject")]
        public SubjectType[] Subject
        {
            get => subjectField;
            set => subjectField = value;
        }

        /// <remarks/>
        [XmlElement("Person")]
        public PersonType[] Person
        {
            get => personField;
            set => personField = value;
        }

        /// <remarks/>
        [XmlElement("Vehicle")]
        public VehicleType[] Vehicle
        {
            get => vehicleField;
            set => vehicleField = value;
        }

        /// <remarks/>
        [XmlElement("Boat")]
        public VesselType[] Boat
        {
            get => boatField;
            set => boatField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class CaseType : ComplexObjectType
    {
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

        private string nCICRecordNumberField;

        private string agencyNotificationIndicatorField;

        private string miscCaseInfoTextField;

        private string dateOfRecoveryField;

        private string recoveringAgencyCaseTrackingIDField;

        private string recoveringAgencyIdentifierField;

        private string recoveringLocationField;

        private string locationHeldField;

        private string linkageAgencyTextField;

        private string linkageAgencyIDField;

        private string linkageRecordIDField;

        private string caseRelationInfoField;

        private ActivityType activityDetailsField;

        private RecipientType recipientsField;

        private string notifiedORIIDsField;

        private CaveatTextType[] caveatTextField;

        /// <remarks/>
        public string CaseTrackingID
        {
            get => caseTrackingIDField;
            set => caseTrackingIDField = value;
        }

        /// <remarks/>
        public string MessageNumber
        {
            get => messageNumberField;
            set => messageNumberField = value;
        }

        /// <remarks/>
        public string OrganizationORIID
        {
            get => organizationORIIDField;
            set => organizationORIIDField = value;
        }

        /// <remarks/>
        public string CourtORIID
        {
            get => courtORIIDField;
            set => courtORIIDField = value;
        }

        /// <remarks/>
        public string FileNumber
        {
            get => fileNumberField;
            set => fileNumberField = value;
        }

        /// <remarks/>
        public string FileDescription
        {
            get => fileDescriptionField;
            set => fileDescriptionField = value;
        }

        /// <remarks/>
        public string OriDescription
        {
            get => oriDescriptionField;
            set => oriDescriptionField = value;
        }

        /// <remarks/>
        public string DateOfEntry
        {
            get => dateOfEntryField;
            set => dateOfEntryField = value;
        }

        /// <remarks/>
        public string RecordExpirationDate
        {
            get => recordExpirationDateField;
            set => recordExpirationDateField = value;
        }

        /// <remarks/>
        public string FileSub
        {
            get => fileSubField;
            set => fileSubField = value;
        }

        /// <remarks/>
        public string NCICRecordNumber
        {
            get => nCICRecordNumberField;
            set => nCICRecordNumberField = value;
        }

        /// <remarks/>
        public string AgencyNotificationIndicator
        {
            get => agencyNotificationIndicatorField;
            set => agencyNotificationIndicatorField = value;
        }

        /// <remarks/>
        public string MiscCaseInfoText
        {
            get => miscCaseInfoTextField;
            set => miscCaseInfoTextField = value;
        }

        /// <remarks/>
        public string DateOfRecovery
        {
            get => dateOfRecoveryField;
            set => dateOfRecoveryField = value;
        }

        /// <remarks/>
        public string RecoveringAgencyCaseTrackingID
        {
            get => recoveringAgencyCaseTrackingIDField;
            set => recoveringAgencyCaseTrackingIDField = value;
        }

        /// <remarks/>
        public string RecoveringAgencyIdentifier
        {
            get => recoveringAgencyIdentifierField;
            set => recoveringAgencyIdentifierField = value;
        }

        /// <remarks/>
        public string RecoveringLocation
        {
            get => recoveringLocationField;
            set => recoveringLocationField = value;
        }

        /// <remarks/>
        public string LocationHeld
        {
            get => locationHeldField;
            set => locationHeldField = value;
        }

        /// <remarks/>
        public string LinkageAgencyText
        {
            get => linkageAgencyTextField;
            set => linkageAgencyTextField = value;
        }

        /// <remarks/>
        public string LinkageAgencyID
        {
            get => linkageAgencyIDField;
            set => linkageAgencyIDField = value;
        }

        /// <remarks/>
        public string LinkageRecordID
        {
            get => linkageRecordIDField;
            set => linkageRecordIDField = value;
        }

        /// <remarks/>
        public string CaseRelationInfo
        {
            get => caseRelationInfoField;
            set => caseRelationInfoField = value;
        }

        /// <remarks/>
        public ActivityType ActivityDetails
        {
            get => activityDetailsField;
            set => activityDetailsField = value;
        }

        /// <remarks/>
        public RecipientType Recipients
        {
            get => recipientsField;
            set => recipientsField = value;
        }

        /// <remarks/>
        public string NotifiedORIIDs
        {
            get => notifiedORIIDsField;
            set => notifiedORIIDsField = value;
        }

        /// <remarks/>
        [XmlElement("CaveatText")]
        public CaveatTextType[] CaveatText
        {
            get => caveatTextField;
            set => caveatTextField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    [XmlInclude(typeof(EvaluationType))]

    public class ActivityType : ComplexObjectType
    {
        private string activityType1Field;

        private string activityDateField;

        private string activityDateTextField;

        private string activityTypeCodeField;

        private string activityTypeTextField;

        private string activityDescriptionField;

        private string activityTimeField;

        private string expirationDateField;

        private string activityValidationDateField;

        private string activityValidationTextField;

        private string activityPasswordField;

        /// <remarks/>
        [XmlElement("ActivityType")]
        public string ActivityType1
        {
            get => activityType1Field;
            set => activityType1Field = value;
        }

        /// <remarks/>
        public string ActivityDate
        {
            get => activityDateField;
            set => activityDateField = value;
        }

        /// <remarks/>
        public string ActivityDateText
        {
            get => activityDateTextField;
            set => activityDateTextField = value;
        }

        /// <remarks/>
        public string ActivityTypeCode
        {
            get => activityTypeCodeField;
            set => activityTypeCodeField = value;
        }

        /// <remarks/>
        public string ActivityTypeText
        {
            get => activityTypeTextField;
            set => activityTypeTextField = value;
        }

        /// <remarks/>
        public string ActivityDescription
        {
            get => activityDescriptionField;
            set => activityDescriptionField = value;
        }

        /// <remarks/>
        public string ActivityTime
        {
            get => activityTimeField;
            set => activityTimeField = value;
        }

        /// <remarks/>
        public string ExpirationDate
        {
            get => expirationDateField;
            set => expirationDateField = value;
        }

        /// <remarks/>
        public string ActivityValidationDate
        {
            get => activityValidationDateField;
            set => activityValidationDateField = value;
        }

        /// <remarks/>
        public string ActivityValidationText
        {
            get => activityValidationTextField;
            set => activityValidationTextField = value;
        }

        /// <remarks/>
        public string ActivityPassword
        {
            get => activityPasswordField;
            set => activityPasswordField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class EvaluationType : ActivityType
    {
        private string evaluatorNameField;

        private ContactMeansType entityContactInfoField;

        /// <remarks/>
        public string EvaluatorName
        {
            get => evaluatorNameField;
            set => evaluatorNameField = value;
        }

        /// <remarks/>
        public ContactMeansType EntityContactInfo
        {
            get => entityContactInfoField;
            set => entityContactInfoField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class ContactMeansType : ComplexObjectType
    {
        private TelephoneNumberType telephoneNumberField;

        private string faxNumberField;

        private string addressFullTextField;

        /// <remarks/>
        public TelephoneNumberType TelephoneNumber
        {
            get => telephoneNumberField;
            set => telephoneNumberField = value;
        }

        /// <remarks/>
        public string FaxNumber
        {
            get => faxNumberField;
            set => faxNumberField = value;
        }

        /// <remarks/>
        public string AddressFullText
        {
            get => addressFullTextField;
            set => addressFullTextField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class TelephoneNumberType : ComplexObjectType
    {
        private string areaCodeField;

        private string numberField;

        private string extensionField;

        /// <remarks/>
        public string AreaCode
        {
            get => areaCodeField;
            set => areaCodeField = value;
        }

        /// <remarks/>
        public string Number
        {
            get => numberField;
            set => numberField = value;
        }

        /// <remarks/>
        public string Extension
        {
            get => extensionField;
            set => extensionField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class RecipientType : ComplexObjectType
    {
        private string[] destinationORIField;

        private string[] routeIDField;

        /// <remarks/>
        [XmlElement("DestinationORI")]
        public string[] DestinationORI
        {
            get => destinationORIField;
            set => destinationORIField = value;
        }

        /// <remarks/>
        [XmlElement("RouteID")]
        public string[] RouteID
        {
            get => routeIDField;
            set => routeIDField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class CaveatTextType
    {
        private CaveatTextTypeAlertStyleCode alertStyleCodeField;

        private string valueField;

        public CaveatTextType()
        {
            alertStyleCodeField = CaveatTextTypeAlertStyleCode.INFO;
        }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue(CaveatTextTypeAlertStyleCode.INFO)]
        public CaveatTextTypeAlertStyleCode AlertStyleCode
        {
            get => alertStyleCodeField;
            set => alertStyleCodeField = value;
        }

        [XmlText]
        public string Value
        {
            get => valueField;
            set => valueField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class ChargeType : ComplexObjectType
    {
        private string felonyIndicatorField;

        private string connecticutStatuteNumberField;

        private OffenseType offenseField;

        private ConvictionType convictionField;

        private WarrantTypeCode warrantTypeCodeField;

        private string warrantTypeDescriptionField;

        /// <remarks/>
        public string FelonyIndicator
        {
            get => felonyIndicatorField;
            set => felonyIndicatorField = value;
        }

        /// <remarks/>
        public string ConnecticutStatuteNumber
        {
            get => connecticutStatuteNumberField;
            set => connecticutStatuteNumberField = value;
        }

        /// <remarks/>
        public OffenseType Offense
        {
            get => offenseField;
            set => offenseField = value;
        }

        /// <remarks/>
        public ConvictionType Conviction
        {
            get => convictionField;
            set => convictionField = value;
        }

        /// <remarks/>
        public WarrantTypeCode WarrantTypeCode
        {
            get => warrantTypeCodeField;
            set => warrantTypeCodeField = value;
        }

        /// <remarks/>
        public string WarrantTypeDescription
        {
            get => warrantTypeDescriptionField;
            set => warrantTypeDescriptionField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class OffenseType : ComplexObjectType
    {
        private string nCICOffenseCodeField;

        private string nCICOffenseCodeDescField;

        private string nCICOffenseTextField;

        private string originalOffenseCodeField;

        private string originalOffenseCodeDescField;

        private string originalOffenseTextField;

        private string originalStatuteNumberField;

        private string bondAmountField;

        /// <remarks/>
        public string NCICOffenseCode
        {
            get => nCICOffenseCodeField;
            set => nCICOffenseCodeField = value;
        }

        /// <remarks/>
        public string NCICOffenseCodeDesc
        {
            get => nCICOffenseCodeDescField;
            set => nCICOffenseCodeDescField = value;
        }

        /// <remarks/>
        public string NCICOffenseText
        {
            get => nCICOffenseTextField;
            set => nCICOffenseTextField = value;
        }

        /// <remarks/>
        public string OriginalOffenseCode
        {
            get => originalOffenseCodeField;
            set => originalOffenseCodeField = value;
        }

        /// <remarks/>
        public string OriginalOffenseCodeDesc
        {
            get => originalOffenseCodeDescField;
            set => originalOffenseCodeDescField = value;
        }

        /// <remarks/>
        public string OriginalOffenseText
        {
            get => originalOffenseTextField;
            set => originalOffenseTextField = value;
        }

        /// <remarks/>
        public string OriginalStatuteNumber
        {
            get => originalStatuteNumberField;
            set => originalStatuteNumberField = value;
        }

        /// <remarks/>
        public string BondAmount
        {
            get => bondAmountField;
            set => bondAmountField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class ConvictionType : ComplexObjectType
    {
        private string convictionResultingInCodeField;

        private string dateofConvictionField;

        private string placeOfCrimeField;

        private string arrestingAgencyNameField;

        private string arrestingAgencyCaseIDField;

        /// <remarks/>
        public string ConvictionResultingInCode
        {
            get => convictionResultingInCodeField;
            set => convictionResultingInCodeField = value;
        }

        /// <remarks/>
        public string DateofConviction
        {
            get => dateofConvictionField;
            set => dateofConvictionField = value;
        }

        /// <remarks/>
        public string PlaceOfCrime
        {
            get => placeOfCrimeField;
            set => placeOfCrimeField = value;
        }

        /// <remarks/>
        public string ArrestingAgencyName
        {
            get => arrestingAgencyNameField;
            set => arrestingAgencyNameField = value;
        }

        /// <remarks/>
        public string ArrestingAgencyCaseID
        {
            get => arrestingAgencyCaseIDField;
            set => arrestingAgencyCaseIDField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class SubjectType : ComplexObjectType
    {
        private string[] personCautionInformationCodeField;

        private string[] personCautionInformationTextField;

        private FraudulentDataRecordType fraudulentDataField;

        private string cautionIndicatorField;

        private string armedIndicatorField;

        private string subjectExtraditionTextField;

        private string inmateNumberField;

        private string subjectSPBINumberField;

        private string personFBIIDField;

        private string unidentifiedPersonBodyPartsTextField;

        private string causeOfDeathTextField;

        private string missingPersonCircumstanceCodeField;

        private string personHeightMeasureLowRangeField;

        private string personHeightMeasureHighRangeField;

        private string personWeightMeasureLowRangeField;

        private string personWeightMeasureHighRangeField;

        private string personBirthYearRangeLowField;

        private string personBirthYearRangeHighField;

        private EvaluationType medicalEvaluationField;

        private PersonDentalType subjectDentalRecordField;

        private ProtectiveOrderInfoType protectiveOrderInfoField;

        private ReferenceType roleOfPersonField;

        private ReferenceType[] associateField;

        private VictimType victimField;

        /// <remarks/>
        [XmlElement("PersonCautionInformationCode")]
        public string[] PersonCautionInformationCode
        {
            get => personCautionInformationCodeField;
            set => personCautionInformationCodeField = value;
        }

        /// <remarks/>
        [XmlElement("PersonCautionInformationText")]
        public string[] PersonCautionInformationText
        {
            get => personCautionInformationTextField;
            set => personCautionInformationTextField = value;
        }

        /// <remarks/>
        public FraudulentDataRecordType FraudulentData
        {
            get => fraudulentDataField;
            set => fraudulentDataField = value;
        }

        /// <remarks/>
        public string CautionIndicator
        {
            get => cautionIndicatorField;
            set => cautionIndicatorField = value;
        }

        /// <remarks/>
        public string ArmedIndicator
        {
            get => armedIndicatorField;
            set => armedIndicatorField = value;
        }

        /// <remarks/>
        public string SubjectExtraditionText
        {
            get => subjectExtraditionTextField;
            set => subjectExtraditionTextField = value;
        }

        /// <remarks/>
        public string InmateNumber
        {
            get => inmateNumberField;
            set => inmateNumberField = value;
        }

        /// <remarks/>
        public string SubjectSPBINumber
        {
            get => subjectSPBINumberField;
            set => subjectSPBINumberField = value;
        }

        /// <remarks/>
        public string PersonFBIID
        {
            get => personFBIIDField;
            set => personFBIIDField = value;
        }

        /// <remarks/>
        public string UnidentifiedPersonBodyPartsText
        {
            get => unidentifiedPersonBodyPartsTextField;
            set => unidentifiedPersonBodyPartsTextField = value;
        }

        /// <remarks/>
        public string CauseOfDeathText
        {
            get => causeOfDeathTextField;
            set => causeOfDeathTextField = value;
        }

        /// <remarks/>
        public string MissingPersonCircumstanceCode
        {
            get => missingPersonCircumstanceCodeField;
            set => missingPersonCircumstanceCodeField = value;
        }

        /// <remarks/>
        public string PersonHeightMeasureLowRange
        {
            get => personHeightMeasureLowRangeField;
            set => personHeightMeasureLowRangeField = value;
        }

        /// <remarks/>
        public string PersonHeightMeasureHighRange
        {
            get => personHeightMeasureHighRangeField;
            set => personHeightMeasureHighRangeField = value;
        }

        /// <remarks/>
        public string PersonWeightMeasureLowRange
        {
            get => personWeightMeasureLowRangeField;
            set => personWeightMeasureLowRangeField = value;
        }

        /// <remarks/>
        public string PersonWeightMeasureHighRange
        {
            get => personWeightMeasureHighRangeField;
            set => personWeightMeasureHighRangeField = value;
        }

        /// <remarks/>
        public string PersonBirthYearRangeLow
        {
            get => personBirthYearRangeLowField;
            set => personBirthYearRangeLowField = value;
        }

        /// <remarks/>
        public string PersonBirthYearRangeHigh
        {
            get => personBirthYearRangeHighField;
            set => personBirthYearRangeHighField = value;
        }

        /// <remarks/>
        public EvaluationType MedicalEvaluation
        {
            get => medicalEvaluationField;
            set => medicalEvaluationField = value;
        }

        /// <remarks/>
        public PersonDentalType SubjectDentalRecord
        {
            get => subjectDentalRecordField;
            set => subjectDentalRecordField = value;
        }

        /// <remarks/>
        public ProtectiveOrderInfoType ProtectiveOrderInfo
        {
            get => protectiveOrderInfoField;
            set => protectiveOrderInfoField = value;
        }

        /// <remarks/>
        public ReferenceType RoleOfPerson
        {
            get => roleOfPersonField;
            set => roleOfPersonField = value;
        }

        /// <remarks/>
        [XmlElement("Associate")]
        public ReferenceType[] Associate
        {
            get => associateField;
            set => associateField = value;
        }

        /// <remarks/>
        public VictimType Victim
        {
            get => victimField;
            set => victimField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class FraudulentDataRecordType : ComplexObjectType
    {
        private PersonNameType[] personAlternateNameField;

        private string[] personBirthDateField;

        private string[] personSSNIDField;

        private PersonDriverLicenseType[] personDriverLicenseField;

        private PersonMiscNumberType[] personMiscNumberRecordField;

        /// <remarks/>
        [XmlElement("PersonAlternateName")]
        public PersonNameType[] PersonAlternateName
        {
            get => personAlternateNameField;
            set => personAlternateNameField = value;
        }

        /// <remarks/>
        [XmlElement("PersonBirthDate")]
        public string[] PersonBirthDate
        {
            get => personBirthDateField;
            set => personBirthDateField = value;
        }

        /// <remarks/>
        [XmlElement("PersonSSNID")]
        public string[] PersonSSNID
        {
            get => personSSNIDField;
            set => personSSNIDField = value;
        }

        /// <remarks/>
        [XmlElement("PersonDriverLicense")]
        public PersonDriverLicenseType[] PersonDriverLicense
        {
            get => personDriverLicenseField;
            set => personDriverLicenseField = value;
        }

        /// <remarks/>
        [XmlElement("PersonMiscNumberRecord")]
        public PersonMiscNumberType[] PersonMiscNumberRecord
        {
            get => personMiscNumberRecordField;
            set => personMiscNumberRecordField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class PersonNameType : ComplexObjectType
    {
        private string personGivenNameField;

        private string personMiddleNameField;

        private string personLastNameField;

        /// <remarks/>
        public string PersonGivenName
        {
            get => personGivenNameField;
            set => personGivenNameField = value;
        }

        /// <remarks/>
        public string PersonMiddleName
        {
            get => personMiddleNameField;
            set => personMiddleNameField = value;
        }

        /// <remarks/>
        public string PersonLastName
        {
            get => personLastNameField;
            set => personLastNameField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class PersonDriverLicenseType : ComplexObjectType
    {
        private string driverLicenseNumberField;

        private string driverLicenseStateField;

        private string driverLicenseExpirationDateField;

        private string driverLicenseClassField;

        private string driverLicenseIssuedDateField;

        /// <remarks/>
        public string DriverLicenseNumber
        {
            get => driverLicenseNumberField;
            set => driverLicenseNumberField = value;
        }

        /// <remarks/>
        public string DriverLicenseState
        {
            get => driverLicenseStateField;
            set => driverLicenseStateField = value;
        }

        /// <remarks/>
        public string DriverLicenseExpirationDate
        {
            get => driverLicenseExpirationDateField;
            set => driverLicenseExpirationDateField = value;
        }

        /// <remarks/>
        public string DriverLicenseClass
        {
            get => driverLicenseClassField;
            set => driverLicenseClassField = value;
        }

        /// <remarks/>
        public string DriverLicenseIssuedDate
        {
            get => driverLicenseIssuedDateField;
            set => driverLicenseIssuedDateField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class PersonMiscNumberType : ComplexObjectType
    {
        private string personMiscNumberCodeField;

        private string personMiscNumberTextField;

        /// <remarks/>
        public string PersonMiscNumberCode
        {
            get => personMiscNumberCodeField;
            set => personMiscNumberCodeField = value;
        }

        /// <remarks/>
        public string PersonMiscNumberText
        {
            get => personMiscNumberTextField;
            set => personMiscNumberTextField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class PersonDentalType : ComplexObjectType
    {
        private DentalCharacteristicType[] dentalCharacteristicsField;

        private string dentalRemarksTextField;

        private string dentalXRayIndicatorField;

        private string dentalPhotoModelIndicatorField;

        /// <remarks/>
        [XmlElement("DentalCharacteristics")]
        public DentalCharacteristicType[] DentalCharacteristics
        {
            get => dentalCharacteristicsField;
            set => dentalCharacteristicsField = value;
        }

        /// <remarks/>
        public string DentalRemarksText
        {
            get => dentalRemarksTextField;
            set => dentalRemarksTextField = value;
        }

        /// <remarks/>
        public string DentalXRayIndicator
        {
            get => dentalXRayIndicatorField;
            set => dentalXRayIndicatorField = value;
        }

        /// <remarks/>
        public string DentalPhotoModelIndicator
        {
            get => dentalPhotoModelIndicatorField;
            set => dentalPhotoModelIndicatorField = value;
        }
    }

    /// <remarks/>
    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class DentalCharacteristicType : ComplexObjectType
    {
        private object toothPositionCodeField;

        private object generalCharacteristicCodeField;

        /// <remarks/>
        public object ToothPositionCode
        {
            get => toothPositionCodeField;
            set => toothPositionCodeField = value;
        }

        /// <remarks/>
        public object GeneralCharacteristicCode
        {
            get => generalCharacteristicCodeField;
            set => generalCharacteristicCodeField = value;
        }
    }
}
