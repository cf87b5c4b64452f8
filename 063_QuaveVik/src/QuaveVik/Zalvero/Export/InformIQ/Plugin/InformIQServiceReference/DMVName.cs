namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DMVName", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class DMVName : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveRestraintUsageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AddressCorrectFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressSameAsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AddressSameAsDriverFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AddressSameAsLicenseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AirBag2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AirBagDeployedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AirBagSwitchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AirbagStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholDrugResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholDrugTestTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholDrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholDrugsSuspectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholTestGivenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholTestGivenTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholTestNotOfferedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholTestRefusedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholTestTakenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholTestTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholTestTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholTestType2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholUseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlternateNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AmbulanceHospitalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AmbulanceHospitalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AmphetaminesFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApparentInjuryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArchiveDataFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestCitationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BeltHelmetUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BloodAlcoholLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BloodTestTypeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BreathTestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CausesDrivePedestrian1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CausesDrivePedestrian2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CausesDrivePedestrian3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChildRestraintAvailableFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChildRestraintUsedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChildRestraintUsedProperlyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChildSafetySeatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CocaineFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialDriversLicenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialDriversLicenseRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ComplaintofPainFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ContributedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContributingFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CorrectiveLensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVEMSLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVLocationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DMVNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVSubNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVUnitLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVVehicleLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DWISeizureFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDeathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateHours1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateHours2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateHours3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateHours4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateHours5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateHours6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateHours7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateHours8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLog1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLog2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLog3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLog4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLog5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLog6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLog7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLog8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverAction2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverAction3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverAction4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverCharge2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverCharge3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionAppearedNormalFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionAsleepFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionDistractedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionFatigueFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionHadBeenDrinkingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionIllegalDrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionMedicationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionSickFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionUnknownFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverConditionUsingCellularPhoneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverDistractionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactors2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactors3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverFactors4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverVisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseCompliedCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseRestrictionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugTestBloodFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugTestGivenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTestGivenTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugTestRefusedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTestResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTestResult2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTestTakenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTestTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTestTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTestType2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugUseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSTimeArrivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EMSTimeNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMSUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EjectedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EjectedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EjectedThrough2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EjectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EjectionPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndorsementCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndorsementCompliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementCycleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementDTFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementFFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementFarmFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementHFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementHazardousMaterialFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementNFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementPFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementPassengerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementRecreationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementSFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementSchoolBusFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementTFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementTankFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndorsementTankHazardousMaterialFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtractedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtricatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ExtricationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FactorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FailureToRetainFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FalseLogFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FieldTestTypeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstAidByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstAidProviderTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FourthHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GeneralLogViolationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsCitationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelmetDOTDesignatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelmetSecureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelmetTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelmetUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Impairment1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Impairment2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Impairment3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InCustodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuredWhileWorkingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryFatalFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryHeadFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuryInformationSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryOtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjurySevereFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjurySeverityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceAgentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterstateCarrierCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterstateCarrierCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterstateCarrierCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolveCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationAfterImpactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LogNotCurrentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LogNotInPossessionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongPantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongSleeveShirtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MarijuanaFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalTransportByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MedicalTransportFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalTransportTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MotorcycleEducationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MultiOccupantFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MultiOccupantVehicleSeatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MultiOccupantVehicleSeatPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameFirstAidOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameFirstAidProviderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoDriverInOptionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoLogFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotApplyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberAttendantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ObservationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupantNonMotoristProtectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OccupantOnMotorcycleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupantProtectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnEmergencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OpiatesFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherCitationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherDrugFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OutOfServiceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OverAnkleBootsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OwnerDriverFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PASEyeProtectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PASHelmetDOTDesignatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PASHelmetSecureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PASHelmetTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PASLongPantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PASLongSleeveShirtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PASOverAnkleBootsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PCPFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PassPassengerNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PassengerFactorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PassengerFactors2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PassengerFactors3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PassiveRestraintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianAction2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianAction3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianBikeFactorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianBikeFactors2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianBikeFactors3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianBikeFactorsOthersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianSignalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PedestrianVisibilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PersonNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalDefectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PresenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PresenceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbableCauseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ProperLicenseClassFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecommendField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecommendedReExamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelateToVehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidentStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestraintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Restraint2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Restraint3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Restraint4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Restriction4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Restriction5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestrictionsCompliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestrictionsViolatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SECPassengerofVehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SafetyEquipmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SafetyEquiptment2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SameAsOperatorFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeatPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SeatPositionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeverityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShoulderBeltUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SobrietyTestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SummonsIssuedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectedAlcoholLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestType2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestType3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestType4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ThirdHarmfulEventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ToHospitalFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrappedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrappedTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TypeUnknownFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UnitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UrineTestTypeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VVCNotifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleOccupiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisionObstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WithdrawnFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearsDrivingField;
        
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
        public string ActiveRestraintUsage {
            get {
                return this.ActiveRestraintUsageField;
            }
            set {
                if ((object.ReferenceEquals(this.ActiveRestraintUsageField, value) != true)) {
                    this.ActiveRestraintUsageField = value;
                    this.RaisePropertyChanged("ActiveRestraintUsage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddressCorrectFlag {
            get {
                return this.AddressCorrectFlagField;
            }
            set {
                if ((this.AddressCorrectFlagField.Equals(value) != true)) {
                    this.AddressCorrectFlagField = value;
                    this.RaisePropertyChanged("AddressCorrectFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressSameAs {
            get {
                return this.AddressSameAsField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressSameAsField, value) != true)) {
                    this.AddressSameAsField = value;
                    this.RaisePropertyChanged("AddressSameAs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddressSameAsDriverFlag {
            get {
                return this.AddressSameAsDriverFlagField;
            }
            set {
                if ((this.AddressSameAsDriverFlagField.Equals(value) != true)) {
                    this.AddressSameAsDriverFlagField = value;
                    this.RaisePropertyChanged("AddressSameAsDriverFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddressSameAsLicenseFlag {
            get {
                return this.AddressSameAsLicenseFlagField;
            }
            set {
                if ((this.AddressSameAsLicenseFlagField.Equals(value) != true)) {
                    this.AddressSameAsLicenseFlagField = value;
                    this.RaisePropertyChanged("AddressSameAsLicenseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyUse {
            get {
                return this.AgencyUseField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyUseField, value) != true)) {
                    this.AgencyUseField = value;
                    this.RaisePropertyChanged("AgencyUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AirBag2 {
            get {
                return this.AirBag2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AirBag2Field, value) != true)) {
                    this.AirBag2Field = value;
                    this.RaisePropertyChanged("AirBag2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AirBagDeployed {
            get {
                return this.AirBagDeployedField;
            }
            set {
                if ((object.ReferenceEquals(this.AirBagDeployedField, value) != true)) {
                    this.AirBagDeployedField = value;
                    this.RaisePropertyChanged("AirBagDeployed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AirBagSwitch {
            get {
                return this.AirBagSwitchField;
            }
            set {
                if ((object.ReferenceEquals(this.AirBagSwitchField, value) != true)) {
                    this.AirBagSwitchField = value;
                    this.RaisePropertyChanged("AirBagSwitch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AirbagStatus {
            get {
                return this.AirbagStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.AirbagStatusField, value) != true)) {
                    this.AirbagStatusField = value;
                    this.RaisePropertyChanged("AirbagStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholDrugResults {
            get {
                return this.AlcoholDrugResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholDrugResultsField, value) != true)) {
                    this.AlcoholDrugResultsField = value;
                    this.RaisePropertyChanged("AlcoholDrugResults");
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
        public System.Nullable<bool> AlcoholDrugUseFlag {
            get {
                return this.AlcoholDrugUseFlagField;
            }
            set {
                if ((this.AlcoholDrugUseFlagField.Equals(value) != true)) {
                    this.AlcoholDrugUseFlagField = value;
                    this.RaisePropertyChanged("AlcoholDrugUseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholDrugsSuspected {
            get {
                return this.AlcoholDrugsSuspectedField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholDrugsSuspectedField, value) != true)) {
                    this.AlcoholDrugsSuspectedField = value;
                    this.RaisePropertyChanged("AlcoholDrugsSuspected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlcoholTestGivenFlag {
            get {
                return this.AlcoholTestGivenFlagField;
            }
            set {
                if ((this.AlcoholTestGivenFlagField.Equals(value) != true)) {
                    this.AlcoholTestGivenFlagField = value;
                    this.RaisePropertyChanged("AlcoholTestGivenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholTestGivenText {
            get {
                return this.AlcoholTestGivenTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholTestGivenTextField, value) != true)) {
                    this.AlcoholTestGivenTextField = value;
                    this.RaisePropertyChanged("AlcoholTestGivenText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlcoholTestNotOfferedFlag {
            get {
                return this.AlcoholTestNotOfferedFlagField;
            }
            set {
                if ((this.AlcoholTestNotOfferedFlagField.Equals(value) != true)) {
                    this.AlcoholTestNotOfferedFlagField = value;
                    this.RaisePropertyChanged("AlcoholTestNotOfferedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlcoholTestRefusedFlag {
            get {
                return this.AlcoholTestRefusedFlagField;
            }
            set {
                if ((this.AlcoholTestRefusedFlagField.Equals(value) != true)) {
                    this.AlcoholTestRefusedFlagField = value;
                    this.RaisePropertyChanged("AlcoholTestRefusedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholTestTaken {
            get {
                return this.AlcoholTestTakenField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholTestTakenField, value) != true)) {
                    this.AlcoholTestTakenField = value;
                    this.RaisePropertyChanged("AlcoholTestTaken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholTestText {
            get {
                return this.AlcoholTestTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholTestTextField, value) != true)) {
                    this.AlcoholTestTextField = value;
                    this.RaisePropertyChanged("AlcoholTestText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholTestType {
            get {
                return this.AlcoholTestTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholTestTypeField, value) != true)) {
                    this.AlcoholTestTypeField = value;
                    this.RaisePropertyChanged("AlcoholTestType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholTestType2 {
            get {
                return this.AlcoholTestType2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholTestType2Field, value) != true)) {
                    this.AlcoholTestType2Field = value;
                    this.RaisePropertyChanged("AlcoholTestType2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlcoholUseFlag {
            get {
                return this.AlcoholUseFlagField;
            }
            set {
                if ((this.AlcoholUseFlagField.Equals(value) != true)) {
                    this.AlcoholUseFlagField = value;
                    this.RaisePropertyChanged("AlcoholUseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlcoholUseText {
            get {
                return this.AlcoholUseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AlcoholUseTextField, value) != true)) {
                    this.AlcoholUseTextField = value;
                    this.RaisePropertyChanged("AlcoholUseText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlternateName {
            get {
                return this.AlternateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AlternateNameField, value) != true)) {
                    this.AlternateNameField = value;
                    this.RaisePropertyChanged("AlternateName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AmbulanceHospitalCode {
            get {
                return this.AmbulanceHospitalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AmbulanceHospitalCodeField, value) != true)) {
                    this.AmbulanceHospitalCodeField = value;
                    this.RaisePropertyChanged("AmbulanceHospitalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AmbulanceHospitalName {
            get {
                return this.AmbulanceHospitalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AmbulanceHospitalNameField, value) != true)) {
                    this.AmbulanceHospitalNameField = value;
                    this.RaisePropertyChanged("AmbulanceHospitalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AmphetaminesFlag {
            get {
                return this.AmphetaminesFlagField;
            }
            set {
                if ((this.AmphetaminesFlagField.Equals(value) != true)) {
                    this.AmphetaminesFlagField = value;
                    this.RaisePropertyChanged("AmphetaminesFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApparentInjury {
            get {
                return this.ApparentInjuryField;
            }
            set {
                if ((object.ReferenceEquals(this.ApparentInjuryField, value) != true)) {
                    this.ApparentInjuryField = value;
                    this.RaisePropertyChanged("ApparentInjury");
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
        public string ArrestCharge {
            get {
                return this.ArrestChargeField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestChargeField, value) != true)) {
                    this.ArrestChargeField = value;
                    this.RaisePropertyChanged("ArrestCharge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArrestCitationFlag {
            get {
                return this.ArrestCitationFlagField;
            }
            set {
                if ((this.ArrestCitationFlagField.Equals(value) != true)) {
                    this.ArrestCitationFlagField = value;
                    this.RaisePropertyChanged("ArrestCitationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArrestedFlag {
            get {
                return this.ArrestedFlagField;
            }
            set {
                if ((this.ArrestedFlagField.Equals(value) != true)) {
                    this.ArrestedFlagField = value;
                    this.RaisePropertyChanged("ArrestedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BeltHelmetUse {
            get {
                return this.BeltHelmetUseField;
            }
            set {
                if ((object.ReferenceEquals(this.BeltHelmetUseField, value) != true)) {
                    this.BeltHelmetUseField = value;
                    this.RaisePropertyChanged("BeltHelmetUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BloodAlcoholLevel {
            get {
                return this.BloodAlcoholLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.BloodAlcoholLevelField, value) != true)) {
                    this.BloodAlcoholLevelField = value;
                    this.RaisePropertyChanged("BloodAlcoholLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BloodTestTypeFlag {
            get {
                return this.BloodTestTypeFlagField;
            }
            set {
                if ((this.BloodTestTypeFlagField.Equals(value) != true)) {
                    this.BloodTestTypeFlagField = value;
                    this.RaisePropertyChanged("BloodTestTypeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BreathTestFlag {
            get {
                return this.BreathTestFlagField;
            }
            set {
                if ((this.BreathTestFlagField.Equals(value) != true)) {
                    this.BreathTestFlagField = value;
                    this.RaisePropertyChanged("BreathTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryCode {
            get {
                return this.CategoryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryCodeField, value) != true)) {
                    this.CategoryCodeField = value;
                    this.RaisePropertyChanged("CategoryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CausesDrivePedestrian1 {
            get {
                return this.CausesDrivePedestrian1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CausesDrivePedestrian1Field, value) != true)) {
                    this.CausesDrivePedestrian1Field = value;
                    this.RaisePropertyChanged("CausesDrivePedestrian1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CausesDrivePedestrian2 {
            get {
                return this.CausesDrivePedestrian2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CausesDrivePedestrian2Field, value) != true)) {
                    this.CausesDrivePedestrian2Field = value;
                    this.RaisePropertyChanged("CausesDrivePedestrian2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CausesDrivePedestrian3 {
            get {
                return this.CausesDrivePedestrian3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CausesDrivePedestrian3Field, value) != true)) {
                    this.CausesDrivePedestrian3Field = value;
                    this.RaisePropertyChanged("CausesDrivePedestrian3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeCode {
            get {
                return this.ChargeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeCodeField, value) != true)) {
                    this.ChargeCodeField = value;
                    this.RaisePropertyChanged("ChargeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeText {
            get {
                return this.ChargeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTextField, value) != true)) {
                    this.ChargeTextField = value;
                    this.RaisePropertyChanged("ChargeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChildRestraintAvailableFlag {
            get {
                return this.ChildRestraintAvailableFlagField;
            }
            set {
                if ((this.ChildRestraintAvailableFlagField.Equals(value) != true)) {
                    this.ChildRestraintAvailableFlagField = value;
                    this.RaisePropertyChanged("ChildRestraintAvailableFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChildRestraintUsedFlag {
            get {
                return this.ChildRestraintUsedFlagField;
            }
            set {
                if ((this.ChildRestraintUsedFlagField.Equals(value) != true)) {
                    this.ChildRestraintUsedFlagField = value;
                    this.RaisePropertyChanged("ChildRestraintUsedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChildRestraintUsedProperlyFlag {
            get {
                return this.ChildRestraintUsedProperlyFlagField;
            }
            set {
                if ((this.ChildRestraintUsedProperlyFlagField.Equals(value) != true)) {
                    this.ChildRestraintUsedProperlyFlagField = value;
                    this.RaisePropertyChanged("ChildRestraintUsedProperlyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChildSafetySeat {
            get {
                return this.ChildSafetySeatField;
            }
            set {
                if ((object.ReferenceEquals(this.ChildSafetySeatField, value) != true)) {
                    this.ChildSafetySeatField = value;
                    this.RaisePropertyChanged("ChildSafetySeat");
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
        public string CitationNumber1 {
            get {
                return this.CitationNumber1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumber1Field, value) != true)) {
                    this.CitationNumber1Field = value;
                    this.RaisePropertyChanged("CitationNumber1");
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
        public System.Nullable<bool> CocaineFlag {
            get {
                return this.CocaineFlagField;
            }
            set {
                if ((this.CocaineFlagField.Equals(value) != true)) {
                    this.CocaineFlagField = value;
                    this.RaisePropertyChanged("CocaineFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialDriversLicenceFlag {
            get {
                return this.CommercialDriversLicenceFlagField;
            }
            set {
                if ((this.CommercialDriversLicenceFlagField.Equals(value) != true)) {
                    this.CommercialDriversLicenceFlagField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialDriversLicenseRequiredFlag {
            get {
                return this.CommercialDriversLicenseRequiredFlagField;
            }
            set {
                if ((this.CommercialDriversLicenseRequiredFlagField.Equals(value) != true)) {
                    this.CommercialDriversLicenseRequiredFlagField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseRequiredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ComplaintofPainFlag {
            get {
                return this.ComplaintofPainFlagField;
            }
            set {
                if ((this.ComplaintofPainFlagField.Equals(value) != true)) {
                    this.ComplaintofPainFlagField = value;
                    this.RaisePropertyChanged("ComplaintofPainFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Condition {
            get {
                return this.ConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.ConditionField, value) != true)) {
                    this.ConditionField = value;
                    this.RaisePropertyChanged("Condition");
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
        public string ContributingFactor {
            get {
                return this.ContributingFactorField;
            }
            set {
                if ((object.ReferenceEquals(this.ContributingFactorField, value) != true)) {
                    this.ContributingFactorField = value;
                    this.RaisePropertyChanged("ContributingFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CorrectiveLenses {
            get {
                return this.CorrectiveLensesField;
            }
            set {
                if ((object.ReferenceEquals(this.CorrectiveLensesField, value) != true)) {
                    this.CorrectiveLensesField = value;
                    this.RaisePropertyChanged("CorrectiveLenses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVEMSLink {
            get {
                return this.DMVEMSLinkField;
            }
            set {
                if ((this.DMVEMSLinkField.Equals(value) != true)) {
                    this.DMVEMSLinkField = value;
                    this.RaisePropertyChanged("DMVEMSLink");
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
        public System.Nullable<int> DMVNameLink {
            get {
                return this.DMVNameLinkField;
            }
            set {
                if ((this.DMVNameLinkField.Equals(value) != true)) {
                    this.DMVNameLinkField = value;
                    this.RaisePropertyChanged("DMVNameLink");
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
        public System.Nullable<bool> DWISeizureFlag {
            get {
                return this.DWISeizureFlagField;
            }
            set {
                if ((this.DWISeizureFlagField.Equals(value) != true)) {
                    this.DWISeizureFlagField = value;
                    this.RaisePropertyChanged("DWISeizureFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDeath {
            get {
                return this.DateDeathField;
            }
            set {
                if ((this.DateDeathField.Equals(value) != true)) {
                    this.DateDeathField = value;
                    this.RaisePropertyChanged("DateDeath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateExpiration {
            get {
                return this.DateExpirationField;
            }
            set {
                if ((this.DateExpirationField.Equals(value) != true)) {
                    this.DateExpirationField = value;
                    this.RaisePropertyChanged("DateExpiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateHours1 {
            get {
                return this.DateHours1Field;
            }
            set {
                if ((this.DateHours1Field.Equals(value) != true)) {
                    this.DateHours1Field = value;
                    this.RaisePropertyChanged("DateHours1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateHours2 {
            get {
                return this.DateHours2Field;
            }
            set {
                if ((this.DateHours2Field.Equals(value) != true)) {
                    this.DateHours2Field = value;
                    this.RaisePropertyChanged("DateHours2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateHours3 {
            get {
                return this.DateHours3Field;
            }
            set {
                if ((this.DateHours3Field.Equals(value) != true)) {
                    this.DateHours3Field = value;
                    this.RaisePropertyChanged("DateHours3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateHours4 {
            get {
                return this.DateHours4Field;
            }
            set {
                if ((this.DateHours4Field.Equals(value) != true)) {
                    this.DateHours4Field = value;
                    this.RaisePropertyChanged("DateHours4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateHours5 {
            get {
                return this.DateHours5Field;
            }
            set {
                if ((this.DateHours5Field.Equals(value) != true)) {
                    this.DateHours5Field = value;
                    this.RaisePropertyChanged("DateHours5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateHours6 {
            get {
                return this.DateHours6Field;
            }
            set {
                if ((this.DateHours6Field.Equals(value) != true)) {
                    this.DateHours6Field = value;
                    this.RaisePropertyChanged("DateHours6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateHours7 {
            get {
                return this.DateHours7Field;
            }
            set {
                if ((this.DateHours7Field.Equals(value) != true)) {
                    this.DateHours7Field = value;
                    this.RaisePropertyChanged("DateHours7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DateHours8 {
            get {
                return this.DateHours8Field;
            }
            set {
                if ((this.DateHours8Field.Equals(value) != true)) {
                    this.DateHours8Field = value;
                    this.RaisePropertyChanged("DateHours8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLog1 {
            get {
                return this.DateLog1Field;
            }
            set {
                if ((this.DateLog1Field.Equals(value) != true)) {
                    this.DateLog1Field = value;
                    this.RaisePropertyChanged("DateLog1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLog2 {
            get {
                return this.DateLog2Field;
            }
            set {
                if ((this.DateLog2Field.Equals(value) != true)) {
                    this.DateLog2Field = value;
                    this.RaisePropertyChanged("DateLog2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLog3 {
            get {
                return this.DateLog3Field;
            }
            set {
                if ((this.DateLog3Field.Equals(value) != true)) {
                    this.DateLog3Field = value;
                    this.RaisePropertyChanged("DateLog3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLog4 {
            get {
                return this.DateLog4Field;
            }
            set {
                if ((this.DateLog4Field.Equals(value) != true)) {
                    this.DateLog4Field = value;
                    this.RaisePropertyChanged("DateLog4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLog5 {
            get {
                return this.DateLog5Field;
            }
            set {
                if ((this.DateLog5Field.Equals(value) != true)) {
                    this.DateLog5Field = value;
                    this.RaisePropertyChanged("DateLog5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLog6 {
            get {
                return this.DateLog6Field;
            }
            set {
                if ((this.DateLog6Field.Equals(value) != true)) {
                    this.DateLog6Field = value;
                    this.RaisePropertyChanged("DateLog6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLog7 {
            get {
                return this.DateLog7Field;
            }
            set {
                if ((this.DateLog7Field.Equals(value) != true)) {
                    this.DateLog7Field = value;
                    this.RaisePropertyChanged("DateLog7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLog8 {
            get {
                return this.DateLog8Field;
            }
            set {
                if ((this.DateLog8Field.Equals(value) != true)) {
                    this.DateLog8Field = value;
                    this.RaisePropertyChanged("DateLog8");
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
        public string DriverAction2 {
            get {
                return this.DriverAction2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverAction2Field, value) != true)) {
                    this.DriverAction2Field = value;
                    this.RaisePropertyChanged("DriverAction2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverAction3 {
            get {
                return this.DriverAction3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverAction3Field, value) != true)) {
                    this.DriverAction3Field = value;
                    this.RaisePropertyChanged("DriverAction3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverAction4 {
            get {
                return this.DriverAction4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverAction4Field, value) != true)) {
                    this.DriverAction4Field = value;
                    this.RaisePropertyChanged("DriverAction4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverCharge2 {
            get {
                return this.DriverCharge2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverCharge2Field, value) != true)) {
                    this.DriverCharge2Field = value;
                    this.RaisePropertyChanged("DriverCharge2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverCharge3 {
            get {
                return this.DriverCharge3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverCharge3Field, value) != true)) {
                    this.DriverCharge3Field = value;
                    this.RaisePropertyChanged("DriverCharge3");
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
        public System.Nullable<bool> DriverConditionAppearedNormalFlag {
            get {
                return this.DriverConditionAppearedNormalFlagField;
            }
            set {
                if ((this.DriverConditionAppearedNormalFlagField.Equals(value) != true)) {
                    this.DriverConditionAppearedNormalFlagField = value;
                    this.RaisePropertyChanged("DriverConditionAppearedNormalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionAsleepFlag {
            get {
                return this.DriverConditionAsleepFlagField;
            }
            set {
                if ((this.DriverConditionAsleepFlagField.Equals(value) != true)) {
                    this.DriverConditionAsleepFlagField = value;
                    this.RaisePropertyChanged("DriverConditionAsleepFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionDistractedFlag {
            get {
                return this.DriverConditionDistractedFlagField;
            }
            set {
                if ((this.DriverConditionDistractedFlagField.Equals(value) != true)) {
                    this.DriverConditionDistractedFlagField = value;
                    this.RaisePropertyChanged("DriverConditionDistractedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionFatigueFlag {
            get {
                return this.DriverConditionFatigueFlagField;
            }
            set {
                if ((this.DriverConditionFatigueFlagField.Equals(value) != true)) {
                    this.DriverConditionFatigueFlagField = value;
                    this.RaisePropertyChanged("DriverConditionFatigueFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionHadBeenDrinkingFlag {
            get {
                return this.DriverConditionHadBeenDrinkingFlagField;
            }
            set {
                if ((this.DriverConditionHadBeenDrinkingFlagField.Equals(value) != true)) {
                    this.DriverConditionHadBeenDrinkingFlagField = value;
                    this.RaisePropertyChanged("DriverConditionHadBeenDrinkingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionIllegalDrugUseFlag {
            get {
                return this.DriverConditionIllegalDrugUseFlagField;
            }
            set {
                if ((this.DriverConditionIllegalDrugUseFlagField.Equals(value) != true)) {
                    this.DriverConditionIllegalDrugUseFlagField = value;
                    this.RaisePropertyChanged("DriverConditionIllegalDrugUseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionMedicationFlag {
            get {
                return this.DriverConditionMedicationFlagField;
            }
            set {
                if ((this.DriverConditionMedicationFlagField.Equals(value) != true)) {
                    this.DriverConditionMedicationFlagField = value;
                    this.RaisePropertyChanged("DriverConditionMedicationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionSickFlag {
            get {
                return this.DriverConditionSickFlagField;
            }
            set {
                if ((this.DriverConditionSickFlagField.Equals(value) != true)) {
                    this.DriverConditionSickFlagField = value;
                    this.RaisePropertyChanged("DriverConditionSickFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionUnknownFlag {
            get {
                return this.DriverConditionUnknownFlagField;
            }
            set {
                if ((this.DriverConditionUnknownFlagField.Equals(value) != true)) {
                    this.DriverConditionUnknownFlagField = value;
                    this.RaisePropertyChanged("DriverConditionUnknownFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverConditionUsingCellularPhoneFlag {
            get {
                return this.DriverConditionUsingCellularPhoneFlagField;
            }
            set {
                if ((this.DriverConditionUsingCellularPhoneFlagField.Equals(value) != true)) {
                    this.DriverConditionUsingCellularPhoneFlagField = value;
                    this.RaisePropertyChanged("DriverConditionUsingCellularPhoneFlag");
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
        public string DriverFactors2 {
            get {
                return this.DriverFactors2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactors2Field, value) != true)) {
                    this.DriverFactors2Field = value;
                    this.RaisePropertyChanged("DriverFactors2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverFactors3 {
            get {
                return this.DriverFactors3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactors3Field, value) != true)) {
                    this.DriverFactors3Field = value;
                    this.RaisePropertyChanged("DriverFactors3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverFactors4 {
            get {
                return this.DriverFactors4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DriverFactors4Field, value) != true)) {
                    this.DriverFactors4Field = value;
                    this.RaisePropertyChanged("DriverFactors4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverVision {
            get {
                return this.DriverVisionField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverVisionField, value) != true)) {
                    this.DriverVisionField = value;
                    this.RaisePropertyChanged("DriverVision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseCompliedCode {
            get {
                return this.DriversLicenseCompliedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseCompliedCodeField, value) != true)) {
                    this.DriversLicenseCompliedCodeField = value;
                    this.RaisePropertyChanged("DriversLicenseCompliedCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseFlag {
            get {
                return this.DriversLicenseFlagField;
            }
            set {
                if ((this.DriversLicenseFlagField.Equals(value) != true)) {
                    this.DriversLicenseFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseRestrictionCode {
            get {
                return this.DriversLicenseRestrictionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseRestrictionCodeField, value) != true)) {
                    this.DriversLicenseRestrictionCodeField = value;
                    this.RaisePropertyChanged("DriversLicenseRestrictionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DrugTestBloodFlag {
            get {
                return this.DrugTestBloodFlagField;
            }
            set {
                if ((this.DrugTestBloodFlagField.Equals(value) != true)) {
                    this.DrugTestBloodFlagField = value;
                    this.RaisePropertyChanged("DrugTestBloodFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DrugTestGivenFlag {
            get {
                return this.DrugTestGivenFlagField;
            }
            set {
                if ((this.DrugTestGivenFlagField.Equals(value) != true)) {
                    this.DrugTestGivenFlagField = value;
                    this.RaisePropertyChanged("DrugTestGivenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTestGivenText {
            get {
                return this.DrugTestGivenTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTestGivenTextField, value) != true)) {
                    this.DrugTestGivenTextField = value;
                    this.RaisePropertyChanged("DrugTestGivenText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DrugTestRefusedFlag {
            get {
                return this.DrugTestRefusedFlagField;
            }
            set {
                if ((this.DrugTestRefusedFlagField.Equals(value) != true)) {
                    this.DrugTestRefusedFlagField = value;
                    this.RaisePropertyChanged("DrugTestRefusedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTestResult {
            get {
                return this.DrugTestResultField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTestResultField, value) != true)) {
                    this.DrugTestResultField = value;
                    this.RaisePropertyChanged("DrugTestResult");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTestResult2 {
            get {
                return this.DrugTestResult2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTestResult2Field, value) != true)) {
                    this.DrugTestResult2Field = value;
                    this.RaisePropertyChanged("DrugTestResult2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTestTaken {
            get {
                return this.DrugTestTakenField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTestTakenField, value) != true)) {
                    this.DrugTestTakenField = value;
                    this.RaisePropertyChanged("DrugTestTaken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTestText {
            get {
                return this.DrugTestTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTestTextField, value) != true)) {
                    this.DrugTestTextField = value;
                    this.RaisePropertyChanged("DrugTestText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTestType {
            get {
                return this.DrugTestTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTestTypeField, value) != true)) {
                    this.DrugTestTypeField = value;
                    this.RaisePropertyChanged("DrugTestType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTestType2 {
            get {
                return this.DrugTestType2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTestType2Field, value) != true)) {
                    this.DrugTestType2Field = value;
                    this.RaisePropertyChanged("DrugTestType2");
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
        public System.Nullable<System.DateTime> EMSTimeArrived {
            get {
                return this.EMSTimeArrivedField;
            }
            set {
                if ((this.EMSTimeArrivedField.Equals(value) != true)) {
                    this.EMSTimeArrivedField = value;
                    this.RaisePropertyChanged("EMSTimeArrived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSTimeNotified {
            get {
                return this.EMSTimeNotifiedField;
            }
            set {
                if ((this.EMSTimeNotifiedField.Equals(value) != true)) {
                    this.EMSTimeNotifiedField = value;
                    this.RaisePropertyChanged("EMSTimeNotified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSUnit {
            get {
                return this.EMSUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.EMSUnitField, value) != true)) {
                    this.EMSUnitField = value;
                    this.RaisePropertyChanged("EMSUnit");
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
        public System.Nullable<bool> EjectedFlag {
            get {
                return this.EjectedFlagField;
            }
            set {
                if ((this.EjectedFlagField.Equals(value) != true)) {
                    this.EjectedFlagField = value;
                    this.RaisePropertyChanged("EjectedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EjectedText {
            get {
                return this.EjectedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EjectedTextField, value) != true)) {
                    this.EjectedTextField = value;
                    this.RaisePropertyChanged("EjectedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EjectedThrough2 {
            get {
                return this.EjectedThrough2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EjectedThrough2Field, value) != true)) {
                    this.EjectedThrough2Field = value;
                    this.RaisePropertyChanged("EjectedThrough2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ejection {
            get {
                return this.EjectionField;
            }
            set {
                if ((object.ReferenceEquals(this.EjectionField, value) != true)) {
                    this.EjectionField = value;
                    this.RaisePropertyChanged("Ejection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EjectionPath {
            get {
                return this.EjectionPathField;
            }
            set {
                if ((object.ReferenceEquals(this.EjectionPathField, value) != true)) {
                    this.EjectionPathField = value;
                    this.RaisePropertyChanged("EjectionPath");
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
        public string EndorsementComplied {
            get {
                return this.EndorsementCompliedField;
            }
            set {
                if ((object.ReferenceEquals(this.EndorsementCompliedField, value) != true)) {
                    this.EndorsementCompliedField = value;
                    this.RaisePropertyChanged("EndorsementComplied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementCycle {
            get {
                return this.EndorsementCycleField;
            }
            set {
                if ((this.EndorsementCycleField.Equals(value) != true)) {
                    this.EndorsementCycleField = value;
                    this.RaisePropertyChanged("EndorsementCycle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementDTFlag {
            get {
                return this.EndorsementDTFlagField;
            }
            set {
                if ((this.EndorsementDTFlagField.Equals(value) != true)) {
                    this.EndorsementDTFlagField = value;
                    this.RaisePropertyChanged("EndorsementDTFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementFFlag {
            get {
                return this.EndorsementFFlagField;
            }
            set {
                if ((this.EndorsementFFlagField.Equals(value) != true)) {
                    this.EndorsementFFlagField = value;
                    this.RaisePropertyChanged("EndorsementFFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementFarmFlag {
            get {
                return this.EndorsementFarmFlagField;
            }
            set {
                if ((this.EndorsementFarmFlagField.Equals(value) != true)) {
                    this.EndorsementFarmFlagField = value;
                    this.RaisePropertyChanged("EndorsementFarmFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementHFlag {
            get {
                return this.EndorsementHFlagField;
            }
            set {
                if ((this.EndorsementHFlagField.Equals(value) != true)) {
                    this.EndorsementHFlagField = value;
                    this.RaisePropertyChanged("EndorsementHFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementHazardousMaterialFlag {
            get {
                return this.EndorsementHazardousMaterialFlagField;
            }
            set {
                if ((this.EndorsementHazardousMaterialFlagField.Equals(value) != true)) {
                    this.EndorsementHazardousMaterialFlagField = value;
                    this.RaisePropertyChanged("EndorsementHazardousMaterialFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementNFlag {
            get {
                return this.EndorsementNFlagField;
            }
            set {
                if ((this.EndorsementNFlagField.Equals(value) != true)) {
                    this.EndorsementNFlagField = value;
                    this.RaisePropertyChanged("EndorsementNFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementPFlag {
            get {
                return this.EndorsementPFlagField;
            }
            set {
                if ((this.EndorsementPFlagField.Equals(value) != true)) {
                    this.EndorsementPFlagField = value;
                    this.RaisePropertyChanged("EndorsementPFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementPassengerFlag {
            get {
                return this.EndorsementPassengerFlagField;
            }
            set {
                if ((this.EndorsementPassengerFlagField.Equals(value) != true)) {
                    this.EndorsementPassengerFlagField = value;
                    this.RaisePropertyChanged("EndorsementPassengerFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementRecreationFlag {
            get {
                return this.EndorsementRecreationFlagField;
            }
            set {
                if ((this.EndorsementRecreationFlagField.Equals(value) != true)) {
                    this.EndorsementRecreationFlagField = value;
                    this.RaisePropertyChanged("EndorsementRecreationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementSFlag {
            get {
                return this.EndorsementSFlagField;
            }
            set {
                if ((this.EndorsementSFlagField.Equals(value) != true)) {
                    this.EndorsementSFlagField = value;
                    this.RaisePropertyChanged("EndorsementSFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementSchoolBusFlag {
            get {
                return this.EndorsementSchoolBusFlagField;
            }
            set {
                if ((this.EndorsementSchoolBusFlagField.Equals(value) != true)) {
                    this.EndorsementSchoolBusFlagField = value;
                    this.RaisePropertyChanged("EndorsementSchoolBusFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementTFlag {
            get {
                return this.EndorsementTFlagField;
            }
            set {
                if ((this.EndorsementTFlagField.Equals(value) != true)) {
                    this.EndorsementTFlagField = value;
                    this.RaisePropertyChanged("EndorsementTFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementTankFlag {
            get {
                return this.EndorsementTankFlagField;
            }
            set {
                if ((this.EndorsementTankFlagField.Equals(value) != true)) {
                    this.EndorsementTankFlagField = value;
                    this.RaisePropertyChanged("EndorsementTankFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EndorsementTankHazardousMaterialFlag {
            get {
                return this.EndorsementTankHazardousMaterialFlagField;
            }
            set {
                if ((this.EndorsementTankHazardousMaterialFlagField.Equals(value) != true)) {
                    this.EndorsementTankHazardousMaterialFlagField = value;
                    this.RaisePropertyChanged("EndorsementTankHazardousMaterialFlag");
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
        public string Extracted {
            get {
                return this.ExtractedField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtractedField, value) != true)) {
                    this.ExtractedField = value;
                    this.RaisePropertyChanged("Extracted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Extricated {
            get {
                return this.ExtricatedField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtricatedField, value) != true)) {
                    this.ExtricatedField = value;
                    this.RaisePropertyChanged("Extricated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ExtricationFlag {
            get {
                return this.ExtricationFlagField;
            }
            set {
                if ((this.ExtricationFlagField.Equals(value) != true)) {
                    this.ExtricationFlagField = value;
                    this.RaisePropertyChanged("ExtricationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FactorCode {
            get {
                return this.FactorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FactorCodeField, value) != true)) {
                    this.FactorCodeField = value;
                    this.RaisePropertyChanged("FactorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FailureToRetainFlag {
            get {
                return this.FailureToRetainFlagField;
            }
            set {
                if ((this.FailureToRetainFlagField.Equals(value) != true)) {
                    this.FailureToRetainFlagField = value;
                    this.RaisePropertyChanged("FailureToRetainFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FalseLogFlag {
            get {
                return this.FalseLogFlagField;
            }
            set {
                if ((this.FalseLogFlagField.Equals(value) != true)) {
                    this.FalseLogFlagField = value;
                    this.RaisePropertyChanged("FalseLogFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FieldTestTypeFlag {
            get {
                return this.FieldTestTypeFlagField;
            }
            set {
                if ((this.FieldTestTypeFlagField.Equals(value) != true)) {
                    this.FieldTestTypeFlagField = value;
                    this.RaisePropertyChanged("FieldTestTypeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstAidBy {
            get {
                return this.FirstAidByField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstAidByField, value) != true)) {
                    this.FirstAidByField = value;
                    this.RaisePropertyChanged("FirstAidBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstAidProviderType {
            get {
                return this.FirstAidProviderTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstAidProviderTypeField, value) != true)) {
                    this.FirstAidProviderTypeField = value;
                    this.RaisePropertyChanged("FirstAidProviderType");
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
        public System.Nullable<bool> GeneralLogViolationFlag {
            get {
                return this.GeneralLogViolationFlagField;
            }
            set {
                if ((this.GeneralLogViolationFlagField.Equals(value) != true)) {
                    this.GeneralLogViolationFlagField = value;
                    this.RaisePropertyChanged("GeneralLogViolationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsAction {
            get {
                return this.HazardousMaterialsActionField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsActionField, value) != true)) {
                    this.HazardousMaterialsActionField = value;
                    this.RaisePropertyChanged("HazardousMaterialsAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsCitationFlag {
            get {
                return this.HazardousMaterialsCitationFlagField;
            }
            set {
                if ((this.HazardousMaterialsCitationFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsCitationFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsCitationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HelmetDOTDesignator {
            get {
                return this.HelmetDOTDesignatorField;
            }
            set {
                if ((object.ReferenceEquals(this.HelmetDOTDesignatorField, value) != true)) {
                    this.HelmetDOTDesignatorField = value;
                    this.RaisePropertyChanged("HelmetDOTDesignator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HelmetSecure {
            get {
                return this.HelmetSecureField;
            }
            set {
                if ((object.ReferenceEquals(this.HelmetSecureField, value) != true)) {
                    this.HelmetSecureField = value;
                    this.RaisePropertyChanged("HelmetSecure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HelmetType {
            get {
                return this.HelmetTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.HelmetTypeField, value) != true)) {
                    this.HelmetTypeField = value;
                    this.RaisePropertyChanged("HelmetType");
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
        public string Impairment1 {
            get {
                return this.Impairment1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Impairment1Field, value) != true)) {
                    this.Impairment1Field = value;
                    this.RaisePropertyChanged("Impairment1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Impairment2 {
            get {
                return this.Impairment2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Impairment2Field, value) != true)) {
                    this.Impairment2Field = value;
                    this.RaisePropertyChanged("Impairment2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Impairment3 {
            get {
                return this.Impairment3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Impairment3Field, value) != true)) {
                    this.Impairment3Field = value;
                    this.RaisePropertyChanged("Impairment3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InCustody {
            get {
                return this.InCustodyField;
            }
            set {
                if ((object.ReferenceEquals(this.InCustodyField, value) != true)) {
                    this.InCustodyField = value;
                    this.RaisePropertyChanged("InCustody");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuredFlag {
            get {
                return this.InjuredFlagField;
            }
            set {
                if ((this.InjuredFlagField.Equals(value) != true)) {
                    this.InjuredFlagField = value;
                    this.RaisePropertyChanged("InjuredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InjuredWhileWorking {
            get {
                return this.InjuredWhileWorkingField;
            }
            set {
                if ((object.ReferenceEquals(this.InjuredWhileWorkingField, value) != true)) {
                    this.InjuredWhileWorkingField = value;
                    this.RaisePropertyChanged("InjuredWhileWorking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InjuryCode {
            get {
                return this.InjuryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InjuryCodeField, value) != true)) {
                    this.InjuryCodeField = value;
                    this.RaisePropertyChanged("InjuryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuryFatalFlag {
            get {
                return this.InjuryFatalFlagField;
            }
            set {
                if ((this.InjuryFatalFlagField.Equals(value) != true)) {
                    this.InjuryFatalFlagField = value;
                    this.RaisePropertyChanged("InjuryFatalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuryHeadFlag {
            get {
                return this.InjuryHeadFlagField;
            }
            set {
                if ((this.InjuryHeadFlagField.Equals(value) != true)) {
                    this.InjuryHeadFlagField = value;
                    this.RaisePropertyChanged("InjuryHeadFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InjuryInformationSource {
            get {
                return this.InjuryInformationSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.InjuryInformationSourceField, value) != true)) {
                    this.InjuryInformationSourceField = value;
                    this.RaisePropertyChanged("InjuryInformationSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuryOtherFlag {
            get {
                return this.InjuryOtherFlagField;
            }
            set {
                if ((this.InjuryOtherFlagField.Equals(value) != true)) {
                    this.InjuryOtherFlagField = value;
                    this.RaisePropertyChanged("InjuryOtherFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjurySevereFlag {
            get {
                return this.InjurySevereFlagField;
            }
            set {
                if ((this.InjurySevereFlagField.Equals(value) != true)) {
                    this.InjurySevereFlagField = value;
                    this.RaisePropertyChanged("InjurySevereFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InjurySeverity {
            get {
                return this.InjurySeverityField;
            }
            set {
                if ((object.ReferenceEquals(this.InjurySeverityField, value) != true)) {
                    this.InjurySeverityField = value;
                    this.RaisePropertyChanged("InjurySeverity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InjuryText {
            get {
                return this.InjuryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InjuryTextField, value) != true)) {
                    this.InjuryTextField = value;
                    this.RaisePropertyChanged("InjuryText");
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
        public string InsuranceCompany {
            get {
                return this.InsuranceCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceCompanyField, value) != true)) {
                    this.InsuranceCompanyField = value;
                    this.RaisePropertyChanged("InsuranceCompany");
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
        public string InterstateCarrierCode {
            get {
                return this.InterstateCarrierCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InterstateCarrierCodeField, value) != true)) {
                    this.InterstateCarrierCodeField = value;
                    this.RaisePropertyChanged("InterstateCarrierCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterstateCarrierCode2 {
            get {
                return this.InterstateCarrierCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.InterstateCarrierCode2Field, value) != true)) {
                    this.InterstateCarrierCode2Field = value;
                    this.RaisePropertyChanged("InterstateCarrierCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterstateCarrierCode3 {
            get {
                return this.InterstateCarrierCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.InterstateCarrierCode3Field, value) != true)) {
                    this.InterstateCarrierCode3Field = value;
                    this.RaisePropertyChanged("InterstateCarrierCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvolveCode {
            get {
                return this.InvolveCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolveCodeField, value) != true)) {
                    this.InvolveCodeField = value;
                    this.RaisePropertyChanged("InvolveCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvolvementTypeCode {
            get {
                return this.InvolvementTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvementTypeCodeField, value) != true)) {
                    this.InvolvementTypeCodeField = value;
                    this.RaisePropertyChanged("InvolvementTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationAfterImpact {
            get {
                return this.LocationAfterImpactField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationAfterImpactField, value) != true)) {
                    this.LocationAfterImpactField = value;
                    this.RaisePropertyChanged("LocationAfterImpact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LogNotCurrentFlag {
            get {
                return this.LogNotCurrentFlagField;
            }
            set {
                if ((this.LogNotCurrentFlagField.Equals(value) != true)) {
                    this.LogNotCurrentFlagField = value;
                    this.RaisePropertyChanged("LogNotCurrentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LogNotInPossessionFlag {
            get {
                return this.LogNotInPossessionFlagField;
            }
            set {
                if ((this.LogNotInPossessionFlagField.Equals(value) != true)) {
                    this.LogNotInPossessionFlagField = value;
                    this.RaisePropertyChanged("LogNotInPossessionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LongPants {
            get {
                return this.LongPantsField;
            }
            set {
                if ((object.ReferenceEquals(this.LongPantsField, value) != true)) {
                    this.LongPantsField = value;
                    this.RaisePropertyChanged("LongPants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LongSleeveShirt {
            get {
                return this.LongSleeveShirtField;
            }
            set {
                if ((object.ReferenceEquals(this.LongSleeveShirtField, value) != true)) {
                    this.LongSleeveShirtField = value;
                    this.RaisePropertyChanged("LongSleeveShirt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MarijuanaFlag {
            get {
                return this.MarijuanaFlagField;
            }
            set {
                if ((this.MarijuanaFlagField.Equals(value) != true)) {
                    this.MarijuanaFlagField = value;
                    this.RaisePropertyChanged("MarijuanaFlag");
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
        public string MedicalTransportBy {
            get {
                return this.MedicalTransportByField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalTransportByField, value) != true)) {
                    this.MedicalTransportByField = value;
                    this.RaisePropertyChanged("MedicalTransportBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedicalTransportFlag {
            get {
                return this.MedicalTransportFlagField;
            }
            set {
                if ((this.MedicalTransportFlagField.Equals(value) != true)) {
                    this.MedicalTransportFlagField = value;
                    this.RaisePropertyChanged("MedicalTransportFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalTransportText {
            get {
                return this.MedicalTransportTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalTransportTextField, value) != true)) {
                    this.MedicalTransportTextField = value;
                    this.RaisePropertyChanged("MedicalTransportText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotorcycleEducation {
            get {
                return this.MotorcycleEducationField;
            }
            set {
                if ((object.ReferenceEquals(this.MotorcycleEducationField, value) != true)) {
                    this.MotorcycleEducationField = value;
                    this.RaisePropertyChanged("MotorcycleEducation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MultiOccupantFlag {
            get {
                return this.MultiOccupantFlagField;
            }
            set {
                if ((this.MultiOccupantFlagField.Equals(value) != true)) {
                    this.MultiOccupantFlagField = value;
                    this.RaisePropertyChanged("MultiOccupantFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MultiOccupantVehicleSeat {
            get {
                return this.MultiOccupantVehicleSeatField;
            }
            set {
                if ((object.ReferenceEquals(this.MultiOccupantVehicleSeatField, value) != true)) {
                    this.MultiOccupantVehicleSeatField = value;
                    this.RaisePropertyChanged("MultiOccupantVehicleSeat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MultiOccupantVehicleSeatPosition {
            get {
                return this.MultiOccupantVehicleSeatPositionField;
            }
            set {
                if ((this.MultiOccupantVehicleSeatPositionField.Equals(value) != true)) {
                    this.MultiOccupantVehicleSeatPositionField = value;
                    this.RaisePropertyChanged("MultiOccupantVehicleSeatPosition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameFirstAidOther {
            get {
                return this.NameFirstAidOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.NameFirstAidOtherField, value) != true)) {
                    this.NameFirstAidOtherField = value;
                    this.RaisePropertyChanged("NameFirstAidOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameFirstAidProvider {
            get {
                return this.NameFirstAidProviderField;
            }
            set {
                if ((object.ReferenceEquals(this.NameFirstAidProviderField, value) != true)) {
                    this.NameFirstAidProviderField = value;
                    this.RaisePropertyChanged("NameFirstAidProvider");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoDriverInOptionText {
            get {
                return this.NoDriverInOptionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NoDriverInOptionTextField, value) != true)) {
                    this.NoDriverInOptionTextField = value;
                    this.RaisePropertyChanged("NoDriverInOptionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoLogFlag {
            get {
                return this.NoLogFlagField;
            }
            set {
                if ((this.NoLogFlagField.Equals(value) != true)) {
                    this.NoLogFlagField = value;
                    this.RaisePropertyChanged("NoLogFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotApplyFlag {
            get {
                return this.NotApplyFlagField;
            }
            set {
                if ((this.NotApplyFlagField.Equals(value) != true)) {
                    this.NotApplyFlagField = value;
                    this.RaisePropertyChanged("NotApplyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberAttendants {
            get {
                return this.NumberAttendantsField;
            }
            set {
                if ((this.NumberAttendantsField.Equals(value) != true)) {
                    this.NumberAttendantsField = value;
                    this.RaisePropertyChanged("NumberAttendants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ObservationFlag {
            get {
                return this.ObservationFlagField;
            }
            set {
                if ((this.ObservationFlagField.Equals(value) != true)) {
                    this.ObservationFlagField = value;
                    this.RaisePropertyChanged("ObservationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OccupantNonMotoristProtection {
            get {
                return this.OccupantNonMotoristProtectionField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupantNonMotoristProtectionField, value) != true)) {
                    this.OccupantNonMotoristProtectionField = value;
                    this.RaisePropertyChanged("OccupantNonMotoristProtection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OccupantOnMotorcycleFlag {
            get {
                return this.OccupantOnMotorcycleFlagField;
            }
            set {
                if ((this.OccupantOnMotorcycleFlagField.Equals(value) != true)) {
                    this.OccupantOnMotorcycleFlagField = value;
                    this.RaisePropertyChanged("OccupantOnMotorcycleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OccupantProtection {
            get {
                return this.OccupantProtectionField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupantProtectionField, value) != true)) {
                    this.OccupantProtectionField = value;
                    this.RaisePropertyChanged("OccupantProtection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnEmergency {
            get {
                return this.OnEmergencyField;
            }
            set {
                if ((object.ReferenceEquals(this.OnEmergencyField, value) != true)) {
                    this.OnEmergencyField = value;
                    this.RaisePropertyChanged("OnEmergency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OpiatesFlag {
            get {
                return this.OpiatesFlagField;
            }
            set {
                if ((this.OpiatesFlagField.Equals(value) != true)) {
                    this.OpiatesFlagField = value;
                    this.RaisePropertyChanged("OpiatesFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherCitationFlag {
            get {
                return this.OtherCitationFlagField;
            }
            set {
                if ((this.OtherCitationFlagField.Equals(value) != true)) {
                    this.OtherCitationFlagField = value;
                    this.RaisePropertyChanged("OtherCitationFlag");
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
        public System.Nullable<bool> OtherDrugFlag {
            get {
                return this.OtherDrugFlagField;
            }
            set {
                if ((this.OtherDrugFlagField.Equals(value) != true)) {
                    this.OtherDrugFlagField = value;
                    this.RaisePropertyChanged("OtherDrugFlag");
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
        public string OtherInformation {
            get {
                return this.OtherInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherInformationField, value) != true)) {
                    this.OtherInformationField = value;
                    this.RaisePropertyChanged("OtherInformation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherLocation {
            get {
                return this.OtherLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherLocationField, value) != true)) {
                    this.OtherLocationField = value;
                    this.RaisePropertyChanged("OtherLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OutOfServiceFlag {
            get {
                return this.OutOfServiceFlagField;
            }
            set {
                if ((this.OutOfServiceFlagField.Equals(value) != true)) {
                    this.OutOfServiceFlagField = value;
                    this.RaisePropertyChanged("OutOfServiceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OverAnkleBoots {
            get {
                return this.OverAnkleBootsField;
            }
            set {
                if ((object.ReferenceEquals(this.OverAnkleBootsField, value) != true)) {
                    this.OverAnkleBootsField = value;
                    this.RaisePropertyChanged("OverAnkleBoots");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OwnerDriverFlag {
            get {
                return this.OwnerDriverFlagField;
            }
            set {
                if ((this.OwnerDriverFlagField.Equals(value) != true)) {
                    this.OwnerDriverFlagField = value;
                    this.RaisePropertyChanged("OwnerDriverFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PASEyeProtection {
            get {
                return this.PASEyeProtectionField;
            }
            set {
                if ((object.ReferenceEquals(this.PASEyeProtectionField, value) != true)) {
                    this.PASEyeProtectionField = value;
                    this.RaisePropertyChanged("PASEyeProtection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PASHelmetDOTDesignator {
            get {
                return this.PASHelmetDOTDesignatorField;
            }
            set {
                if ((object.ReferenceEquals(this.PASHelmetDOTDesignatorField, value) != true)) {
                    this.PASHelmetDOTDesignatorField = value;
                    this.RaisePropertyChanged("PASHelmetDOTDesignator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PASHelmetSecure {
            get {
                return this.PASHelmetSecureField;
            }
            set {
                if ((object.ReferenceEquals(this.PASHelmetSecureField, value) != true)) {
                    this.PASHelmetSecureField = value;
                    this.RaisePropertyChanged("PASHelmetSecure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PASHelmetType {
            get {
                return this.PASHelmetTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PASHelmetTypeField, value) != true)) {
                    this.PASHelmetTypeField = value;
                    this.RaisePropertyChanged("PASHelmetType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PASLongPants {
            get {
                return this.PASLongPantsField;
            }
            set {
                if ((object.ReferenceEquals(this.PASLongPantsField, value) != true)) {
                    this.PASLongPantsField = value;
                    this.RaisePropertyChanged("PASLongPants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PASLongSleeveShirt {
            get {
                return this.PASLongSleeveShirtField;
            }
            set {
                if ((object.ReferenceEquals(this.PASLongSleeveShirtField, value) != true)) {
                    this.PASLongSleeveShirtField = value;
                    this.RaisePropertyChanged("PASLongSleeveShirt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PASOverAnkleBoots {
            get {
                return this.PASOverAnkleBootsField;
            }
            set {
                if ((object.ReferenceEquals(this.PASOverAnkleBootsField, value) != true)) {
                    this.PASOverAnkleBootsField = value;
                    this.RaisePropertyChanged("PASOverAnkleBoots");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PCPFlag {
            get {
                return this.PCPFlagField;
            }
            set {
                if ((this.PCPFlagField.Equals(value) != true)) {
                    this.PCPFlagField = value;
                    this.RaisePropertyChanged("PCPFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PassPassengerNumber {
            get {
                return this.PassPassengerNumberField;
            }
            set {
                if ((this.PassPassengerNumberField.Equals(value) != true)) {
                    this.PassPassengerNumberField = value;
                    this.RaisePropertyChanged("PassPassengerNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PassengerFactors {
            get {
                return this.PassengerFactorsField;
            }
            set {
                if ((object.ReferenceEquals(this.PassengerFactorsField, value) != true)) {
                    this.PassengerFactorsField = value;
                    this.RaisePropertyChanged("PassengerFactors");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PassengerFactors2 {
            get {
                return this.PassengerFactors2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PassengerFactors2Field, value) != true)) {
                    this.PassengerFactors2Field = value;
                    this.RaisePropertyChanged("PassengerFactors2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PassengerFactors3 {
            get {
                return this.PassengerFactors3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PassengerFactors3Field, value) != true)) {
                    this.PassengerFactors3Field = value;
                    this.RaisePropertyChanged("PassengerFactors3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PassiveRestraint {
            get {
                return this.PassiveRestraintField;
            }
            set {
                if ((object.ReferenceEquals(this.PassiveRestraintField, value) != true)) {
                    this.PassiveRestraintField = value;
                    this.RaisePropertyChanged("PassiveRestraint");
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
        public string PedestrianBikeFactors {
            get {
                return this.PedestrianBikeFactorsField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianBikeFactorsField, value) != true)) {
                    this.PedestrianBikeFactorsField = value;
                    this.RaisePropertyChanged("PedestrianBikeFactors");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianBikeFactors2 {
            get {
                return this.PedestrianBikeFactors2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianBikeFactors2Field, value) != true)) {
                    this.PedestrianBikeFactors2Field = value;
                    this.RaisePropertyChanged("PedestrianBikeFactors2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianBikeFactors3 {
            get {
                return this.PedestrianBikeFactors3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianBikeFactors3Field, value) != true)) {
                    this.PedestrianBikeFactors3Field = value;
                    this.RaisePropertyChanged("PedestrianBikeFactors3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianBikeFactorsOthers {
            get {
                return this.PedestrianBikeFactorsOthersField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianBikeFactorsOthersField, value) != true)) {
                    this.PedestrianBikeFactorsOthersField = value;
                    this.RaisePropertyChanged("PedestrianBikeFactorsOthers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianLocation {
            get {
                return this.PedestrianLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianLocationField, value) != true)) {
                    this.PedestrianLocationField = value;
                    this.RaisePropertyChanged("PedestrianLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianSignal {
            get {
                return this.PedestrianSignalField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianSignalField, value) != true)) {
                    this.PedestrianSignalField = value;
                    this.RaisePropertyChanged("PedestrianSignal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianType {
            get {
                return this.PedestrianTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianTypeField, value) != true)) {
                    this.PedestrianTypeField = value;
                    this.RaisePropertyChanged("PedestrianType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianVisibility {
            get {
                return this.PedestrianVisibilityField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianVisibilityField, value) != true)) {
                    this.PedestrianVisibilityField = value;
                    this.RaisePropertyChanged("PedestrianVisibility");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PersonNumber {
            get {
                return this.PersonNumberField;
            }
            set {
                if ((this.PersonNumberField.Equals(value) != true)) {
                    this.PersonNumberField = value;
                    this.RaisePropertyChanged("PersonNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonType {
            get {
                return this.PersonTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonTypeField, value) != true)) {
                    this.PersonTypeField = value;
                    this.RaisePropertyChanged("PersonType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalCondition {
            get {
                return this.PhysicalConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalConditionField, value) != true)) {
                    this.PhysicalConditionField = value;
                    this.RaisePropertyChanged("PhysicalCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalDefects {
            get {
                return this.PhysicalDefectsField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalDefectsField, value) != true)) {
                    this.PhysicalDefectsField = value;
                    this.RaisePropertyChanged("PhysicalDefects");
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
        public string Position {
            get {
                return this.PositionField;
            }
            set {
                if ((object.ReferenceEquals(this.PositionField, value) != true)) {
                    this.PositionField = value;
                    this.RaisePropertyChanged("Position");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Presence {
            get {
                return this.PresenceField;
            }
            set {
                if ((object.ReferenceEquals(this.PresenceField, value) != true)) {
                    this.PresenceField = value;
                    this.RaisePropertyChanged("Presence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PresenceCode {
            get {
                return this.PresenceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PresenceCodeField, value) != true)) {
                    this.PresenceCodeField = value;
                    this.RaisePropertyChanged("PresenceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbableCause {
            get {
                return this.ProbableCauseField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbableCauseField, value) != true)) {
                    this.ProbableCauseField = value;
                    this.RaisePropertyChanged("ProbableCause");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ProperLicenseClassFlag {
            get {
                return this.ProperLicenseClassFlagField;
            }
            set {
                if ((this.ProperLicenseClassFlagField.Equals(value) != true)) {
                    this.ProperLicenseClassFlagField = value;
                    this.RaisePropertyChanged("ProperLicenseClassFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recommend {
            get {
                return this.RecommendField;
            }
            set {
                if ((object.ReferenceEquals(this.RecommendField, value) != true)) {
                    this.RecommendField = value;
                    this.RaisePropertyChanged("Recommend");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecommendedReExam {
            get {
                return this.RecommendedReExamField;
            }
            set {
                if ((object.ReferenceEquals(this.RecommendedReExamField, value) != true)) {
                    this.RecommendedReExamField = value;
                    this.RaisePropertyChanged("RecommendedReExam");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelateToVehicle {
            get {
                return this.RelateToVehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.RelateToVehicleField, value) != true)) {
                    this.RelateToVehicleField = value;
                    this.RaisePropertyChanged("RelateToVehicle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResidentStatusText {
            get {
                return this.ResidentStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentStatusTextField, value) != true)) {
                    this.ResidentStatusTextField = value;
                    this.RaisePropertyChanged("ResidentStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Restraint {
            get {
                return this.RestraintField;
            }
            set {
                if ((object.ReferenceEquals(this.RestraintField, value) != true)) {
                    this.RestraintField = value;
                    this.RaisePropertyChanged("Restraint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Restraint2 {
            get {
                return this.Restraint2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Restraint2Field, value) != true)) {
                    this.Restraint2Field = value;
                    this.RaisePropertyChanged("Restraint2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Restraint3 {
            get {
                return this.Restraint3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Restraint3Field, value) != true)) {
                    this.Restraint3Field = value;
                    this.RaisePropertyChanged("Restraint3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Restraint4 {
            get {
                return this.Restraint4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Restraint4Field, value) != true)) {
                    this.Restraint4Field = value;
                    this.RaisePropertyChanged("Restraint4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Restriction4 {
            get {
                return this.Restriction4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Restriction4Field, value) != true)) {
                    this.Restriction4Field = value;
                    this.RaisePropertyChanged("Restriction4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Restriction5 {
            get {
                return this.Restriction5Field;
            }
            set {
                if ((object.ReferenceEquals(this.Restriction5Field, value) != true)) {
                    this.Restriction5Field = value;
                    this.RaisePropertyChanged("Restriction5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestrictionsComplied {
            get {
                return this.RestrictionsCompliedField;
            }
            set {
                if ((object.ReferenceEquals(this.RestrictionsCompliedField, value) != true)) {
                    this.RestrictionsCompliedField = value;
                    this.RaisePropertyChanged("RestrictionsComplied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestrictionsViolated {
            get {
                return this.RestrictionsViolatedField;
            }
            set {
                if ((object.ReferenceEquals(this.RestrictionsViolatedField, value) != true)) {
                    this.RestrictionsViolatedField = value;
                    this.RaisePropertyChanged("RestrictionsViolated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SECPassengerofVehicle {
            get {
                return this.SECPassengerofVehicleField;
            }
            set {
                if ((this.SECPassengerofVehicleField.Equals(value) != true)) {
                    this.SECPassengerofVehicleField = value;
                    this.RaisePropertyChanged("SECPassengerofVehicle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SOL {
            get {
                return this.SOLField;
            }
            set {
                if ((object.ReferenceEquals(this.SOLField, value) != true)) {
                    this.SOLField = value;
                    this.RaisePropertyChanged("SOL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SafetyEquipment {
            get {
                return this.SafetyEquipmentField;
            }
            set {
                if ((object.ReferenceEquals(this.SafetyEquipmentField, value) != true)) {
                    this.SafetyEquipmentField = value;
                    this.RaisePropertyChanged("SafetyEquipment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SafetyEquiptment2 {
            get {
                return this.SafetyEquiptment2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SafetyEquiptment2Field, value) != true)) {
                    this.SafetyEquiptment2Field = value;
                    this.RaisePropertyChanged("SafetyEquiptment2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SameAsOperatorFlag {
            get {
                return this.SameAsOperatorFlagField;
            }
            set {
                if ((this.SameAsOperatorFlagField.Equals(value) != true)) {
                    this.SameAsOperatorFlagField = value;
                    this.RaisePropertyChanged("SameAsOperatorFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeatPosition {
            get {
                return this.SeatPositionField;
            }
            set {
                if ((object.ReferenceEquals(this.SeatPositionField, value) != true)) {
                    this.SeatPositionField = value;
                    this.RaisePropertyChanged("SeatPosition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SeatPositionNumber {
            get {
                return this.SeatPositionNumberField;
            }
            set {
                if ((this.SeatPositionNumberField.Equals(value) != true)) {
                    this.SeatPositionNumberField = value;
                    this.RaisePropertyChanged("SeatPositionNumber");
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
        public string SequenceNumber {
            get {
                return this.SequenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceNumberField, value) != true)) {
                    this.SequenceNumberField = value;
                    this.RaisePropertyChanged("SequenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeverityCode {
            get {
                return this.SeverityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SeverityCodeField, value) != true)) {
                    this.SeverityCodeField = value;
                    this.RaisePropertyChanged("SeverityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShoulderBeltUse {
            get {
                return this.ShoulderBeltUseField;
            }
            set {
                if ((object.ReferenceEquals(this.ShoulderBeltUseField, value) != true)) {
                    this.ShoulderBeltUseField = value;
                    this.RaisePropertyChanged("ShoulderBeltUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SobrietyTested {
            get {
                return this.SobrietyTestedField;
            }
            set {
                if ((object.ReferenceEquals(this.SobrietyTestedField, value) != true)) {
                    this.SobrietyTestedField = value;
                    this.RaisePropertyChanged("SobrietyTested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SummonsIssued {
            get {
                return this.SummonsIssuedField;
            }
            set {
                if ((object.ReferenceEquals(this.SummonsIssuedField, value) != true)) {
                    this.SummonsIssuedField = value;
                    this.RaisePropertyChanged("SummonsIssued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspectedAlcoholLevel {
            get {
                return this.SuspectedAlcoholLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectedAlcoholLevelField, value) != true)) {
                    this.SuspectedAlcoholLevelField = value;
                    this.RaisePropertyChanged("SuspectedAlcoholLevel");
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
        public string TestType2 {
            get {
                return this.TestType2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TestType2Field, value) != true)) {
                    this.TestType2Field = value;
                    this.RaisePropertyChanged("TestType2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestType3 {
            get {
                return this.TestType3Field;
            }
            set {
                if ((object.ReferenceEquals(this.TestType3Field, value) != true)) {
                    this.TestType3Field = value;
                    this.RaisePropertyChanged("TestType3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestType4 {
            get {
                return this.TestType4Field;
            }
            set {
                if ((object.ReferenceEquals(this.TestType4Field, value) != true)) {
                    this.TestType4Field = value;
                    this.RaisePropertyChanged("TestType4");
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
        public System.Nullable<bool> ToHospitalFlag {
            get {
                return this.ToHospitalFlagField;
            }
            set {
                if ((this.ToHospitalFlagField.Equals(value) != true)) {
                    this.ToHospitalFlagField = value;
                    this.RaisePropertyChanged("ToHospitalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrappedFlag {
            get {
                return this.TrappedFlagField;
            }
            set {
                if ((this.TrappedFlagField.Equals(value) != true)) {
                    this.TrappedFlagField = value;
                    this.RaisePropertyChanged("TrappedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrappedText {
            get {
                return this.TrappedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TrappedTextField, value) != true)) {
                    this.TrappedTextField = value;
                    this.RaisePropertyChanged("TrappedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TypeUnknownFlag {
            get {
                return this.TypeUnknownFlagField;
            }
            set {
                if ((this.TypeUnknownFlagField.Equals(value) != true)) {
                    this.TypeUnknownFlagField = value;
                    this.RaisePropertyChanged("TypeUnknownFlag");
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
        public System.Nullable<bool> UrineTestTypeFlag {
            get {
                return this.UrineTestTypeFlagField;
            }
            set {
                if ((this.UrineTestTypeFlagField.Equals(value) != true)) {
                    this.UrineTestTypeFlagField = value;
                    this.RaisePropertyChanged("UrineTestTypeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VVCNotifiedFlag {
            get {
                return this.VVCNotifiedFlagField;
            }
            set {
                if ((this.VVCNotifiedFlagField.Equals(value) != true)) {
                    this.VVCNotifiedFlagField = value;
                    this.RaisePropertyChanged("VVCNotifiedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleOccupied {
            get {
                return this.VehicleOccupiedField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleOccupiedField, value) != true)) {
                    this.VehicleOccupiedField = value;
                    this.RaisePropertyChanged("VehicleOccupied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolationCode {
            get {
                return this.ViolationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationCodeField, value) != true)) {
                    this.ViolationCodeField = value;
                    this.RaisePropertyChanged("ViolationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolationCode2 {
            get {
                return this.ViolationCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationCode2Field, value) != true)) {
                    this.ViolationCode2Field = value;
                    this.RaisePropertyChanged("ViolationCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolationCode3 {
            get {
                return this.ViolationCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationCode3Field, value) != true)) {
                    this.ViolationCode3Field = value;
                    this.RaisePropertyChanged("ViolationCode3");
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
        public System.Nullable<bool> WithdrawnFlag {
            get {
                return this.WithdrawnFlagField;
            }
            set {
                if ((this.WithdrawnFlagField.Equals(value) != true)) {
                    this.WithdrawnFlagField = value;
                    this.RaisePropertyChanged("WithdrawnFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YearsDriving {
            get {
                return this.YearsDrivingField;
            }
            set {
                if ((object.ReferenceEquals(this.YearsDrivingField, value) != true)) {
                    this.YearsDrivingField = value;
                    this.RaisePropertyChanged("YearsDriving");
                }
            }
        }
    }
}
