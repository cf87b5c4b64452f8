namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Citation", Namespace="http://vendor.example/IQ/2012/8")]
    public class Citation : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentDocumentNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentFatalFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentInjuryFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentOccurredFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccidentPedestrianFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentReportNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccidentTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AccusedAbsentFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationAddress AddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyCodeIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyReportingDistrictField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholDrugResultsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholDrugUseFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholUseFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AmountCollectedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AmountSuspendedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AppearanceRequiredFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AppearanceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AreaBusinessFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AreaResidenceFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AreaRuralFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AreaSchoolFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestCityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestFromAccidentFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingOfficerIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingOfficerNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestingOfficerRankField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AtIntersectionTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationAttachment[] AttachmentsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AttorneyWaivedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuditNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AvoidTrialOptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BadRoadSurfaceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BailDepositedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BailReceivedByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BloodAlcoholLevelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BloodTestFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BondAccidentFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BookingRequiredFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BreathTestFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallClassField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseBeforeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseCaptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CausedDodgeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CertifiedCorrectField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CertifiedOnInformationFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACitationCharge[] ChargesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckDigitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChemicalAnalystField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChemicalAnalystAgencyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationViolationCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationViolationTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClockedByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommercialDriversLicenseClassField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialDriversLicenseFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommercialDriversLicenseStatusCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialPassengerVehicleFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialVehicleFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialVehicleViolationFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommittedToField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CompanionCitationFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConfinementLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ConstructionZoneFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ContrabandFoundFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationCourtAddress CourtAddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtCaseNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtDispositionCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtDispositionTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationCourtInformation CourtInformationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtRoomCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CourtSessionEndTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CourtTypeGeneralFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CourtTypeJuvenileFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CourtTypeMunicipalFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CrashFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrashTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrimeTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrimeTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CriminalChargesFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DMVLocationLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DUIBloodAlcoholContentFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DUIFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DUISchoolFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DUITestByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateArrestField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateBailReceivedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCertifiedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCourtField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateEquipmentTestedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFiledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateIssuedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLastNoticeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOffenseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateRestrictionEndField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateServedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSignedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSubmittedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateToField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefendantAppearanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefendantAttorneyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetectionMethodCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetectionMethodTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DigitalVerifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DigitalVerifierTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationDisposition DispositionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceFromIntersection1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceFromIntersection2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DivisionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DivisionofCriminalInformationNumberFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocketNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DopplerAudioField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverRequestedDeviceCheckFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverSearchTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverStatementField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseBondFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseIssuingJurisdictionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseRestrictionCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseSurrenderedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugUseFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EndangerLifeFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndangerOthersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndorsementCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstimatedPointField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExplainField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FaultyEquipmentFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACitationFee[] FeesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeetMilesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeetToAddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> FineAmountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FollowingCloseFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelpPhoneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayCityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwayPatrolFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwayType1LaneRoadFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwayType2LaneRoadFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwayType4LaneRoadFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwayTypeDividedRoadFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwayTypeEmergencyLaneFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HighwayWorkZoneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IdentifiedByDriversLicenseFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifiedByOtherField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InVicinityOfField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryFatalFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryMinorFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuryRelatedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjurySevereFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjurySeverityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuryTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceProofTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceStatusCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceStatusTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterpreterRequiredField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InterstateFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntoxicationTestRefusedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntoxicationTestTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationInvolvedPerson[] InvolvedPeopleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationInvolvedVehicle[] InvolvedVehiclesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JailFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JudgeIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LaneViolationFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaserField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftToAgeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftToNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LightingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LocalOrdinanceFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationNodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarkTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilesFollowedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MilesPerHourField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilesTimedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MinorPassengerFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MisdemeanorFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MissedCrashByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonthField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MotorcycleFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MovingViolationFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationNarrative[] NarrativesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoAttorneyFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoOtherTrafficFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NonTrafficFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NoticesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberChargesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberLanesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberPassengersMeasureField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObservationsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseCountyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerBadgeNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerDivisionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentification2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerName2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerRankField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerShiftField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerShift2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerTroopField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerUnitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OficerDetailField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnHighwayField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnHighway2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnStreet2NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnStreetNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherAgencyTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherContrabandFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDeviceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherLocationTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherMovingCitationsFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherRelevantConditionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherTestFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherTrafficField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherTrafficPresentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherWarnCitationsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OwnerResponsibilityFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PFMaximumSpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PaceFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParentsNotifiedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParentsNotifiedNumberFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger1SearchTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger1SearchTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger2SearchTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger2SearchTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger3SearchTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger3SearchTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger4SearchTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger4SearchTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger5SearchTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger5SearchTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger6SearchTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Passenger6SearchTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PassengersFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatrolSpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACitationPayment[] PaymentsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PedestrianFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PersonalInjuryFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PossibleInjuriesFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostedSchoolZoneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProofOfInsuranceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyDamageFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyDamageTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PropertyDamageValueField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProsecutingAttorneyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RadarField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> RadarCalibrationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RadarUsedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToAgencyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadConditionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RoadDividedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadOtherField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RoadResidentialFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RoadRuralFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadSurfaceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadSurfaceTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoadTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RoadUrbanFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RuralHighwayFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> SafeSpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SearchConductedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SeatBeltFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> SecondsTimedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SentenceSuspendFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServedByCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServedByTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeverityTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SourceDivisionofCriminalInformationNumberFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SourceDownloadFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SourceOtherFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedEquipmentSerialNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedExcessAmountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedTimingDeviceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedTimingDeviceOperatorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedTimingDeviceOperatorBadgeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedTimingDeviceOperatorIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SpeedingFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SquadField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StateComplainantFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateHighwayPatrolField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StateLawFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StationAddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StationEquipmentTestedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StationaryFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StolenPropertyPresentFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationSubject SubjectField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubmissionStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TeletypeNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerrainField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestResultsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TestedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeOfOffenseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> TotalFeeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficAccidentInjuryQualifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrafficSignSignalFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrialByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationTrialLocation TrialLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrialOfficerIdentificationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrialOfficerNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrialVerdictField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TroopField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniversityOfWisconsinCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UniversityOfWisconsinFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnsafeRainFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnsafeSlipperyFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnsafeSnowFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnsafeVisiblityFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserDefined1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserDefined2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleSearchTypeCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleSearchTypeTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VehicleSeizedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationOfBasicRuleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationSectionNoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisibilityCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisibilityTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarningCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeaponPresentFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeatherCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeatherTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WithinCityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WitnessField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WitnessCountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearTextField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Accident {
            get {
                return this.AccidentField;
            }
            set {
                if ((this.AccidentField.Equals(value) != true)) {
                    this.AccidentField = value;
                    this.RaisePropertyChanged("Accident");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentDocumentNumber {
            get {
                return this.AccidentDocumentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentDocumentNumberField, value) != true)) {
                    this.AccidentDocumentNumberField = value;
                    this.RaisePropertyChanged("AccidentDocumentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentFatalFlag {
            get {
                return this.AccidentFatalFlagField;
            }
            set {
                if ((this.AccidentFatalFlagField.Equals(value) != true)) {
                    this.AccidentFatalFlagField = value;
                    this.RaisePropertyChanged("AccidentFatalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentInjuryFlag {
            get {
                return this.AccidentInjuryFlagField;
            }
            set {
                if ((this.AccidentInjuryFlagField.Equals(value) != true)) {
                    this.AccidentInjuryFlagField = value;
                    this.RaisePropertyChanged("AccidentInjuryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentOccurredFlag {
            get {
                return this.AccidentOccurredFlagField;
            }
            set {
                if ((this.AccidentOccurredFlagField.Equals(value) != true)) {
                    this.AccidentOccurredFlagField = value;
                    this.RaisePropertyChanged("AccidentOccurredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentPedestrianFlag {
            get {
                return this.AccidentPedestrianFlagField;
            }
            set {
                if ((this.AccidentPedestrianFlagField.Equals(value) != true)) {
                    this.AccidentPedestrianFlagField = value;
                    this.RaisePropertyChanged("AccidentPedestrianFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentReportNumber {
            get {
                return this.AccidentReportNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentReportNumberField, value) != true)) {
                    this.AccidentReportNumberField = value;
                    this.RaisePropertyChanged("AccidentReportNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentText {
            get {
                return this.AccidentTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentTextField, value) != true)) {
                    this.AccidentTextField = value;
                    this.RaisePropertyChanged("AccidentText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentTypeCode {
            get {
                return this.AccidentTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentTypeCodeField, value) != true)) {
                    this.AccidentTypeCodeField = value;
                    this.RaisePropertyChanged("AccidentTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentTypeText {
            get {
                return this.AccidentTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentTypeTextField, value) != true)) {
                    this.AccidentTypeTextField = value;
                    this.RaisePropertyChanged("AccidentTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccusedAbsentFlag {
            get {
                return this.AccusedAbsentFlagField;
            }
            set {
                if ((this.AccusedAbsentFlagField.Equals(value) != true)) {
                    this.AccusedAbsentFlagField = value;
                    this.RaisePropertyChanged("AccusedAbsentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationAddress Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyCodeIdentifier {
            get {
                return this.AgencyCodeIdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyCodeIdentifierField, value) != true)) {
                    this.AgencyCodeIdentifierField = value;
                    this.RaisePropertyChanged("AgencyCodeIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyReportingDistrict {
            get {
                return this.AgencyReportingDistrictField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyReportingDistrictField, value) != true)) {
                    this.AgencyReportingDistrictField = value;
                    this.RaisePropertyChanged("AgencyReportingDistrict");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyType {
            get {
                return this.AgencyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyTypeField, value) != true)) {
                    this.AgencyTypeField = value;
                    this.RaisePropertyChanged("AgencyType");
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
        public System.Nullable<decimal> AmountCollected {
            get {
                return this.AmountCollectedField;
            }
            set {
                if ((this.AmountCollectedField.Equals(value) != true)) {
                    this.AmountCollectedField = value;
                    this.RaisePropertyChanged("AmountCollected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AmountSuspended {
            get {
                return this.AmountSuspendedField;
            }
            set {
                if ((object.ReferenceEquals(this.AmountSuspendedField, value) != true)) {
                    this.AmountSuspendedField = value;
                    this.RaisePropertyChanged("AmountSuspended");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AppearanceRequiredFlag {
            get {
                return this.AppearanceRequiredFlagField;
            }
            set {
                if ((this.AppearanceRequiredFlagField.Equals(value) != true)) {
                    this.AppearanceRequiredFlagField = value;
                    this.RaisePropertyChanged("AppearanceRequiredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AppearanceTime {
            get {
                return this.AppearanceTimeField;
            }
            set {
                if ((this.AppearanceTimeField.Equals(value) != true)) {
                    this.AppearanceTimeField = value;
                    this.RaisePropertyChanged("AppearanceTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AreaBusinessFlag {
            get {
                return this.AreaBusinessFlagField;
            }
            set {
                if ((this.AreaBusinessFlagField.Equals(value) != true)) {
                    this.AreaBusinessFlagField = value;
                    this.RaisePropertyChanged("AreaBusinessFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AreaResidenceFlag {
            get {
                return this.AreaResidenceFlagField;
            }
            set {
                if ((this.AreaResidenceFlagField.Equals(value) != true)) {
                    this.AreaResidenceFlagField = value;
                    this.RaisePropertyChanged("AreaResidenceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AreaRuralFlag {
            get {
                return this.AreaRuralFlagField;
            }
            set {
                if ((this.AreaRuralFlagField.Equals(value) != true)) {
                    this.AreaRuralFlagField = value;
                    this.RaisePropertyChanged("AreaRuralFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AreaSchoolFlag {
            get {
                return this.AreaSchoolFlagField;
            }
            set {
                if ((this.AreaSchoolFlagField.Equals(value) != true)) {
                    this.AreaSchoolFlagField = value;
                    this.RaisePropertyChanged("AreaSchoolFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaText {
            get {
                return this.AreaTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaTextField, value) != true)) {
                    this.AreaTextField = value;
                    this.RaisePropertyChanged("AreaText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestCity {
            get {
                return this.ArrestCityField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestCityField, value) != true)) {
                    this.ArrestCityField = value;
                    this.RaisePropertyChanged("ArrestCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestCode {
            get {
                return this.ArrestCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestCodeField, value) != true)) {
                    this.ArrestCodeField = value;
                    this.RaisePropertyChanged("ArrestCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArrestFromAccidentFlag {
            get {
                return this.ArrestFromAccidentFlagField;
            }
            set {
                if ((this.ArrestFromAccidentFlagField.Equals(value) != true)) {
                    this.ArrestFromAccidentFlagField = value;
                    this.RaisePropertyChanged("ArrestFromAccidentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestLocation {
            get {
                return this.ArrestLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestLocationField, value) != true)) {
                    this.ArrestLocationField = value;
                    this.RaisePropertyChanged("ArrestLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestingOfficerIdentification {
            get {
                return this.ArrestingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestingOfficerIdentificationField, value) != true)) {
                    this.ArrestingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ArrestingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestingOfficerName {
            get {
                return this.ArrestingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestingOfficerNameField, value) != true)) {
                    this.ArrestingOfficerNameField = value;
                    this.RaisePropertyChanged("ArrestingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestingOfficerRank {
            get {
                return this.ArrestingOfficerRankField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestingOfficerRankField, value) != true)) {
                    this.ArrestingOfficerRankField = value;
                    this.RaisePropertyChanged("ArrestingOfficerRank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AtIntersectionText {
            get {
                return this.AtIntersectionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AtIntersectionTextField, value) != true)) {
                    this.AtIntersectionTextField = value;
                    this.RaisePropertyChanged("AtIntersectionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationAttachment[] Attachments {
            get {
                return this.AttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentsField, value) != true)) {
                    this.AttachmentsField = value;
                    this.RaisePropertyChanged("Attachments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AttorneyWaivedFlag {
            get {
                return this.AttorneyWaivedFlagField;
            }
            set {
                if ((this.AttorneyWaivedFlagField.Equals(value) != true)) {
                    this.AttorneyWaivedFlagField = value;
                    this.RaisePropertyChanged("AttorneyWaivedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditNumber {
            get {
                return this.AuditNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AuditNumberField, value) != true)) {
                    this.AuditNumberField = value;
                    this.RaisePropertyChanged("AuditNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvoidTrialOption {
            get {
                return this.AvoidTrialOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.AvoidTrialOptionField, value) != true)) {
                    this.AvoidTrialOptionField = value;
                    this.RaisePropertyChanged("AvoidTrialOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BadRoadSurface {
            get {
                return this.BadRoadSurfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.BadRoadSurfaceField, value) != true)) {
                    this.BadRoadSurfaceField = value;
                    this.RaisePropertyChanged("BadRoadSurface");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> BailDeposited {
            get {
                return this.BailDepositedField;
            }
            set {
                if ((this.BailDepositedField.Equals(value) != true)) {
                    this.BailDepositedField = value;
                    this.RaisePropertyChanged("BailDeposited");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BailReceivedBy {
            get {
                return this.BailReceivedByField;
            }
            set {
                if ((object.ReferenceEquals(this.BailReceivedByField, value) != true)) {
                    this.BailReceivedByField = value;
                    this.RaisePropertyChanged("BailReceivedBy");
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
        public System.Nullable<bool> BloodTestFlag {
            get {
                return this.BloodTestFlagField;
            }
            set {
                if ((this.BloodTestFlagField.Equals(value) != true)) {
                    this.BloodTestFlagField = value;
                    this.RaisePropertyChanged("BloodTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BondAccidentFlag {
            get {
                return this.BondAccidentFlagField;
            }
            set {
                if ((this.BondAccidentFlagField.Equals(value) != true)) {
                    this.BondAccidentFlagField = value;
                    this.RaisePropertyChanged("BondAccidentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BookingRequiredFlag {
            get {
                return this.BookingRequiredFlagField;
            }
            set {
                if ((this.BookingRequiredFlagField.Equals(value) != true)) {
                    this.BookingRequiredFlagField = value;
                    this.RaisePropertyChanged("BookingRequiredFlag");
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
        public string CallClass {
            get {
                return this.CallClassField;
            }
            set {
                if ((object.ReferenceEquals(this.CallClassField, value) != true)) {
                    this.CallClassField = value;
                    this.RaisePropertyChanged("CallClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseBefore {
            get {
                return this.CaseBeforeField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseBeforeField, value) != true)) {
                    this.CaseBeforeField = value;
                    this.RaisePropertyChanged("CaseBefore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseCaption {
            get {
                return this.CaseCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseCaptionField, value) != true)) {
                    this.CaseCaptionField = value;
                    this.RaisePropertyChanged("CaseCaption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseNumber {
            get {
                return this.CaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseNumberField, value) != true)) {
                    this.CaseNumberField = value;
                    this.RaisePropertyChanged("CaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CausedDodge {
            get {
                return this.CausedDodgeField;
            }
            set {
                if ((object.ReferenceEquals(this.CausedDodgeField, value) != true)) {
                    this.CausedDodgeField = value;
                    this.RaisePropertyChanged("CausedDodge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertifiedCorrect {
            get {
                return this.CertifiedCorrectField;
            }
            set {
                if ((object.ReferenceEquals(this.CertifiedCorrectField, value) != true)) {
                    this.CertifiedCorrectField = value;
                    this.RaisePropertyChanged("CertifiedCorrect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CertifiedOnInformationFlag {
            get {
                return this.CertifiedOnInformationFlagField;
            }
            set {
                if ((this.CertifiedOnInformationFlagField.Equals(value) != true)) {
                    this.CertifiedOnInformationFlagField = value;
                    this.RaisePropertyChanged("CertifiedOnInformationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACitationCharge[] Charges {
            get {
                return this.ChargesField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargesField, value) != true)) {
                    this.ChargesField = value;
                    this.RaisePropertyChanged("Charges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckDigit {
            get {
                return this.CheckDigitField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckDigitField, value) != true)) {
                    this.CheckDigitField = value;
                    this.RaisePropertyChanged("CheckDigit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChemicalAnalyst {
            get {
                return this.ChemicalAnalystField;
            }
            set {
                if ((object.ReferenceEquals(this.ChemicalAnalystField, value) != true)) {
                    this.ChemicalAnalystField = value;
                    this.RaisePropertyChanged("ChemicalAnalyst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChemicalAnalystAgency {
            get {
                return this.ChemicalAnalystAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.ChemicalAnalystAgencyField, value) != true)) {
                    this.ChemicalAnalystAgencyField = value;
                    this.RaisePropertyChanged("ChemicalAnalystAgency");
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
        public string CitationTypeCode {
            get {
                return this.CitationTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationTypeCodeField, value) != true)) {
                    this.CitationTypeCodeField = value;
                    this.RaisePropertyChanged("CitationTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationTypeText {
            get {
                return this.CitationTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationTypeTextField, value) != true)) {
                    this.CitationTypeTextField = value;
                    this.RaisePropertyChanged("CitationTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationViolationCode {
            get {
                return this.CitationViolationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationViolationCodeField, value) != true)) {
                    this.CitationViolationCodeField = value;
                    this.RaisePropertyChanged("CitationViolationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationViolationText {
            get {
                return this.CitationViolationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationViolationTextField, value) != true)) {
                    this.CitationViolationTextField = value;
                    this.RaisePropertyChanged("CitationViolationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClockedBy {
            get {
                return this.ClockedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ClockedByField, value) != true)) {
                    this.ClockedByField = value;
                    this.RaisePropertyChanged("ClockedBy");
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
        public string CommercialDriversLicenseClass {
            get {
                return this.CommercialDriversLicenseClassField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialDriversLicenseClassField, value) != true)) {
                    this.CommercialDriversLicenseClassField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialDriversLicenseFlag {
            get {
                return this.CommercialDriversLicenseFlagField;
            }
            set {
                if ((this.CommercialDriversLicenseFlagField.Equals(value) != true)) {
                    this.CommercialDriversLicenseFlagField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommercialDriversLicenseStatusCode {
            get {
                return this.CommercialDriversLicenseStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CommercialDriversLicenseStatusCodeField, value) != true)) {
                    this.CommercialDriversLicenseStatusCodeField = value;
                    this.RaisePropertyChanged("CommercialDriversLicenseStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialPassengerVehicleFlag {
            get {
                return this.CommercialPassengerVehicleFlagField;
            }
            set {
                if ((this.CommercialPassengerVehicleFlagField.Equals(value) != true)) {
                    this.CommercialPassengerVehicleFlagField = value;
                    this.RaisePropertyChanged("CommercialPassengerVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialVehicleFlag {
            get {
                return this.CommercialVehicleFlagField;
            }
            set {
                if ((this.CommercialVehicleFlagField.Equals(value) != true)) {
                    this.CommercialVehicleFlagField = value;
                    this.RaisePropertyChanged("CommercialVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialVehicleViolationFlag {
            get {
                return this.CommercialVehicleViolationFlagField;
            }
            set {
                if ((this.CommercialVehicleViolationFlagField.Equals(value) != true)) {
                    this.CommercialVehicleViolationFlagField = value;
                    this.RaisePropertyChanged("CommercialVehicleViolationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommittedTo {
            get {
                return this.CommittedToField;
            }
            set {
                if ((object.ReferenceEquals(this.CommittedToField, value) != true)) {
                    this.CommittedToField = value;
                    this.RaisePropertyChanged("CommittedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CompanionCitationFlag {
            get {
                return this.CompanionCitationFlagField;
            }
            set {
                if ((this.CompanionCitationFlagField.Equals(value) != true)) {
                    this.CompanionCitationFlagField = value;
                    this.RaisePropertyChanged("CompanionCitationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfinementLocation {
            get {
                return this.ConfinementLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfinementLocationField, value) != true)) {
                    this.ConfinementLocationField = value;
                    this.RaisePropertyChanged("ConfinementLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ConstructionZoneFlag {
            get {
                return this.ConstructionZoneFlagField;
            }
            set {
                if ((this.ConstructionZoneFlagField.Equals(value) != true)) {
                    this.ConstructionZoneFlagField = value;
                    this.RaisePropertyChanged("ConstructionZoneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ContrabandFoundFlag {
            get {
                return this.ContrabandFoundFlagField;
            }
            set {
                if ((this.ContrabandFoundFlagField.Equals(value) != true)) {
                    this.ContrabandFoundFlagField = value;
                    this.RaisePropertyChanged("ContrabandFoundFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationCourtAddress CourtAddress {
            get {
                return this.CourtAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtAddressField, value) != true)) {
                    this.CourtAddressField = value;
                    this.RaisePropertyChanged("CourtAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtCaseNumber {
            get {
                return this.CourtCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtCaseNumberField, value) != true)) {
                    this.CourtCaseNumberField = value;
                    this.RaisePropertyChanged("CourtCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtDispositionCode {
            get {
                return this.CourtDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtDispositionCodeField, value) != true)) {
                    this.CourtDispositionCodeField = value;
                    this.RaisePropertyChanged("CourtDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtDispositionText {
            get {
                return this.CourtDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtDispositionTextField, value) != true)) {
                    this.CourtDispositionTextField = value;
                    this.RaisePropertyChanged("CourtDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtIdentification {
            get {
                return this.CourtIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtIdentificationField, value) != true)) {
                    this.CourtIdentificationField = value;
                    this.RaisePropertyChanged("CourtIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationCourtInformation CourtInformation {
            get {
                return this.CourtInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtInformationField, value) != true)) {
                    this.CourtInformationField = value;
                    this.RaisePropertyChanged("CourtInformation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtRoomCode {
            get {
                return this.CourtRoomCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtRoomCodeField, value) != true)) {
                    this.CourtRoomCodeField = value;
                    this.RaisePropertyChanged("CourtRoomCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CourtSessionEndTime {
            get {
                return this.CourtSessionEndTimeField;
            }
            set {
                if ((this.CourtSessionEndTimeField.Equals(value) != true)) {
                    this.CourtSessionEndTimeField = value;
                    this.RaisePropertyChanged("CourtSessionEndTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtTypeCode {
            get {
                return this.CourtTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtTypeCodeField, value) != true)) {
                    this.CourtTypeCodeField = value;
                    this.RaisePropertyChanged("CourtTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CourtTypeGeneralFlag {
            get {
                return this.CourtTypeGeneralFlagField;
            }
            set {
                if ((this.CourtTypeGeneralFlagField.Equals(value) != true)) {
                    this.CourtTypeGeneralFlagField = value;
                    this.RaisePropertyChanged("CourtTypeGeneralFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CourtTypeJuvenileFlag {
            get {
                return this.CourtTypeJuvenileFlagField;
            }
            set {
                if ((this.CourtTypeJuvenileFlagField.Equals(value) != true)) {
                    this.CourtTypeJuvenileFlagField = value;
                    this.RaisePropertyChanged("CourtTypeJuvenileFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CourtTypeMunicipalFlag {
            get {
                return this.CourtTypeMunicipalFlagField;
            }
            set {
                if ((this.CourtTypeMunicipalFlagField.Equals(value) != true)) {
                    this.CourtTypeMunicipalFlagField = value;
                    this.RaisePropertyChanged("CourtTypeMunicipalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CrashFlag {
            get {
                return this.CrashFlagField;
            }
            set {
                if ((this.CrashFlagField.Equals(value) != true)) {
                    this.CrashFlagField = value;
                    this.RaisePropertyChanged("CrashFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrashType {
            get {
                return this.CrashTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CrashTypeField, value) != true)) {
                    this.CrashTypeField = value;
                    this.RaisePropertyChanged("CrashType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrimeTypeCode {
            get {
                return this.CrimeTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CrimeTypeCodeField, value) != true)) {
                    this.CrimeTypeCodeField = value;
                    this.RaisePropertyChanged("CrimeTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrimeTypeText {
            get {
                return this.CrimeTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CrimeTypeTextField, value) != true)) {
                    this.CrimeTypeTextField = value;
                    this.RaisePropertyChanged("CrimeTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CriminalChargesFlag {
            get {
                return this.CriminalChargesFlagField;
            }
            set {
                if ((this.CriminalChargesFlagField.Equals(value) != true)) {
                    this.CriminalChargesFlagField = value;
                    this.RaisePropertyChanged("CriminalChargesFlag");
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
        public System.Nullable<bool> DUIBloodAlcoholContentFlag {
            get {
                return this.DUIBloodAlcoholContentFlagField;
            }
            set {
                if ((this.DUIBloodAlcoholContentFlagField.Equals(value) != true)) {
                    this.DUIBloodAlcoholContentFlagField = value;
                    this.RaisePropertyChanged("DUIBloodAlcoholContentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DUIFlag {
            get {
                return this.DUIFlagField;
            }
            set {
                if ((this.DUIFlagField.Equals(value) != true)) {
                    this.DUIFlagField = value;
                    this.RaisePropertyChanged("DUIFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DUISchoolFlag {
            get {
                return this.DUISchoolFlagField;
            }
            set {
                if ((this.DUISchoolFlagField.Equals(value) != true)) {
                    this.DUISchoolFlagField = value;
                    this.RaisePropertyChanged("DUISchoolFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DUITestBy {
            get {
                return this.DUITestByField;
            }
            set {
                if ((object.ReferenceEquals(this.DUITestByField, value) != true)) {
                    this.DUITestByField = value;
                    this.RaisePropertyChanged("DUITestBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateArrest {
            get {
                return this.DateArrestField;
            }
            set {
                if ((this.DateArrestField.Equals(value) != true)) {
                    this.DateArrestField = value;
                    this.RaisePropertyChanged("DateArrest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateBailReceived {
            get {
                return this.DateBailReceivedField;
            }
            set {
                if ((this.DateBailReceivedField.Equals(value) != true)) {
                    this.DateBailReceivedField = value;
                    this.RaisePropertyChanged("DateBailReceived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCertified {
            get {
                return this.DateCertifiedField;
            }
            set {
                if ((this.DateCertifiedField.Equals(value) != true)) {
                    this.DateCertifiedField = value;
                    this.RaisePropertyChanged("DateCertified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCourt {
            get {
                return this.DateCourtField;
            }
            set {
                if ((this.DateCourtField.Equals(value) != true)) {
                    this.DateCourtField = value;
                    this.RaisePropertyChanged("DateCourt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateEquipmentTested {
            get {
                return this.DateEquipmentTestedField;
            }
            set {
                if ((this.DateEquipmentTestedField.Equals(value) != true)) {
                    this.DateEquipmentTestedField = value;
                    this.RaisePropertyChanged("DateEquipmentTested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFiled {
            get {
                return this.DateFiledField;
            }
            set {
                if ((this.DateFiledField.Equals(value) != true)) {
                    this.DateFiledField = value;
                    this.RaisePropertyChanged("DateFiled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateIssued {
            get {
                return this.DateIssuedField;
            }
            set {
                if ((this.DateIssuedField.Equals(value) != true)) {
                    this.DateIssuedField = value;
                    this.RaisePropertyChanged("DateIssued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLastNotice {
            get {
                return this.DateLastNoticeField;
            }
            set {
                if ((this.DateLastNoticeField.Equals(value) != true)) {
                    this.DateLastNoticeField = value;
                    this.RaisePropertyChanged("DateLastNotice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateOffense {
            get {
                return this.DateOffenseField;
            }
            set {
                if ((this.DateOffenseField.Equals(value) != true)) {
                    this.DateOffenseField = value;
                    this.RaisePropertyChanged("DateOffense");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateRestrictionEnd {
            get {
                return this.DateRestrictionEndField;
            }
            set {
                if ((object.ReferenceEquals(this.DateRestrictionEndField, value) != true)) {
                    this.DateRestrictionEndField = value;
                    this.RaisePropertyChanged("DateRestrictionEnd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateServed {
            get {
                return this.DateServedField;
            }
            set {
                if ((this.DateServedField.Equals(value) != true)) {
                    this.DateServedField = value;
                    this.RaisePropertyChanged("DateServed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSigned {
            get {
                return this.DateSignedField;
            }
            set {
                if ((this.DateSignedField.Equals(value) != true)) {
                    this.DateSignedField = value;
                    this.RaisePropertyChanged("DateSigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSubmitted {
            get {
                return this.DateSubmittedField;
            }
            set {
                if ((this.DateSubmittedField.Equals(value) != true)) {
                    this.DateSubmittedField = value;
                    this.RaisePropertyChanged("DateSubmitted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTo {
            get {
                return this.DateToField;
            }
            set {
                if ((this.DateToField.Equals(value) != true)) {
                    this.DateToField = value;
                    this.RaisePropertyChanged("DateTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeek {
            get {
                return this.DayOfWeekField;
            }
            set {
                if ((object.ReferenceEquals(this.DayOfWeekField, value) != true)) {
                    this.DayOfWeekField = value;
                    this.RaisePropertyChanged("DayOfWeek");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefendantAppearance {
            get {
                return this.DefendantAppearanceField;
            }
            set {
                if ((object.ReferenceEquals(this.DefendantAppearanceField, value) != true)) {
                    this.DefendantAppearanceField = value;
                    this.RaisePropertyChanged("DefendantAppearance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefendantAttorney {
            get {
                return this.DefendantAttorneyField;
            }
            set {
                if ((object.ReferenceEquals(this.DefendantAttorneyField, value) != true)) {
                    this.DefendantAttorneyField = value;
                    this.RaisePropertyChanged("DefendantAttorney");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Department {
            get {
                return this.DepartmentField;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentField, value) != true)) {
                    this.DepartmentField = value;
                    this.RaisePropertyChanged("Department");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetectionMethodCode {
            get {
                return this.DetectionMethodCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DetectionMethodCodeField, value) != true)) {
                    this.DetectionMethodCodeField = value;
                    this.RaisePropertyChanged("DetectionMethodCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetectionMethodText {
            get {
                return this.DetectionMethodTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DetectionMethodTextField, value) != true)) {
                    this.DetectionMethodTextField = value;
                    this.RaisePropertyChanged("DetectionMethodText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DigitalVerifier {
            get {
                return this.DigitalVerifierField;
            }
            set {
                if ((object.ReferenceEquals(this.DigitalVerifierField, value) != true)) {
                    this.DigitalVerifierField = value;
                    this.RaisePropertyChanged("DigitalVerifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DigitalVerifierType {
            get {
                return this.DigitalVerifierTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DigitalVerifierTypeField, value) != true)) {
                    this.DigitalVerifierTypeField = value;
                    this.RaisePropertyChanged("DigitalVerifierType");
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
        public CitationDisposition Disposition {
            get {
                return this.DispositionField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionField, value) != true)) {
                    this.DispositionField = value;
                    this.RaisePropertyChanged("Disposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCode {
            get {
                return this.DispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCodeField, value) != true)) {
                    this.DispositionCodeField = value;
                    this.RaisePropertyChanged("DispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceFromIntersection1 {
            get {
                return this.DistanceFromIntersection1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DistanceFromIntersection1Field, value) != true)) {
                    this.DistanceFromIntersection1Field = value;
                    this.RaisePropertyChanged("DistanceFromIntersection1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceFromIntersection2 {
            get {
                return this.DistanceFromIntersection2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DistanceFromIntersection2Field, value) != true)) {
                    this.DistanceFromIntersection2Field = value;
                    this.RaisePropertyChanged("DistanceFromIntersection2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Division {
            get {
                return this.DivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.DivisionField, value) != true)) {
                    this.DivisionField = value;
                    this.RaisePropertyChanged("Division");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DivisionofCriminalInformationNumberFlag {
            get {
                return this.DivisionofCriminalInformationNumberFlagField;
            }
            set {
                if ((this.DivisionofCriminalInformationNumberFlagField.Equals(value) != true)) {
                    this.DivisionofCriminalInformationNumberFlagField = value;
                    this.RaisePropertyChanged("DivisionofCriminalInformationNumberFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocketNumber {
            get {
                return this.DocketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DocketNumberField, value) != true)) {
                    this.DocketNumberField = value;
                    this.RaisePropertyChanged("DocketNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DopplerAudio {
            get {
                return this.DopplerAudioField;
            }
            set {
                if ((object.ReferenceEquals(this.DopplerAudioField, value) != true)) {
                    this.DopplerAudioField = value;
                    this.RaisePropertyChanged("DopplerAudio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverRequestedDeviceCheckFlag {
            get {
                return this.DriverRequestedDeviceCheckFlagField;
            }
            set {
                if ((this.DriverRequestedDeviceCheckFlagField.Equals(value) != true)) {
                    this.DriverRequestedDeviceCheckFlagField = value;
                    this.RaisePropertyChanged("DriverRequestedDeviceCheckFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverSearchType {
            get {
                return this.DriverSearchTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverSearchTypeField, value) != true)) {
                    this.DriverSearchTypeField = value;
                    this.RaisePropertyChanged("DriverSearchType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverStatement {
            get {
                return this.DriverStatementField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverStatementField, value) != true)) {
                    this.DriverStatementField = value;
                    this.RaisePropertyChanged("DriverStatement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseBondFlag {
            get {
                return this.DriversLicenseBondFlagField;
            }
            set {
                if ((this.DriversLicenseBondFlagField.Equals(value) != true)) {
                    this.DriversLicenseBondFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseBondFlag");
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
        public string DriversLicenseIssuingJurisdiction {
            get {
                return this.DriversLicenseIssuingJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseIssuingJurisdictionField, value) != true)) {
                    this.DriversLicenseIssuingJurisdictionField = value;
                    this.RaisePropertyChanged("DriversLicenseIssuingJurisdiction");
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
        public System.Nullable<bool> DriversLicenseSurrenderedFlag {
            get {
                return this.DriversLicenseSurrenderedFlagField;
            }
            set {
                if ((this.DriversLicenseSurrenderedFlagField.Equals(value) != true)) {
                    this.DriversLicenseSurrenderedFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseSurrenderedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DrugUseFlag {
            get {
                return this.DrugUseFlagField;
            }
            set {
                if ((this.DrugUseFlagField.Equals(value) != true)) {
                    this.DrugUseFlagField = value;
                    this.RaisePropertyChanged("DrugUseFlag");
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
        public System.Nullable<bool> EndangerLifeFlag {
            get {
                return this.EndangerLifeFlagField;
            }
            set {
                if ((this.EndangerLifeFlagField.Equals(value) != true)) {
                    this.EndangerLifeFlagField = value;
                    this.RaisePropertyChanged("EndangerLifeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndangerOthers {
            get {
                return this.EndangerOthersField;
            }
            set {
                if ((object.ReferenceEquals(this.EndangerOthersField, value) != true)) {
                    this.EndangerOthersField = value;
                    this.RaisePropertyChanged("EndangerOthers");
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
        public string EstimatedPoint {
            get {
                return this.EstimatedPointField;
            }
            set {
                if ((object.ReferenceEquals(this.EstimatedPointField, value) != true)) {
                    this.EstimatedPointField = value;
                    this.RaisePropertyChanged("EstimatedPoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Explain {
            get {
                return this.ExplainField;
            }
            set {
                if ((object.ReferenceEquals(this.ExplainField, value) != true)) {
                    this.ExplainField = value;
                    this.RaisePropertyChanged("Explain");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FaultyEquipmentFlag {
            get {
                return this.FaultyEquipmentFlagField;
            }
            set {
                if ((this.FaultyEquipmentFlagField.Equals(value) != true)) {
                    this.FaultyEquipmentFlagField = value;
                    this.RaisePropertyChanged("FaultyEquipmentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACitationFee[] Fees {
            get {
                return this.FeesField;
            }
            set {
                if ((object.ReferenceEquals(this.FeesField, value) != true)) {
                    this.FeesField = value;
                    this.RaisePropertyChanged("Fees");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeetMiles {
            get {
                return this.FeetMilesField;
            }
            set {
                if ((object.ReferenceEquals(this.FeetMilesField, value) != true)) {
                    this.FeetMilesField = value;
                    this.RaisePropertyChanged("FeetMiles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeetToAddress {
            get {
                return this.FeetToAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.FeetToAddressField, value) != true)) {
                    this.FeetToAddressField = value;
                    this.RaisePropertyChanged("FeetToAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> FineAmount {
            get {
                return this.FineAmountField;
            }
            set {
                if ((this.FineAmountField.Equals(value) != true)) {
                    this.FineAmountField = value;
                    this.RaisePropertyChanged("FineAmount");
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
        public System.Nullable<bool> FollowingCloseFlag {
            get {
                return this.FollowingCloseFlagField;
            }
            set {
                if ((this.FollowingCloseFlagField.Equals(value) != true)) {
                    this.FollowingCloseFlagField = value;
                    this.RaisePropertyChanged("FollowingCloseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsFlag {
            get {
                return this.HazardousMaterialsFlagField;
            }
            set {
                if ((this.HazardousMaterialsFlagField.Equals(value) != true)) {
                    this.HazardousMaterialsFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HelpPhone {
            get {
                return this.HelpPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.HelpPhoneField, value) != true)) {
                    this.HelpPhoneField = value;
                    this.RaisePropertyChanged("HelpPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighwayCity {
            get {
                return this.HighwayCityField;
            }
            set {
                if ((object.ReferenceEquals(this.HighwayCityField, value) != true)) {
                    this.HighwayCityField = value;
                    this.RaisePropertyChanged("HighwayCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighwayNumber {
            get {
                return this.HighwayNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.HighwayNumberField, value) != true)) {
                    this.HighwayNumberField = value;
                    this.RaisePropertyChanged("HighwayNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwayPatrolFlag {
            get {
                return this.HighwayPatrolFlagField;
            }
            set {
                if ((this.HighwayPatrolFlagField.Equals(value) != true)) {
                    this.HighwayPatrolFlagField = value;
                    this.RaisePropertyChanged("HighwayPatrolFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighwayText {
            get {
                return this.HighwayTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HighwayTextField, value) != true)) {
                    this.HighwayTextField = value;
                    this.RaisePropertyChanged("HighwayText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighwayType {
            get {
                return this.HighwayTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.HighwayTypeField, value) != true)) {
                    this.HighwayTypeField = value;
                    this.RaisePropertyChanged("HighwayType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwayType1LaneRoadFlag {
            get {
                return this.HighwayType1LaneRoadFlagField;
            }
            set {
                if ((this.HighwayType1LaneRoadFlagField.Equals(value) != true)) {
                    this.HighwayType1LaneRoadFlagField = value;
                    this.RaisePropertyChanged("HighwayType1LaneRoadFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwayType2LaneRoadFlag {
            get {
                return this.HighwayType2LaneRoadFlagField;
            }
            set {
                if ((this.HighwayType2LaneRoadFlagField.Equals(value) != true)) {
                    this.HighwayType2LaneRoadFlagField = value;
                    this.RaisePropertyChanged("HighwayType2LaneRoadFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwayType4LaneRoadFlag {
            get {
                return this.HighwayType4LaneRoadFlagField;
            }
            set {
                if ((this.HighwayType4LaneRoadFlagField.Equals(value) != true)) {
                    this.HighwayType4LaneRoadFlagField = value;
                    this.RaisePropertyChanged("HighwayType4LaneRoadFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwayTypeDividedRoadFlag {
            get {
                return this.HighwayTypeDividedRoadFlagField;
            }
            set {
                if ((this.HighwayTypeDividedRoadFlagField.Equals(value) != true)) {
                    this.HighwayTypeDividedRoadFlagField = value;
                    this.RaisePropertyChanged("HighwayTypeDividedRoadFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwayTypeEmergencyLaneFlag {
            get {
                return this.HighwayTypeEmergencyLaneFlagField;
            }
            set {
                if ((this.HighwayTypeEmergencyLaneFlagField.Equals(value) != true)) {
                    this.HighwayTypeEmergencyLaneFlagField = value;
                    this.RaisePropertyChanged("HighwayTypeEmergencyLaneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighwayWorkZone {
            get {
                return this.HighwayWorkZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.HighwayWorkZoneField, value) != true)) {
                    this.HighwayWorkZoneField = value;
                    this.RaisePropertyChanged("HighwayWorkZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IdentifiedByDriversLicenseFlag {
            get {
                return this.IdentifiedByDriversLicenseFlagField;
            }
            set {
                if ((this.IdentifiedByDriversLicenseFlagField.Equals(value) != true)) {
                    this.IdentifiedByDriversLicenseFlagField = value;
                    this.RaisePropertyChanged("IdentifiedByDriversLicenseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentifiedByOther {
            get {
                return this.IdentifiedByOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentifiedByOtherField, value) != true)) {
                    this.IdentifiedByOtherField = value;
                    this.RaisePropertyChanged("IdentifiedByOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InVicinityOf {
            get {
                return this.InVicinityOfField;
            }
            set {
                if ((object.ReferenceEquals(this.InVicinityOfField, value) != true)) {
                    this.InVicinityOfField = value;
                    this.RaisePropertyChanged("InVicinityOf");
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
        public System.Nullable<bool> InjuryMinorFlag {
            get {
                return this.InjuryMinorFlagField;
            }
            set {
                if ((this.InjuryMinorFlagField.Equals(value) != true)) {
                    this.InjuryMinorFlagField = value;
                    this.RaisePropertyChanged("InjuryMinorFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InjuryRelated {
            get {
                return this.InjuryRelatedField;
            }
            set {
                if ((object.ReferenceEquals(this.InjuryRelatedField, value) != true)) {
                    this.InjuryRelatedField = value;
                    this.RaisePropertyChanged("InjuryRelated");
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
        public string InsuranceProofText {
            get {
                return this.InsuranceProofTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceProofTextField, value) != true)) {
                    this.InsuranceProofTextField = value;
                    this.RaisePropertyChanged("InsuranceProofText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceStatusCode {
            get {
                return this.InsuranceStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceStatusCodeField, value) != true)) {
                    this.InsuranceStatusCodeField = value;
                    this.RaisePropertyChanged("InsuranceStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceStatusText {
            get {
                return this.InsuranceStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceStatusTextField, value) != true)) {
                    this.InsuranceStatusTextField = value;
                    this.RaisePropertyChanged("InsuranceStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceTypeCode {
            get {
                return this.InsuranceTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceTypeCodeField, value) != true)) {
                    this.InsuranceTypeCodeField = value;
                    this.RaisePropertyChanged("InsuranceTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceTypeText {
            get {
                return this.InsuranceTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceTypeTextField, value) != true)) {
                    this.InsuranceTypeTextField = value;
                    this.RaisePropertyChanged("InsuranceTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterpreterRequired {
            get {
                return this.InterpreterRequiredField;
            }
            set {
                if ((object.ReferenceEquals(this.InterpreterRequiredField, value) != true)) {
                    this.InterpreterRequiredField = value;
                    this.RaisePropertyChanged("InterpreterRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InterstateFlag {
            get {
                return this.InterstateFlagField;
            }
            set {
                if ((this.InterstateFlagField.Equals(value) != true)) {
                    this.InterstateFlagField = value;
                    this.RaisePropertyChanged("InterstateFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntoxicationTestRefused {
            get {
                return this.IntoxicationTestRefusedField;
            }
            set {
                if ((object.ReferenceEquals(this.IntoxicationTestRefusedField, value) != true)) {
                    this.IntoxicationTestRefusedField = value;
                    this.RaisePropertyChanged("IntoxicationTestRefused");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntoxicationTestType {
            get {
                return this.IntoxicationTestTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.IntoxicationTestTypeField, value) != true)) {
                    this.IntoxicationTestTypeField = value;
                    this.RaisePropertyChanged("IntoxicationTestType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationInvolvedPerson[] InvolvedPeople {
            get {
                return this.InvolvedPeopleField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedPeopleField, value) != true)) {
                    this.InvolvedPeopleField = value;
                    this.RaisePropertyChanged("InvolvedPeople");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationInvolvedVehicle[] InvolvedVehicles {
            get {
                return this.InvolvedVehiclesField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedVehiclesField, value) != true)) {
                    this.InvolvedVehiclesField = value;
                    this.RaisePropertyChanged("InvolvedVehicles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JailFlag {
            get {
                return this.JailFlagField;
            }
            set {
                if ((this.JailFlagField.Equals(value) != true)) {
                    this.JailFlagField = value;
                    this.RaisePropertyChanged("JailFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JudgeIdentification {
            get {
                return this.JudgeIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.JudgeIdentificationField, value) != true)) {
                    this.JudgeIdentificationField = value;
                    this.RaisePropertyChanged("JudgeIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lane {
            get {
                return this.LaneField;
            }
            set {
                if ((object.ReferenceEquals(this.LaneField, value) != true)) {
                    this.LaneField = value;
                    this.RaisePropertyChanged("Lane");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LaneViolationFlag {
            get {
                return this.LaneViolationFlagField;
            }
            set {
                if ((this.LaneViolationFlagField.Equals(value) != true)) {
                    this.LaneViolationFlagField = value;
                    this.RaisePropertyChanged("LaneViolationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Laser {
            get {
                return this.LaserField;
            }
            set {
                if ((object.ReferenceEquals(this.LaserField, value) != true)) {
                    this.LaserField = value;
                    this.RaisePropertyChanged("Laser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftToAge {
            get {
                return this.LeftToAgeField;
            }
            set {
                if ((object.ReferenceEquals(this.LeftToAgeField, value) != true)) {
                    this.LeftToAgeField = value;
                    this.RaisePropertyChanged("LeftToAge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftToName {
            get {
                return this.LeftToNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LeftToNameField, value) != true)) {
                    this.LeftToNameField = value;
                    this.RaisePropertyChanged("LeftToName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lighting {
            get {
                return this.LightingField;
            }
            set {
                if ((object.ReferenceEquals(this.LightingField, value) != true)) {
                    this.LightingField = value;
                    this.RaisePropertyChanged("Lighting");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LocalOrdinanceFlag {
            get {
                return this.LocalOrdinanceFlagField;
            }
            set {
                if ((this.LocalOrdinanceFlagField.Equals(value) != true)) {
                    this.LocalOrdinanceFlagField = value;
                    this.RaisePropertyChanged("LocalOrdinanceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalText {
            get {
                return this.LocalTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalTextField, value) != true)) {
                    this.LocalTextField = value;
                    this.RaisePropertyChanged("LocalText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationNode {
            get {
                return this.LocationNodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationNodeField, value) != true)) {
                    this.LocationNodeField = value;
                    this.RaisePropertyChanged("LocationNode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkType {
            get {
                return this.MarkTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkTypeField, value) != true)) {
                    this.MarkTypeField = value;
                    this.RaisePropertyChanged("MarkType");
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
        public string MessageIdentification {
            get {
                return this.MessageIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageIdentificationField, value) != true)) {
                    this.MessageIdentificationField = value;
                    this.RaisePropertyChanged("MessageIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Miles {
            get {
                return this.MilesField;
            }
            set {
                if ((object.ReferenceEquals(this.MilesField, value) != true)) {
                    this.MilesField = value;
                    this.RaisePropertyChanged("Miles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilesFollowed {
            get {
                return this.MilesFollowedField;
            }
            set {
                if ((object.ReferenceEquals(this.MilesFollowedField, value) != true)) {
                    this.MilesFollowedField = value;
                    this.RaisePropertyChanged("MilesFollowed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MilesPerHour {
            get {
                return this.MilesPerHourField;
            }
            set {
                if ((this.MilesPerHourField.Equals(value) != true)) {
                    this.MilesPerHourField = value;
                    this.RaisePropertyChanged("MilesPerHour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilesTimed {
            get {
                return this.MilesTimedField;
            }
            set {
                if ((object.ReferenceEquals(this.MilesTimedField, value) != true)) {
                    this.MilesTimedField = value;
                    this.RaisePropertyChanged("MilesTimed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MinorPassengerFlag {
            get {
                return this.MinorPassengerFlagField;
            }
            set {
                if ((this.MinorPassengerFlagField.Equals(value) != true)) {
                    this.MinorPassengerFlagField = value;
                    this.RaisePropertyChanged("MinorPassengerFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MisdemeanorFlag {
            get {
                return this.MisdemeanorFlagField;
            }
            set {
                if ((this.MisdemeanorFlagField.Equals(value) != true)) {
                    this.MisdemeanorFlagField = value;
                    this.RaisePropertyChanged("MisdemeanorFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MissedCrashBy {
            get {
                return this.MissedCrashByField;
            }
            set {
                if ((object.ReferenceEquals(this.MissedCrashByField, value) != true)) {
                    this.MissedCrashByField = value;
                    this.RaisePropertyChanged("MissedCrashBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Month {
            get {
                return this.MonthField;
            }
            set {
                if ((object.ReferenceEquals(this.MonthField, value) != true)) {
                    this.MonthField = value;
                    this.RaisePropertyChanged("Month");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MotorcycleFlag {
            get {
                return this.MotorcycleFlagField;
            }
            set {
                if ((this.MotorcycleFlagField.Equals(value) != true)) {
                    this.MotorcycleFlagField = value;
                    this.RaisePropertyChanged("MotorcycleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MovingViolationFlag {
            get {
                return this.MovingViolationFlagField;
            }
            set {
                if ((this.MovingViolationFlagField.Equals(value) != true)) {
                    this.MovingViolationFlagField = value;
                    this.RaisePropertyChanged("MovingViolationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICNumber {
            get {
                return this.NCICNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICNumberField, value) != true)) {
                    this.NCICNumberField = value;
                    this.RaisePropertyChanged("NCICNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationNarrative[] Narratives {
            get {
                return this.NarrativesField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativesField, value) != true)) {
                    this.NarrativesField = value;
                    this.RaisePropertyChanged("Narratives");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoAttorneyFlag {
            get {
                return this.NoAttorneyFlagField;
            }
            set {
                if ((this.NoAttorneyFlagField.Equals(value) != true)) {
                    this.NoAttorneyFlagField = value;
                    this.RaisePropertyChanged("NoAttorneyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoOtherTrafficFlag {
            get {
                return this.NoOtherTrafficFlagField;
            }
            set {
                if ((this.NoOtherTrafficFlagField.Equals(value) != true)) {
                    this.NoOtherTrafficFlagField = value;
                    this.RaisePropertyChanged("NoOtherTrafficFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NonTrafficFlag {
            get {
                return this.NonTrafficFlagField;
            }
            set {
                if ((this.NonTrafficFlagField.Equals(value) != true)) {
                    this.NonTrafficFlagField = value;
                    this.RaisePropertyChanged("NonTrafficFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Notices {
            get {
                return this.NoticesField;
            }
            set {
                if ((this.NoticesField.Equals(value) != true)) {
                    this.NoticesField = value;
                    this.RaisePropertyChanged("Notices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberCharges {
            get {
                return this.NumberChargesField;
            }
            set {
                if ((this.NumberChargesField.Equals(value) != true)) {
                    this.NumberChargesField = value;
                    this.RaisePropertyChanged("NumberCharges");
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
        public string NumberPassengersMeasure {
            get {
                return this.NumberPassengersMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberPassengersMeasureField, value) != true)) {
                    this.NumberPassengersMeasureField = value;
                    this.RaisePropertyChanged("NumberPassengersMeasure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Observations {
            get {
                return this.ObservationsField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationsField, value) != true)) {
                    this.ObservationsField = value;
                    this.RaisePropertyChanged("Observations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseCounty {
            get {
                return this.OffenseCountyField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseCountyField, value) != true)) {
                    this.OffenseCountyField = value;
                    this.RaisePropertyChanged("OffenseCounty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseLocation {
            get {
                return this.OffenseLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseLocationField, value) != true)) {
                    this.OffenseLocationField = value;
                    this.RaisePropertyChanged("OffenseLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTypeCode {
            get {
                return this.OffenseTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTypeCodeField, value) != true)) {
                    this.OffenseTypeCodeField = value;
                    this.RaisePropertyChanged("OffenseTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerBadgeNumber {
            get {
                return this.OfficerBadgeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerBadgeNumberField, value) != true)) {
                    this.OfficerBadgeNumberField = value;
                    this.RaisePropertyChanged("OfficerBadgeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerDivision {
            get {
                return this.OfficerDivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerDivisionField, value) != true)) {
                    this.OfficerDivisionField = value;
                    this.RaisePropertyChanged("OfficerDivision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerIdentification {
            get {
                return this.OfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdentificationField, value) != true)) {
                    this.OfficerIdentificationField = value;
                    this.RaisePropertyChanged("OfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerIdentification2 {
            get {
                return this.OfficerIdentification2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdentification2Field, value) != true)) {
                    this.OfficerIdentification2Field = value;
                    this.RaisePropertyChanged("OfficerIdentification2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerName {
            get {
                return this.OfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerNameField, value) != true)) {
                    this.OfficerNameField = value;
                    this.RaisePropertyChanged("OfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerName2 {
            get {
                return this.OfficerName2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerName2Field, value) != true)) {
                    this.OfficerName2Field = value;
                    this.RaisePropertyChanged("OfficerName2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerRank {
            get {
                return this.OfficerRankField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerRankField, value) != true)) {
                    this.OfficerRankField = value;
                    this.RaisePropertyChanged("OfficerRank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerShift {
            get {
                return this.OfficerShiftField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerShiftField, value) != true)) {
                    this.OfficerShiftField = value;
                    this.RaisePropertyChanged("OfficerShift");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerShift2 {
            get {
                return this.OfficerShift2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerShift2Field, value) != true)) {
                    this.OfficerShift2Field = value;
                    this.RaisePropertyChanged("OfficerShift2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerTroop {
            get {
                return this.OfficerTroopField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerTroopField, value) != true)) {
                    this.OfficerTroopField = value;
                    this.RaisePropertyChanged("OfficerTroop");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerUnit {
            get {
                return this.OfficerUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerUnitField, value) != true)) {
                    this.OfficerUnitField = value;
                    this.RaisePropertyChanged("OfficerUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OficerDetail {
            get {
                return this.OficerDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.OficerDetailField, value) != true)) {
                    this.OficerDetailField = value;
                    this.RaisePropertyChanged("OficerDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnHighway {
            get {
                return this.OnHighwayField;
            }
            set {
                if ((object.ReferenceEquals(this.OnHighwayField, value) != true)) {
                    this.OnHighwayField = value;
                    this.RaisePropertyChanged("OnHighway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnHighway2 {
            get {
                return this.OnHighway2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OnHighway2Field, value) != true)) {
                    this.OnHighway2Field = value;
                    this.RaisePropertyChanged("OnHighway2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnStreet2Name {
            get {
                return this.OnStreet2NameField;
            }
            set {
                if ((object.ReferenceEquals(this.OnStreet2NameField, value) != true)) {
                    this.OnStreet2NameField = value;
                    this.RaisePropertyChanged("OnStreet2Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnStreetName {
            get {
                return this.OnStreetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OnStreetNameField, value) != true)) {
                    this.OnStreetNameField = value;
                    this.RaisePropertyChanged("OnStreetName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherAgencyType {
            get {
                return this.OtherAgencyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherAgencyTypeField, value) != true)) {
                    this.OtherAgencyTypeField = value;
                    this.RaisePropertyChanged("OtherAgencyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherContrabandFlag {
            get {
                return this.OtherContrabandFlagField;
            }
            set {
                if ((this.OtherContrabandFlagField.Equals(value) != true)) {
                    this.OtherContrabandFlagField = value;
                    this.RaisePropertyChanged("OtherContrabandFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherDevice {
            get {
                return this.OtherDeviceField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherDeviceField, value) != true)) {
                    this.OtherDeviceField = value;
                    this.RaisePropertyChanged("OtherDevice");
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
        public string OtherLocationText {
            get {
                return this.OtherLocationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherLocationTextField, value) != true)) {
                    this.OtherLocationTextField = value;
                    this.RaisePropertyChanged("OtherLocationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherMovingCitationsFlag {
            get {
                return this.OtherMovingCitationsFlagField;
            }
            set {
                if ((this.OtherMovingCitationsFlagField.Equals(value) != true)) {
                    this.OtherMovingCitationsFlagField = value;
                    this.RaisePropertyChanged("OtherMovingCitationsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherRelevantCondition {
            get {
                return this.OtherRelevantConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherRelevantConditionField, value) != true)) {
                    this.OtherRelevantConditionField = value;
                    this.RaisePropertyChanged("OtherRelevantCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherTestFlag {
            get {
                return this.OtherTestFlagField;
            }
            set {
                if ((this.OtherTestFlagField.Equals(value) != true)) {
                    this.OtherTestFlagField = value;
                    this.RaisePropertyChanged("OtherTestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherTraffic {
            get {
                return this.OtherTrafficField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherTrafficField, value) != true)) {
                    this.OtherTrafficField = value;
                    this.RaisePropertyChanged("OtherTraffic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherTrafficPresent {
            get {
                return this.OtherTrafficPresentField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherTrafficPresentField, value) != true)) {
                    this.OtherTrafficPresentField = value;
                    this.RaisePropertyChanged("OtherTrafficPresent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherWarnCitations {
            get {
                return this.OtherWarnCitationsField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherWarnCitationsField, value) != true)) {
                    this.OtherWarnCitationsField = value;
                    this.RaisePropertyChanged("OtherWarnCitations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OwnerResponsibilityFlag {
            get {
                return this.OwnerResponsibilityFlagField;
            }
            set {
                if ((this.OwnerResponsibilityFlagField.Equals(value) != true)) {
                    this.OwnerResponsibilityFlagField = value;
                    this.RaisePropertyChanged("OwnerResponsibilityFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PFMaximumSpeed {
            get {
                return this.PFMaximumSpeedField;
            }
            set {
                if ((this.PFMaximumSpeedField.Equals(value) != true)) {
                    this.PFMaximumSpeedField = value;
                    this.RaisePropertyChanged("PFMaximumSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PaceFlag {
            get {
                return this.PaceFlagField;
            }
            set {
                if ((this.PaceFlagField.Equals(value) != true)) {
                    this.PaceFlagField = value;
                    this.RaisePropertyChanged("PaceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ParentsNotifiedFlag {
            get {
                return this.ParentsNotifiedFlagField;
            }
            set {
                if ((this.ParentsNotifiedFlagField.Equals(value) != true)) {
                    this.ParentsNotifiedFlagField = value;
                    this.RaisePropertyChanged("ParentsNotifiedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ParentsNotifiedNumberFlag {
            get {
                return this.ParentsNotifiedNumberFlagField;
            }
            set {
                if ((this.ParentsNotifiedNumberFlagField.Equals(value) != true)) {
                    this.ParentsNotifiedNumberFlagField = value;
                    this.RaisePropertyChanged("ParentsNotifiedNumberFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger1SearchTypeCode {
            get {
                return this.Passenger1SearchTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger1SearchTypeCodeField, value) != true)) {
                    this.Passenger1SearchTypeCodeField = value;
                    this.RaisePropertyChanged("Passenger1SearchTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger1SearchTypeText {
            get {
                return this.Passenger1SearchTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger1SearchTypeTextField, value) != true)) {
                    this.Passenger1SearchTypeTextField = value;
                    this.RaisePropertyChanged("Passenger1SearchTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger2SearchTypeCode {
            get {
                return this.Passenger2SearchTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger2SearchTypeCodeField, value) != true)) {
                    this.Passenger2SearchTypeCodeField = value;
                    this.RaisePropertyChanged("Passenger2SearchTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger2SearchTypeText {
            get {
                return this.Passenger2SearchTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger2SearchTypeTextField, value) != true)) {
                    this.Passenger2SearchTypeTextField = value;
                    this.RaisePropertyChanged("Passenger2SearchTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger3SearchTypeCode {
            get {
                return this.Passenger3SearchTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger3SearchTypeCodeField, value) != true)) {
                    this.Passenger3SearchTypeCodeField = value;
                    this.RaisePropertyChanged("Passenger3SearchTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger3SearchTypeText {
            get {
                return this.Passenger3SearchTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger3SearchTypeTextField, value) != true)) {
                    this.Passenger3SearchTypeTextField = value;
                    this.RaisePropertyChanged("Passenger3SearchTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger4SearchTypeCode {
            get {
                return this.Passenger4SearchTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger4SearchTypeCodeField, value) != true)) {
                    this.Passenger4SearchTypeCodeField = value;
                    this.RaisePropertyChanged("Passenger4SearchTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger4SearchTypeText {
            get {
                return this.Passenger4SearchTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger4SearchTypeTextField, value) != true)) {
                    this.Passenger4SearchTypeTextField = value;
                    this.RaisePropertyChanged("Passenger4SearchTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger5SearchTypeCode {
            get {
                return this.Passenger5SearchTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger5SearchTypeCodeField, value) != true)) {
                    this.Passenger5SearchTypeCodeField = value;
                    this.RaisePropertyChanged("Passenger5SearchTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger5SearchTypeText {
            get {
                return this.Passenger5SearchTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger5SearchTypeTextField, value) != true)) {
                    this.Passenger5SearchTypeTextField = value;
                    this.RaisePropertyChanged("Passenger5SearchTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger6SearchTypeCode {
            get {
                return this.Passenger6SearchTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger6SearchTypeCodeField, value) != true)) {
                    this.Passenger6SearchTypeCodeField = value;
                    this.RaisePropertyChanged("Passenger6SearchTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passenger6SearchTypeText {
            get {
                return this.Passenger6SearchTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.Passenger6SearchTypeTextField, value) != true)) {
                    this.Passenger6SearchTypeTextField = value;
                    this.RaisePropertyChanged("Passenger6SearchTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PassengersFlag {
            get {
                return this.PassengersFlagField;
            }
            set {
                if ((this.PassengersFlagField.Equals(value) != true)) {
                    this.PassengersFlagField = value;
                    this.RaisePropertyChanged("PassengersFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatrolSpeed {
            get {
                return this.PatrolSpeedField;
            }
            set {
                if ((object.ReferenceEquals(this.PatrolSpeedField, value) != true)) {
                    this.PatrolSpeedField = value;
                    this.RaisePropertyChanged("PatrolSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACitationPayment[] Payments {
            get {
                return this.PaymentsField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentsField, value) != true)) {
                    this.PaymentsField = value;
                    this.RaisePropertyChanged("Payments");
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
        public System.Nullable<bool> PersonalInjuryFlag {
            get {
                return this.PersonalInjuryFlagField;
            }
            set {
                if ((this.PersonalInjuryFlagField.Equals(value) != true)) {
                    this.PersonalInjuryFlagField = value;
                    this.RaisePropertyChanged("PersonalInjuryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PossibleInjuriesFlag {
            get {
                return this.PossibleInjuriesFlagField;
            }
            set {
                if ((this.PossibleInjuriesFlagField.Equals(value) != true)) {
                    this.PossibleInjuriesFlagField = value;
                    this.RaisePropertyChanged("PossibleInjuriesFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostedSchoolZone {
            get {
                return this.PostedSchoolZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.PostedSchoolZoneField, value) != true)) {
                    this.PostedSchoolZoneField = value;
                    this.RaisePropertyChanged("PostedSchoolZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProofOfInsurance {
            get {
                return this.ProofOfInsuranceField;
            }
            set {
                if ((object.ReferenceEquals(this.ProofOfInsuranceField, value) != true)) {
                    this.ProofOfInsuranceField = value;
                    this.RaisePropertyChanged("ProofOfInsurance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyDamageFlag {
            get {
                return this.PropertyDamageFlagField;
            }
            set {
                if ((this.PropertyDamageFlagField.Equals(value) != true)) {
                    this.PropertyDamageFlagField = value;
                    this.RaisePropertyChanged("PropertyDamageFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyDamageText {
            get {
                return this.PropertyDamageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyDamageTextField, value) != true)) {
                    this.PropertyDamageTextField = value;
                    this.RaisePropertyChanged("PropertyDamageText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PropertyDamageValue {
            get {
                return this.PropertyDamageValueField;
            }
            set {
                if ((this.PropertyDamageValueField.Equals(value) != true)) {
                    this.PropertyDamageValueField = value;
                    this.RaisePropertyChanged("PropertyDamageValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProsecutingAttorney {
            get {
                return this.ProsecutingAttorneyField;
            }
            set {
                if ((object.ReferenceEquals(this.ProsecutingAttorneyField, value) != true)) {
                    this.ProsecutingAttorneyField = value;
                    this.RaisePropertyChanged("ProsecutingAttorney");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Radar {
            get {
                return this.RadarField;
            }
            set {
                if ((this.RadarField.Equals(value) != true)) {
                    this.RadarField = value;
                    this.RaisePropertyChanged("Radar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> RadarCalibration {
            get {
                return this.RadarCalibrationField;
            }
            set {
                if ((this.RadarCalibrationField.Equals(value) != true)) {
                    this.RadarCalibrationField = value;
                    this.RaisePropertyChanged("RadarCalibration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RadarUsedFlag {
            get {
                return this.RadarUsedFlagField;
            }
            set {
                if ((this.RadarUsedFlagField.Equals(value) != true)) {
                    this.RadarUsedFlagField = value;
                    this.RaisePropertyChanged("RadarUsedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedToAgency {
            get {
                return this.ReleasedToAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedToAgencyField, value) != true)) {
                    this.ReleasedToAgencyField = value;
                    this.RaisePropertyChanged("ReleasedToAgency");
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
        public System.Nullable<bool> RoadDividedFlag {
            get {
                return this.RoadDividedFlagField;
            }
            set {
                if ((this.RoadDividedFlagField.Equals(value) != true)) {
                    this.RoadDividedFlagField = value;
                    this.RaisePropertyChanged("RoadDividedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadOther {
            get {
                return this.RoadOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadOtherField, value) != true)) {
                    this.RoadOtherField = value;
                    this.RaisePropertyChanged("RoadOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RoadResidentialFlag {
            get {
                return this.RoadResidentialFlagField;
            }
            set {
                if ((this.RoadResidentialFlagField.Equals(value) != true)) {
                    this.RoadResidentialFlagField = value;
                    this.RaisePropertyChanged("RoadResidentialFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RoadRuralFlag {
            get {
                return this.RoadRuralFlagField;
            }
            set {
                if ((this.RoadRuralFlagField.Equals(value) != true)) {
                    this.RoadRuralFlagField = value;
                    this.RaisePropertyChanged("RoadRuralFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadSurface {
            get {
                return this.RoadSurfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadSurfaceField, value) != true)) {
                    this.RoadSurfaceField = value;
                    this.RaisePropertyChanged("RoadSurface");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadSurfaceText {
            get {
                return this.RoadSurfaceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadSurfaceTextField, value) != true)) {
                    this.RoadSurfaceTextField = value;
                    this.RaisePropertyChanged("RoadSurfaceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadText {
            get {
                return this.RoadTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTextField, value) != true)) {
                    this.RoadTextField = value;
                    this.RaisePropertyChanged("RoadText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadType {
            get {
                return this.RoadTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTypeField, value) != true)) {
                    this.RoadTypeField = value;
                    this.RaisePropertyChanged("RoadType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RoadUrbanFlag {
            get {
                return this.RoadUrbanFlagField;
            }
            set {
                if ((this.RoadUrbanFlagField.Equals(value) != true)) {
                    this.RoadUrbanFlagField = value;
                    this.RaisePropertyChanged("RoadUrbanFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteNumber {
            get {
                return this.RouteNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteNumberField, value) != true)) {
                    this.RouteNumberField = value;
                    this.RaisePropertyChanged("RouteNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RuralHighwayFlag {
            get {
                return this.RuralHighwayFlagField;
            }
            set {
                if ((this.RuralHighwayFlagField.Equals(value) != true)) {
                    this.RuralHighwayFlagField = value;
                    this.RaisePropertyChanged("RuralHighwayFlag");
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
        public System.Nullable<bool> SearchConductedFlag {
            get {
                return this.SearchConductedFlagField;
            }
            set {
                if ((this.SearchConductedFlagField.Equals(value) != true)) {
                    this.SearchConductedFlagField = value;
                    this.RaisePropertyChanged("SearchConductedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SeatBeltFlag {
            get {
                return this.SeatBeltFlagField;
            }
            set {
                if ((this.SeatBeltFlagField.Equals(value) != true)) {
                    this.SeatBeltFlagField = value;
                    this.RaisePropertyChanged("SeatBeltFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryLocation {
            get {
                return this.SecondaryLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryLocationField, value) != true)) {
                    this.SecondaryLocationField = value;
                    this.RaisePropertyChanged("SecondaryLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> SecondsTimed {
            get {
                return this.SecondsTimedField;
            }
            set {
                if ((this.SecondsTimedField.Equals(value) != true)) {
                    this.SecondsTimedField = value;
                    this.RaisePropertyChanged("SecondsTimed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SentenceSuspendFlag {
            get {
                return this.SentenceSuspendFlagField;
            }
            set {
                if ((this.SentenceSuspendFlagField.Equals(value) != true)) {
                    this.SentenceSuspendFlagField = value;
                    this.RaisePropertyChanged("SentenceSuspendFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServedByCode {
            get {
                return this.ServedByCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ServedByCodeField, value) != true)) {
                    this.ServedByCodeField = value;
                    this.RaisePropertyChanged("ServedByCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServedByText {
            get {
                return this.ServedByTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ServedByTextField, value) != true)) {
                    this.ServedByTextField = value;
                    this.RaisePropertyChanged("ServedByText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeverityText {
            get {
                return this.SeverityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SeverityTextField, value) != true)) {
                    this.SeverityTextField = value;
                    this.RaisePropertyChanged("SeverityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SourceDivisionofCriminalInformationNumberFlag {
            get {
                return this.SourceDivisionofCriminalInformationNumberFlagField;
            }
            set {
                if ((this.SourceDivisionofCriminalInformationNumberFlagField.Equals(value) != true)) {
                    this.SourceDivisionofCriminalInformationNumberFlagField = value;
                    this.RaisePropertyChanged("SourceDivisionofCriminalInformationNumberFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SourceDownloadFlag {
            get {
                return this.SourceDownloadFlagField;
            }
            set {
                if ((this.SourceDownloadFlagField.Equals(value) != true)) {
                    this.SourceDownloadFlagField = value;
                    this.RaisePropertyChanged("SourceDownloadFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SourceOtherFlag {
            get {
                return this.SourceOtherFlagField;
            }
            set {
                if ((this.SourceOtherFlagField.Equals(value) != true)) {
                    this.SourceOtherFlagField = value;
                    this.RaisePropertyChanged("SourceOtherFlag");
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
        public string SpeedEquipmentSerialNumber {
            get {
                return this.SpeedEquipmentSerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedEquipmentSerialNumberField, value) != true)) {
                    this.SpeedEquipmentSerialNumberField = value;
                    this.RaisePropertyChanged("SpeedEquipmentSerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedExcessAmount {
            get {
                return this.SpeedExcessAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedExcessAmountField, value) != true)) {
                    this.SpeedExcessAmountField = value;
                    this.RaisePropertyChanged("SpeedExcessAmount");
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
        public string SpeedTimingDevice {
            get {
                return this.SpeedTimingDeviceField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedTimingDeviceField, value) != true)) {
                    this.SpeedTimingDeviceField = value;
                    this.RaisePropertyChanged("SpeedTimingDevice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedTimingDeviceOperator {
            get {
                return this.SpeedTimingDeviceOperatorField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedTimingDeviceOperatorField, value) != true)) {
                    this.SpeedTimingDeviceOperatorField = value;
                    this.RaisePropertyChanged("SpeedTimingDeviceOperator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedTimingDeviceOperatorBadge {
            get {
                return this.SpeedTimingDeviceOperatorBadgeField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedTimingDeviceOperatorBadgeField, value) != true)) {
                    this.SpeedTimingDeviceOperatorBadgeField = value;
                    this.RaisePropertyChanged("SpeedTimingDeviceOperatorBadge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedTimingDeviceOperatorIdentification {
            get {
                return this.SpeedTimingDeviceOperatorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedTimingDeviceOperatorIdentificationField, value) != true)) {
                    this.SpeedTimingDeviceOperatorIdentificationField = value;
                    this.RaisePropertyChanged("SpeedTimingDeviceOperatorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SpeedingFlag {
            get {
                return this.SpeedingFlagField;
            }
            set {
                if ((this.SpeedingFlagField.Equals(value) != true)) {
                    this.SpeedingFlagField = value;
                    this.RaisePropertyChanged("SpeedingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Squad {
            get {
                return this.SquadField;
            }
            set {
                if ((object.ReferenceEquals(this.SquadField, value) != true)) {
                    this.SquadField = value;
                    this.RaisePropertyChanged("Squad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StateComplainantFlag {
            get {
                return this.StateComplainantFlagField;
            }
            set {
                if ((this.StateComplainantFlagField.Equals(value) != true)) {
                    this.StateComplainantFlagField = value;
                    this.RaisePropertyChanged("StateComplainantFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateHighwayPatrol {
            get {
                return this.StateHighwayPatrolField;
            }
            set {
                if ((object.ReferenceEquals(this.StateHighwayPatrolField, value) != true)) {
                    this.StateHighwayPatrolField = value;
                    this.RaisePropertyChanged("StateHighwayPatrol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StateLawFlag {
            get {
                return this.StateLawFlagField;
            }
            set {
                if ((this.StateLawFlagField.Equals(value) != true)) {
                    this.StateLawFlagField = value;
                    this.RaisePropertyChanged("StateLawFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StationAddress {
            get {
                return this.StationAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.StationAddressField, value) != true)) {
                    this.StationAddressField = value;
                    this.RaisePropertyChanged("StationAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StationEquipmentTested {
            get {
                return this.StationEquipmentTestedField;
            }
            set {
                if ((object.ReferenceEquals(this.StationEquipmentTestedField, value) != true)) {
                    this.StationEquipmentTestedField = value;
                    this.RaisePropertyChanged("StationEquipmentTested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StationaryFlag {
            get {
                return this.StationaryFlagField;
            }
            set {
                if ((this.StationaryFlagField.Equals(value) != true)) {
                    this.StationaryFlagField = value;
                    this.RaisePropertyChanged("StationaryFlag");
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
        public string StatuteText1 {
            get {
                return this.StatuteText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText1Field, value) != true)) {
                    this.StatuteText1Field = value;
                    this.RaisePropertyChanged("StatuteText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StolenPropertyPresentFlag {
            get {
                return this.StolenPropertyPresentFlagField;
            }
            set {
                if ((this.StolenPropertyPresentFlagField.Equals(value) != true)) {
                    this.StolenPropertyPresentFlagField = value;
                    this.RaisePropertyChanged("StolenPropertyPresentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationSubject Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubmissionStatus {
            get {
                return this.SubmissionStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.SubmissionStatusField, value) != true)) {
                    this.SubmissionStatusField = value;
                    this.RaisePropertyChanged("SubmissionStatus");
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
        public string TeletypeNumber {
            get {
                return this.TeletypeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TeletypeNumberField, value) != true)) {
                    this.TeletypeNumberField = value;
                    this.RaisePropertyChanged("TeletypeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Terrain {
            get {
                return this.TerrainField;
            }
            set {
                if ((object.ReferenceEquals(this.TerrainField, value) != true)) {
                    this.TerrainField = value;
                    this.RaisePropertyChanged("Terrain");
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
        public System.Nullable<bool> TestedFlag {
            get {
                return this.TestedFlagField;
            }
            set {
                if ((this.TestedFlagField.Equals(value) != true)) {
                    this.TestedFlagField = value;
                    this.RaisePropertyChanged("TestedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeOfOffense {
            get {
                return this.TimeOfOffenseField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeOfOffenseField, value) != true)) {
                    this.TimeOfOffenseField = value;
                    this.RaisePropertyChanged("TimeOfOffense");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> TotalFee {
            get {
                return this.TotalFeeField;
            }
            set {
                if ((this.TotalFeeField.Equals(value) != true)) {
                    this.TotalFeeField = value;
                    this.RaisePropertyChanged("TotalFee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficAccidentInjuryQualifier {
            get {
                return this.TrafficAccidentInjuryQualifierField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficAccidentInjuryQualifierField, value) != true)) {
                    this.TrafficAccidentInjuryQualifierField = value;
                    this.RaisePropertyChanged("TrafficAccidentInjuryQualifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrafficSignSignalFlag {
            get {
                return this.TrafficSignSignalFlagField;
            }
            set {
                if ((this.TrafficSignSignalFlagField.Equals(value) != true)) {
                    this.TrafficSignSignalFlagField = value;
                    this.RaisePropertyChanged("TrafficSignSignalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficText {
            get {
                return this.TrafficTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficTextField, value) != true)) {
                    this.TrafficTextField = value;
                    this.RaisePropertyChanged("TrafficText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrialBy {
            get {
                return this.TrialByField;
            }
            set {
                if ((object.ReferenceEquals(this.TrialByField, value) != true)) {
                    this.TrialByField = value;
                    this.RaisePropertyChanged("TrialBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationTrialLocation TrialLocation {
            get {
                return this.TrialLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.TrialLocationField, value) != true)) {
                    this.TrialLocationField = value;
                    this.RaisePropertyChanged("TrialLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrialOfficerIdentification {
            get {
                return this.TrialOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.TrialOfficerIdentificationField, value) != true)) {
                    this.TrialOfficerIdentificationField = value;
                    this.RaisePropertyChanged("TrialOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrialOfficerName {
            get {
                return this.TrialOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TrialOfficerNameField, value) != true)) {
                    this.TrialOfficerNameField = value;
                    this.RaisePropertyChanged("TrialOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrialVerdict {
            get {
                return this.TrialVerdictField;
            }
            set {
                if ((object.ReferenceEquals(this.TrialVerdictField, value) != true)) {
                    this.TrialVerdictField = value;
                    this.RaisePropertyChanged("TrialVerdict");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Troop {
            get {
                return this.TroopField;
            }
            set {
                if ((object.ReferenceEquals(this.TroopField, value) != true)) {
                    this.TroopField = value;
                    this.RaisePropertyChanged("Troop");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniversityOfWisconsinCode {
            get {
                return this.UniversityOfWisconsinCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.UniversityOfWisconsinCodeField, value) != true)) {
                    this.UniversityOfWisconsinCodeField = value;
                    this.RaisePropertyChanged("UniversityOfWisconsinCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UniversityOfWisconsinFlag {
            get {
                return this.UniversityOfWisconsinFlagField;
            }
            set {
                if ((this.UniversityOfWisconsinFlagField.Equals(value) != true)) {
                    this.UniversityOfWisconsinFlagField = value;
                    this.RaisePropertyChanged("UniversityOfWisconsinFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnsafeRainFlag {
            get {
                return this.UnsafeRainFlagField;
            }
            set {
                if ((this.UnsafeRainFlagField.Equals(value) != true)) {
                    this.UnsafeRainFlagField = value;
                    this.RaisePropertyChanged("UnsafeRainFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnsafeSlipperyFlag {
            get {
                return this.UnsafeSlipperyFlagField;
            }
            set {
                if ((this.UnsafeSlipperyFlagField.Equals(value) != true)) {
                    this.UnsafeSlipperyFlagField = value;
                    this.RaisePropertyChanged("UnsafeSlipperyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnsafeSnowFlag {
            get {
                return this.UnsafeSnowFlagField;
            }
            set {
                if ((this.UnsafeSnowFlagField.Equals(value) != true)) {
                    this.UnsafeSnowFlagField = value;
                    this.RaisePropertyChanged("UnsafeSnowFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnsafeVisiblityFlag {
            get {
                return this.UnsafeVisiblityFlagField;
            }
            set {
                if ((this.UnsafeVisiblityFlagField.Equals(value) != true)) {
                    this.UnsafeVisiblityFlagField = value;
                    this.RaisePropertyChanged("UnsafeVisiblityFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserDefined1 {
            get {
                return this.UserDefined1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UserDefined1Field, value) != true)) {
                    this.UserDefined1Field = value;
                    this.RaisePropertyChanged("UserDefined1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserDefined2 {
            get {
                return this.UserDefined2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UserDefined2Field, value) != true)) {
                    this.UserDefined2Field = value;
                    this.RaisePropertyChanged("UserDefined2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleSearchTypeCode {
            get {
                return this.VehicleSearchTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleSearchTypeCodeField, value) != true)) {
                    this.VehicleSearchTypeCodeField = value;
                    this.RaisePropertyChanged("VehicleSearchTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleSearchTypeText {
            get {
                return this.VehicleSearchTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleSearchTypeTextField, value) != true)) {
                    this.VehicleSearchTypeTextField = value;
                    this.RaisePropertyChanged("VehicleSearchTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VehicleSeizedFlag {
            get {
                return this.VehicleSeizedFlagField;
            }
            set {
                if ((this.VehicleSeizedFlagField.Equals(value) != true)) {
                    this.VehicleSeizedFlagField = value;
                    this.RaisePropertyChanged("VehicleSeizedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolationOfBasicRule {
            get {
                return this.ViolationOfBasicRuleField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationOfBasicRuleField, value) != true)) {
                    this.ViolationOfBasicRuleField = value;
                    this.RaisePropertyChanged("ViolationOfBasicRule");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolationSectionNo {
            get {
                return this.ViolationSectionNoField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationSectionNoField, value) != true)) {
                    this.ViolationSectionNoField = value;
                    this.RaisePropertyChanged("ViolationSectionNo");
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
        public string VisibilityText {
            get {
                return this.VisibilityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VisibilityTextField, value) != true)) {
                    this.VisibilityTextField = value;
                    this.RaisePropertyChanged("VisibilityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarningCode {
            get {
                return this.WarningCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WarningCodeField, value) != true)) {
                    this.WarningCodeField = value;
                    this.RaisePropertyChanged("WarningCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeaponPresentFlag {
            get {
                return this.WeaponPresentFlagField;
            }
            set {
                if ((this.WeaponPresentFlagField.Equals(value) != true)) {
                    this.WeaponPresentFlagField = value;
                    this.RaisePropertyChanged("WeaponPresentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeatherCode {
            get {
                return this.WeatherCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WeatherCodeField, value) != true)) {
                    this.WeatherCodeField = value;
                    this.RaisePropertyChanged("WeatherCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeatherText {
            get {
                return this.WeatherTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WeatherTextField, value) != true)) {
                    this.WeatherTextField = value;
                    this.RaisePropertyChanged("WeatherText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WithinCity {
            get {
                return this.WithinCityField;
            }
            set {
                if ((object.ReferenceEquals(this.WithinCityField, value) != true)) {
                    this.WithinCityField = value;
                    this.RaisePropertyChanged("WithinCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Witness {
            get {
                return this.WitnessField;
            }
            set {
                if ((object.ReferenceEquals(this.WitnessField, value) != true)) {
                    this.WitnessField = value;
                    this.RaisePropertyChanged("Witness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WitnessCount {
            get {
                return this.WitnessCountField;
            }
            set {
                if ((this.WitnessCountField.Equals(value) != true)) {
                    this.WitnessCountField = value;
                    this.RaisePropertyChanged("WitnessCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YearText {
            get {
                return this.YearTextField;
            }
            set {
                if ((object.ReferenceEquals(this.YearTextField, value) != true)) {
                    this.YearTextField = value;
                    this.RaisePropertyChanged("YearText");
                }
            }
        }
    }
}
