namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DMV", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class DMV : ApiEntityRoot   {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessControlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentInvolved1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentInvolved11FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentInvolved12FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentInvolved12TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentInvolved13FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentInvolved13TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentInvolved1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentSeverityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AccidentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentTimeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveSchoolZoneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdvisorySpeed1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdvisorySpeed2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyORIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyORI2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyReportNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyType2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlignmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AmbulanceRequestedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AmendedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnimalTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovalRankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovedBadgeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovedBadgeNumberNewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArchiveDataFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistOfficerAgency1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistOfficerAgency2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistantRankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AtFromStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AtIntersectionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AtIntersectionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuxiliaryFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuxiliaryOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuxiliaryTowardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarrierTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BridgeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BridgeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusRelatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusResidentSchoolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRSFactor1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRSFactor2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRSFactor3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRSFactor4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRSTextCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CauseEnvironment1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CauseEnvironment2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CauseRoad1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CauseRoad2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CharacterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Charge1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Charge2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Charge3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Charge4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeName1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeName2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeName3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeName4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationIssuedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumber3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumber4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CityFeetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CollisionAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CollisionDiagramField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CollisionOnRoadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CollisionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CombinedLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplaintDispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConstructionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ConstructionZone2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ConstructionZoneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ConstructionZoneSpeedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ControlTypeOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CorrectedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrashInZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CrashNarrativeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrashPrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrashReportNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrashReportTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CrashSketchFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrossReferenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVLocationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DMVNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DMVNumberOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVSubNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DWISeizureFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DamageAtLeast500FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DamageOver400FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DamageUnder400FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DamagedTrafficControlFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateAccidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateArrivedOnSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCheckedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCompletionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFiledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInvestigationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInvestigatorSignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNotificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReviewedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateTimeDispatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayofWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DayofWeekNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DeletedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionRoadConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionFromSiteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionMilePostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionTowardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionalPrefix1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionalPrefix2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionalSuffix1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionalSuffix2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispatchNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> DistanceFLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DistanceFeetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceFromSiteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> DistanceNearestCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistributionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DividedHighwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverIllSickUnstableFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSArrivalTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSArrived2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSArrived3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSCalled2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSCalled3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSDeparted1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSDeparted2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSDeparted3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSNotifiedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSRunFormNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSRunFormNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSRunFormNumber3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSUnitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSUnitNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSUnitNumber3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EastIntersectionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EastMunicipalityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EastToStreetFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnforcementsActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteringRoadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EstimatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstimatedHoursClosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FatalityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FeetFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeetFromIntersectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeetMilesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeetMiles2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeetMilesMilepostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FilingArea1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FilingArea2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FilingArea3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FilingArea4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FireFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstAidGivenByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstHarmfulEventUnitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FixedObjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FixedObjectTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FloridaDHSMVNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FromNodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> GPSTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GovernmentPropertyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HarmfulEventLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HarmfulEventLocationBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayClassificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwayRelatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HitAndRunFelonyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HitAndRunFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HitAndRunMisdemeanorFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HitAndRunSolvedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HitAndRunTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> HospitalArrivalTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InControlledAccessHighwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InOrNearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IncompleteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryHeadFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterchangeElementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectingSpeedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectingTrafficControlTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectionDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IntersectionFeetFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IntersectionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IntersectionMilesFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectionRelatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IntersectionRouteNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectionRouteSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectionTrafficControlTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectionTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatedAtSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatingAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatingAgencyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatingOfficerDepartmentNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigationClosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InvestigationCompleteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigationCompleteTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InvestigationSiteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigationSiteNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigationWhereField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorBadgeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorBadgeNumberNewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorIdentification2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorName2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorRankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorRank2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Involved16PersonBusFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Involved2Axle6TireTruckFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InvolvedMedicalTransportFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InvolvedPlacardedTruckFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InvolvedTowFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InvolvedVehicleAssistanceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JudicialDistrictField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandmarkRoadwayNameorRouteNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandmarkRoadwayNameorRouteNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandmarkStreetEnding1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandmarkStreetEnding2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandmarkTypeCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandmarkTypeCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaneCloseDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LaneClosedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaneClosedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaneDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanesClearlyMarkedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LeavingtheSceneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LightingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LightingPrimaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LightingSecondaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LoadSpillFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalAccidentReferenceSystemCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalAccidentReferenceSystemCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalCodeAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalCodeBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalCodeCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalCodeDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalCodeEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LocalStudyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationImpactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationRampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureNearestIntersectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MeasuredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasurementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasurementUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasurementUnitMilepostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MeasurementsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedianBarrierPenetrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalFacilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalTransportByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Milepost2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> MilesFromCityFLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilesFromCityVCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> MilesFromIntersectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilesOutOfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MinimumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MostHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MostHarmfulEventUnitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NamesExchangedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NearCityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NearbyRoadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NearbyRoadTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NearestCityVillageTownshipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NearestIntersectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NodeDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NodeFeetFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NodeMilesFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NonReportableFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NonTrafficAreaFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NonVehiclePropertyDamageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoncollisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NorthIntersectionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NorthMunicipalityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NorthToStreetFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifyHighwayMaintenanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberBusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberFatalitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberLanesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberPupilsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberTransportedMedicalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberTrucksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberVehiclesTowedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccurrenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OffRoadVehicleOrSnowmobileFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerBadgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerBeatZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerRankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerTroopField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Ohio1PFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Ohio2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Ohio3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnEmergencyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnRampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Orientation1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Orientation2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OriginalDMVNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherCondition1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherCondition2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherSupplementalTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OtherTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherTimeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OutsideCityLimitsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Over500Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Owner2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParkingLotFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParkingLotTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PassedValidationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianVisibilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestriansField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PennDotPropertyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PennDotPropertyNewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PennsylvaniaSchoolDistrictField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonContactedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phone1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhotographsTakenByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhotographsTakenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhotographsTakenTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PoliceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PolicePursuitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PostedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreparersNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryContactUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimeFactorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimeFactorSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimeFactorUnitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrincipleRoadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PrivateDriveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PrivatePropertyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrivatePropertyTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbableCauseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbableCause2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbableCause3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbableCause4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbableCause5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyDNRFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyDamageFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyDamageOnlyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyOtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyPrivateFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PublicDamageFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PublicFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RailroadCrossingNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RampDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RampServiceRoadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferencePointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferencePoint2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferencePoint3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferencePointTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferencePrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedIntersectionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToRoadSurfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationJunctionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationRoadwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ReplaceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ReportCompletedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ReportNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportTakenAtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportTakenByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ReportableFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportableNewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RequireMedicalTreatmentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequireMedicalTreatmentTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RespondingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RespondingEMSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponsiblePartyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ResubmitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReviewerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReviewingDSNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadCharacterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadCircumstance1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadCircumstance2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadConfigurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadDevelopTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadDivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadFeatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RoadOperatingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadSuffix1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadSuffix2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadSurfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTerrainAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTerrainBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTowardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTypeFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTypeTowardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RoadVisibleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> RoadWidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayCondition2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayCountyCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayCountyCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayFlowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayOrientationCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayOrientationCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayPartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayPart2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwaySystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwaySystem2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Route2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteNumberFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteNumberOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteNumberTowardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteStreetFeatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteSystemLowerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteType1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteType2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SceneInvestigationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchoolBusSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchoolBusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchoolBusTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchoolZoneTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryCauseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryRoadConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SectionViolatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Segment1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Segment2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegmentMarker1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegmentMarker2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ShortLongFormFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SideOfRampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SidewalkPresentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SolvedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SouthIntersectionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SouthMunicipalityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SouthToStreetFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialConditionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialConditions2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialConditions3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SpecialDeerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SpecialFleePoliceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialLocationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SpecialNoneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SpecialSchoolBusFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialStudyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SpeedLimit1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedLimit1PostedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SpeedLimit2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedLimit2PostedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StationPrecinctField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetEnd1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetEnd2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StrikingUnattendedVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SubmittedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubsequentHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisorRankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplementCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SurfaceConditionOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeAmbulanceArrivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeArrivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeEMSNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeOfficerArrivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TollRoadFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TotalBusesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalDeerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TotalEstimatedDamageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalFatalitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalInjuriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TotalLanesTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalMinutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalNonMotoristField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalPeopleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalTrailersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TotalTrucksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalUninjuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TowAwayFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TowedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TownshipFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TownshipTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrafficControlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficControl2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficControlFunctioningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficControlOperatingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficControlTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficDetourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrailerTowedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrainFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TruckBusFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeCollisionOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeShoulderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeSupplementalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeSurfaceOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UD10FormNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Under1000FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UnitsInvolvedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnknownTimeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrbanRuralField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance10FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance11FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance12FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance13FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance14FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance15FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance16FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance17FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance18FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance19FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance20FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance21FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance22FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance23FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance24FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance25FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance26FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1Circumstance26OtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance7FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance8FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1Circumstance9FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1ContactPoint1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1ContactPoint2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1ContactPoint3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1DefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle1DistanceAfterImpactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1DistanceObjectStruckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle1ImpactSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle1InjuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1ManeuverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1MostHarmfulField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1ObjectStruckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle1OccupantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle1OriginalSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle1SpeedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle1TireImpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1TravelEastFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1TravelNorthFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1TravelSouthFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle1TravelStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1TravelWestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance15FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance16FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance17FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance18FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance19FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance20FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance21FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance22FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance23FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance24FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance25FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance26FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2Circumstance26OtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance7FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance8FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstance9FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstances10FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstances11FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstances12FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstances13FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstances14FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2Circumstances1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2ContactPoint1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2ContactPoint2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2ContactPoint3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2DefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle2DistanceAfterImpactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2DistanceObjectStruckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle2ImpactSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle2InjuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2ManeuverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2MostHarmfulField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2ObjectStruckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle2OccupantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle2OriginalSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle2SpeedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Vehicle2TireImpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2TravelEastFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2TravelNorthFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2TravelSouthFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vehicle2TravelStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2TravelWestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VehicleDisablementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleGradientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleInvolvedWithField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VideoTakenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Visibility1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Visibility2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Weather2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeatherCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeatherCondition1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeatherCondition2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeatherCondition3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeatherCondition4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeatherCondition5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeatherCondition6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeatherContributedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeatherOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WestIntersectionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WestMunicipalityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WestToStreetFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WheelchairSupportFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WithinCityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WithinIntersectionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WitnessStatementsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkActField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkAreaMarkedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneCloseDetourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneFlaggerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneLaneClosureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneLocationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneMovingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneOfficerPresentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneRelatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneShoulderMedianField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkZoneTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkersPresentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkersPresent2Field;
    }
}
