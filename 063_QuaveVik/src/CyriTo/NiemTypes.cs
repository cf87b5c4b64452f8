// The NIEM base, proxy and racial-profiling types that the CyriTo classes and the DallaRio plug-in's Main use and
// that the generated files do not hold, written from their callers: only the members that are used.
namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;

    internal static class Ns {
        public const string S = "http://niem.gov/niem/structures/2.0";
        public const string Xsd = "http://niem.gov/niem/proxy/xsd/2.0";
        public const string Nc = "http://niem.gov/niem/niem-core/2.0";
        public const string J = "http://niem.gov/niem/domains/jxdm/4.1";
        public const string Codes = "http://cjis.ct/niem/cjis-codes/1.0";
        public const string Request = "http://cjis.ct/niem/cjis-request/1.0";
        public const string Rp = "http://cjis.ct/niem/racial-profiling/1.0";
    }

    #region structures and proxy types
    [XmlType(Namespace = Ns.S)] public abstract partial class ComplexObjectType { }
    [XmlType(Namespace = Ns.S)] public partial class ReferenceType { }
    [XmlType(Namespace = Ns.Xsd)] public partial class @string { [XmlText] public string Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class boolean { [XmlText] public bool Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class date { [XmlText(DataType = "date")] public System.DateTime Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class dateTime { [XmlText] public System.DateTime Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class @decimal { [XmlText] public decimal Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class integer { [XmlText(DataType = "integer")] public string Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class nonNegativeInteger { [XmlText(DataType = "nonNegativeInteger")] public string Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class duration { [XmlText(DataType = "duration")] public string Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class time { [XmlText(DataType = "time")] public System.DateTime Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class gYear { [XmlText(DataType = "gYear")] public string Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class hexBinary { [XmlText(DataType = "hexBinary")] public byte[] Value { get; set; } }
    [XmlType(Namespace = Ns.Xsd)] public partial class anyURI { [XmlText(DataType = "anyURI")] public string Value { get; set; } }
    #endregion

    #region niem-core
    [XmlType(Namespace = Ns.Nc)] public partial class TextType : @string { }
    [XmlType(Namespace = Ns.Nc)] public partial class ProperNameTextType : TextType { }
    [XmlType(Namespace = Ns.Nc)]
    public partial class IdentificationType : ComplexObjectType {
        [XmlElement("IdentificationID", IsNullable = true)] public @string[] IdentificationID { get; set; }
        [XmlElement("IdentificationCategoryDescriptionText", IsNullable = true)] public TextType[] IdentificationCategoryDescriptionText { get; set; }
    }
    [XmlType(Namespace = Ns.Nc)]
    public partial class DateType : ComplexObjectType {
        [XmlElement("Date", typeof(date), IsNullable = true)]
        [XmlElement("DateTime", typeof(dateTime), IsNullable = true)]
        public object[] Items { get; set; }
    }
    [XmlType(Namespace = Ns.Nc)]
    public partial class OrganizationType : ComplexObjectType {
        [XmlElement("OrganizationIdentification", IsNullable = true)] public IdentificationType[] OrganizationIdentification { get; set; }
        [XmlElement("OrganizationName", IsNullable = true)] public TextType[] OrganizationName { get; set; }
    }
    [XmlType(Namespace = Ns.Nc)]
    public partial class LocationType : ComplexObjectType {
        [XmlElement("LocationDescriptionText", IsNullable = true)] public TextType[] LocationDescriptionText { get; set; }
        [XmlElement("LocationName", IsNullable = true)] public ProperNameTextType[] LocationName { get; set; }
        [XmlElement("LocationTwoDimensionalGeographicCoordinate", IsNullable = true)] public TwoDimensionalGeographicCoordinateType[] LocationTwoDimensionalGeographicCoordinate { get; set; }
    }
    [XmlType(Namespace = Ns.Nc)]
    public partial class TwoDimensionalGeographicCoordinateType : ComplexObjectType {
        [XmlElement(IsNullable = true)] public LatitudeCoordinateType GeographicCoordinateLatitude { get; set; }
        [XmlElement(IsNullable = true)] public LongitudeCoordinateType GeographicCoordinateLongitude { get; set; }
    }
    [XmlType(Namespace = Ns.Nc)]
    public partial class LatitudeCoordinateType : ComplexObjectType {
        [XmlElement("LatitudeDegreeValue", IsNullable = true)] public LatitudeDegreeType[] LatitudeDegreeValue { get; set; }
        [XmlElement("LatitudeMinuteValue", IsNullable = true)] public AngularMinuteType[] LatitudeMinuteValue { get; set; }
        [XmlElement("LatitudeSecondValue", IsNullable = true)] public AngularSecondType[] LatitudeSecondValue { get; set; }
    }
    [XmlType(Namespace = Ns.Nc)]
    public partial class LongitudeCoordinateType : ComplexObjectType {
        [XmlElement("LongitudeDegreeValue", IsNullable = true)] public LongitudeDegreeType[] LongitudeDegreeValue { get; set; }
        [XmlElement("LongitudeMinuteValue", IsNullable = true)] public AngularMinuteType[] LongitudeMinuteValue { get; set; }
        [XmlElement("LongitudeSecondValue", IsNullable = true)] public AngularSecondType[] LongitudeSecondValue { get; set; }
    }
    [XmlType(Namespace = Ns.Nc)] public partial class LatitudeDegreeType { [XmlText] public decimal Value { get; set; } }
    [XmlType(Namespace = Ns.Nc)] public partial class LongitudeDegreeType { [XmlText] public decimal Value { get; set; } }
    [XmlType(Namespace = Ns.Nc)] public partial class AngularMinuteType { [XmlText] public decimal Value { get; set; } }
    [XmlType(Namespace = Ns.Nc)] public partial class AngularSecondType { [XmlText] public decimal Value { get; set; } }
    [XmlType(Namespace = Ns.Nc)] public partial class EntityType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class PersonType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class AddressType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class AmountType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class QuantityType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class PercentageType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class NonNegativeDecimalType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class MeasurePointValueType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class StatusType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DocumentType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class ImageType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class ObligationType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class LessorType : ComplexObjectType { }
    [XmlType(Namespace = Ns.Nc)] public partial class TitleStatusType : ComplexObjectType { }
    [XmlType(Namespace = Ns.J)] public partial class ChargeDispositionType : DispositionType { }
    [XmlType(Namespace = Ns.J)] public partial class JurisdictionAugmentationType : ComplexObjectType { }
    #endregion

    #region code types of the generated classes
    [XmlType(Namespace = Ns.Nc)] public partial class AccidentSeverityCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class AggravatedAssaultHomicideFactorsCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class BrandVehicleDispositionCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class BranderCategoryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class CDLHolderCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class CMVCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class CountryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class CourtCategoryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class CriminalActivityCategoryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DriverLicenseClassCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DriverLicenseWithdrawalActionCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DriverLicenseWithdrawalBasisCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DriverLicenseWithdrawalDueProcessStatusCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DriverLicenseWithdrawalEligibilityCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DriverLicenseWithdrawalExtentCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DrivingEndorsementCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DrivingOffenseCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DrivingRestrictionCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class DrivingStatusCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class ForceCategoryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class HazMatCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class IncidentBiasMotivationCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class IncidentFactorCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class InternationalStateCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class JurisdictionAuthorityCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class LengthCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class LienReleaseReasonCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class MassCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class MethodOfAccessCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class MethodOfEntryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class OFFCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class OffenseCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class PleaCategoryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class SmogCertificateCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class TimeCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class USCountyCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class VMACodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class VMOCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class VehicleOdometerReadingUnitCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class VehicleTitleDocumentCategoryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class VehicleTransmissionCategoryCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class VehicleUseCodeType { }
    [XmlType(Namespace = Ns.Nc)] public partial class VictimCategoryCodeType { }
    #endregion

    #region racial profiling notification
    [XmlType(Namespace = Ns.Rp)]
    [XmlRoot("RacialProfileNotification", Namespace = Ns.Rp, IsNullable = false)]
    public partial class RacialProfileNotificationType : ComplexObjectType {
        [XmlElement(IsNullable = true)] public IntroductionType Introduction { get; set; }
        [XmlElement("RacialProfile", IsNullable = true)] public RacialProfileType[] RacialProfile { get; set; }
    }
    [XmlType(Namespace = Ns.Request)]
    public partial class IntroductionType : ComplexObjectType {
        public TransactionType RequestType { get; set; }
        public ContentType RequestContent { get; set; }
        [XmlElement(IsNullable = true)] public OrganizationType RequestIssuingAuthority { get; set; }
        [XmlElement(IsNullable = true)] public DateType RequestReferenceDate { get; set; }
        [XmlElement(IsNullable = true)] public OrganizationType ReferredTargetAgency { get; set; }
        [XmlElement(IsNullable = true)] public ControlDataType ControlData { get; set; }
        [XmlElement("AttentionControlData", IsNullable = true)] public AttentionControlDataType[] AttentionControlData { get; set; }
    }
    [XmlType(Namespace = Ns.Request)] public partial class ControlDataType : TextType { }
    [XmlType(Namespace = Ns.Request)] public partial class AttentionControlDataType : TextType { }
    [XmlType(Namespace = Ns.Codes)] public enum ContentType { RacialProfile, }

    [XmlType(Namespace = Ns.Rp)]
    public partial class RacialProfileType : ComplexObjectType {
        [XmlElement(IsNullable = true)] public IdentificationType OrganizationIdentification { get; set; }
        [XmlElement(IsNullable = true)] public TextType OrganizationActivityText { get; set; }
        [XmlElement(IsNullable = true)] public IdentificationType ReportingOfficerIdentification { get; set; }
        [XmlElement(IsNullable = true)] public IdentificationType InterventionIdentification { get; set; }
        [XmlElement(IsNullable = true)] public System.DateTime? InterventionDate { get; set; }
        [XmlElement(IsNullable = true)] public LocationType InterventionLocation { get; set; }
        [XmlElement(IsNullable = true)] public SubjectRaceCodeType SubjectRaceCode { get; set; }
        [XmlElement(IsNullable = true)] public SubjectEthnicityCodeType SubjectEthnicityCode { get; set; }
        [XmlElement(IsNullable = true)] public SubjectSexCodeType SubjectSexCode { get; set; }
        [XmlElement(IsNullable = true)] public string SubjectAge { get; set; }
        [XmlElement(IsNullable = true)] public boolean ResidentIndicator { get; set; }
        [XmlElement(IsNullable = true)] public boolean TownResidentIndicator { get; set; }
        [XmlElement(IsNullable = true)] public boolean LimitedAccessHighwayIndicator { get; set; }
        [XmlElement(IsNullable = true)] public InterventionReasonCodeType InterventionReasonCode { get; set; }
        [XmlElement(IsNullable = true)] public InterventionTechniqueCodeType InterventionTechniqueCode { get; set; }
        [XmlElement(IsNullable = true)] public InterventionDurationCodeType InterventionDurationCode { get; set; }
        [XmlElement(IsNullable = true)] public boolean TowedIndicator { get; set; }
        [XmlElement(IsNullable = true)] public IdentificationType StatuteCodeIdentification { get; set; }
        [XmlElement(IsNullable = true)] public IdentificationType StatutoryCitation { get; set; }
        [XmlElement(IsNullable = true)] public boolean VehicleSearchedIndicator { get; set; }
        [XmlElement(IsNullable = true)] public SearchAuthorizationCodeType SearchAuthorizationCode { get; set; }
        [XmlElement(IsNullable = true)] public boolean ContrabandIndicator { get; set; }
        [XmlElement(IsNullable = true)] public boolean CustodialArrestIndicator { get; set; }
        [XmlElement(IsNullable = true)] public InterventionDispositionType InterventionDisposition { get; set; }
    }

    [XmlType(Namespace = Ns.Codes)] public partial class SubjectRaceCodeType { [XmlText] public SubjectRaceCodeSimpleType Value { get; set; } }
    [XmlType(Namespace = Ns.Codes)] public partial class SubjectEthnicityCodeType { [XmlText] public SubjectEthnicityCodeSimpleType Value { get; set; } }
    [XmlType(Namespace = Ns.Codes)] public partial class SubjectSexCodeType { [XmlText] public SubjectSexCodeSimpleType Value { get; set; } }
    [XmlType(Namespace = Ns.Codes)] public partial class SearchAuthorizationCodeType { [XmlText] public SearchAuthorizationCodeSimpleType Value { get; set; } }
    [XmlType(Namespace = Ns.Codes)] public partial class InterventionReasonCodeType { [XmlText] public InterventionReasonCodeSimpleType Value { get; set; } }
    [XmlType(Namespace = Ns.Codes)] public partial class InterventionTechniqueCodeType { [XmlText] public InterventionTechniqueCodeSimpleType Value { get; set; } }
    [XmlType(Namespace = Ns.Codes)] public partial class InterventionDurationCodeType { [XmlText] public InterventionDurationCodeSimpleType Value { get; set; } }
    [XmlType(Namespace = Ns.Codes)] public partial class InterventionDispositionCodeType { [XmlText] public InterventionDispositionCodeSimpleType Value { get; set; } }

    /// <summary>V: violation of a traffic law, E: equipment, I: investigation.</summary>
    [XmlType(Namespace = Ns.Codes)] public enum InterventionReasonCodeSimpleType { V, E, I, }
    /// <summary>B: blind enforcement, G: general enforcement, S: spot check.</summary>
    [XmlType(Namespace = Ns.Codes)] public enum InterventionTechniqueCodeSimpleType { B, G, S, }
    /// <summary>Length of the stop: 1 (0-15 minutes), 2 (16-30 minutes), 3 (more than 30 minutes).</summary>
    [XmlType(Namespace = Ns.Codes)]
    public enum InterventionDurationCodeSimpleType { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("3")] Item3, }
    /// <summary>Outcome of the stop: I infraction, M misdemeanor summons, N no disposition, U arrest, V verbal warning, W written warning.</summary>
    [XmlType(Namespace = Ns.Codes)] public enum InterventionDispositionCodeSimpleType { I, M, N, U, V, W, }
    #endregion
}
