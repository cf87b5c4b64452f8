namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DMVVehicle", Namespace="http://vendor.example/IQ/2012/8")]
    public partial class DMVVehicle : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private string Airbag1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Airbag2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AlcoholDrugTestTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AuthorityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BodyTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BodyTypeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> BusOver16PassengersFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CALTNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CATruckNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CargoBodyTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CargoLoadTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CarrierSourceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> CitationFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> CitationLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CitationNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CitationNumber2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ClassNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommercialDriversLicenseExemptField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommercialDriversLicenseRestrictionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommercialStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommercialTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommercialVehicleTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommercialVehicleTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ContactPointField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ContributedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> CrossedMedianFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> DMVLocationLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DMVNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> DMVUnitLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> DMVVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Damage1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Damage2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Damage3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DamageArea1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DamageArea2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint0FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint10FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint11FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint12FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint13FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint14FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint15FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint16FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint17FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint18FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint19FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint1FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint20FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint21FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint22FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint2FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint3FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint4FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint5FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint6FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint7FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint8FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageContactPoint9FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DamageLocation2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DamageLocation2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DamageScaleField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DamageSeverityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DamageSeverityTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageUnder1500FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DamageUnder400FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DefectiveEquipmentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DirectionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DisposedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DispositionCourtTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DistanceAfterImpactField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DistanceFromField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DistanceToField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DrivableFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DrivableTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DriverAirBagDeployedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DriverClassField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DriverConditionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DriverIntentionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DriverPresenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DriverlessUnitFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> EmergencyVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EmergencyVehicleServiceStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EndorsementCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EstimatedDamageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<decimal> EstimatedDamageValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> EstimatedSpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<decimal> EstimatedTrailerDamageAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EventSequence1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EventSequence2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EventSequence3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EventSequence4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ExtentOfDeformityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FR10NumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> FatalFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FinancialResponsibilityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FinancialResponsibilityPhoneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> FireFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FireTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FirstHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FourthHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FuelTaxNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsInspectionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsNumber2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsPlacardClassField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> HazardousMaterialsPlacardFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsPlacardNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsPlacardTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> HazardousMaterialsPlacardedVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsReleased1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsReleased2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsReleased3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsReleased4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsReleasedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsReleasedTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HazardousMaterialsTransportedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ICCMCNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IllinoisDOTNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InitialComplaintReportNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> InjuryFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> InspectionFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InspectionNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> InspectionWaivedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InspectorNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InsuranceAgentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InsuranceCompanyPhoneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InsuredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> InterstateCarrierFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InterstateCarrierNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> InterstateCommerceCommissionFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> IntrastateFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> IsBusFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> IsTruckFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> IssuedCitationFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string JackknifeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LiabilityInsuranceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocalCarrierNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocationDamageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocationOnRoadwayField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> MasterVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MaterialClass1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MaterialClass2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MaterialClass3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MaterialIdentification1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MaterialIdentification2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MaterialIdentification3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> MedicalCardFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MichiganPublicServiceCommissionNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MostDamageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MostHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MotorCarrierServiceInspectionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> MotorCarrierServiceOutService2FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MotorCarrierServiceViolationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> NameIsOwnersFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> NoIdentificationFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> NoTestFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> NonContactFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NonContactTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> NonTrafficCitationFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NumberBusesInvolvedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NumberFatalInjuriesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NumberLanesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> NumberOccupantsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NumberVehiclesTowedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OtherDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OversizedLoadField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OverwidthPermitNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> OverwidthTrailerFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> OwnerIsDriverFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OwnerLesseeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartsDamagedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PassengerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> PassengerAirBagDeployedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PassengersAged18Thru21Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PassengersAged6thru17Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PassengersOver21Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PassengersUnder6Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PennsylvaniaUtilitiesCommissionNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PlacardNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PlacardNumberTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PlacardSubNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PlacardedHazardousMaterialField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PolicyHolderField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PolicyNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PrincipalImpactPointField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PriorDamageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> PublicUtilitiesCommissionFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PublicUtilitiesCommissionNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PublicUtilitiesCommissionofOhioNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RegistrationNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RegistrationStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> RemovedListFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> RemovedRequestFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RoadCharacterField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RoadwayAlignCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RoadwayTravelOnField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RolloverTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> SafeSpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SameAsOwnerFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> SeatingCapacityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SecondHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SectionNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SectionNumber2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SkidMarksToImpactField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> SkidmarksField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpecialUseVehicleField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpeedDetectedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpeedLimitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StateNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StateNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StateNumberStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TestResultsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ThirdHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TotaledFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowedDamageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TowedDueToDamageFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowedDueToDamageTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TowedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowedOtherField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowedPlateTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowedTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowedToField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowedUnitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TowingAttachmentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TrafficAccidentDamageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TrafficCitation2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TrafficCitationFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TrafficCitationNewField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TrailerHitchField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TrailerOwnerEntryTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TrailerOwnerEntryType2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TrailerSameAsDriver2FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TrailerSameAsDriverFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TrailerSameAsVehicleOwnerFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> TrailerVehicleNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TrailingUnit1RegisteredStateCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TrailingUnit2RegisteredStateCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> TrailingUnitCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TravelFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TruckConfigurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeOfLossField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string USDepartmentofTransportationStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UnderrideOverrideField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> UninsuredFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> UnitNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> UnknownFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Vehicle1DistanceObjectStruckField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> Vehicle1ImpactSpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> Vehicle1OriginalSpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleBurnedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleConfigurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> VehicleCoveredFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDamageRatingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDamageRating2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDamageTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDamageTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDamageType2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDefectField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDefect2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDirectionForce1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleDirectionForce2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> VehicleDrivableFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleFactorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleFactor2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleGradientField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleInsuranceTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> VehicleInventoriedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleLevelField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleManeuverField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleMovementField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> VehicleNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleNumberTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleOwnershipField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehiclePositionCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleRemovedTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleRoleCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleStatusTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VehicleUseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VisionObstructionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> WideLoadFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorkAreaField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorstPointOfImpactField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Airbag1 {
            get {
                return this.Airbag1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Airbag1Field, value) != true)) {
                    this.Airbag1Field = value;
                    this.RaisePropertyChanged("Airbag1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Airbag2 {
            get {
                return this.Airbag2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Airbag2Field, value) != true)) {
                    this.Airbag2Field = value;
                    this.RaisePropertyChanged("Airbag2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholDrugTestType {
            get {
                return this.AlcoholDrugTestTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholDrugTestTypeField, value) != true)) {
                    this.AlcoholDrugTestTypeField = value;
                    this.RaisePropertyChanged("AlcoholDrugTestType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Authority {
            get {
                return this.AuthorityField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthorityField, value) != true)) {
                    this.AuthorityField = value;
                    this.RaisePropertyChanged("Authority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BodyTypeCode {
            get {
                return this.BodyTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyTypeCodeField, value) != true)) {
                    this.BodyTypeCodeField = value;
                    this.RaisePropertyChanged("BodyTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BodyTypeText {
            get {
                return this.BodyTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyTypeTextField, value) != true)) {
                    this.BodyTypeTextField = value;
                    this.RaisePropertyChanged("BodyTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BusOver16PassengersFlag {
            get {
                return this.BusOver16PassengersFlagField;
            }
            set {
                if ((this.BusOver16PassengersFlagField.Equals(value) != true)) {
                    this.BusOver16PassengersFlagField = value;
                    this.RaisePropertyChanged("BusOver16PassengersFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CALTNumber {
            get {
                return this.CALTNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CALTNumberField, value) != true)) {
                    this.CALTNumberField = value;
                    this.RaisePropertyChanged("CALTNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CATruckNumber {
            get {
                return this.CATruckNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CATruckNumberField, value) != true)) {
                    this.CATruckNumberField = value;
                    this.RaisePropertyChanged("CATruckNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CargoBodyType {
            get {
                return this.CargoBodyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CargoBodyTypeField, value) != true)) {
                    this.CargoBodyTypeField = value;
                    this.RaisePropertyChanged("CargoBodyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CargoLoadType {
            get {
                return this.CargoLoadTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CargoLoadTypeField, value) != true)) {
                    this.CargoLoadTypeField = value;
                    this.RaisePropertyChanged("CargoLoadType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarrierSource {
            get {
                return this.CarrierSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierSourceField, value) != true)) {
                    this.CarrierSourceField = value;
                    this.RaisePropertyChanged("CarrierSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationFlag {
            get {
                return this.CitationFlagField;
            }
            set {
                if ((this.CitationFlagField.Equals(value) != true)) {
                    this.CitationFlagField = value;
                    this.RaisePropertyChanged("CitationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CitationLink {
            get {
                return this.CitationLinkField;
            }
            set {
                if ((this.CitationLinkField.Equals(value) != true)) {
                    this.CitationLinkField = value;
                    this.RaisePropertyChanged("CitationLink");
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
        public string ClassName {
            get {
                return this.ClassNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassNameField, value) != true)) {
                    this.ClassNameField = value;
                    this.RaisePropertyChanged("ClassName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialDriversLicenseExempt {
            get {
                return this.CommercialDriversLicenseExemptField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialDriversLicenseExemptField, value) != true)) {
                    this.CommercialDriversLicenseExemptField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseExempt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialDriversLicenseRestrictions {
            get {
                return this.CommercialDriversLicenseRestrictionsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialDriversLicenseRestrictionsField, value) != true)) {
                    this.CommercialDriversLicenseRestrictionsField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseRestrictions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialStatus {
            get {
                return this.CommercialStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialStatusField, value) != true)) {
                    this.CommercialStatusField = value;
                    this.RaisePropertyChanged("CommercialStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialType {
            get {
                return this.CommercialTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialTypeField, value) != true)) {
                    this.CommercialTypeField = value;
                    this.RaisePropertyChanged("CommercialType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialVehicleText {
            get {
                return this.CommercialVehicleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialVehicleTextField, value) != true)) {
                    this.CommercialVehicleTextField = value;
                    this.RaisePropertyChanged("CommercialVehicleText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialVehicleType {
            get {
                return this.CommercialVehicleTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialVehicleTypeField, value) != true)) {
                    this.CommercialVehicleTypeField = value;
                    this.RaisePropertyChanged("CommercialVehicleType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactPoint {
            get {
                return this.ContactPointField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactPointField, value) != true)) {
                    this.ContactPointField = value;
                    this.RaisePropertyChanged("ContactPoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ContributedFlag {
            get {
                return this.ContributedFlagField;
            }
            set {
                if ((this.ContributedFlagField.Equals(value) != true)) {
                    this.ContributedFlagField = value;
                    this.RaisePropertyChanged("ContributedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CrossedMedianFlag {
            get {
                return this.CrossedMedianFlagField;
            }
            set {
                if ((this.CrossedMedianFlagField.Equals(value) != true)) {
                    this.CrossedMedianFlagField = value;
                    this.RaisePropertyChanged("CrossedMedianFlag");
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
        public System.Nullable<int> DMVVehicleLink {
            get {
                return this.DMVVehicleLinkField;
            }
            set {
                if ((this.DMVVehicleLinkField.Equals(value) != true)) {
                    this.DMVVehicleLinkField = value;
                    this.RaisePropertyChanged("DMVVehicleLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Damage1 {
            get {
                return this.Damage1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Damage1Field, value) != true)) {
                    this.Damage1Field = value;
                    this.RaisePropertyChanged("Damage1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Damage2 {
            get {
                return this.Damage2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Damage2Field, value) != true)) {
                    this.Damage2Field = value;
                    this.RaisePropertyChanged("Damage2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Damage3 {
            get {
                return this.Damage3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Damage3Field, value) != true)) {
                    this.Damage3Field = value;
                    this.RaisePropertyChanged("Damage3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageArea1 {
            get {
                return this.DamageArea1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DamageArea1Field, value) != true)) {
                    this.DamageArea1Field = value;
                    this.RaisePropertyChanged("DamageArea1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageArea2 {
            get {
                return this.DamageArea2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DamageArea2Field, value) != true)) {
                    this.DamageArea2Field = value;
                    this.RaisePropertyChanged("DamageArea2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint0Flag {
            get {
                return this.DamageContactPoint0FlagField;
            }
            set {
                if ((this.DamageContactPoint0FlagField.Equals(value) != true)) {
                    this.DamageContactPoint0FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint0Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint10Flag {
            get {
                return this.DamageContactPoint10FlagField;
            }
            set {
                if ((this.DamageContactPoint10FlagField.Equals(value) != true)) {
                    this.DamageContactPoint10FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint10Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint11Flag {
            get {
                return this.DamageContactPoint11FlagField;
            }
            set {
                if ((this.DamageContactPoint11FlagField.Equals(value) != true)) {
                    this.DamageContactPoint11FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint11Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint12Flag {
            get {
                return this.DamageContactPoint12FlagField;
            }
            set {
                if ((this.DamageContactPoint12FlagField.Equals(value) != true)) {
                    this.DamageContactPoint12FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint12Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint13Flag {
            get {
                return this.DamageContactPoint13FlagField;
            }
            set {
                if ((this.DamageContactPoint13FlagField.Equals(value) != true)) {
                    this.DamageContactPoint13FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint13Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint14Flag {
            get {
                return this.DamageContactPoint14FlagField;
            }
            set {
                if ((this.DamageContactPoint14FlagField.Equals(value) != true)) {
                    this.DamageContactPoint14FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint14Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint15Flag {
            get {
                return this.DamageContactPoint15FlagField;
            }
            set {
                if ((this.DamageContactPoint15FlagField.Equals(value) != true)) {
                    this.DamageContactPoint15FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint15Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint16Flag {
            get {
                return this.DamageContactPoint16FlagField;
            }
            set {
                if ((this.DamageContactPoint16FlagField.Equals(value) != true)) {
                    this.DamageContactPoint16FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint16Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint17Flag {
            get {
                return this.DamageContactPoint17FlagField;
            }
            set {
                if ((this.DamageContactPoint17FlagField.Equals(value) != true)) {
                    this.DamageContactPoint17FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint17Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint18Flag {
            get {
                return this.DamageContactPoint18FlagField;
            }
            set {
                if ((this.DamageContactPoint18FlagField.Equals(value) != true)) {
                    this.DamageContactPoint18FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint18Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint19Flag {
            get {
                return this.DamageContactPoint19FlagField;
            }
            set {
                if ((this.DamageContactPoint19FlagField.Equals(value) != true)) {
                    this.DamageContactPoint19FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint19Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint1Flag {
            get {
                return this.DamageContactPoint1FlagField;
            }
            set {
                if ((this.DamageContactPoint1FlagField.Equals(value) != true)) {
                    this.DamageContactPoint1FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint20Flag {
            get {
                return this.DamageContactPoint20FlagField;
            }
            set {
                if ((this.DamageContactPoint20FlagField.Equals(value) != true)) {
                    this.DamageContactPoint20FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint20Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint21Flag {
            get {
                return this.DamageContactPoint21FlagField;
            }
            set {
                if ((this.DamageContactPoint21FlagField.Equals(value) != true)) {
                    this.DamageContactPoint21FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint21Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint22Flag {
            get {
                return this.DamageContactPoint22FlagField;
            }
            set {
                if ((this.DamageContactPoint22FlagField.Equals(value) != true)) {
                    this.DamageContactPoint22FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint22Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint2Flag {
            get {
                return this.DamageContactPoint2FlagField;
            }
            set {
                if ((this.DamageContactPoint2FlagField.Equals(value) != true)) {
                    this.DamageContactPoint2FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint3Flag {
            get {
                return this.DamageContactPoint3FlagField;
            }
            set {
                if ((this.DamageContactPoint3FlagField.Equals(value) != true)) {
                    this.DamageContactPoint3FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint4Flag {
            get {
                return this.DamageContactPoint4FlagField;
            }
            set {
                if ((this.DamageContactPoint4FlagField.Equals(value) != true)) {
                    this.DamageContactPoint4FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint5Flag {
            get {
                return this.DamageContactPoint5FlagField;
            }
            set {
                if ((this.DamageContactPoint5FlagField.Equals(value) != true)) {
                    this.DamageContactPoint5FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint6Flag {
            get {
                return this.DamageContactPoint6FlagField;
            }
            set {
                if ((this.DamageContactPoint6FlagField.Equals(value) != true)) {
                    this.DamageContactPoint6FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint7Flag {
            get {
                return this.DamageContactPoint7FlagField;
            }
            set {
                if ((this.DamageContactPoint7FlagField.Equals(value) != true)) {
                    this.DamageContactPoint7FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint7Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint8Flag {
            get {
                return this.DamageContactPoint8FlagField;
            }
            set {
                if ((this.DamageContactPoint8FlagField.Equals(value) != true)) {
                    this.DamageContactPoint8FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint8Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageContactPoint9Flag {
            get {
                return this.DamageContactPoint9FlagField;
            }
            set {
                if ((this.DamageContactPoint9FlagField.Equals(value) != true)) {
                    this.DamageContactPoint9FlagField = value;
                    this.RaisePropertyChanged("DamageContactPoint9Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageLocation2 {
            get {
                return this.DamageLocation2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DamageLocation2Field, value) != true)) {
                    this.DamageLocation2Field = value;
                    this.RaisePropertyChanged("DamageLocation2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageLocation2Text {
            get {
                return this.DamageLocation2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageLocation2TextField, value) != true)) {
                    this.DamageLocation2TextField = value;
                    this.RaisePropertyChanged("DamageLocation2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageScale {
            get {
                return this.DamageScaleField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageScaleField, value) != true)) {
                    this.DamageScaleField = value;
                    this.RaisePropertyChanged("DamageScale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageSeverity {
            get {
                return this.DamageSeverityField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageSeverityField, value) != true)) {
                    this.DamageSeverityField = value;
                    this.RaisePropertyChanged("DamageSeverity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageSeverityText {
            get {
                return this.DamageSeverityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageSeverityTextField, value) != true)) {
                    this.DamageSeverityTextField = value;
                    this.RaisePropertyChanged("DamageSeverityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageUnder1500Flag {
            get {
                return this.DamageUnder1500FlagField;
            }
            set {
                if ((this.DamageUnder1500FlagField.Equals(value) != true)) {
                    this.DamageUnder1500FlagField = value;
                    this.RaisePropertyChanged("DamageUnder1500Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageUnder400Flag {
            get {
                return this.DamageUnder400FlagField;
            }
            set {
                if ((this.DamageUnder400FlagField.Equals(value) != true)) {
                    this.DamageUnder400FlagField = value;
                    this.RaisePropertyChanged("DamageUnder400Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefectiveEquipment {
            get {
                return this.DefectiveEquipmentField;
            }
            set {
                if ((object.ReferenceEquals(this.DefectiveEquipmentField, value) != true)) {
                    this.DefectiveEquipmentField = value;
                    this.RaisePropertyChanged("DefectiveEquipment");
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
        public string DisposedBy {
            get {
                return this.DisposedByField;
            }
            set {
                if ((object.ReferenceEquals(this.DisposedByField, value) != true)) {
                    this.DisposedByField = value;
                    this.RaisePropertyChanged("DisposedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCourtText {
            get {
                return this.DispositionCourtTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCourtTextField, value) != true)) {
                    this.DispositionCourtTextField = value;
                    this.RaisePropertyChanged("DispositionCourtText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceAfterImpact {
            get {
                return this.DistanceAfterImpactField;
            }
            set {
                if ((object.ReferenceEquals(this.DistanceAfterImpactField, value) != true)) {
                    this.DistanceAfterImpactField = value;
                    this.RaisePropertyChanged("DistanceAfterImpact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceFrom {
            get {
                return this.DistanceFromField;
            }
            set {
                if ((object.ReferenceEquals(this.DistanceFromField, value) != true)) {
                    this.DistanceFromField = value;
                    this.RaisePropertyChanged("DistanceFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceTo {
            get {
                return this.DistanceToField;
            }
            set {
                if ((object.ReferenceEquals(this.DistanceToField, value) != true)) {
                    this.DistanceToField = value;
                    this.RaisePropertyChanged("DistanceTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DrivableFlag {
            get {
                return this.DrivableFlagField;
            }
            set {
                if ((this.DrivableFlagField.Equals(value) != true)) {
                    this.DrivableFlagField = value;
                    this.RaisePropertyChanged("DrivableFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrivableText {
            get {
                return this.DrivableTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DrivableTextField, value) != true)) {
                    this.DrivableTextField = value;
                    this.RaisePropertyChanged("DrivableText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverAirBagDeployedFlag {
            get {
                return this.DriverAirBagDeployedFlagField;
            }
            set {
                if ((this.DriverAirBagDeployedFlagField.Equals(value) != true)) {
                    this.DriverAirBagDeployedFlagField = value;
                    this.RaisePropertyChanged("DriverAirBagDeployedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverClass {
            get {
                return this.DriverClassField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverClassField, value) != true)) {
                    this.DriverClassField = value;
                    this.RaisePropertyChanged("DriverClass");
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
        public string DriverIntention {
            get {
                return this.DriverIntentionField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverIntentionField, value) != true)) {
                    this.DriverIntentionField = value;
                    this.RaisePropertyChanged("DriverIntention");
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
        public System.Nullable<bool> DriverlessUnitFlag {
            get {
                return this.DriverlessUnitFlagField;
            }
            set {
                if ((this.DriverlessUnitFlagField.Equals(value) != true)) {
                    this.DriverlessUnitFlagField = value;
                    this.RaisePropertyChanged("DriverlessUnitFlag");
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
        public System.Nullable<bool> EmergencyVehicleFlag {
            get {
                return this.EmergencyVehicleFlagField;
            }
            set {
                if ((this.EmergencyVehicleFlagField.Equals(value) != true)) {
                    this.EmergencyVehicleFlagField = value;
                    this.RaisePropertyChanged("EmergencyVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmergencyVehicleServiceStatus {
            get {
                return this.EmergencyVehicleServiceStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.EmergencyVehicleServiceStatusField, value) != true)) {
                    this.EmergencyVehicleServiceStatusField = value;
                    this.RaisePropertyChanged("EmergencyVehicleServiceStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndorsementCode {
            get {
                return this.EndorsementCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EndorsementCodeField, value) != true)) {
                    this.EndorsementCodeField = value;
                    this.RaisePropertyChanged("EndorsementCode");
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
        public string EntryTypeCode {
            get {
                return this.EntryTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryTypeCodeField, value) != true)) {
                    this.EntryTypeCodeField = value;
                    this.RaisePropertyChanged("EntryTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EstimatedDamage {
            get {
                return this.EstimatedDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.EstimatedDamageField, value) != true)) {
                    this.EstimatedDamageField = value;
                    this.RaisePropertyChanged("EstimatedDamage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> EstimatedDamageValue {
            get {
                return this.EstimatedDamageValueField;
            }
            set {
                if ((this.EstimatedDamageValueField.Equals(value) != true)) {
                    this.EstimatedDamageValueField = value;
                    this.RaisePropertyChanged("EstimatedDamageValue");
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
        public System.Nullable<decimal> EstimatedTrailerDamageAmount {
            get {
                return this.EstimatedTrailerDamageAmountField;
            }
            set {
                if ((this.EstimatedTrailerDamageAmountField.Equals(value) != true)) {
                    this.EstimatedTrailerDamageAmountField = value;
                    this.RaisePropertyChanged("EstimatedTrailerDamageAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSequence1 {
            get {
                return this.EventSequence1Field;
            }
            set {
                if ((object.ReferenceEquals(this.EventSequence1Field, value) != true)) {
                    this.EventSequence1Field = value;
                    this.RaisePropertyChanged("EventSequence1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSequence2 {
            get {
                return this.EventSequence2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EventSequence2Field, value) != true)) {
                    this.EventSequence2Field = value;
                    this.RaisePropertyChanged("EventSequence2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSequence3 {
            get {
                return this.EventSequence3Field;
            }
            set {
                if ((object.ReferenceEquals(this.EventSequence3Field, value) != true)) {
                    this.EventSequence3Field = value;
                    this.RaisePropertyChanged("EventSequence3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSequence4 {
            get {
                return this.EventSequence4Field;
            }
            set {
                if ((object.ReferenceEquals(this.EventSequence4Field, value) != true)) {
                    this.EventSequence4Field = value;
                    this.RaisePropertyChanged("EventSequence4");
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
        public System.Nullable<bool> FatalFlag {
            get {
                return this.FatalFlagField;
            }
            set {
                if ((this.FatalFlagField.Equals(value) != true)) {
                    this.FatalFlagField = value;
                    this.RaisePropertyChanged("FatalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialResponsibility {
            get {
                return this.FinancialResponsibilityField;
            }
            set {
                if ((object.ReferenceEquals(this.FinancialResponsibilityField, value) != true)) {
                    this.FinancialResponsibilityField = value;
                    this.RaisePropertyChanged("FinancialResponsibility");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialResponsibilityPhone {
            get {
                return this.FinancialResponsibilityPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.FinancialResponsibilityPhoneField, value) != true)) {
                    this.FinancialResponsibilityPhoneField = value;
                    this.RaisePropertyChanged("FinancialResponsibilityPhone");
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
        public string FireText {
            get {
                return this.FireTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FireTextField, value) != true)) {
                    this.FireTextField = value;
                    this.RaisePropertyChanged("FireText");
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
        public string FourthHarmfulEvent {
            get {
                return this.FourthHarmfulEventField;
            }
            set {
                if ((object.ReferenceEquals(this.FourthHarmfulEventField, value) != true)) {
                    this.FourthHarmfulEventField = value;
                    this.RaisePropertyChanged("FourthHarmfulEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelTaxNumber {
            get {
                return this.FuelTaxNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FuelTaxNumberField, value) != true)) {
                    this.FuelTaxNumberField = value;
                    this.RaisePropertyChanged("FuelTaxNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsCode1 {
            get {
                return this.HazardousMaterialsCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsCode1Field, value) != true)) {
                    this.HazardousMaterialsCode1Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsCode2 {
            get {
                return this.HazardousMaterialsCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsCode2Field, value) != true)) {
                    this.HazardousMaterialsCode2Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsCode3 {
            get {
                return this.HazardousMaterialsCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsCode3Field, value) != true)) {
                    this.HazardousMaterialsCode3Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsCode4 {
            get {
                return this.HazardousMaterialsCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsCode4Field, value) != true)) {
                    this.HazardousMaterialsCode4Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsInspection {
            get {
                return this.HazardousMaterialsInspectionField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsInspectionField, value) != true)) {
                    this.HazardousMaterialsInspectionField = value;
                    this.RaisePropertyChanged("HazardousMaterialsInspection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsNumber2 {
            get {
                return this.HazardousMaterialsNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsNumber2Field, value) != true)) {
                    this.HazardousMaterialsNumber2Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsPlacardClass {
            get {
                return this.HazardousMaterialsPlacardClassField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsPlacardClassField, value) != true)) {
                    this.HazardousMaterialsPlacardClassField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsPlacardFlag {
            get {
                return this.HazardousMaterialsPlacardFlagField;
            }
            set {
                if ((this.HazardousMaterialsPlacardFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsPlacardFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsPlacardNumber {
            get {
                return this.HazardousMaterialsPlacardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsPlacardNumberField, value) != true)) {
                    this.HazardousMaterialsPlacardNumberField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsPlacardText {
            get {
                return this.HazardousMaterialsPlacardTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsPlacardTextField, value) != true)) {
                    this.HazardousMaterialsPlacardTextField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsPlacardedVehicleFlag {
            get {
                return this.HazardousMaterialsPlacardedVehicleFlagField;
            }
            set {
                if ((this.HazardousMaterialsPlacardedVehicleFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsPlacardedVehicleFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsPlacardedVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsReleased1 {
            get {
                return this.HazardousMaterialsReleased1Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsReleased1Field, value) != true)) {
                    this.HazardousMaterialsReleased1Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsReleased1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsReleased2 {
            get {
                return this.HazardousMaterialsReleased2Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsReleased2Field, value) != true)) {
                    this.HazardousMaterialsReleased2Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsReleased2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsReleased3 {
            get {
                return this.HazardousMaterialsReleased3Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsReleased3Field, value) != true)) {
                    this.HazardousMaterialsReleased3Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsReleased3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsReleased4 {
            get {
                return this.HazardousMaterialsReleased4Field;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsReleased4Field, value) != true)) {
                    this.HazardousMaterialsReleased4Field = value;
                    this.RaisePropertyChanged("HazardousMaterialsReleased4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsReleasedFlag {
            get {
                return this.HazardousMaterialsReleasedFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsReleasedFlagField, value) != true)) {
                    this.HazardousMaterialsReleasedFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsReleasedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsReleasedText {
            get {
                return this.HazardousMaterialsReleasedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsReleasedTextField, value) != true)) {
                    this.HazardousMaterialsReleasedTextField = value;
                    this.RaisePropertyChanged("HazardousMaterialsReleasedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsText {
            get {
                return this.HazardousMaterialsTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsTextField, value) != true)) {
                    this.HazardousMaterialsTextField = value;
                    this.RaisePropertyChanged("HazardousMaterialsText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsTransported {
            get {
                return this.HazardousMaterialsTransportedField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsTransportedField, value) != true)) {
                    this.HazardousMaterialsTransportedField = value;
                    this.RaisePropertyChanged("HazardousMaterialsTransported");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ICCMCNumber {
            get {
                return this.ICCMCNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ICCMCNumberField, value) != true)) {
                    this.ICCMCNumberField = value;
                    this.RaisePropertyChanged("ICCMCNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IllinoisDOTNumber {
            get {
                return this.IllinoisDOTNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IllinoisDOTNumberField, value) != true)) {
                    this.IllinoisDOTNumberField = value;
                    this.RaisePropertyChanged("IllinoisDOTNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InitialComplaintReportNumber {
            get {
                return this.InitialComplaintReportNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InitialComplaintReportNumberField, value) != true)) {
                    this.InitialComplaintReportNumberField = value;
                    this.RaisePropertyChanged("InitialComplaintReportNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuryFlag {
            get {
                return this.InjuryFlagField;
            }
            set {
                if ((this.InjuryFlagField.Equals(value) != true)) {
                    this.InjuryFlagField = value;
                    this.RaisePropertyChanged("InjuryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InspectionFlag {
            get {
                return this.InspectionFlagField;
            }
            set {
                if ((this.InspectionFlagField.Equals(value) != true)) {
                    this.InspectionFlagField = value;
                    this.RaisePropertyChanged("InspectionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InspectionNumber {
            get {
                return this.InspectionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InspectionNumberField, value) != true)) {
                    this.InspectionNumberField = value;
                    this.RaisePropertyChanged("InspectionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InspectionWaivedFlag {
            get {
                return this.InspectionWaivedFlagField;
            }
            set {
                if ((this.InspectionWaivedFlagField.Equals(value) != true)) {
                    this.InspectionWaivedFlagField = value;
                    this.RaisePropertyChanged("InspectionWaivedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InspectorNumber {
            get {
                return this.InspectorNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InspectorNumberField, value) != true)) {
                    this.InspectorNumberField = value;
                    this.RaisePropertyChanged("InspectorNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceAgent {
            get {
                return this.InsuranceAgentField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceAgentField, value) != true)) {
                    this.InsuranceAgentField = value;
                    this.RaisePropertyChanged("InsuranceAgent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceCompanyPhone {
            get {
                return this.InsuranceCompanyPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceCompanyPhoneField, value) != true)) {
                    this.InsuranceCompanyPhoneField = value;
                    this.RaisePropertyChanged("InsuranceCompanyPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Insured {
            get {
                return this.InsuredField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuredField, value) != true)) {
                    this.InsuredField = value;
                    this.RaisePropertyChanged("Insured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InterstateCarrierFlag {
            get {
                return this.InterstateCarrierFlagField;
            }
            set {
                if ((this.InterstateCarrierFlagField.Equals(value) != true)) {
                    this.InterstateCarrierFlagField = value;
                    this.RaisePropertyChanged("InterstateCarrierFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterstateCarrierNumber {
            get {
                return this.InterstateCarrierNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InterstateCarrierNumberField, value) != true)) {
                    this.InterstateCarrierNumberField = value;
                    this.RaisePropertyChanged("InterstateCarrierNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InterstateCommerceCommissionFlag {
            get {
                return this.InterstateCommerceCommissionFlagField;
            }
            set {
                if ((this.InterstateCommerceCommissionFlagField.Equals(value) != true)) {
                    this.InterstateCommerceCommissionFlagField = value;
                    this.RaisePropertyChanged("InterstateCommerceCommissionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IntrastateFlag {
            get {
                return this.IntrastateFlagField;
            }
            set {
                if ((this.IntrastateFlagField.Equals(value) != true)) {
                    this.IntrastateFlagField = value;
                    this.RaisePropertyChanged("IntrastateFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsBusFlag {
            get {
                return this.IsBusFlagField;
            }
            set {
                if ((this.IsBusFlagField.Equals(value) != true)) {
                    this.IsBusFlagField = value;
                    this.RaisePropertyChanged("IsBusFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsTruckFlag {
            get {
                return this.IsTruckFlagField;
            }
            set {
                if ((this.IsTruckFlagField.Equals(value) != true)) {
                    this.IsTruckFlagField = value;
                    this.RaisePropertyChanged("IsTruckFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IssuedCitationFlag {
            get {
                return this.IssuedCitationFlagField;
            }
            set {
                if ((this.IssuedCitationFlagField.Equals(value) != true)) {
                    this.IssuedCitationFlagField = value;
                    this.RaisePropertyChanged("IssuedCitationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Jackknife {
            get {
                return this.JackknifeField;
            }
            set {
                if ((object.ReferenceEquals(this.JackknifeField, value) != true)) {
                    this.JackknifeField = value;
                    this.RaisePropertyChanged("Jackknife");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiabilityInsurance {
            get {
                return this.LiabilityInsuranceField;
            }
            set {
                if ((object.ReferenceEquals(this.LiabilityInsuranceField, value) != true)) {
                    this.LiabilityInsuranceField = value;
                    this.RaisePropertyChanged("LiabilityInsurance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCarrierNumber {
            get {
                return this.LocalCarrierNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalCarrierNumberField, value) != true)) {
                    this.LocalCarrierNumberField = value;
                    this.RaisePropertyChanged("LocalCarrierNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationDamage {
            get {
                return this.LocationDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationDamageField, value) != true)) {
                    this.LocationDamageField = value;
                    this.RaisePropertyChanged("LocationDamage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationOnRoadway {
            get {
                return this.LocationOnRoadwayField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationOnRoadwayField, value) != true)) {
                    this.LocationOnRoadwayField = value;
                    this.RaisePropertyChanged("LocationOnRoadway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterAddressLink {
            get {
                return this.MasterAddressLinkField;
            }
            set {
                if ((this.MasterAddressLinkField.Equals(value) != true)) {
                    this.MasterAddressLinkField = value;
                    this.RaisePropertyChanged("MasterAddressLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterNameLink {
            get {
                return this.MasterNameLinkField;
            }
            set {
                if ((this.MasterNameLinkField.Equals(value) != true)) {
                    this.MasterNameLinkField = value;
                    this.RaisePropertyChanged("MasterNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterVehicleLink {
            get {
                return this.MasterVehicleLinkField;
            }
            set {
                if ((this.MasterVehicleLinkField.Equals(value) != true)) {
                    this.MasterVehicleLinkField = value;
                    this.RaisePropertyChanged("MasterVehicleLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialClass1 {
            get {
                return this.MaterialClass1Field;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialClass1Field, value) != true)) {
                    this.MaterialClass1Field = value;
                    this.RaisePropertyChanged("MaterialClass1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialClass2 {
            get {
                return this.MaterialClass2Field;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialClass2Field, value) != true)) {
                    this.MaterialClass2Field = value;
                    this.RaisePropertyChanged("MaterialClass2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialClass3 {
            get {
                return this.MaterialClass3Field;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialClass3Field, value) != true)) {
                    this.MaterialClass3Field = value;
                    this.RaisePropertyChanged("MaterialClass3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialIdentification1 {
            get {
                return this.MaterialIdentification1Field;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialIdentification1Field, value) != true)) {
                    this.MaterialIdentification1Field = value;
                    this.RaisePropertyChanged("MaterialIdentification1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialIdentification2 {
            get {
                return this.MaterialIdentification2Field;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialIdentification2Field, value) != true)) {
                    this.MaterialIdentification2Field = value;
                    this.RaisePropertyChanged("MaterialIdentification2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialIdentification3 {
            get {
                return this.MaterialIdentification3Field;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialIdentification3Field, value) != true)) {
                    this.MaterialIdentification3Field = value;
                    this.RaisePropertyChanged("MaterialIdentification3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedicalCardFlag {
            get {
                return this.MedicalCardFlagField;
            }
            set {
                if ((this.MedicalCardFlagField.Equals(value) != true)) {
                    this.MedicalCardFlagField = value;
                    this.RaisePropertyChanged("MedicalCardFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MichiganPublicServiceCommissionNumber {
            get {
                return this.MichiganPublicServiceCommissionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MichiganPublicServiceCommissionNumberField, value) != true)) {
                    this.MichiganPublicServiceCommissionNumberField = value;
                    this.RaisePropertyChanged("MichiganPublicServiceCommissionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostDamage {
            get {
                return this.MostDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.MostDamageField, value) != true)) {
                    this.MostDamageField = value;
                    this.RaisePropertyChanged("MostDamage");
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
        public string MotorCarrierServiceInspection {
            get {
                return this.MotorCarrierServiceInspectionField;
            }
            set {
                if ((object.ReferenceEquals(this.MotorCarrierServiceInspectionField, value) != true)) {
                    this.MotorCarrierServiceInspectionField = value;
                    this.RaisePropertyChanged("MotorCarrierServiceInspection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MotorCarrierServiceOutService2Flag {
            get {
                return this.MotorCarrierServiceOutService2FlagField;
            }
            set {
                if ((this.MotorCarrierServiceOutService2FlagField.Equals(value) != true)) {
                    this.MotorCarrierServiceOutService2FlagField = value;
                    this.RaisePropertyChanged("MotorCarrierServiceOutService2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotorCarrierServiceViolation {
            get {
                return this.MotorCarrierServiceViolationField;
            }
            set {
                if ((object.ReferenceEquals(this.MotorCarrierServiceViolationField, value) != true)) {
                    this.MotorCarrierServiceViolationField = value;
                    this.RaisePropertyChanged("MotorCarrierServiceViolation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NameIsOwnersFlag {
            get {
                return this.NameIsOwnersFlagField;
            }
            set {
                if ((this.NameIsOwnersFlagField.Equals(value) != true)) {
                    this.NameIsOwnersFlagField = value;
                    this.RaisePropertyChanged("NameIsOwnersFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoIdentificationFlag {
            get {
                return this.NoIdentificationFlagField;
            }
            set {
                if ((this.NoIdentificationFlagField.Equals(value) != true)) {
                    this.NoIdentificationFlagField = value;
                    this.RaisePropertyChanged("NoIdentificationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoTestFlag {
            get {
                return this.NoTestFlagField;
            }
            set {
                if ((this.NoTestFlagField.Equals(value) != true)) {
                    this.NoTestFlagField = value;
                    this.RaisePropertyChanged("NoTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NonContactFlag {
            get {
                return this.NonContactFlagField;
            }
            set {
                if ((this.NonContactFlagField.Equals(value) != true)) {
                    this.NonContactFlagField = value;
                    this.RaisePropertyChanged("NonContactFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonContactText {
            get {
                return this.NonContactTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NonContactTextField, value) != true)) {
                    this.NonContactTextField = value;
                    this.RaisePropertyChanged("NonContactText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NonTrafficCitationFlag {
            get {
                return this.NonTrafficCitationFlagField;
            }
            set {
                if ((this.NonTrafficCitationFlagField.Equals(value) != true)) {
                    this.NonTrafficCitationFlagField = value;
                    this.RaisePropertyChanged("NonTrafficCitationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberBusesInvolved {
            get {
                return this.NumberBusesInvolvedField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberBusesInvolvedField, value) != true)) {
                    this.NumberBusesInvolvedField = value;
                    this.RaisePropertyChanged("NumberBusesInvolved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberFatalInjuries {
            get {
                return this.NumberFatalInjuriesField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberFatalInjuriesField, value) != true)) {
                    this.NumberFatalInjuriesField = value;
                    this.RaisePropertyChanged("NumberFatalInjuries");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberLanes {
            get {
                return this.NumberLanesField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberLanesField, value) != true)) {
                    this.NumberLanesField = value;
                    this.RaisePropertyChanged("NumberLanes");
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
        public string NumberVehiclesTowed {
            get {
                return this.NumberVehiclesTowedField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberVehiclesTowedField, value) != true)) {
                    this.NumberVehiclesTowedField = value;
                    this.RaisePropertyChanged("NumberVehiclesTowed");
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
        public string OversizedLoad {
            get {
                return this.OversizedLoadField;
            }
            set {
                if ((object.ReferenceEquals(this.OversizedLoadField, value) != true)) {
                    this.OversizedLoadField = value;
                    this.RaisePropertyChanged("OversizedLoad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OverwidthPermitNumber {
            get {
                return this.OverwidthPermitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OverwidthPermitNumberField, value) != true)) {
                    this.OverwidthPermitNumberField = value;
                    this.RaisePropertyChanged("OverwidthPermitNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OverwidthTrailerFlag {
            get {
                return this.OverwidthTrailerFlagField;
            }
            set {
                if ((this.OverwidthTrailerFlagField.Equals(value) != true)) {
                    this.OverwidthTrailerFlagField = value;
                    this.RaisePropertyChanged("OverwidthTrailerFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OwnerIsDriverFlag {
            get {
                return this.OwnerIsDriverFlagField;
            }
            set {
                if ((this.OwnerIsDriverFlagField.Equals(value) != true)) {
                    this.OwnerIsDriverFlagField = value;
                    this.RaisePropertyChanged("OwnerIsDriverFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerLessee {
            get {
                return this.OwnerLesseeField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerLesseeField, value) != true)) {
                    this.OwnerLesseeField = value;
                    this.RaisePropertyChanged("OwnerLessee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartsDamaged {
            get {
                return this.PartsDamagedField;
            }
            set {
                if ((object.ReferenceEquals(this.PartsDamagedField, value) != true)) {
                    this.PartsDamagedField = value;
                    this.RaisePropertyChanged("PartsDamaged");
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
        public System.Nullable<bool> PassengerAirBagDeployedFlag {
            get {
                return this.PassengerAirBagDeployedFlagField;
            }
            set {
                if ((this.PassengerAirBagDeployedFlagField.Equals(value) != true)) {
                    this.PassengerAirBagDeployedFlagField = value;
                    this.RaisePropertyChanged("PassengerAirBagDeployedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PassengersAged18Thru21 {
            get {
                return this.PassengersAged18Thru21Field;
            }
            set {
                if ((this.PassengersAged18Thru21Field.Equals(value) != true)) {
                    this.PassengersAged18Thru21Field = value;
                    this.RaisePropertyChanged("PassengersAged18Thru21");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PassengersAged6thru17 {
            get {
                return this.PassengersAged6thru17Field;
            }
            set {
                if ((this.PassengersAged6thru17Field.Equals(value) != true)) {
                    this.PassengersAged6thru17Field = value;
                    this.RaisePropertyChanged("PassengersAged6thru17");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PassengersOver21 {
            get {
                return this.PassengersOver21Field;
            }
            set {
                if ((this.PassengersOver21Field.Equals(value) != true)) {
                    this.PassengersOver21Field = value;
                    this.RaisePropertyChanged("PassengersOver21");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PassengersUnder6 {
            get {
                return this.PassengersUnder6Field;
            }
            set {
                if ((this.PassengersUnder6Field.Equals(value) != true)) {
                    this.PassengersUnder6Field = value;
                    this.RaisePropertyChanged("PassengersUnder6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PennsylvaniaUtilitiesCommissionNumber {
            get {
                return this.PennsylvaniaUtilitiesCommissionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PennsylvaniaUtilitiesCommissionNumberField, value) != true)) {
                    this.PennsylvaniaUtilitiesCommissionNumberField = value;
                    this.RaisePropertyChanged("PennsylvaniaUtilitiesCommissionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlacardName {
            get {
                return this.PlacardNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PlacardNameField, value) != true)) {
                    this.PlacardNameField = value;
                    this.RaisePropertyChanged("PlacardName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlacardNumberText {
            get {
                return this.PlacardNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PlacardNumberTextField, value) != true)) {
                    this.PlacardNumberTextField = value;
                    this.RaisePropertyChanged("PlacardNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlacardSubNumber {
            get {
                return this.PlacardSubNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PlacardSubNumberField, value) != true)) {
                    this.PlacardSubNumberField = value;
                    this.RaisePropertyChanged("PlacardSubNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlacardedHazardousMaterial {
            get {
                return this.PlacardedHazardousMaterialField;
            }
            set {
                if ((object.ReferenceEquals(this.PlacardedHazardousMaterialField, value) != true)) {
                    this.PlacardedHazardousMaterialField = value;
                    this.RaisePropertyChanged("PlacardedHazardousMaterial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyHolder {
            get {
                return this.PolicyHolderField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyHolderField, value) != true)) {
                    this.PolicyHolderField = value;
                    this.RaisePropertyChanged("PolicyHolder");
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
        public string PrincipalImpactPoint {
            get {
                return this.PrincipalImpactPointField;
            }
            set {
                if ((object.ReferenceEquals(this.PrincipalImpactPointField, value) != true)) {
                    this.PrincipalImpactPointField = value;
                    this.RaisePropertyChanged("PrincipalImpactPoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorDamage {
            get {
                return this.PriorDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorDamageField, value) != true)) {
                    this.PriorDamageField = value;
                    this.RaisePropertyChanged("PriorDamage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PublicUtilitiesCommissionFlag {
            get {
                return this.PublicUtilitiesCommissionFlagField;
            }
            set {
                if ((this.PublicUtilitiesCommissionFlagField.Equals(value) != true)) {
                    this.PublicUtilitiesCommissionFlagField = value;
                    this.RaisePropertyChanged("PublicUtilitiesCommissionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PublicUtilitiesCommissionNumber {
            get {
                return this.PublicUtilitiesCommissionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PublicUtilitiesCommissionNumberField, value) != true)) {
                    this.PublicUtilitiesCommissionNumberField = value;
                    this.RaisePropertyChanged("PublicUtilitiesCommissionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PublicUtilitiesCommissionofOhioNumber {
            get {
                return this.PublicUtilitiesCommissionofOhioNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PublicUtilitiesCommissionofOhioNumberField, value) != true)) {
                    this.PublicUtilitiesCommissionofOhioNumberField = value;
                    this.RaisePropertyChanged("PublicUtilitiesCommissionofOhioNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationNumber {
            get {
                return this.RegistrationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RegistrationNumberField, value) != true)) {
                    this.RegistrationNumberField = value;
                    this.RaisePropertyChanged("RegistrationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationState {
            get {
                return this.RegistrationStateField;
            }
            set {
                if ((object.ReferenceEquals(this.RegistrationStateField, value) != true)) {
                    this.RegistrationStateField = value;
                    this.RaisePropertyChanged("RegistrationState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RemovedListFlag {
            get {
                return this.RemovedListFlagField;
            }
            set {
                if ((this.RemovedListFlagField.Equals(value) != true)) {
                    this.RemovedListFlagField = value;
                    this.RaisePropertyChanged("RemovedListFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RemovedRequestFlag {
            get {
                return this.RemovedRequestFlagField;
            }
            set {
                if ((this.RemovedRequestFlagField.Equals(value) != true)) {
                    this.RemovedRequestFlagField = value;
                    this.RaisePropertyChanged("RemovedRequestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadCharacter {
            get {
                return this.RoadCharacterField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadCharacterField, value) != true)) {
                    this.RoadCharacterField = value;
                    this.RaisePropertyChanged("RoadCharacter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayAlignCode {
            get {
                return this.RoadwayAlignCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayAlignCodeField, value) != true)) {
                    this.RoadwayAlignCodeField = value;
                    this.RaisePropertyChanged("RoadwayAlignCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayTravelOn {
            get {
                return this.RoadwayTravelOnField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayTravelOnField, value) != true)) {
                    this.RoadwayTravelOnField = value;
                    this.RaisePropertyChanged("RoadwayTravelOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RolloverText {
            get {
                return this.RolloverTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RolloverTextField, value) != true)) {
                    this.RolloverTextField = value;
                    this.RaisePropertyChanged("RolloverText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> SafeSpeed {
            get {
                return this.SafeSpeedField;
            }
            set {
                if ((this.SafeSpeedField.Equals(value) != true)) {
                    this.SafeSpeedField = value;
                    this.RaisePropertyChanged("SafeSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SameAsOwnerFlag {
            get {
                return this.SameAsOwnerFlagField;
            }
            set {
                if ((this.SameAsOwnerFlagField.Equals(value) != true)) {
                    this.SameAsOwnerFlagField = value;
                    this.RaisePropertyChanged("SameAsOwnerFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SeatingCapacity {
            get {
                return this.SeatingCapacityField;
            }
            set {
                if ((this.SeatingCapacityField.Equals(value) != true)) {
                    this.SeatingCapacityField = value;
                    this.RaisePropertyChanged("SeatingCapacity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondHarmfulEvent {
            get {
                return this.SecondHarmfulEventField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondHarmfulEventField, value) != true)) {
                    this.SecondHarmfulEventField = value;
                    this.RaisePropertyChanged("SecondHarmfulEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionNumber {
            get {
                return this.SectionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionNumberField, value) != true)) {
                    this.SectionNumberField = value;
                    this.RaisePropertyChanged("SectionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionNumber2 {
            get {
                return this.SectionNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SectionNumber2Field, value) != true)) {
                    this.SectionNumber2Field = value;
                    this.RaisePropertyChanged("SectionNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SkidMarksToImpact {
            get {
                return this.SkidMarksToImpactField;
            }
            set {
                if ((object.ReferenceEquals(this.SkidMarksToImpactField, value) != true)) {
                    this.SkidMarksToImpactField = value;
                    this.RaisePropertyChanged("SkidMarksToImpact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Skidmarks {
            get {
                return this.SkidmarksField;
            }
            set {
                if ((this.SkidmarksField.Equals(value) != true)) {
                    this.SkidmarksField = value;
                    this.RaisePropertyChanged("Skidmarks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialUseVehicle {
            get {
                return this.SpecialUseVehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialUseVehicleField, value) != true)) {
                    this.SpecialUseVehicleField = value;
                    this.RaisePropertyChanged("SpecialUseVehicle");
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
        public string StateName {
            get {
                return this.StateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StateNameField, value) != true)) {
                    this.StateNameField = value;
                    this.RaisePropertyChanged("StateName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateNumber {
            get {
                return this.StateNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StateNumberField, value) != true)) {
                    this.StateNumberField = value;
                    this.RaisePropertyChanged("StateNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateNumberState {
            get {
                return this.StateNumberStateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateNumberStateField, value) != true)) {
                    this.StateNumberStateField = value;
                    this.RaisePropertyChanged("StateNumberState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode1 {
            get {
                return this.StatuteCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode1Field, value) != true)) {
                    this.StatuteCode1Field = value;
                    this.RaisePropertyChanged("StatuteCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestResults {
            get {
                return this.TestResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.TestResultsField, value) != true)) {
                    this.TestResultsField = value;
                    this.RaisePropertyChanged("TestResults");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ThirdHarmfulEvent {
            get {
                return this.ThirdHarmfulEventField;
            }
            set {
                if ((object.ReferenceEquals(this.ThirdHarmfulEventField, value) != true)) {
                    this.ThirdHarmfulEventField = value;
                    this.RaisePropertyChanged("ThirdHarmfulEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TotaledFlag {
            get {
                return this.TotaledFlagField;
            }
            set {
                if ((this.TotaledFlagField.Equals(value) != true)) {
                    this.TotaledFlagField = value;
                    this.RaisePropertyChanged("TotaledFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedBy {
            get {
                return this.TowedByField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedByField, value) != true)) {
                    this.TowedByField = value;
                    this.RaisePropertyChanged("TowedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedDamage {
            get {
                return this.TowedDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedDamageField, value) != true)) {
                    this.TowedDamageField = value;
                    this.RaisePropertyChanged("TowedDamage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TowedDueToDamageFlag {
            get {
                return this.TowedDueToDamageFlagField;
            }
            set {
                if ((this.TowedDueToDamageFlagField.Equals(value) != true)) {
                    this.TowedDueToDamageFlagField = value;
                    this.RaisePropertyChanged("TowedDueToDamageFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedDueToDamageText {
            get {
                return this.TowedDueToDamageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedDueToDamageTextField, value) != true)) {
                    this.TowedDueToDamageTextField = value;
                    this.RaisePropertyChanged("TowedDueToDamageText");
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
        public string TowedOther {
            get {
                return this.TowedOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedOtherField, value) != true)) {
                    this.TowedOtherField = value;
                    this.RaisePropertyChanged("TowedOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedPlateType {
            get {
                return this.TowedPlateTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedPlateTypeField, value) != true)) {
                    this.TowedPlateTypeField = value;
                    this.RaisePropertyChanged("TowedPlateType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedText {
            get {
                return this.TowedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedTextField, value) != true)) {
                    this.TowedTextField = value;
                    this.RaisePropertyChanged("TowedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedTo {
            get {
                return this.TowedToField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedToField, value) != true)) {
                    this.TowedToField = value;
                    this.RaisePropertyChanged("TowedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedUnit {
            get {
                return this.TowedUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedUnitField, value) != true)) {
                    this.TowedUnitField = value;
                    this.RaisePropertyChanged("TowedUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowingAttachment {
            get {
                return this.TowingAttachmentField;
            }
            set {
                if ((object.ReferenceEquals(this.TowingAttachmentField, value) != true)) {
                    this.TowingAttachmentField = value;
                    this.RaisePropertyChanged("TowingAttachment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficAccidentDamage {
            get {
                return this.TrafficAccidentDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficAccidentDamageField, value) != true)) {
                    this.TrafficAccidentDamageField = value;
                    this.RaisePropertyChanged("TrafficAccidentDamage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficCitation2 {
            get {
                return this.TrafficCitation2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficCitation2Field, value) != true)) {
                    this.TrafficCitation2Field = value;
                    this.RaisePropertyChanged("TrafficCitation2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrafficCitationFlag {
            get {
                return this.TrafficCitationFlagField;
            }
            set {
                if ((this.TrafficCitationFlagField.Equals(value) != true)) {
                    this.TrafficCitationFlagField = value;
                    this.RaisePropertyChanged("TrafficCitationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficCitationNew {
            get {
                return this.TrafficCitationNewField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficCitationNewField, value) != true)) {
                    this.TrafficCitationNewField = value;
                    this.RaisePropertyChanged("TrafficCitationNew");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerHitch {
            get {
                return this.TrailerHitchField;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerHitchField, value) != true)) {
                    this.TrailerHitchField = value;
                    this.RaisePropertyChanged("TrailerHitch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerOwnerEntryType {
            get {
                return this.TrailerOwnerEntryTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerOwnerEntryTypeField, value) != true)) {
                    this.TrailerOwnerEntryTypeField = value;
                    this.RaisePropertyChanged("TrailerOwnerEntryType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailerOwnerEntryType2 {
            get {
                return this.TrailerOwnerEntryType2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerOwnerEntryType2Field, value) != true)) {
                    this.TrailerOwnerEntryType2Field = value;
                    this.RaisePropertyChanged("TrailerOwnerEntryType2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrailerSameAsDriver2Flag {
            get {
                return this.TrailerSameAsDriver2FlagField;
            }
            set {
                if ((this.TrailerSameAsDriver2FlagField.Equals(value) != true)) {
                    this.TrailerSameAsDriver2FlagField = value;
                    this.RaisePropertyChanged("TrailerSameAsDriver2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrailerSameAsDriverFlag {
            get {
                return this.TrailerSameAsDriverFlagField;
            }
            set {
                if ((this.TrailerSameAsDriverFlagField.Equals(value) != true)) {
                    this.TrailerSameAsDriverFlagField = value;
                    this.RaisePropertyChanged("TrailerSameAsDriverFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrailerSameAsVehicleOwnerFlag {
            get {
                return this.TrailerSameAsVehicleOwnerFlagField;
            }
            set {
                if ((this.TrailerSameAsVehicleOwnerFlagField.Equals(value) != true)) {
                    this.TrailerSameAsVehicleOwnerFlagField = value;
                    this.RaisePropertyChanged("TrailerSameAsVehicleOwnerFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TrailerVehicleNumber {
            get {
                return this.TrailerVehicleNumberField;
            }
            set {
                if ((this.TrailerVehicleNumberField.Equals(value) != true)) {
                    this.TrailerVehicleNumberField = value;
                    this.RaisePropertyChanged("TrailerVehicleNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailingUnit1RegisteredStateCode {
            get {
                return this.TrailingUnit1RegisteredStateCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TrailingUnit1RegisteredStateCodeField, value) != true)) {
                    this.TrailingUnit1RegisteredStateCodeField = value;
                    this.RaisePropertyChanged("TrailingUnit1RegisteredStateCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrailingUnit2RegisteredStateCode {
            get {
                return this.TrailingUnit2RegisteredStateCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TrailingUnit2RegisteredStateCodeField, value) != true)) {
                    this.TrailingUnit2RegisteredStateCodeField = value;
                    this.RaisePropertyChanged("TrailingUnit2RegisteredStateCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TrailingUnitCount {
            get {
                return this.TrailingUnitCountField;
            }
            set {
                if ((this.TrailingUnitCountField.Equals(value) != true)) {
                    this.TrailingUnitCountField = value;
                    this.RaisePropertyChanged("TrailingUnitCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TravelFlag {
            get {
                return this.TravelFlagField;
            }
            set {
                if ((this.TravelFlagField.Equals(value) != true)) {
                    this.TravelFlagField = value;
                    this.RaisePropertyChanged("TravelFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TruckConfiguration {
            get {
                return this.TruckConfigurationField;
            }
            set {
                if ((object.ReferenceEquals(this.TruckConfigurationField, value) != true)) {
                    this.TruckConfigurationField = value;
                    this.RaisePropertyChanged("TruckConfiguration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfLoss {
            get {
                return this.TypeOfLossField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfLossField, value) != true)) {
                    this.TypeOfLossField = value;
                    this.RaisePropertyChanged("TypeOfLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string USDepartmentofTransportationState {
            get {
                return this.USDepartmentofTransportationStateField;
            }
            set {
                if ((object.ReferenceEquals(this.USDepartmentofTransportationStateField, value) != true)) {
                    this.USDepartmentofTransportationStateField = value;
                    this.RaisePropertyChanged("USDepartmentofTransportationState");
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
        public System.Nullable<bool> UninsuredFlag {
            get {
                return this.UninsuredFlagField;
            }
            set {
                if ((this.UninsuredFlagField.Equals(value) != true)) {
                    this.UninsuredFlagField = value;
                    this.RaisePropertyChanged("UninsuredFlag");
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
        public System.Nullable<bool> UnknownFlag {
            get {
                return this.UnknownFlagField;
            }
            set {
                if ((this.UnknownFlagField.Equals(value) != true)) {
                    this.UnknownFlagField = value;
                    this.RaisePropertyChanged("UnknownFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1DistanceObjectStruck {
            get {
                return this.Vehicle1DistanceObjectStruckField;
            }
            set {
                if ((object.ReferenceEquals(this.Vehicle1DistanceObjectStruckField, value) != true)) {
                    this.Vehicle1DistanceObjectStruckField = value;
                    this.RaisePropertyChanged("Vehicle1DistanceObjectStruck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1ImpactSpeed {
            get {
                return this.Vehicle1ImpactSpeedField;
            }
            set {
                if ((this.Vehicle1ImpactSpeedField.Equals(value) != true)) {
                    this.Vehicle1ImpactSpeedField = value;
                    this.RaisePropertyChanged("Vehicle1ImpactSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1OriginalSpeed {
            get {
                return this.Vehicle1OriginalSpeedField;
            }
            set {
                if ((this.Vehicle1OriginalSpeedField.Equals(value) != true)) {
                    this.Vehicle1OriginalSpeedField = value;
                    this.RaisePropertyChanged("Vehicle1OriginalSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleBurned {
            get {
                return this.VehicleBurnedField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleBurnedField, value) != true)) {
                    this.VehicleBurnedField = value;
                    this.RaisePropertyChanged("VehicleBurned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleConfiguration {
            get {
                return this.VehicleConfigurationField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleConfigurationField, value) != true)) {
                    this.VehicleConfigurationField = value;
                    this.RaisePropertyChanged("VehicleConfiguration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VehicleCoveredFlag {
            get {
                return this.VehicleCoveredFlagField;
            }
            set {
                if ((this.VehicleCoveredFlagField.Equals(value) != true)) {
                    this.VehicleCoveredFlagField = value;
                    this.RaisePropertyChanged("VehicleCoveredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDamageRating {
            get {
                return this.VehicleDamageRatingField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDamageRatingField, value) != true)) {
                    this.VehicleDamageRatingField = value;
                    this.RaisePropertyChanged("VehicleDamageRating");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDamageRating2 {
            get {
                return this.VehicleDamageRating2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDamageRating2Field, value) != true)) {
                    this.VehicleDamageRating2Field = value;
                    this.RaisePropertyChanged("VehicleDamageRating2");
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
        public string VehicleDamageType {
            get {
                return this.VehicleDamageTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDamageTypeField, value) != true)) {
                    this.VehicleDamageTypeField = value;
                    this.RaisePropertyChanged("VehicleDamageType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDamageType2 {
            get {
                return this.VehicleDamageType2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDamageType2Field, value) != true)) {
                    this.VehicleDamageType2Field = value;
                    this.RaisePropertyChanged("VehicleDamageType2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDefect {
            get {
                return this.VehicleDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDefectField, value) != true)) {
                    this.VehicleDefectField = value;
                    this.RaisePropertyChanged("VehicleDefect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDefect2 {
            get {
                return this.VehicleDefect2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDefect2Field, value) != true)) {
                    this.VehicleDefect2Field = value;
                    this.RaisePropertyChanged("VehicleDefect2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDirectionForce1 {
            get {
                return this.VehicleDirectionForce1Field;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDirectionForce1Field, value) != true)) {
                    this.VehicleDirectionForce1Field = value;
                    this.RaisePropertyChanged("VehicleDirectionForce1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDirectionForce2 {
            get {
                return this.VehicleDirectionForce2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDirectionForce2Field, value) != true)) {
                    this.VehicleDirectionForce2Field = value;
                    this.RaisePropertyChanged("VehicleDirectionForce2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VehicleDrivableFlag {
            get {
                return this.VehicleDrivableFlagField;
            }
            set {
                if ((this.VehicleDrivableFlagField.Equals(value) != true)) {
                    this.VehicleDrivableFlagField = value;
                    this.RaisePropertyChanged("VehicleDrivableFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleFactor {
            get {
                return this.VehicleFactorField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleFactorField, value) != true)) {
                    this.VehicleFactorField = value;
                    this.RaisePropertyChanged("VehicleFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleFactor2 {
            get {
                return this.VehicleFactor2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleFactor2Field, value) != true)) {
                    this.VehicleFactor2Field = value;
                    this.RaisePropertyChanged("VehicleFactor2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleGradient {
            get {
                return this.VehicleGradientField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleGradientField, value) != true)) {
                    this.VehicleGradientField = value;
                    this.RaisePropertyChanged("VehicleGradient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleInsuranceType {
            get {
                return this.VehicleInsuranceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleInsuranceTypeField, value) != true)) {
                    this.VehicleInsuranceTypeField = value;
                    this.RaisePropertyChanged("VehicleInsuranceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VehicleInventoriedFlag {
            get {
                return this.VehicleInventoriedFlagField;
            }
            set {
                if ((this.VehicleInventoriedFlagField.Equals(value) != true)) {
                    this.VehicleInventoriedFlagField = value;
                    this.RaisePropertyChanged("VehicleInventoriedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleLevel {
            get {
                return this.VehicleLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleLevelField, value) != true)) {
                    this.VehicleLevelField = value;
                    this.RaisePropertyChanged("VehicleLevel");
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
        public string VehicleMovement {
            get {
                return this.VehicleMovementField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleMovementField, value) != true)) {
                    this.VehicleMovementField = value;
                    this.RaisePropertyChanged("VehicleMovement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> VehicleNumber {
            get {
                return this.VehicleNumberField;
            }
            set {
                if ((this.VehicleNumberField.Equals(value) != true)) {
                    this.VehicleNumberField = value;
                    this.RaisePropertyChanged("VehicleNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleNumberText {
            get {
                return this.VehicleNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleNumberTextField, value) != true)) {
                    this.VehicleNumberTextField = value;
                    this.RaisePropertyChanged("VehicleNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleOwnership {
            get {
                return this.VehicleOwnershipField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleOwnershipField, value) != true)) {
                    this.VehicleOwnershipField = value;
                    this.RaisePropertyChanged("VehicleOwnership");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehiclePositionCode {
            get {
                return this.VehiclePositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehiclePositionCodeField, value) != true)) {
                    this.VehiclePositionCodeField = value;
                    this.RaisePropertyChanged("VehiclePositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleRemovedType {
            get {
                return this.VehicleRemovedTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleRemovedTypeField, value) != true)) {
                    this.VehicleRemovedTypeField = value;
                    this.RaisePropertyChanged("VehicleRemovedType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleRoleCode {
            get {
                return this.VehicleRoleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleRoleCodeField, value) != true)) {
                    this.VehicleRoleCodeField = value;
                    this.RaisePropertyChanged("VehicleRoleCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleStatusText {
            get {
                return this.VehicleStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleStatusTextField, value) != true)) {
                    this.VehicleStatusTextField = value;
                    this.RaisePropertyChanged("VehicleStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleUse {
            get {
                return this.VehicleUseField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleUseField, value) != true)) {
                    this.VehicleUseField = value;
                    this.RaisePropertyChanged("VehicleUse");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WideLoadFlag {
            get {
                return this.WideLoadFlagField;
            }
            set {
                if ((this.WideLoadFlagField.Equals(value) != true)) {
                    this.WideLoadFlagField = value;
                    this.RaisePropertyChanged("WideLoadFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkArea {
            get {
                return this.WorkAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkAreaField, value) != true)) {
                    this.WorkAreaField = value;
                    this.RaisePropertyChanged("WorkArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorstPointOfImpact {
            get {
                return this.WorstPointOfImpactField;
            }
            set {
                if ((object.ReferenceEquals(this.WorstPointOfImpactField, value) != true)) {
                    this.WorstPointOfImpactField = value;
                    this.RaisePropertyChanged("WorstPointOfImpact");
                }
            }
        }
    }
}
