namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DMVUnit", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class DMVUnit : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessControlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionSubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArchiveDataFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AxlesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BicycleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CMVCriteria1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CMVCriteria2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CMVCriteria3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CMVCriteria4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CMVCriteria5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CMVCriteria6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string COntributingFactors3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstance1CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstance2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstance3CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstance4CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstance5CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance7FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance8FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Circumstance9FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstances6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CircumstancesText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CircumstancesText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CircumstancesText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CircumstancesText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CircumstancesText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CircumstancesText6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Cited1AFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Cited1BFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Cited2AFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Cited2BFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialVehicleCriteriaFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContributingFactorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContributingFactors2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContributingFactors4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContributingFactors5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContributingFactorsOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVLocationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DMVNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVSubNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVUnitLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefectiveEquiptment1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefectiveEquiptment2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefectiveEquiptment3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Description1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Description2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Description3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Description4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Description5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Description6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Driver1Circumstance1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Driver1Circumstance2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Driver1Circumstance3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Driver1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Driver2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Driver3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Driver4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Driver5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverDistractionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactor1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor10FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor11FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor12FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor13FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor14FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactor2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactor3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactor4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactor5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor7FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor8FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFactor9FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactorOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverFledSceneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverNotVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverPedestrianConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverPedestrianCondition2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverPedestrianCondition3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverPedestrianDrinkingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverPresenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverUnknownFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverVisionObscuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugUseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EmergencyUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmergencyVehicleCommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EmergencyVehicleDriverCollidedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnforcementsActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> EstimatedSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtentOfDeformityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FR10NumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FatalityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FireFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstDeformedAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FixedObjectStruckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FixedObjectStruck2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FixedObjectStruck3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormOverrideNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsCargoInvolvedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeadLightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelmetUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway10FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway11FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway12FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway13FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway7FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway8FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Highway9FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwayNAFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HitAndRunFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Inattention1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Inattention2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftRightCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftRightCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftRightCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftRightCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LegallyParkedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Location2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Location3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MannerCollisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MostDeformedAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MostHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MostHarmfulEvent1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MostHarmfulEvent2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MostHarmfulEvent3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MostHarmfulEvent4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MotorCarrierFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MotorVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MotorcycleScooterMopedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MultiOccupantVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NonMotoristCircumstance1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NonMotoristCircumstance2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NonMotoristFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NonMotoristLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NonMotoristLocationPrior1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NonMotoristStruckByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoneContactVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberAtFaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOccupantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObjectLocation1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObjectLocation2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OccupantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OnDutyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnRouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherFactors1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherFactors2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherFactors3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherFactorsText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherFactorsText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherVehicleDriverCollidedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PCRUnitTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParkedVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PassengerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PedalcyclistFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianAction2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianAction3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianAction4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianClothingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PedestrianFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreAccidentActionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PredominateFactorFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryCollisionFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryDefectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RearReflectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadFlowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayCharacter1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayCharacter2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayFlowTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayHazard1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayHazard2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayHazard3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RoadwayHazard6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayLaneTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadwayRouteTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryContributingUnitDefinition1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryContributingUnitDefinition2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SectionViolated2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceEvent1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceEvent2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceEvent3TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceEvent4TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> SkidDistanceAfterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> SkidDistanceBeforeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SkiddingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SobrietyDrugPhysical1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SobrietyDrugPhysical2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedDetectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrikingVehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SurfaceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TowedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficControlConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficControlDevicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficControlFunctioningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrainFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TruckBusSupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeCollision1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeCollision2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UD10FormNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnderrideOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitHarmfulEvent1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitHarmfulEvent2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitHarmfulEvent3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitHarmfulEvent4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnitKnownFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UnitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UnitTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UtilityPoleNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UtilityPoleNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UtilityPoleNumber3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UtilityPoleNumber4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehManeuverPrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle10FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle11FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle12FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle7FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle8FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Vehicle9FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDamageTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleManeuverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleManeuverSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VehicleNAFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationChargedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisibilityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisionObstructionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessControl {
            get {
                return this.AccessControlField;
            }
            set {
                if ((object.ReferenceEquals(this.AccessControlField, value) != true)) {
                    this.AccessControlField = value;
                    this.RaisePropertyChanged("AccessControl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Action {
            get {
                return this.ActionField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionField, value) != true)) {
                    this.ActionField = value;
                    this.RaisePropertyChanged("Action");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionSubject {
            get {
                return this.ActionSubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionSubjectField, value) != true)) {
                    this.ActionSubjectField = value;
                    this.RaisePropertyChanged("ActionSubject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionText {
            get {
                return this.ActionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTextField, value) != true)) {
                    this.ActionTextField = value;
                    this.RaisePropertyChanged("ActionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArchiveDataFlag {
            get {
                return this.ArchiveDataFlagField;
            }
            set {
                if ((this.ArchiveDataFlagField.Equals(value) != true)) {
                    this.ArchiveDataFlagField = value;
                    this.RaisePropertyChanged("ArchiveDataFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Axles {
            get {
                return this.AxlesField;
            }
            set {
                if ((object.ReferenceEquals(this.AxlesField, value) != true)) {
                    this.AxlesField = value;
                    this.RaisePropertyChanged("Axles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BicycleFlag {
            get {
                return this.BicycleFlagField;
            }
            set {
                if ((this.BicycleFlagField.Equals(value) != true)) {
                    this.BicycleFlagField = value;
                    this.RaisePropertyChanged("BicycleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CMVCriteria1Flag {
            get {
                return this.CMVCriteria1FlagField;
            }
            set {
                if ((this.CMVCriteria1FlagField.Equals(value) != true)) {
                    this.CMVCriteria1FlagField = value;
                    this.RaisePropertyChanged("CMVCriteria1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CMVCriteria2Flag {
            get {
                return this.CMVCriteria2FlagField;
            }
            set {
                if ((this.CMVCriteria2FlagField.Equals(value) != true)) {
                    this.CMVCriteria2FlagField = value;
                    this.RaisePropertyChanged("CMVCriteria2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CMVCriteria3Flag {
            get {
                return this.CMVCriteria3FlagField;
            }
            set {
                if ((this.CMVCriteria3FlagField.Equals(value) != true)) {
                    this.CMVCriteria3FlagField = value;
                    this.RaisePropertyChanged("CMVCriteria3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CMVCriteria4Flag {
            get {
                return this.CMVCriteria4FlagField;
            }
            set {
                if ((this.CMVCriteria4FlagField.Equals(value) != true)) {
                    this.CMVCriteria4FlagField = value;
                    this.RaisePropertyChanged("CMVCriteria4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CMVCriteria5Flag {
            get {
                return this.CMVCriteria5FlagField;
            }
            set {
                if ((this.CMVCriteria5FlagField.Equals(value) != true)) {
                    this.CMVCriteria5FlagField = value;
                    this.RaisePropertyChanged("CMVCriteria5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CMVCriteria6Flag {
            get {
                return this.CMVCriteria6FlagField;
            }
            set {
                if ((this.CMVCriteria6FlagField.Equals(value) != true)) {
                    this.CMVCriteria6FlagField = value;
                    this.RaisePropertyChanged("CMVCriteria6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COntributingFactors3 {
            get {
                return this.COntributingFactors3Field;
            }
            set {
                if ((object.ReferenceEquals(this.COntributingFactors3Field, value) != true)) {
                    this.COntributingFactors3Field = value;
                    this.RaisePropertyChanged("COntributingFactors3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstance1Code {
            get {
                return this.Circumstance1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstance1CodeField, value) != true)) {
                    this.Circumstance1CodeField = value;
                    this.RaisePropertyChanged("Circumstance1Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance1Flag {
            get {
                return this.Circumstance1FlagField;
            }
            set {
                if ((this.Circumstance1FlagField.Equals(value) != true)) {
                    this.Circumstance1FlagField = value;
                    this.RaisePropertyChanged("Circumstance1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstance2Code {
            get {
                return this.Circumstance2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstance2CodeField, value) != true)) {
                    this.Circumstance2CodeField = value;
                    this.RaisePropertyChanged("Circumstance2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance2Flag {
            get {
                return this.Circumstance2FlagField;
            }
            set {
                if ((this.Circumstance2FlagField.Equals(value) != true)) {
                    this.Circumstance2FlagField = value;
                    this.RaisePropertyChanged("Circumstance2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstance3Code {
            get {
                return this.Circumstance3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstance3CodeField, value) != true)) {
                    this.Circumstance3CodeField = value;
                    this.RaisePropertyChanged("Circumstance3Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance3Flag {
            get {
                return this.Circumstance3FlagField;
            }
            set {
                if ((this.Circumstance3FlagField.Equals(value) != true)) {
                    this.Circumstance3FlagField = value;
                    this.RaisePropertyChanged("Circumstance3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstance4Code {
            get {
                return this.Circumstance4CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstance4CodeField, value) != true)) {
                    this.Circumstance4CodeField = value;
                    this.RaisePropertyChanged("Circumstance4Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance4Flag {
            get {
                return this.Circumstance4FlagField;
            }
            set {
                if ((this.Circumstance4FlagField.Equals(value) != true)) {
                    this.Circumstance4FlagField = value;
                    this.RaisePropertyChanged("Circumstance4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstance5Code {
            get {
                return this.Circumstance5CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstance5CodeField, value) != true)) {
                    this.Circumstance5CodeField = value;
                    this.RaisePropertyChanged("Circumstance5Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance5Flag {
            get {
                return this.Circumstance5FlagField;
            }
            set {
                if ((this.Circumstance5FlagField.Equals(value) != true)) {
                    this.Circumstance5FlagField = value;
                    this.RaisePropertyChanged("Circumstance5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance6Flag {
            get {
                return this.Circumstance6FlagField;
            }
            set {
                if ((this.Circumstance6FlagField.Equals(value) != true)) {
                    this.Circumstance6FlagField = value;
                    this.RaisePropertyChanged("Circumstance6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance7Flag {
            get {
                return this.Circumstance7FlagField;
            }
            set {
                if ((this.Circumstance7FlagField.Equals(value) != true)) {
                    this.Circumstance7FlagField = value;
                    this.RaisePropertyChanged("Circumstance7Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance8Flag {
            get {
                return this.Circumstance8FlagField;
            }
            set {
                if ((this.Circumstance8FlagField.Equals(value) != true)) {
                    this.Circumstance8FlagField = value;
                    this.RaisePropertyChanged("Circumstance8Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Circumstance9Flag {
            get {
                return this.Circumstance9FlagField;
            }
            set {
                if ((this.Circumstance9FlagField.Equals(value) != true)) {
                    this.Circumstance9FlagField = value;
                    this.RaisePropertyChanged("Circumstance9Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstances6 {
            get {
                return this.Circumstances6Field;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstances6Field, value) != true)) {
                    this.Circumstances6Field = value;
                    this.RaisePropertyChanged("Circumstances6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumstancesText1 {
            get {
                return this.CircumstancesText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CircumstancesText1Field, value) != true)) {
                    this.CircumstancesText1Field = value;
                    this.RaisePropertyChanged("CircumstancesText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumstancesText2 {
            get {
                return this.CircumstancesText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CircumstancesText2Field, value) != true)) {
                    this.CircumstancesText2Field = value;
                    this.RaisePropertyChanged("CircumstancesText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumstancesText3 {
            get {
                return this.CircumstancesText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CircumstancesText3Field, value) != true)) {
                    this.CircumstancesText3Field = value;
                    this.RaisePropertyChanged("CircumstancesText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumstancesText4 {
            get {
                return this.CircumstancesText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.CircumstancesText4Field, value) != true)) {
                    this.CircumstancesText4Field = value;
                    this.RaisePropertyChanged("CircumstancesText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumstancesText5 {
            get {
                return this.CircumstancesText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.CircumstancesText5Field, value) != true)) {
                    this.CircumstancesText5Field = value;
                    this.RaisePropertyChanged("CircumstancesText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumstancesText6 {
            get {
                return this.CircumstancesText6Field;
            }
            set {
                if ((object.ReferenceEquals(this.CircumstancesText6Field, value) != true)) {
                    this.CircumstancesText6Field = value;
                    this.RaisePropertyChanged("CircumstancesText6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationNumber {
            get {
                return this.CitationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumberField, value) != true)) {
                    this.CitationNumberField = value;
                    this.RaisePropertyChanged("CitationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationNumber2 {
            get {
                return this.CitationNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumber2Field, value) != true)) {
                    this.CitationNumber2Field = value;
                    this.RaisePropertyChanged("CitationNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Cited1AFlag {
            get {
                return this.Cited1AFlagField;
            }
            set {
                if ((this.Cited1AFlagField.Equals(value) != true)) {
                    this.Cited1AFlagField = value;
                    this.RaisePropertyChanged("Cited1AFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Cited1BFlag {
            get {
                return this.Cited1BFlagField;
            }
            set {
                if ((this.Cited1BFlagField.Equals(value) != true)) {
                    this.Cited1BFlagField = value;
                    this.RaisePropertyChanged("Cited1BFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Cited2AFlag {
            get {
                return this.Cited2AFlagField;
            }
            set {
                if ((this.Cited2AFlagField.Equals(value) != true)) {
                    this.Cited2AFlagField = value;
                    this.RaisePropertyChanged("Cited2AFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Cited2BFlag {
            get {
                return this.Cited2BFlagField;
            }
            set {
                if ((this.Cited2BFlagField.Equals(value) != true)) {
                    this.Cited2BFlagField = value;
                    this.RaisePropertyChanged("Cited2BFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentsField, value) != true)) {
                    this.CommentsField = value;
                    this.RaisePropertyChanged("Comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialVehicleCriteriaFlag {
            get {
                return this.CommercialVehicleCriteriaFlagField;
            }
            set {
                if ((this.CommercialVehicleCriteriaFlagField.Equals(value) != true)) {
                    this.CommercialVehicleCriteriaFlagField = value;
                    this.RaisePropertyChanged("CommercialVehicleCriteriaFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContributingFactors {
            get {
                return this.ContributingFactorsField;
            }
            set {
                if ((object.ReferenceEquals(this.ContributingFactorsField, value) != true)) {
                    this.ContributingFactorsField = value;
                    this.RaisePropertyChanged("ContributingFactors");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContributingFactors2 {
            get {
                return this.ContributingFactors2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ContributingFactors2Field, value) != true)) {
                    this.ContributingFactors2Field = value;
                    this.RaisePropertyChanged("ContributingFactors2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContributingFactors4 {
            get {
                return this.ContributingFactors4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ContributingFactors4Field, value) != true)) {
                    this.ContributingFactors4Field = value;
                    this.RaisePropertyChanged("ContributingFactors4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContributingFactors5 {
            get {
                return this.ContributingFactors5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ContributingFactors5Field, value) != true)) {
                    this.ContributingFactors5Field = value;
                    this.RaisePropertyChanged("ContributingFactors5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContributingFactorsOther {
            get {
                return this.ContributingFactorsOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ContributingFactorsOtherField, value) != true)) {
                    this.ContributingFactorsOtherField = value;
                    this.RaisePropertyChanged("ContributingFactorsOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVLocationLink {
            get {
                return this.DMVLocationLinkField;
            }
            set {
                if ((this.DMVLocationLinkField.Equals(value) != true)) {
                    this.DMVLocationLinkField = value;
                    this.RaisePropertyChanged("DMVLocationLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DMVNumber {
            get {
                return this.DMVNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DMVNumberField, value) != true)) {
                    this.DMVNumberField = value;
                    this.RaisePropertyChanged("DMVNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVSubNumber {
            get {
                return this.DMVSubNumberField;
            }
            set {
                if ((this.DMVSubNumberField.Equals(value) != true)) {
                    this.DMVSubNumberField = value;
                    this.RaisePropertyChanged("DMVSubNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVUnitLink {
            get {
                return this.DMVUnitLinkField;
            }
            set {
                if ((this.DMVUnitLinkField.Equals(value) != true)) {
                    this.DMVUnitLinkField = value;
                    this.RaisePropertyChanged("DMVUnitLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefectiveEquiptment1 {
            get {
                return this.DefectiveEquiptment1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DefectiveEquiptment1Field, value) != true)) {
                    this.DefectiveEquiptment1Field = value;
                    this.RaisePropertyChanged("DefectiveEquiptment1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefectiveEquiptment2 {
            get {
                return this.DefectiveEquiptment2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DefectiveEquiptment2Field, value) != true)) {
                    this.DefectiveEquiptment2Field = value;
                    this.RaisePropertyChanged("DefectiveEquiptment2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefectiveEquiptment3 {
            get {
                return this.DefectiveEquiptment3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DefectiveEquiptment3Field, value) != true)) {
                    this.DefectiveEquiptment3Field = value;
                    this.RaisePropertyChanged("DefectiveEquiptment3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description1 {
            get {
                return this.Description1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Description1Field, value) != true)) {
                    this.Description1Field = value;
                    this.RaisePropertyChanged("Description1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description2 {
            get {
                return this.Description2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Description2Field, value) != true)) {
                    this.Description2Field = value;
                    this.RaisePropertyChanged("Description2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description3 {
            get {
                return this.Description3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Description3Field, value) != true)) {
                    this.Description3Field = value;
                    this.RaisePropertyChanged("Description3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description4 {
            get {
                return this.Description4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Description4Field, value) != true)) {
                    this.Description4Field = value;
                    this.RaisePropertyChanged("Description4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description5 {
            get {
                return this.Description5Field;
            }
            set {
                if ((object.ReferenceEquals(this.Description5Field, value) != true)) {
                    this.Description5Field = value;
                    this.RaisePropertyChanged("Description5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description6 {
            get {
                return this.Description6Field;
            }
            set {
                if ((object.ReferenceEquals(this.Description6Field, value) != true)) {
                    this.Description6Field = value;
                    this.RaisePropertyChanged("Description6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direction {
            get {
                return this.DirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionField, value) != true)) {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionFrom {
            get {
                return this.DirectionFromField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionFromField, value) != true)) {
                    this.DirectionFromField = value;
                    this.RaisePropertyChanged("DirectionFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionTo {
            get {
                return this.DirectionToField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionToField, value) != true)) {
                    this.DirectionToField = value;
                    this.RaisePropertyChanged("DirectionTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Driver1Circumstance1 {
            get {
                return this.Driver1Circumstance1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Driver1Circumstance1Field, value) != true)) {
                    this.Driver1Circumstance1Field = value;
                    this.RaisePropertyChanged("Driver1Circumstance1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Driver1Circumstance2 {
            get {
                return this.Driver1Circumstance2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Driver1Circumstance2Field, value) != true)) {
                    this.Driver1Circumstance2Field = value;
                    this.RaisePropertyChanged("Driver1Circumstance2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Driver1Circumstance3 {
            get {
                return this.Driver1Circumstance3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Driver1Circumstance3Field, value) != true)) {
                    this.Driver1Circumstance3Field = value;
                    this.RaisePropertyChanged("Driver1Circumstance3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Driver1Flag {
            get {
                return this.Driver1FlagField;
            }
            set {
                if ((this.Driver1FlagField.Equals(value) != true)) {
                    this.Driver1FlagField = value;
                    this.RaisePropertyChanged("Driver1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Driver2Flag {
            get {
                return this.Driver2FlagField;
            }
            set {
                if ((this.Driver2FlagField.Equals(value) != true)) {
                    this.Driver2FlagField = value;
                    this.RaisePropertyChanged("Driver2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Driver3Flag {
            get {
                return this.Driver3FlagField;
            }
            set {
                if ((this.Driver3FlagField.Equals(value) != true)) {
                    this.Driver3FlagField = value;
                    this.RaisePropertyChanged("Driver3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Driver4Flag {
            get {
                return this.Driver4FlagField;
            }
            set {
                if ((this.Driver4FlagField.Equals(value) != true)) {
                    this.Driver4FlagField = value;
                    this.RaisePropertyChanged("Driver4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Driver5Flag {
            get {
                return this.Driver5FlagField;
            }
            set {
                if ((this.Driver5FlagField.Equals(value) != true)) {
                    this.Driver5FlagField = value;
                    this.RaisePropertyChanged("Driver5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverAction {
            get {
                return this.DriverActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverActionField, value) != true)) {
                    this.DriverActionField = value;
                    this.RaisePropertyChanged("DriverAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverChargeType {
            get {
                return this.DriverChargeTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverChargeTypeField, value) != true)) {
                    this.DriverChargeTypeField = value;
                    this.RaisePropertyChanged("DriverChargeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverCondition {
            get {
                return this.DriverConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverConditionField, value) != true)) {
                    this.DriverConditionField = value;
                    this.RaisePropertyChanged("DriverCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverDistraction {
            get {
                return this.DriverDistractionField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverDistractionField, value) != true)) {
                    this.DriverDistractionField = value;
                    this.RaisePropertyChanged("DriverDistraction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverFactor1 {
            get {
                return this.DriverFactor1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactor1Field, value) != true)) {
                    this.DriverFactor1Field = value;
                    this.RaisePropertyChanged("DriverFactor1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor10Flag {
            get {
                return this.DriverFactor10FlagField;
            }
            set {
                if ((this.DriverFactor10FlagField.Equals(value) != true)) {
                    this.DriverFactor10FlagField = value;
                    this.RaisePropertyChanged("DriverFactor10Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor11Flag {
            get {
                return this.DriverFactor11FlagField;
            }
            set {
                if ((this.DriverFactor11FlagField.Equals(value) != true)) {
                    this.DriverFactor11FlagField = value;
                    this.RaisePropertyChanged("DriverFactor11Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor12Flag {
            get {
                return this.DriverFactor12FlagField;
            }
            set {
                if ((this.DriverFactor12FlagField.Equals(value) != true)) {
                    this.DriverFactor12FlagField = value;
                    this.RaisePropertyChanged("DriverFactor12Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor13Flag {
            get {
                return this.DriverFactor13FlagField;
            }
            set {
                if ((this.DriverFactor13FlagField.Equals(value) != true)) {
                    this.DriverFactor13FlagField = value;
                    this.RaisePropertyChanged("DriverFactor13Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor14Flag {
            get {
                return this.DriverFactor14FlagField;
            }
            set {
                if ((this.DriverFactor14FlagField.Equals(value) != true)) {
                    this.DriverFactor14FlagField = value;
                    this.RaisePropertyChanged("DriverFactor14Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverFactor2 {
            get {
                return this.DriverFactor2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactor2Field, value) != true)) {
                    this.DriverFactor2Field = value;
                    this.RaisePropertyChanged("DriverFactor2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverFactor3 {
            get {
                return this.DriverFactor3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactor3Field, value) != true)) {
                    this.DriverFactor3Field = value;
                    this.RaisePropertyChanged("DriverFactor3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverFactor4 {
            get {
                return this.DriverFactor4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactor4Field, value) != true)) {
                    this.DriverFactor4Field = value;
                    this.RaisePropertyChanged("DriverFactor4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverFactor5 {
            get {
                return this.DriverFactor5Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactor5Field, value) != true)) {
                    this.DriverFactor5Field = value;
                    this.RaisePropertyChanged("DriverFactor5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor6Flag {
            get {
                return this.DriverFactor6FlagField;
            }
            set {
                if ((this.DriverFactor6FlagField.Equals(value) != true)) {
                    this.DriverFactor6FlagField = value;
                    this.RaisePropertyChanged("DriverFactor6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor7Flag {
            get {
                return this.DriverFactor7FlagField;
            }
            set {
                if ((this.DriverFactor7FlagField.Equals(value) != true)) {
                    this.DriverFactor7FlagField = value;
                    this.RaisePropertyChanged("DriverFactor7Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor8Flag {
            get {
                return this.DriverFactor8FlagField;
            }
            set {
                if ((this.DriverFactor8FlagField.Equals(value) != true)) {
                    this.DriverFactor8FlagField = value;
                    this.RaisePropertyChanged("DriverFactor8Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFactor9Flag {
            get {
                return this.DriverFactor9FlagField;
            }
            set {
                if ((this.DriverFactor9FlagField.Equals(value) != true)) {
                    this.DriverFactor9FlagField = value;
                    this.RaisePropertyChanged("DriverFactor9Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverFactorOther {
            get {
                return this.DriverFactorOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactorOtherField, value) != true)) {
                    this.DriverFactorOtherField = value;
                    this.RaisePropertyChanged("DriverFactorOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverFledSceneFlag {
            get {
                return this.DriverFledSceneFlagField;
            }
            set {
                if ((this.DriverFledSceneFlagField.Equals(value) != true)) {
                    this.DriverFledSceneFlagField = value;
                    this.RaisePropertyChanged("DriverFledSceneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverNotVehicleFlag {
            get {
                return this.DriverNotVehicleFlagField;
            }
            set {
                if ((this.DriverNotVehicleFlagField.Equals(value) != true)) {
                    this.DriverNotVehicleFlagField = value;
                    this.RaisePropertyChanged("DriverNotVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverPedestrianCondition {
            get {
                return this.DriverPedestrianConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverPedestrianConditionField, value) != true)) {
                    this.DriverPedestrianConditionField = value;
                    this.RaisePropertyChanged("DriverPedestrianCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverPedestrianCondition2 {
            get {
                return this.DriverPedestrianCondition2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverPedestrianCondition2Field, value) != true)) {
                    this.DriverPedestrianCondition2Field = value;
                    this.RaisePropertyChanged("DriverPedestrianCondition2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverPedestrianCondition3 {
            get {
                return this.DriverPedestrianCondition3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverPedestrianCondition3Field, value) != true)) {
                    this.DriverPedestrianCondition3Field = value;
                    this.RaisePropertyChanged("DriverPedestrianCondition3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverPedestrianDrinking {
            get {
                return this.DriverPedestrianDrinkingField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverPedestrianDrinkingField, value) != true)) {
                    this.DriverPedestrianDrinkingField = value;
                    this.RaisePropertyChanged("DriverPedestrianDrinking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverPresence {
            get {
                return this.DriverPresenceField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverPresenceField, value) != true)) {
                    this.DriverPresenceField = value;
                    this.RaisePropertyChanged("DriverPresence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverUnknownFlag {
            get {
                return this.DriverUnknownFlagField;
            }
            set {
                if ((this.DriverUnknownFlagField.Equals(value) != true)) {
                    this.DriverUnknownFlagField = value;
                    this.RaisePropertyChanged("DriverUnknownFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverVisionObscured {
            get {
                return this.DriverVisionObscuredField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverVisionObscuredField, value) != true)) {
                    this.DriverVisionObscuredField = value;
                    this.RaisePropertyChanged("DriverVisionObscured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugUseText {
            get {
                return this.DrugUseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugUseTextField, value) != true)) {
                    this.DrugUseTextField = value;
                    this.RaisePropertyChanged("DrugUseText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedBy {
            get {
                return this.EditedByField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedByField, value) != true)) {
                    this.EditedByField = value;
                    this.RaisePropertyChanged("EditedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedLocation {
            get {
                return this.EditedLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedLocationField, value) != true)) {
                    this.EditedLocationField = value;
                    this.RaisePropertyChanged("EditedLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EmergencyUseFlag {
            get {
                return this.EmergencyUseFlagField;
            }
            set {
                if ((this.EmergencyUseFlagField.Equals(value) != true)) {
                    this.EmergencyUseFlagField = value;
                    this.RaisePropertyChanged("EmergencyUseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmergencyVehicleComments {
            get {
                return this.EmergencyVehicleCommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.EmergencyVehicleCommentsField, value) != true)) {
                    this.EmergencyVehicleCommentsField = value;
                    this.RaisePropertyChanged("EmergencyVehicleComments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EmergencyVehicleDriverCollidedFlag {
            get {
                return this.EmergencyVehicleDriverCollidedFlagField;
            }
            set {
                if ((this.EmergencyVehicleDriverCollidedFlagField.Equals(value) != true)) {
                    this.EmergencyVehicleDriverCollidedFlagField = value;
                    this.RaisePropertyChanged("EmergencyVehicleDriverCollidedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnforcementsAction {
            get {
                return this.EnforcementsActionField;
            }
            set {
                if ((object.ReferenceEquals(this.EnforcementsActionField, value) != true)) {
                    this.EnforcementsActionField = value;
                    this.RaisePropertyChanged("EnforcementsAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredBy {
            get {
                return this.EnteredByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredByField, value) != true)) {
                    this.EnteredByField = value;
                    this.RaisePropertyChanged("EnteredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredLocation {
            get {
                return this.EnteredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredLocationField, value) != true)) {
                    this.EnteredLocationField = value;
                    this.RaisePropertyChanged("EnteredLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> EstimatedSpeed {
            get {
                return this.EstimatedSpeedField;
            }
            set {
                if ((this.EstimatedSpeedField.Equals(value) != true)) {
                    this.EstimatedSpeedField = value;
                    this.RaisePropertyChanged("EstimatedSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Event1 {
            get {
                return this.Event1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Event1Field, value) != true)) {
                    this.Event1Field = value;
                    this.RaisePropertyChanged("Event1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Event2 {
            get {
                return this.Event2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Event2Field, value) != true)) {
                    this.Event2Field = value;
                    this.RaisePropertyChanged("Event2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Event3 {
            get {
                return this.Event3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Event3Field, value) != true)) {
                    this.Event3Field = value;
                    this.RaisePropertyChanged("Event3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Event4 {
            get {
                return this.Event4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Event4Field, value) != true)) {
                    this.Event4Field = value;
                    this.RaisePropertyChanged("Event4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtentOfDeformity {
            get {
                return this.ExtentOfDeformityField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtentOfDeformityField, value) != true)) {
                    this.ExtentOfDeformityField = value;
                    this.RaisePropertyChanged("ExtentOfDeformity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FR10Number {
            get {
                return this.FR10NumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FR10NumberField, value) != true)) {
                    this.FR10NumberField = value;
                    this.RaisePropertyChanged("FR10Number");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FatalityFlag {
            get {
                return this.FatalityFlagField;
            }
            set {
                if ((this.FatalityFlagField.Equals(value) != true)) {
                    this.FatalityFlagField = value;
                    this.RaisePropertyChanged("FatalityFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FireFlag {
            get {
                return this.FireFlagField;
            }
            set {
                if ((this.FireFlagField.Equals(value) != true)) {
                    this.FireFlagField = value;
                    this.RaisePropertyChanged("FireFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstDeformedArea {
            get {
                return this.FirstDeformedAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstDeformedAreaField, value) != true)) {
                    this.FirstDeformedAreaField = value;
                    this.RaisePropertyChanged("FirstDeformedArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstHarmfulEvent {
            get {
                return this.FirstHarmfulEventField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstHarmfulEventField, value) != true)) {
                    this.FirstHarmfulEventField = value;
                    this.RaisePropertyChanged("FirstHarmfulEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FixedObjectStruck {
            get {
                return this.FixedObjectStruckField;
            }
            set {
                if ((this.FixedObjectStruckField.Equals(value) != true)) {
                    this.FixedObjectStruckField = value;
                    this.RaisePropertyChanged("FixedObjectStruck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FixedObjectStruck2 {
            get {
                return this.FixedObjectStruck2Field;
            }
            set {
                if ((object.ReferenceEquals(this.FixedObjectStruck2Field, value) != true)) {
                    this.FixedObjectStruck2Field = value;
                    this.RaisePropertyChanged("FixedObjectStruck2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FixedObjectStruck3 {
            get {
                return this.FixedObjectStruck3Field;
            }
            set {
                if ((object.ReferenceEquals(this.FixedObjectStruck3Field, value) != true)) {
                    this.FixedObjectStruck3Field = value;
                    this.RaisePropertyChanged("FixedObjectStruck3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FolderLink {
            get {
                return this.FolderLinkField;
            }
            set {
                if ((this.FolderLinkField.Equals(value) != true)) {
                    this.FolderLinkField = value;
                    this.RaisePropertyChanged("FolderLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderNumber {
            get {
                return this.FolderNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderNumberField, value) != true)) {
                    this.FolderNumberField = value;
                    this.RaisePropertyChanged("FolderNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormOverrideNumber {
            get {
                return this.FormOverrideNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FormOverrideNumberField, value) != true)) {
                    this.FormOverrideNumberField = value;
                    this.RaisePropertyChanged("FormOverrideNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsCargoInvolvedFlag {
            get {
                return this.HazardousMaterialsCargoInvolvedFlagField;
            }
            set {
                if ((this.HazardousMaterialsCargoInvolvedFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsCargoInvolvedFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsCargoInvolvedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeadLight {
            get {
                return this.HeadLightField;
            }
            set {
                if ((object.ReferenceEquals(this.HeadLightField, value) != true)) {
                    this.HeadLightField = value;
                    this.RaisePropertyChanged("HeadLight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HelmetUse {
            get {
                return this.HelmetUseField;
            }
            set {
                if ((object.ReferenceEquals(this.HelmetUseField, value) != true)) {
                    this.HelmetUseField = value;
                    this.RaisePropertyChanged("HelmetUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway10Flag {
            get {
                return this.Highway10FlagField;
            }
            set {
                if ((this.Highway10FlagField.Equals(value) != true)) {
                    this.Highway10FlagField = value;
                    this.RaisePropertyChanged("Highway10Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway11Flag {
            get {
                return this.Highway11FlagField;
            }
            set {
                if ((this.Highway11FlagField.Equals(value) != true)) {
                    this.Highway11FlagField = value;
                    this.RaisePropertyChanged("Highway11Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway12Flag {
            get {
                return this.Highway12FlagField;
            }
            set {
                if ((this.Highway12FlagField.Equals(value) != true)) {
                    this.Highway12FlagField = value;
                    this.RaisePropertyChanged("Highway12Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway13Flag {
            get {
                return this.Highway13FlagField;
            }
            set {
                if ((this.Highway13FlagField.Equals(value) != true)) {
                    this.Highway13FlagField = value;
                    this.RaisePropertyChanged("Highway13Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway1Flag {
            get {
                return this.Highway1FlagField;
            }
            set {
                if ((this.Highway1FlagField.Equals(value) != true)) {
                    this.Highway1FlagField = value;
                    this.RaisePropertyChanged("Highway1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway2Flag {
            get {
                return this.Highway2FlagField;
            }
            set {
                if ((this.Highway2FlagField.Equals(value) != true)) {
                    this.Highway2FlagField = value;
                    this.RaisePropertyChanged("Highway2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway3Flag {
            get {
                return this.Highway3FlagField;
            }
            set {
                if ((this.Highway3FlagField.Equals(value) != true)) {
                    this.Highway3FlagField = value;
                    this.RaisePropertyChanged("Highway3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway4Flag {
            get {
                return this.Highway4FlagField;
            }
            set {
                if ((this.Highway4FlagField.Equals(value) != true)) {
                    this.Highway4FlagField = value;
                    this.RaisePropertyChanged("Highway4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway5Flag {
            get {
                return this.Highway5FlagField;
            }
            set {
                if ((this.Highway5FlagField.Equals(value) != true)) {
                    this.Highway5FlagField = value;
                    this.RaisePropertyChanged("Highway5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway6Flag {
            get {
                return this.Highway6FlagField;
            }
            set {
                if ((this.Highway6FlagField.Equals(value) != true)) {
                    this.Highway6FlagField = value;
                    this.RaisePropertyChanged("Highway6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway7Flag {
            get {
                return this.Highway7FlagField;
            }
            set {
                if ((this.Highway7FlagField.Equals(value) != true)) {
                    this.Highway7FlagField = value;
                    this.RaisePropertyChanged("Highway7Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway8Flag {
            get {
                return this.Highway8FlagField;
            }
            set {
                if ((this.Highway8FlagField.Equals(value) != true)) {
                    this.Highway8FlagField = value;
                    this.RaisePropertyChanged("Highway8Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Highway9Flag {
            get {
                return this.Highway9FlagField;
            }
            set {
                if ((this.Highway9FlagField.Equals(value) != true)) {
                    this.Highway9FlagField = value;
                    this.RaisePropertyChanged("Highway9Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwayNAFlag {
            get {
                return this.HighwayNAFlagField;
            }
            set {
                if ((this.HighwayNAFlagField.Equals(value) != true)) {
                    this.HighwayNAFlagField = value;
                    this.RaisePropertyChanged("HighwayNAFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HitAndRunFlag {
            get {
                return this.HitAndRunFlagField;
            }
            set {
                if ((this.HitAndRunFlagField.Equals(value) != true)) {
                    this.HitAndRunFlagField = value;
                    this.RaisePropertyChanged("HitAndRunFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Inattention1 {
            get {
                return this.Inattention1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Inattention1Field, value) != true)) {
                    this.Inattention1Field = value;
                    this.RaisePropertyChanged("Inattention1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Inattention2 {
            get {
                return this.Inattention2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Inattention2Field, value) != true)) {
                    this.Inattention2Field = value;
                    this.RaisePropertyChanged("Inattention2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceCarrier {
            get {
                return this.InsuranceCarrierField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceCarrierField, value) != true)) {
                    this.InsuranceCarrierField = value;
                    this.RaisePropertyChanged("InsuranceCarrier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftRightCode1 {
            get {
                return this.LeftRightCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.LeftRightCode1Field, value) != true)) {
                    this.LeftRightCode1Field = value;
                    this.RaisePropertyChanged("LeftRightCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftRightCode2 {
            get {
                return this.LeftRightCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LeftRightCode2Field, value) != true)) {
                    this.LeftRightCode2Field = value;
                    this.RaisePropertyChanged("LeftRightCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftRightCode3 {
            get {
                return this.LeftRightCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.LeftRightCode3Field, value) != true)) {
                    this.LeftRightCode3Field = value;
                    this.RaisePropertyChanged("LeftRightCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftRightCode4 {
            get {
                return this.LeftRightCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.LeftRightCode4Field, value) != true)) {
                    this.LeftRightCode4Field = value;
                    this.RaisePropertyChanged("LeftRightCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LegallyParkedFlag {
            get {
                return this.LegallyParkedFlagField;
            }
            set {
                if ((this.LegallyParkedFlagField.Equals(value) != true)) {
                    this.LegallyParkedFlagField = value;
                    this.RaisePropertyChanged("LegallyParkedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCode {
            get {
                return this.LocalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalCodeField, value) != true)) {
                    this.LocalCodeField = value;
                    this.RaisePropertyChanged("LocalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location2 {
            get {
                return this.Location2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Location2Field, value) != true)) {
                    this.Location2Field = value;
                    this.RaisePropertyChanged("Location2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location3 {
            get {
                return this.Location3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Location3Field, value) != true)) {
                    this.Location3Field = value;
                    this.RaisePropertyChanged("Location3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MannerCollision {
            get {
                return this.MannerCollisionField;
            }
            set {
                if ((object.ReferenceEquals(this.MannerCollisionField, value) != true)) {
                    this.MannerCollisionField = value;
                    this.RaisePropertyChanged("MannerCollision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostDeformedArea {
            get {
                return this.MostDeformedAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.MostDeformedAreaField, value) != true)) {
                    this.MostDeformedAreaField = value;
                    this.RaisePropertyChanged("MostDeformedArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostHarmfulEvent {
            get {
                return this.MostHarmfulEventField;
            }
            set {
                if ((object.ReferenceEquals(this.MostHarmfulEventField, value) != true)) {
                    this.MostHarmfulEventField = value;
                    this.RaisePropertyChanged("MostHarmfulEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostHarmfulEvent1Flag {
            get {
                return this.MostHarmfulEvent1FlagField;
            }
            set {
                if ((object.ReferenceEquals(this.MostHarmfulEvent1FlagField, value) != true)) {
                    this.MostHarmfulEvent1FlagField = value;
                    this.RaisePropertyChanged("MostHarmfulEvent1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostHarmfulEvent2Flag {
            get {
                return this.MostHarmfulEvent2FlagField;
            }
            set {
                if ((object.ReferenceEquals(this.MostHarmfulEvent2FlagField, value) != true)) {
                    this.MostHarmfulEvent2FlagField = value;
                    this.RaisePropertyChanged("MostHarmfulEvent2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostHarmfulEvent3Flag {
            get {
                return this.MostHarmfulEvent3FlagField;
            }
            set {
                if ((object.ReferenceEquals(this.MostHarmfulEvent3FlagField, value) != true)) {
                    this.MostHarmfulEvent3FlagField = value;
                    this.RaisePropertyChanged("MostHarmfulEvent3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostHarmfulEvent4Flag {
            get {
                return this.MostHarmfulEvent4FlagField;
            }
            set {
                if ((object.ReferenceEquals(this.MostHarmfulEvent4FlagField, value) != true)) {
                    this.MostHarmfulEvent4FlagField = value;
                    this.RaisePropertyChanged("MostHarmfulEvent4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MotorCarrierFlag {
            get {
                return this.MotorCarrierFlagField;
            }
            set {
                if ((this.MotorCarrierFlagField.Equals(value) != true)) {
                    this.MotorCarrierFlagField = value;
                    this.RaisePropertyChanged("MotorCarrierFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MotorVehicleFlag {
            get {
                return this.MotorVehicleFlagField;
            }
            set {
                if ((this.MotorVehicleFlagField.Equals(value) != true)) {
                    this.MotorVehicleFlagField = value;
                    this.RaisePropertyChanged("MotorVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MotorcycleScooterMopedFlag {
            get {
                return this.MotorcycleScooterMopedFlagField;
            }
            set {
                if ((this.MotorcycleScooterMopedFlagField.Equals(value) != true)) {
                    this.MotorcycleScooterMopedFlagField = value;
                    this.RaisePropertyChanged("MotorcycleScooterMopedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MultiOccupantVehicleFlag {
            get {
                return this.MultiOccupantVehicleFlagField;
            }
            set {
                if ((this.MultiOccupantVehicleFlagField.Equals(value) != true)) {
                    this.MultiOccupantVehicleFlagField = value;
                    this.RaisePropertyChanged("MultiOccupantVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonMotoristCircumstance1 {
            get {
                return this.NonMotoristCircumstance1Field;
            }
            set {
                if ((object.ReferenceEquals(this.NonMotoristCircumstance1Field, value) != true)) {
                    this.NonMotoristCircumstance1Field = value;
                    this.RaisePropertyChanged("NonMotoristCircumstance1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonMotoristCircumstance2 {
            get {
                return this.NonMotoristCircumstance2Field;
            }
            set {
                if ((object.ReferenceEquals(this.NonMotoristCircumstance2Field, value) != true)) {
                    this.NonMotoristCircumstance2Field = value;
                    this.RaisePropertyChanged("NonMotoristCircumstance2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NonMotoristFlag {
            get {
                return this.NonMotoristFlagField;
            }
            set {
                if ((this.NonMotoristFlagField.Equals(value) != true)) {
                    this.NonMotoristFlagField = value;
                    this.RaisePropertyChanged("NonMotoristFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonMotoristLocation {
            get {
                return this.NonMotoristLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.NonMotoristLocationField, value) != true)) {
                    this.NonMotoristLocationField = value;
                    this.RaisePropertyChanged("NonMotoristLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonMotoristLocationPrior1 {
            get {
                return this.NonMotoristLocationPrior1Field;
            }
            set {
                if ((object.ReferenceEquals(this.NonMotoristLocationPrior1Field, value) != true)) {
                    this.NonMotoristLocationPrior1Field = value;
                    this.RaisePropertyChanged("NonMotoristLocationPrior1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NonMotoristStruckBy {
            get {
                return this.NonMotoristStruckByField;
            }
            set {
                if ((this.NonMotoristStruckByField.Equals(value) != true)) {
                    this.NonMotoristStruckByField = value;
                    this.RaisePropertyChanged("NonMotoristStruckBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoneContactVehicleFlag {
            get {
                return this.NoneContactVehicleFlagField;
            }
            set {
                if ((this.NoneContactVehicleFlagField.Equals(value) != true)) {
                    this.NoneContactVehicleFlagField = value;
                    this.RaisePropertyChanged("NoneContactVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberAtFault {
            get {
                return this.NumberAtFaultField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberAtFaultField, value) != true)) {
                    this.NumberAtFaultField = value;
                    this.RaisePropertyChanged("NumberAtFault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOccupants {
            get {
                return this.NumberOccupantsField;
            }
            set {
                if ((this.NumberOccupantsField.Equals(value) != true)) {
                    this.NumberOccupantsField = value;
                    this.RaisePropertyChanged("NumberOccupants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberOverride {
            get {
                return this.NumberOverrideField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberOverrideField, value) != true)) {
                    this.NumberOverrideField = value;
                    this.RaisePropertyChanged("NumberOverride");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectLocation1 {
            get {
                return this.ObjectLocation1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ObjectLocation1Field, value) != true)) {
                    this.ObjectLocation1Field = value;
                    this.RaisePropertyChanged("ObjectLocation1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectLocation2 {
            get {
                return this.ObjectLocation2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ObjectLocation2Field, value) != true)) {
                    this.ObjectLocation2Field = value;
                    this.RaisePropertyChanged("ObjectLocation2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Occupants {
            get {
                return this.OccupantsField;
            }
            set {
                if ((this.OccupantsField.Equals(value) != true)) {
                    this.OccupantsField = value;
                    this.RaisePropertyChanged("Occupants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OnDutyFlag {
            get {
                return this.OnDutyFlagField;
            }
            set {
                if ((this.OnDutyFlagField.Equals(value) != true)) {
                    this.OnDutyFlagField = value;
                    this.RaisePropertyChanged("OnDutyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnRoute {
            get {
                return this.OnRouteField;
            }
            set {
                if ((object.ReferenceEquals(this.OnRouteField, value) != true)) {
                    this.OnRouteField = value;
                    this.RaisePropertyChanged("OnRoute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherDefect {
            get {
                return this.OtherDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherDefectField, value) != true)) {
                    this.OtherDefectField = value;
                    this.RaisePropertyChanged("OtherDefect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherDescription {
            get {
                return this.OtherDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherDescriptionField, value) != true)) {
                    this.OtherDescriptionField = value;
                    this.RaisePropertyChanged("OtherDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherFactors1 {
            get {
                return this.OtherFactors1Field;
            }
            set {
                if ((object.ReferenceEquals(this.OtherFactors1Field, value) != true)) {
                    this.OtherFactors1Field = value;
                    this.RaisePropertyChanged("OtherFactors1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherFactors2 {
            get {
                return this.OtherFactors2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OtherFactors2Field, value) != true)) {
                    this.OtherFactors2Field = value;
                    this.RaisePropertyChanged("OtherFactors2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherFactors3 {
            get {
                return this.OtherFactors3Field;
            }
            set {
                if ((object.ReferenceEquals(this.OtherFactors3Field, value) != true)) {
                    this.OtherFactors3Field = value;
                    this.RaisePropertyChanged("OtherFactors3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherFactorsText1 {
            get {
                return this.OtherFactorsText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.OtherFactorsText1Field, value) != true)) {
                    this.OtherFactorsText1Field = value;
                    this.RaisePropertyChanged("OtherFactorsText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherFactorsText2 {
            get {
                return this.OtherFactorsText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OtherFactorsText2Field, value) != true)) {
                    this.OtherFactorsText2Field = value;
                    this.RaisePropertyChanged("OtherFactorsText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherFlag {
            get {
                return this.OtherFlagField;
            }
            set {
                if ((this.OtherFlagField.Equals(value) != true)) {
                    this.OtherFlagField = value;
                    this.RaisePropertyChanged("OtherFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherVehicleDriverCollidedFlag {
            get {
                return this.OtherVehicleDriverCollidedFlagField;
            }
            set {
                if ((this.OtherVehicleDriverCollidedFlagField.Equals(value) != true)) {
                    this.OtherVehicleDriverCollidedFlagField = value;
                    this.RaisePropertyChanged("OtherVehicleDriverCollidedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PCRUnitType {
            get {
                return this.PCRUnitTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PCRUnitTypeField, value) != true)) {
                    this.PCRUnitTypeField = value;
                    this.RaisePropertyChanged("PCRUnitType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ParkedVehicleFlag {
            get {
                return this.ParkedVehicleFlagField;
            }
            set {
                if ((this.ParkedVehicleFlagField.Equals(value) != true)) {
                    this.ParkedVehicleFlagField = value;
                    this.RaisePropertyChanged("ParkedVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger {
            get {
                return this.PassengerField;
            }
            set {
                if ((object.ReferenceEquals(this.PassengerField, value) != true)) {
                    this.PassengerField = value;
                    this.RaisePropertyChanged("Passenger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PedalcyclistFlag {
            get {
                return this.PedalcyclistFlagField;
            }
            set {
                if ((this.PedalcyclistFlagField.Equals(value) != true)) {
                    this.PedalcyclistFlagField = value;
                    this.RaisePropertyChanged("PedalcyclistFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianAction {
            get {
                return this.PedestrianActionField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianActionField, value) != true)) {
                    this.PedestrianActionField = value;
                    this.RaisePropertyChanged("PedestrianAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianAction2 {
            get {
                return this.PedestrianAction2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianAction2Field, value) != true)) {
                    this.PedestrianAction2Field = value;
                    this.RaisePropertyChanged("PedestrianAction2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianAction3 {
            get {
                return this.PedestrianAction3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianAction3Field, value) != true)) {
                    this.PedestrianAction3Field = value;
                    this.RaisePropertyChanged("PedestrianAction3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianAction4 {
            get {
                return this.PedestrianAction4Field;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianAction4Field, value) != true)) {
                    this.PedestrianAction4Field = value;
                    this.RaisePropertyChanged("PedestrianAction4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianClothing {
            get {
                return this.PedestrianClothingField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianClothingField, value) != true)) {
                    this.PedestrianClothingField = value;
                    this.RaisePropertyChanged("PedestrianClothing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PedestrianFlag {
            get {
                return this.PedestrianFlagField;
            }
            set {
                if ((this.PedestrianFlagField.Equals(value) != true)) {
                    this.PedestrianFlagField = value;
                    this.RaisePropertyChanged("PedestrianFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyNumber {
            get {
                return this.PolicyNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyNumberField, value) != true)) {
                    this.PolicyNumberField = value;
                    this.RaisePropertyChanged("PolicyNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreAccidentActions {
            get {
                return this.PreAccidentActionsField;
            }
            set {
                if ((object.ReferenceEquals(this.PreAccidentActionsField, value) != true)) {
                    this.PreAccidentActionsField = value;
                    this.RaisePropertyChanged("PreAccidentActions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PredominateFactorFlag {
            get {
                return this.PredominateFactorFlagField;
            }
            set {
                if ((this.PredominateFactorFlagField.Equals(value) != true)) {
                    this.PredominateFactorFlagField = value;
                    this.RaisePropertyChanged("PredominateFactorFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryCollisionFactor {
            get {
                return this.PrimaryCollisionFactorField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryCollisionFactorField, value) != true)) {
                    this.PrimaryCollisionFactorField = value;
                    this.RaisePropertyChanged("PrimaryCollisionFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryDefect {
            get {
                return this.PrimaryDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryDefectField, value) != true)) {
                    this.PrimaryDefectField = value;
                    this.RaisePropertyChanged("PrimaryDefect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RearReflector {
            get {
                return this.RearReflectorField;
            }
            set {
                if ((object.ReferenceEquals(this.RearReflectorField, value) != true)) {
                    this.RearReflectorField = value;
                    this.RaisePropertyChanged("RearReflector");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadCondition {
            get {
                return this.RoadConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadConditionField, value) != true)) {
                    this.RoadConditionField = value;
                    this.RaisePropertyChanged("RoadCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadFlow {
            get {
                return this.RoadFlowField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadFlowField, value) != true)) {
                    this.RoadFlowField = value;
                    this.RaisePropertyChanged("RoadFlow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayCharacter1 {
            get {
                return this.RoadwayCharacter1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayCharacter1Field, value) != true)) {
                    this.RoadwayCharacter1Field = value;
                    this.RaisePropertyChanged("RoadwayCharacter1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayCharacter2 {
            get {
                return this.RoadwayCharacter2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayCharacter2Field, value) != true)) {
                    this.RoadwayCharacter2Field = value;
                    this.RaisePropertyChanged("RoadwayCharacter2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayFlowType {
            get {
                return this.RoadwayFlowTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayFlowTypeField, value) != true)) {
                    this.RoadwayFlowTypeField = value;
                    this.RaisePropertyChanged("RoadwayFlowType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayHazard1 {
            get {
                return this.RoadwayHazard1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayHazard1Field, value) != true)) {
                    this.RoadwayHazard1Field = value;
                    this.RaisePropertyChanged("RoadwayHazard1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayHazard2 {
            get {
                return this.RoadwayHazard2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayHazard2Field, value) != true)) {
                    this.RoadwayHazard2Field = value;
                    this.RaisePropertyChanged("RoadwayHazard2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayHazard3 {
            get {
                return this.RoadwayHazard3Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayHazard3Field, value) != true)) {
                    this.RoadwayHazard3Field = value;
                    this.RaisePropertyChanged("RoadwayHazard3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RoadwayHazard6Flag {
            get {
                return this.RoadwayHazard6FlagField;
            }
            set {
                if ((this.RoadwayHazard6FlagField.Equals(value) != true)) {
                    this.RoadwayHazard6FlagField = value;
                    this.RaisePropertyChanged("RoadwayHazard6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayLaneType {
            get {
                return this.RoadwayLaneTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayLaneTypeField, value) != true)) {
                    this.RoadwayLaneTypeField = value;
                    this.RaisePropertyChanged("RoadwayLaneType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayRouteType {
            get {
                return this.RoadwayRouteTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayRouteTypeField, value) != true)) {
                    this.RoadwayRouteTypeField = value;
                    this.RaisePropertyChanged("RoadwayRouteType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryContributingUnitDefinition1 {
            get {
                return this.SecondaryContributingUnitDefinition1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryContributingUnitDefinition1Field, value) != true)) {
                    this.SecondaryContributingUnitDefinition1Field = value;
                    this.RaisePropertyChanged("SecondaryContributingUnitDefinition1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryContributingUnitDefinition2 {
            get {
                return this.SecondaryContributingUnitDefinition2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryContributingUnitDefinition2Field, value) != true)) {
                    this.SecondaryContributingUnitDefinition2Field = value;
                    this.RaisePropertyChanged("SecondaryContributingUnitDefinition2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionViolated2 {
            get {
                return this.SectionViolated2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SectionViolated2Field, value) != true)) {
                    this.SectionViolated2Field = value;
                    this.RaisePropertyChanged("SectionViolated2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SequenceEvent1Text {
            get {
                return this.SequenceEvent1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceEvent1TextField, value) != true)) {
                    this.SequenceEvent1TextField = value;
                    this.RaisePropertyChanged("SequenceEvent1Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SequenceEvent2Text {
            get {
                return this.SequenceEvent2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceEvent2TextField, value) != true)) {
                    this.SequenceEvent2TextField = value;
                    this.RaisePropertyChanged("SequenceEvent2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SequenceEvent3Text {
            get {
                return this.SequenceEvent3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceEvent3TextField, value) != true)) {
                    this.SequenceEvent3TextField = value;
                    this.RaisePropertyChanged("SequenceEvent3Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SequenceEvent4Text {
            get {
                return this.SequenceEvent4TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceEvent4TextField, value) != true)) {
                    this.SequenceEvent4TextField = value;
                    this.RaisePropertyChanged("SequenceEvent4Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> SkidDistanceAfter {
            get {
                return this.SkidDistanceAfterField;
            }
            set {
                if ((this.SkidDistanceAfterField.Equals(value) != true)) {
                    this.SkidDistanceAfterField = value;
                    this.RaisePropertyChanged("SkidDistanceAfter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> SkidDistanceBefore {
            get {
                return this.SkidDistanceBeforeField;
            }
            set {
                if ((this.SkidDistanceBeforeField.Equals(value) != true)) {
                    this.SkidDistanceBeforeField = value;
                    this.RaisePropertyChanged("SkidDistanceBefore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Skidding {
            get {
                return this.SkiddingField;
            }
            set {
                if ((object.ReferenceEquals(this.SkiddingField, value) != true)) {
                    this.SkiddingField = value;
                    this.RaisePropertyChanged("Skidding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SobrietyDrugPhysical1 {
            get {
                return this.SobrietyDrugPhysical1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SobrietyDrugPhysical1Field, value) != true)) {
                    this.SobrietyDrugPhysical1Field = value;
                    this.RaisePropertyChanged("SobrietyDrugPhysical1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SobrietyDrugPhysical2 {
            get {
                return this.SobrietyDrugPhysical2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SobrietyDrugPhysical2Field, value) != true)) {
                    this.SobrietyDrugPhysical2Field = value;
                    this.RaisePropertyChanged("SobrietyDrugPhysical2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialUse {
            get {
                return this.SpecialUseField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialUseField, value) != true)) {
                    this.SpecialUseField = value;
                    this.RaisePropertyChanged("SpecialUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Speed {
            get {
                return this.SpeedField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedField, value) != true)) {
                    this.SpeedField = value;
                    this.RaisePropertyChanged("Speed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedDetected {
            get {
                return this.SpeedDetectedField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedDetectedField, value) != true)) {
                    this.SpeedDetectedField = value;
                    this.RaisePropertyChanged("SpeedDetected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedLimit {
            get {
                return this.SpeedLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedLimitField, value) != true)) {
                    this.SpeedLimitField = value;
                    this.RaisePropertyChanged("SpeedLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedType {
            get {
                return this.SpeedTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedTypeField, value) != true)) {
                    this.SpeedTypeField = value;
                    this.RaisePropertyChanged("SpeedType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrikingVehicle {
            get {
                return this.StrikingVehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.StrikingVehicleField, value) != true)) {
                    this.StrikingVehicleField = value;
                    this.RaisePropertyChanged("StrikingVehicle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SurfaceType {
            get {
                return this.SurfaceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SurfaceTypeField, value) != true)) {
                    this.SurfaceTypeField = value;
                    this.RaisePropertyChanged("SurfaceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TableID {
            get {
                return this.TableIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TableIDField, value) != true)) {
                    this.TableIDField = value;
                    this.RaisePropertyChanged("TableID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestTypeCode {
            get {
                return this.TestTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TestTypeCodeField, value) != true)) {
                    this.TestTypeCodeField = value;
                    this.RaisePropertyChanged("TestTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TowedFlag {
            get {
                return this.TowedFlagField;
            }
            set {
                if ((this.TowedFlagField.Equals(value) != true)) {
                    this.TowedFlagField = value;
                    this.RaisePropertyChanged("TowedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficControlCondition {
            get {
                return this.TrafficControlConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficControlConditionField, value) != true)) {
                    this.TrafficControlConditionField = value;
                    this.RaisePropertyChanged("TrafficControlCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficControlDevices {
            get {
                return this.TrafficControlDevicesField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficControlDevicesField, value) != true)) {
                    this.TrafficControlDevicesField = value;
                    this.RaisePropertyChanged("TrafficControlDevices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficControlFunctioning {
            get {
                return this.TrafficControlFunctioningField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficControlFunctioningField, value) != true)) {
                    this.TrafficControlFunctioningField = value;
                    this.RaisePropertyChanged("TrafficControlFunctioning");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrainFlag {
            get {
                return this.TrainFlagField;
            }
            set {
                if ((this.TrainFlagField.Equals(value) != true)) {
                    this.TrainFlagField = value;
                    this.RaisePropertyChanged("TrainFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TruckBusSupplementFlag {
            get {
                return this.TruckBusSupplementFlagField;
            }
            set {
                if ((this.TruckBusSupplementFlagField.Equals(value) != true)) {
                    this.TruckBusSupplementFlagField = value;
                    this.RaisePropertyChanged("TruckBusSupplementFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeAction {
            get {
                return this.TypeActionField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeActionField, value) != true)) {
                    this.TypeActionField = value;
                    this.RaisePropertyChanged("TypeAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeCollision1 {
            get {
                return this.TypeCollision1Field;
            }
            set {
                if ((object.ReferenceEquals(this.TypeCollision1Field, value) != true)) {
                    this.TypeCollision1Field = value;
                    this.RaisePropertyChanged("TypeCollision1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeCollision2 {
            get {
                return this.TypeCollision2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TypeCollision2Field, value) != true)) {
                    this.TypeCollision2Field = value;
                    this.RaisePropertyChanged("TypeCollision2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UD10FormNumber {
            get {
                return this.UD10FormNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.UD10FormNumberField, value) != true)) {
                    this.UD10FormNumberField = value;
                    this.RaisePropertyChanged("UD10FormNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnderrideOverride {
            get {
                return this.UnderrideOverrideField;
            }
            set {
                if ((object.ReferenceEquals(this.UnderrideOverrideField, value) != true)) {
                    this.UnderrideOverrideField = value;
                    this.RaisePropertyChanged("UnderrideOverride");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitHarmfulEvent1 {
            get {
                return this.UnitHarmfulEvent1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UnitHarmfulEvent1Field, value) != true)) {
                    this.UnitHarmfulEvent1Field = value;
                    this.RaisePropertyChanged("UnitHarmfulEvent1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitHarmfulEvent2 {
            get {
                return this.UnitHarmfulEvent2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UnitHarmfulEvent2Field, value) != true)) {
                    this.UnitHarmfulEvent2Field = value;
                    this.RaisePropertyChanged("UnitHarmfulEvent2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitHarmfulEvent3 {
            get {
                return this.UnitHarmfulEvent3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UnitHarmfulEvent3Field, value) != true)) {
                    this.UnitHarmfulEvent3Field = value;
                    this.RaisePropertyChanged("UnitHarmfulEvent3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitHarmfulEvent4 {
            get {
                return this.UnitHarmfulEvent4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UnitHarmfulEvent4Field, value) != true)) {
                    this.UnitHarmfulEvent4Field = value;
                    this.RaisePropertyChanged("UnitHarmfulEvent4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnitKnownFlag {
            get {
                return this.UnitKnownFlagField;
            }
            set {
                if ((this.UnitKnownFlagField.Equals(value) != true)) {
                    this.UnitKnownFlagField = value;
                    this.RaisePropertyChanged("UnitKnownFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UnitNumber {
            get {
                return this.UnitNumberField;
            }
            set {
                if ((this.UnitNumberField.Equals(value) != true)) {
                    this.UnitNumberField = value;
                    this.RaisePropertyChanged("UnitNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UnitTotal {
            get {
                return this.UnitTotalField;
            }
            set {
                if ((this.UnitTotalField.Equals(value) != true)) {
                    this.UnitTotalField = value;
                    this.RaisePropertyChanged("UnitTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitType {
            get {
                return this.UnitTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitTypeField, value) != true)) {
                    this.UnitTypeField = value;
                    this.RaisePropertyChanged("UnitType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UtilityPoleNumber1 {
            get {
                return this.UtilityPoleNumber1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UtilityPoleNumber1Field, value) != true)) {
                    this.UtilityPoleNumber1Field = value;
                    this.RaisePropertyChanged("UtilityPoleNumber1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UtilityPoleNumber2 {
            get {
                return this.UtilityPoleNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UtilityPoleNumber2Field, value) != true)) {
                    this.UtilityPoleNumber2Field = value;
                    this.RaisePropertyChanged("UtilityPoleNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UtilityPoleNumber3 {
            get {
                return this.UtilityPoleNumber3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UtilityPoleNumber3Field, value) != true)) {
                    this.UtilityPoleNumber3Field = value;
                    this.RaisePropertyChanged("UtilityPoleNumber3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UtilityPoleNumber4 {
            get {
                return this.UtilityPoleNumber4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UtilityPoleNumber4Field, value) != true)) {
                    this.UtilityPoleNumber4Field = value;
                    this.RaisePropertyChanged("UtilityPoleNumber4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehManeuverPrefix {
            get {
                return this.VehManeuverPrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.VehManeuverPrefixField, value) != true)) {
                    this.VehManeuverPrefixField = value;
                    this.RaisePropertyChanged("VehManeuverPrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle10Flag {
            get {
                return this.Vehicle10FlagField;
            }
            set {
                if ((this.Vehicle10FlagField.Equals(value) != true)) {
                    this.Vehicle10FlagField = value;
                    this.RaisePropertyChanged("Vehicle10Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle11Flag {
            get {
                return this.Vehicle11FlagField;
            }
            set {
                if ((this.Vehicle11FlagField.Equals(value) != true)) {
                    this.Vehicle11FlagField = value;
                    this.RaisePropertyChanged("Vehicle11Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle12Flag {
            get {
                return this.Vehicle12FlagField;
            }
            set {
                if ((this.Vehicle12FlagField.Equals(value) != true)) {
                    this.Vehicle12FlagField = value;
                    this.RaisePropertyChanged("Vehicle12Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Flag {
            get {
                return this.Vehicle1FlagField;
            }
            set {
                if ((this.Vehicle1FlagField.Equals(value) != true)) {
                    this.Vehicle1FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Flag {
            get {
                return this.Vehicle2FlagField;
            }
            set {
                if ((this.Vehicle2FlagField.Equals(value) != true)) {
                    this.Vehicle2FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle3Flag {
            get {
                return this.Vehicle3FlagField;
            }
            set {
                if ((this.Vehicle3FlagField.Equals(value) != true)) {
                    this.Vehicle3FlagField = value;
                    this.RaisePropertyChanged("Vehicle3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle4Flag {
            get {
                return this.Vehicle4FlagField;
            }
            set {
                if ((this.Vehicle4FlagField.Equals(value) != true)) {
                    this.Vehicle4FlagField = value;
                    this.RaisePropertyChanged("Vehicle4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle5Flag {
            get {
                return this.Vehicle5FlagField;
            }
            set {
                if ((this.Vehicle5FlagField.Equals(value) != true)) {
                    this.Vehicle5FlagField = value;
                    this.RaisePropertyChanged("Vehicle5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle6Flag {
            get {
                return this.Vehicle6FlagField;
            }
            set {
                if ((this.Vehicle6FlagField.Equals(value) != true)) {
                    this.Vehicle6FlagField = value;
                    this.RaisePropertyChanged("Vehicle6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle7Flag {
            get {
                return this.Vehicle7FlagField;
            }
            set {
                if ((this.Vehicle7FlagField.Equals(value) != true)) {
                    this.Vehicle7FlagField = value;
                    this.RaisePropertyChanged("Vehicle7Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle8Flag {
            get {
                return this.Vehicle8FlagField;
            }
            set {
                if ((this.Vehicle8FlagField.Equals(value) != true)) {
                    this.Vehicle8FlagField = value;
                    this.RaisePropertyChanged("Vehicle8Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle9Flag {
            get {
                return this.Vehicle9FlagField;
            }
            set {
                if ((this.Vehicle9FlagField.Equals(value) != true)) {
                    this.Vehicle9FlagField = value;
                    this.RaisePropertyChanged("Vehicle9Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleAction {
            get {
                return this.VehicleActionField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleActionField, value) != true)) {
                    this.VehicleActionField = value;
                    this.RaisePropertyChanged("VehicleAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleCondition {
            get {
                return this.VehicleConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleConditionField, value) != true)) {
                    this.VehicleConditionField = value;
                    this.RaisePropertyChanged("VehicleCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDamageText {
            get {
                return this.VehicleDamageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDamageTextField, value) != true)) {
                    this.VehicleDamageTextField = value;
                    this.RaisePropertyChanged("VehicleDamageText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VehicleFlag {
            get {
                return this.VehicleFlagField;
            }
            set {
                if ((this.VehicleFlagField.Equals(value) != true)) {
                    this.VehicleFlagField = value;
                    this.RaisePropertyChanged("VehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleManeuver {
            get {
                return this.VehicleManeuverField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleManeuverField, value) != true)) {
                    this.VehicleManeuverField = value;
                    this.RaisePropertyChanged("VehicleManeuver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleManeuverSuffix {
            get {
                return this.VehicleManeuverSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleManeuverSuffixField, value) != true)) {
                    this.VehicleManeuverSuffixField = value;
                    this.RaisePropertyChanged("VehicleManeuverSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VehicleNAFlag {
            get {
                return this.VehicleNAFlagField;
            }
            set {
                if ((this.VehicleNAFlagField.Equals(value) != true)) {
                    this.VehicleNAFlagField = value;
                    this.RaisePropertyChanged("VehicleNAFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolationCharged {
            get {
                return this.ViolationChargedField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationChargedField, value) != true)) {
                    this.ViolationChargedField = value;
                    this.RaisePropertyChanged("ViolationCharged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisibilityCode {
            get {
                return this.VisibilityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VisibilityCodeField, value) != true)) {
                    this.VisibilityCodeField = value;
                    this.RaisePropertyChanged("VisibilityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisionObstruction {
            get {
                return this.VisionObstructionField;
            }
            set {
                if ((object.ReferenceEquals(this.VisionObstructionField, value) != true)) {
                    this.VisionObstructionField = value;
                    this.RaisePropertyChanged("VisionObstruction");
                }
            }
        }
    }
}
