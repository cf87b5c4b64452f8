/*
 * Holds one crash report as a flat record of settable properties with no logic of its own, shaped
 * for Newtonsoft.Json to read and write. Each property maps to a JSON key of the same name, except
 * the two properties that carry explicit JSON names. Nullable value types let every scalar field
 * be absent as null rather than taking a default such as 0 or false.
 */
using Newtonsoft.Json;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Oh2;

public class Crash
{
    public string LocalReportNumber { get; set; }

    public int? CrashSeverity { get; set; }

    public int? HitSkip { get; set; }

    public string LocalInformation { get; set; }

    public bool? SecondaryCrash { get; set; }

    public bool? PhotosTaken { get; set; }

    /// <summary>
    /// These flags are three-state: null means not given, which stays distinct from false.
    /// </summary>
    public bool? OH2 { get; set; }

    public bool? OH3 { get; set; }

    public bool? OH1P { get; set; }

    public bool? OHOther { get; set; }

    public bool? PrivateProperty { get; set; }

    /// <summary>
    /// The attribute pins the JSON key to the all-capitals spelling, so Newtonsoft writes that key
    /// rather than the property name; removing it would change the key in written output.
    /// </summary>
    [JsonProperty(PropertyName = "ReportingAgencyNCIC")]
    public string ReportingAgencyNcic { get; set; }

    public int? NumberOfUnits { get; set; }

    public int? UnitInError { get; set; }

    public int? County { get; set; }

    public int? InCityVillageTownship { get; set; }

    public string CityVillageTownshipName { get; set; }

    public System.DateTime? CrashDateTime { get; set; }

    /// <summary>
    /// The attribute works the same way as on ReportingAgencyNcic, keeping the all-capitals key in
    /// the JSON.
    /// </summary>
    [JsonProperty(PropertyName = "FIPSPlaceCode")]
    public string FipsPlaceCode { get; set; }

    /// <summary>
    /// Latitude and Longitude are kept as text, so the values pass through JSON as given, with no
    /// numeric parsing or rounding.
    /// </summary>
    public string Latitude { get; set; }

    public string Longitude { get; set; }

    public string LocationRouteType { get; set; }

    public string LocationRouteNumber { get; set; }

    public int? LocationPrefix { get; set; }

    public string LocationRoadName { get; set; }

    public string LocationRoadType { get; set; }

    public int? DistanceFromReference { get; set; }

    public int? DistanceReferenceMeasurement { get; set; }

    public int? DirectionFromReference { get; set; }

    public string ReferenceRouteType { get; set; }

    public string ReferenceRouteNumber { get; set; }

    public int? ReferencePrefix { get; set; }

    public string ReferenceName { get; set; }

    public int? ReferencePointUsed { get; set; }

    public string ReferenceRoadType { get; set; }

    public bool? IntersectionOrApproachRelated { get; set; }

    public int? NumberOfApproaches { get; set; }

    public bool? WithinInterchangeArea { get; set; }

    public int? LocationFirstHarmfulEvent { get; set; }

    public int? MannerOfCollision { get; set; }

    public int? Weather { get; set; }

    public int? LightCondition { get; set; }

    public bool? ActiveSchoolZoneRelated { get; set; }

    public bool? WorkZoneRelated { get; set; }

    public bool? WorkersPresent { get; set; }

    public bool? LawEnforcementPresentInWorkZone { get; set; }

    public int? WorkZoneType { get; set; }

    public int? CrashLocationInWorkZone { get; set; }

    public string Narrative { get; set; }

    public int? ReportTakenBy { get; set; }

    public bool? Supplement { get; set; }

    /// <summary>
    /// These four timestamps are independent nullable values; nothing here checks that they are in
    /// order or that any of them is present.
    /// </summary>
    public System.DateTime? CrashReportedDateTime { get; set; }

    public System.DateTime? DispatchedDateTime { get; set; }

    public System.DateTime? ArrivedDateTime { get; set; }

    public System.DateTime? SceneClearedDateTime { get; set; }

    public int? OtherInvestigationTime { get; set; }

    public int? TotalTimeRoadwayClosed { get; set; }

    public string OfficerName { get; set; }

    public string OfficerBadgeNumber { get; set; }

    public string CheckedBy { get; set; }

    public string CheckedByBadgeNumber { get; set; }

    public bool? RoadwayDivided { get; set; }

    public int? DividedLaneTravelDirection { get; set; }

    public int? DividedMedianType { get; set; }

    public int? RoadContour { get; set; }

    public int? RoadCondition { get; set; }

    public int? RoadSurface { get; set; }

    /// <summary>
    /// The array may be null. Nothing ties its length to NumberOfUnits, so the two can disagree.
    /// </summary>
    public Unit[] Units { get; set; }

    public Witness[] Witnesses { get; set; }
}
