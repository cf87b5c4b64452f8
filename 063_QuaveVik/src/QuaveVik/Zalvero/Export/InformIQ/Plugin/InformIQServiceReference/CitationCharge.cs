namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitationCharge", Namespace="http://contracts.example/IQ/2012/8")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CitationCharge : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveWorkZoneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActualConvictedChargeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationChargeAddress AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AggressiveDrivingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AircraftObservationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholTestRefusedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AmountSuspendedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AppealBondAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppealBondForField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AppealNotedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppealToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AppealWithdrawnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AppearanceRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BailAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BloodAlcoholContentSettingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BloodAlcoholLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BondAppealedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondCardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> BondCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BondForfeitureFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BondHearingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondIssuedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTicketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BondTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BookingRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildingDesignationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CalibrationTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CashDepositField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ChargeCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChargeDismissedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeStatusText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChildRestraintFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationChargeLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CitationLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation10FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation11FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation12FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation13FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation14FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CitationViolation15DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation15FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation16FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationViolation16TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CitationViolation17DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation17FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationViolation17TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationViolation4AgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation7FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation8FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CitationViolation9FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitationViolation9MonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CityRemedialFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CivilRemedialDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ClockedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Code67PaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CommercialVehicleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ComplaintFiledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConfinedAtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ContinuationIssuedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContinuationReason2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContinuationReason2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContinuationReasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContinuationReasonTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Continued9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConvictedFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CorrectibleViolationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CounselRepresentedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CounselWaivedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtActionDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtActionDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationChargeCourtAddress CourtAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CourtAdjudicatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CourtAppearanceRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CourtCostsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtDocketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtIdentificationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationChargeCourtInformation CourtInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtRoomCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtRoomTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CourtTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CriminalNegligenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DUIBloodAlcoholContentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DUIOffenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCourtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDPS912PrintedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDriversLicenseRetestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLaserCalibrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLicenseIssueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOffenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePleaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRadarCalibrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateRestrictionEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRestrictionStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSentenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStatuteEnactmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTransmitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateWarrantIssuedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateWarrantServedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DaysInTrafficSchoolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DaysProbationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysServedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DaysSuspendedSentenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefendantPleadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DeferredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DegreeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DepartmentCodeText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DisobeyedSemaphoreFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisobeyedSignalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DisobeyedStopSignFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CitationChargeDisposition DispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCourtCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCourtTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DocketChargeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriverChargedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverLicenseTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseForwardedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseNoSuspensionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseRetestFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DriversLicenseSuspended2DaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseSuspended2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DriversLicenseSuspended2YearsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DriversLicenseSuspendedDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseSuspendedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseSuspendedLengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversLicenseTakenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DriversSchoolFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ElectronicBondPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElectronicBondPaymentAuthorizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ElectronicSpeedPostingEquipmentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FailToYieldFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FailedToAppearFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FelonyorMisdemeanorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FileOnInformationReceivedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinalDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinalDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Finding2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Finding2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FindingCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FindingTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> FineAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerprintDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerprintDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FollowCloseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FullBondAmountFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousMaterialsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HierarchyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HighwaySafetyCorridorFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IgnitionInterlockDeviceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ImposeSentenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImproperLaneUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImproperParkingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ImproperPassingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImproperPassingTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ImproperTurnFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImproperTurnTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IntentionalFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsStatuteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JailFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailSentenceDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailSentenceYearsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JudgeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JuryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JuryWaivedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> KnowingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LabsServicesRequestedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaserIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LawTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LawTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LicenseNoRecommendationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LocalOrdinanceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> MaximumFineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MaximumJailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureByOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasuredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasuredByTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MeasurementDeviceStationaryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeterNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MilesPerHourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> MinimumFineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MinimumJailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MinimumMaximumSuspensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Misdemeanor16FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Misdemeanor17FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Misdemeanor1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MisdemeanorInfractionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MisdemeanorInfractionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MonthsInJailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MonthsInTrafficSchoolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MonthsProbationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoBillFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoCulpableFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoRecordFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoSeatBeltUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NolleProsequiFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NolleProssedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseSubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OnProbationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnProbationForField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OrdinanceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrdinanceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherMeasureFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherMethodFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherOffenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherSignalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherViolationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherViolationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PacingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PedestrianChargedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Perform912FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlaintiffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PleaCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PleaTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PretrialFineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PromiseToComplyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RadarFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadarIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RecklessFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RecommendSuspendedDriversLicenseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReducedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ref49CFRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RegistrationViolationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestitutionByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RestitutionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> RestitutionOfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestitutionPayToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ResultInFatalityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RevokedSuspendedCancelledDriversLicenseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SchoolZoneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SentenceCivilPenaltyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SentenceFineFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SentenceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedObservationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedObservationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SpeedingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StateStatuteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteSectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteSubSectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TPOrdinanceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TPOrdinanceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TVBFLStatuteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TenCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TenPercentBondFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrafficControlFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TransmitToStateFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrialByJuryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrialByNonJuryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrialCivilPenaltyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrialTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrialTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TriedAndFoundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeSuspensionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeSuspensionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRClassText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UCRHierarchyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRSubClassText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnableStopFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitOfGovernmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitTimeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitTimeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VASCARVerifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VerdictField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VerdictOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationZoneTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WarrantIssuedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YearsSuspendedSentenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ZoneMarkersFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ActiveWorkZoneFlag {
            get {
                return this.ActiveWorkZoneFlagField;
            }
            set {
                if ((this.ActiveWorkZoneFlagField.Equals(value) != true)) {
                    this.ActiveWorkZoneFlagField = value;
                    this.RaisePropertyChanged("ActiveWorkZoneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActualConvictedChargeCode {
            get {
                return this.ActualConvictedChargeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActualConvictedChargeCodeField, value) != true)) {
                    this.ActualConvictedChargeCodeField = value;
                    this.RaisePropertyChanged("ActualConvictedChargeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationChargeAddress Address {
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
        public System.Nullable<bool> AggressiveDrivingFlag {
            get {
                return this.AggressiveDrivingFlagField;
            }
            set {
                if ((this.AggressiveDrivingFlagField.Equals(value) != true)) {
                    this.AggressiveDrivingFlagField = value;
                    this.RaisePropertyChanged("AggressiveDrivingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AircraftObservationFlag {
            get {
                return this.AircraftObservationFlagField;
            }
            set {
                if ((this.AircraftObservationFlagField.Equals(value) != true)) {
                    this.AircraftObservationFlagField = value;
                    this.RaisePropertyChanged("AircraftObservationFlag");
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
        public System.Nullable<decimal> AppealBondAmount {
            get {
                return this.AppealBondAmountField;
            }
            set {
                if ((this.AppealBondAmountField.Equals(value) != true)) {
                    this.AppealBondAmountField = value;
                    this.RaisePropertyChanged("AppealBondAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppealBondFor {
            get {
                return this.AppealBondForField;
            }
            set {
                if ((object.ReferenceEquals(this.AppealBondForField, value) != true)) {
                    this.AppealBondForField = value;
                    this.RaisePropertyChanged("AppealBondFor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AppealNoted {
            get {
                return this.AppealNotedField;
            }
            set {
                if ((this.AppealNotedField.Equals(value) != true)) {
                    this.AppealNotedField = value;
                    this.RaisePropertyChanged("AppealNoted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppealTo {
            get {
                return this.AppealToField;
            }
            set {
                if ((object.ReferenceEquals(this.AppealToField, value) != true)) {
                    this.AppealToField = value;
                    this.RaisePropertyChanged("AppealTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AppealWithdrawn {
            get {
                return this.AppealWithdrawnField;
            }
            set {
                if ((this.AppealWithdrawnField.Equals(value) != true)) {
                    this.AppealWithdrawnField = value;
                    this.RaisePropertyChanged("AppealWithdrawn");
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
        public System.Nullable<decimal> BailAmount {
            get {
                return this.BailAmountField;
            }
            set {
                if ((this.BailAmountField.Equals(value) != true)) {
                    this.BailAmountField = value;
                    this.RaisePropertyChanged("BailAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BloodAlcoholContentSetting {
            get {
                return this.BloodAlcoholContentSettingField;
            }
            set {
                if ((object.ReferenceEquals(this.BloodAlcoholContentSettingField, value) != true)) {
                    this.BloodAlcoholContentSettingField = value;
                    this.RaisePropertyChanged("BloodAlcoholContentSetting");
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
        public System.Nullable<bool> BondAppealedFlag {
            get {
                return this.BondAppealedFlagField;
            }
            set {
                if ((this.BondAppealedFlagField.Equals(value) != true)) {
                    this.BondAppealedFlagField = value;
                    this.RaisePropertyChanged("BondAppealedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondCardNumber {
            get {
                return this.BondCardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BondCardNumberField, value) != true)) {
                    this.BondCardNumberField = value;
                    this.RaisePropertyChanged("BondCardNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> BondCash {
            get {
                return this.BondCashField;
            }
            set {
                if ((this.BondCashField.Equals(value) != true)) {
                    this.BondCashField = value;
                    this.RaisePropertyChanged("BondCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BondForfeitureFlag {
            get {
                return this.BondForfeitureFlagField;
            }
            set {
                if ((this.BondForfeitureFlagField.Equals(value) != true)) {
                    this.BondForfeitureFlagField = value;
                    this.RaisePropertyChanged("BondForfeitureFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BondHearing {
            get {
                return this.BondHearingField;
            }
            set {
                if ((this.BondHearingField.Equals(value) != true)) {
                    this.BondHearingField = value;
                    this.RaisePropertyChanged("BondHearing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondIssuedBy {
            get {
                return this.BondIssuedByField;
            }
            set {
                if ((object.ReferenceEquals(this.BondIssuedByField, value) != true)) {
                    this.BondIssuedByField = value;
                    this.RaisePropertyChanged("BondIssuedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondTicketNumber {
            get {
                return this.BondTicketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BondTicketNumberField, value) != true)) {
                    this.BondTicketNumberField = value;
                    this.RaisePropertyChanged("BondTicketNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondTypeCode {
            get {
                return this.BondTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BondTypeCodeField, value) != true)) {
                    this.BondTypeCodeField = value;
                    this.RaisePropertyChanged("BondTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BondTypeText {
            get {
                return this.BondTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.BondTypeTextField, value) != true)) {
                    this.BondTypeTextField = value;
                    this.RaisePropertyChanged("BondTypeText");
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
        public string BuildingDesignation {
            get {
                return this.BuildingDesignationField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildingDesignationField, value) != true)) {
                    this.BuildingDesignationField = value;
                    this.RaisePropertyChanged("BuildingDesignation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CalibrationTime {
            get {
                return this.CalibrationTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.CalibrationTimeField, value) != true)) {
                    this.CalibrationTimeField = value;
                    this.RaisePropertyChanged("CalibrationTime");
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
        public System.Nullable<decimal> CashDeposit {
            get {
                return this.CashDepositField;
            }
            set {
                if ((this.CashDepositField.Equals(value) != true)) {
                    this.CashDepositField = value;
                    this.RaisePropertyChanged("CashDeposit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ChargeCount {
            get {
                return this.ChargeCountField;
            }
            set {
                if ((this.ChargeCountField.Equals(value) != true)) {
                    this.ChargeCountField = value;
                    this.RaisePropertyChanged("ChargeCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChargeDismissedFlag {
            get {
                return this.ChargeDismissedFlagField;
            }
            set {
                if ((this.ChargeDismissedFlagField.Equals(value) != true)) {
                    this.ChargeDismissedFlagField = value;
                    this.RaisePropertyChanged("ChargeDismissedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode1 {
            get {
                return this.ChargeStatusCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode1Field, value) != true)) {
                    this.ChargeStatusCode1Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode2 {
            get {
                return this.ChargeStatusCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode2Field, value) != true)) {
                    this.ChargeStatusCode2Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode3 {
            get {
                return this.ChargeStatusCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode3Field, value) != true)) {
                    this.ChargeStatusCode3Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode4 {
            get {
                return this.ChargeStatusCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode4Field, value) != true)) {
                    this.ChargeStatusCode4Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusCode5 {
            get {
                return this.ChargeStatusCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusCode5Field, value) != true)) {
                    this.ChargeStatusCode5Field = value;
                    this.RaisePropertyChanged("ChargeStatusCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText1 {
            get {
                return this.ChargeStatusText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText1Field, value) != true)) {
                    this.ChargeStatusText1Field = value;
                    this.RaisePropertyChanged("ChargeStatusText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText2 {
            get {
                return this.ChargeStatusText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText2Field, value) != true)) {
                    this.ChargeStatusText2Field = value;
                    this.RaisePropertyChanged("ChargeStatusText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText3 {
            get {
                return this.ChargeStatusText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText3Field, value) != true)) {
                    this.ChargeStatusText3Field = value;
                    this.RaisePropertyChanged("ChargeStatusText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText4 {
            get {
                return this.ChargeStatusText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText4Field, value) != true)) {
                    this.ChargeStatusText4Field = value;
                    this.RaisePropertyChanged("ChargeStatusText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeStatusText5 {
            get {
                return this.ChargeStatusText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeStatusText5Field, value) != true)) {
                    this.ChargeStatusText5Field = value;
                    this.RaisePropertyChanged("ChargeStatusText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTitle {
            get {
                return this.ChargeTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTitleField, value) != true)) {
                    this.ChargeTitleField = value;
                    this.RaisePropertyChanged("ChargeTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeCode1 {
            get {
                return this.ChargeTypeCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode1Field, value) != true)) {
                    this.ChargeTypeCode1Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeCode2 {
            get {
                return this.ChargeTypeCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode2Field, value) != true)) {
                    this.ChargeTypeCode2Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeCode3 {
            get {
                return this.ChargeTypeCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode3Field, value) != true)) {
                    this.ChargeTypeCode3Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeCode4 {
            get {
                return this.ChargeTypeCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode4Field, value) != true)) {
                    this.ChargeTypeCode4Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeCode5 {
            get {
                return this.ChargeTypeCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeCode5Field, value) != true)) {
                    this.ChargeTypeCode5Field = value;
                    this.RaisePropertyChanged("ChargeTypeCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText1 {
            get {
                return this.ChargeTypeText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText1Field, value) != true)) {
                    this.ChargeTypeText1Field = value;
                    this.RaisePropertyChanged("ChargeTypeText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText2 {
            get {
                return this.ChargeTypeText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText2Field, value) != true)) {
                    this.ChargeTypeText2Field = value;
                    this.RaisePropertyChanged("ChargeTypeText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText3 {
            get {
                return this.ChargeTypeText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText3Field, value) != true)) {
                    this.ChargeTypeText3Field = value;
                    this.RaisePropertyChanged("ChargeTypeText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText4 {
            get {
                return this.ChargeTypeText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText4Field, value) != true)) {
                    this.ChargeTypeText4Field = value;
                    this.RaisePropertyChanged("ChargeTypeText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTypeText5 {
            get {
                return this.ChargeTypeText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeText5Field, value) != true)) {
                    this.ChargeTypeText5Field = value;
                    this.RaisePropertyChanged("ChargeTypeText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChildRestraintFlag {
            get {
                return this.ChildRestraintFlagField;
            }
            set {
                if ((this.ChildRestraintFlagField.Equals(value) != true)) {
                    this.ChildRestraintFlagField = value;
                    this.RaisePropertyChanged("ChildRestraintFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CitationChargeLink {
            get {
                return this.CitationChargeLinkField;
            }
            set {
                if ((this.CitationChargeLinkField.Equals(value) != true)) {
                    this.CitationChargeLinkField = value;
                    this.RaisePropertyChanged("CitationChargeLink");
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
        public string CitationStatusCode {
            get {
                return this.CitationStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationStatusCodeField, value) != true)) {
                    this.CitationStatusCodeField = value;
                    this.RaisePropertyChanged("CitationStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationStatusText {
            get {
                return this.CitationStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationStatusTextField, value) != true)) {
                    this.CitationStatusTextField = value;
                    this.RaisePropertyChanged("CitationStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation10Flag {
            get {
                return this.CitationViolation10FlagField;
            }
            set {
                if ((this.CitationViolation10FlagField.Equals(value) != true)) {
                    this.CitationViolation10FlagField = value;
                    this.RaisePropertyChanged("CitationViolation10Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation11Flag {
            get {
                return this.CitationViolation11FlagField;
            }
            set {
                if ((this.CitationViolation11FlagField.Equals(value) != true)) {
                    this.CitationViolation11FlagField = value;
                    this.RaisePropertyChanged("CitationViolation11Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation12Flag {
            get {
                return this.CitationViolation12FlagField;
            }
            set {
                if ((this.CitationViolation12FlagField.Equals(value) != true)) {
                    this.CitationViolation12FlagField = value;
                    this.RaisePropertyChanged("CitationViolation12Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation13Flag {
            get {
                return this.CitationViolation13FlagField;
            }
            set {
                if ((this.CitationViolation13FlagField.Equals(value) != true)) {
                    this.CitationViolation13FlagField = value;
                    this.RaisePropertyChanged("CitationViolation13Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation14Flag {
            get {
                return this.CitationViolation14FlagField;
            }
            set {
                if ((this.CitationViolation14FlagField.Equals(value) != true)) {
                    this.CitationViolation14FlagField = value;
                    this.RaisePropertyChanged("CitationViolation14Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CitationViolation15Date {
            get {
                return this.CitationViolation15DateField;
            }
            set {
                if ((this.CitationViolation15DateField.Equals(value) != true)) {
                    this.CitationViolation15DateField = value;
                    this.RaisePropertyChanged("CitationViolation15Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation15Flag {
            get {
                return this.CitationViolation15FlagField;
            }
            set {
                if ((this.CitationViolation15FlagField.Equals(value) != true)) {
                    this.CitationViolation15FlagField = value;
                    this.RaisePropertyChanged("CitationViolation15Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation16Flag {
            get {
                return this.CitationViolation16FlagField;
            }
            set {
                if ((this.CitationViolation16FlagField.Equals(value) != true)) {
                    this.CitationViolation16FlagField = value;
                    this.RaisePropertyChanged("CitationViolation16Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationViolation16Text {
            get {
                return this.CitationViolation16TextField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationViolation16TextField, value) != true)) {
                    this.CitationViolation16TextField = value;
                    this.RaisePropertyChanged("CitationViolation16Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CitationViolation17Date {
            get {
                return this.CitationViolation17DateField;
            }
            set {
                if ((this.CitationViolation17DateField.Equals(value) != true)) {
                    this.CitationViolation17DateField = value;
                    this.RaisePropertyChanged("CitationViolation17Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation17Flag {
            get {
                return this.CitationViolation17FlagField;
            }
            set {
                if ((this.CitationViolation17FlagField.Equals(value) != true)) {
                    this.CitationViolation17FlagField = value;
                    this.RaisePropertyChanged("CitationViolation17Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationViolation17Text {
            get {
                return this.CitationViolation17TextField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationViolation17TextField, value) != true)) {
                    this.CitationViolation17TextField = value;
                    this.RaisePropertyChanged("CitationViolation17Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation1Flag {
            get {
                return this.CitationViolation1FlagField;
            }
            set {
                if ((this.CitationViolation1FlagField.Equals(value) != true)) {
                    this.CitationViolation1FlagField = value;
                    this.RaisePropertyChanged("CitationViolation1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation2Flag {
            get {
                return this.CitationViolation2FlagField;
            }
            set {
                if ((this.CitationViolation2FlagField.Equals(value) != true)) {
                    this.CitationViolation2FlagField = value;
                    this.RaisePropertyChanged("CitationViolation2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation3Flag {
            get {
                return this.CitationViolation3FlagField;
            }
            set {
                if ((this.CitationViolation3FlagField.Equals(value) != true)) {
                    this.CitationViolation3FlagField = value;
                    this.RaisePropertyChanged("CitationViolation3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationViolation4Age {
            get {
                return this.CitationViolation4AgeField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationViolation4AgeField, value) != true)) {
                    this.CitationViolation4AgeField = value;
                    this.RaisePropertyChanged("CitationViolation4Age");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation4Flag {
            get {
                return this.CitationViolation4FlagField;
            }
            set {
                if ((this.CitationViolation4FlagField.Equals(value) != true)) {
                    this.CitationViolation4FlagField = value;
                    this.RaisePropertyChanged("CitationViolation4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation5Flag {
            get {
                return this.CitationViolation5FlagField;
            }
            set {
                if ((this.CitationViolation5FlagField.Equals(value) != true)) {
                    this.CitationViolation5FlagField = value;
                    this.RaisePropertyChanged("CitationViolation5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation6Flag {
            get {
                return this.CitationViolation6FlagField;
            }
            set {
                if ((this.CitationViolation6FlagField.Equals(value) != true)) {
                    this.CitationViolation6FlagField = value;
                    this.RaisePropertyChanged("CitationViolation6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation7Flag {
            get {
                return this.CitationViolation7FlagField;
            }
            set {
                if ((this.CitationViolation7FlagField.Equals(value) != true)) {
                    this.CitationViolation7FlagField = value;
                    this.RaisePropertyChanged("CitationViolation7Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation8Flag {
            get {
                return this.CitationViolation8FlagField;
            }
            set {
                if ((this.CitationViolation8FlagField.Equals(value) != true)) {
                    this.CitationViolation8FlagField = value;
                    this.RaisePropertyChanged("CitationViolation8Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationViolation9Flag {
            get {
                return this.CitationViolation9FlagField;
            }
            set {
                if ((this.CitationViolation9FlagField.Equals(value) != true)) {
                    this.CitationViolation9FlagField = value;
                    this.RaisePropertyChanged("CitationViolation9Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationViolation9Month {
            get {
                return this.CitationViolation9MonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationViolation9MonthField, value) != true)) {
                    this.CitationViolation9MonthField = value;
                    this.RaisePropertyChanged("CitationViolation9Month");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CityRemedialFlag {
            get {
                return this.CityRemedialFlagField;
            }
            set {
                if ((this.CityRemedialFlagField.Equals(value) != true)) {
                    this.CityRemedialFlagField = value;
                    this.RaisePropertyChanged("CityRemedialFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CivilRemedialDue {
            get {
                return this.CivilRemedialDueField;
            }
            set {
                if ((this.CivilRemedialDueField.Equals(value) != true)) {
                    this.CivilRemedialDueField = value;
                    this.RaisePropertyChanged("CivilRemedialDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ClockedFlag {
            get {
                return this.ClockedFlagField;
            }
            set {
                if ((this.ClockedFlagField.Equals(value) != true)) {
                    this.ClockedFlagField = value;
                    this.RaisePropertyChanged("ClockedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code67Pa {
            get {
                return this.Code67PaField;
            }
            set {
                if ((object.ReferenceEquals(this.Code67PaField, value) != true)) {
                    this.Code67PaField = value;
                    this.RaisePropertyChanged("Code67Pa");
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
        public System.Nullable<System.DateTime> ComplaintFiled {
            get {
                return this.ComplaintFiledField;
            }
            set {
                if ((this.ComplaintFiledField.Equals(value) != true)) {
                    this.ComplaintFiledField = value;
                    this.RaisePropertyChanged("ComplaintFiled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfinedAt {
            get {
                return this.ConfinedAtField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfinedAtField, value) != true)) {
                    this.ConfinedAtField = value;
                    this.RaisePropertyChanged("ConfinedAt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ContinuationIssuedFlag {
            get {
                return this.ContinuationIssuedFlagField;
            }
            set {
                if ((this.ContinuationIssuedFlagField.Equals(value) != true)) {
                    this.ContinuationIssuedFlagField = value;
                    this.RaisePropertyChanged("ContinuationIssuedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContinuationReason2Code {
            get {
                return this.ContinuationReason2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ContinuationReason2CodeField, value) != true)) {
                    this.ContinuationReason2CodeField = value;
                    this.RaisePropertyChanged("ContinuationReason2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContinuationReason2Text {
            get {
                return this.ContinuationReason2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.ContinuationReason2TextField, value) != true)) {
                    this.ContinuationReason2TextField = value;
                    this.RaisePropertyChanged("ContinuationReason2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContinuationReasonCode {
            get {
                return this.ContinuationReasonCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ContinuationReasonCodeField, value) != true)) {
                    this.ContinuationReasonCodeField = value;
                    this.RaisePropertyChanged("ContinuationReasonCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContinuationReasonText {
            get {
                return this.ContinuationReasonTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ContinuationReasonTextField, value) != true)) {
                    this.ContinuationReasonTextField = value;
                    this.RaisePropertyChanged("ContinuationReasonText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued1 {
            get {
                return this.Continued1Field;
            }
            set {
                if ((this.Continued1Field.Equals(value) != true)) {
                    this.Continued1Field = value;
                    this.RaisePropertyChanged("Continued1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued10 {
            get {
                return this.Continued10Field;
            }
            set {
                if ((this.Continued10Field.Equals(value) != true)) {
                    this.Continued10Field = value;
                    this.RaisePropertyChanged("Continued10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued11 {
            get {
                return this.Continued11Field;
            }
            set {
                if ((this.Continued11Field.Equals(value) != true)) {
                    this.Continued11Field = value;
                    this.RaisePropertyChanged("Continued11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued12 {
            get {
                return this.Continued12Field;
            }
            set {
                if ((this.Continued12Field.Equals(value) != true)) {
                    this.Continued12Field = value;
                    this.RaisePropertyChanged("Continued12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued2 {
            get {
                return this.Continued2Field;
            }
            set {
                if ((this.Continued2Field.Equals(value) != true)) {
                    this.Continued2Field = value;
                    this.RaisePropertyChanged("Continued2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued3 {
            get {
                return this.Continued3Field;
            }
            set {
                if ((this.Continued3Field.Equals(value) != true)) {
                    this.Continued3Field = value;
                    this.RaisePropertyChanged("Continued3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued4 {
            get {
                return this.Continued4Field;
            }
            set {
                if ((this.Continued4Field.Equals(value) != true)) {
                    this.Continued4Field = value;
                    this.RaisePropertyChanged("Continued4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued5 {
            get {
                return this.Continued5Field;
            }
            set {
                if ((this.Continued5Field.Equals(value) != true)) {
                    this.Continued5Field = value;
                    this.RaisePropertyChanged("Continued5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued6 {
            get {
                return this.Continued6Field;
            }
            set {
                if ((this.Continued6Field.Equals(value) != true)) {
                    this.Continued6Field = value;
                    this.RaisePropertyChanged("Continued6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued7 {
            get {
                return this.Continued7Field;
            }
            set {
                if ((this.Continued7Field.Equals(value) != true)) {
                    this.Continued7Field = value;
                    this.RaisePropertyChanged("Continued7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued8 {
            get {
                return this.Continued8Field;
            }
            set {
                if ((this.Continued8Field.Equals(value) != true)) {
                    this.Continued8Field = value;
                    this.RaisePropertyChanged("Continued8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Continued9 {
            get {
                return this.Continued9Field;
            }
            set {
                if ((this.Continued9Field.Equals(value) != true)) {
                    this.Continued9Field = value;
                    this.RaisePropertyChanged("Continued9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConvictedFrom {
            get {
                return this.ConvictedFromField;
            }
            set {
                if ((object.ReferenceEquals(this.ConvictedFromField, value) != true)) {
                    this.ConvictedFromField = value;
                    this.RaisePropertyChanged("ConvictedFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CorrectibleViolation {
            get {
                return this.CorrectibleViolationField;
            }
            set {
                if ((object.ReferenceEquals(this.CorrectibleViolationField, value) != true)) {
                    this.CorrectibleViolationField = value;
                    this.RaisePropertyChanged("CorrectibleViolation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CounselRepresentedFlag {
            get {
                return this.CounselRepresentedFlagField;
            }
            set {
                if ((this.CounselRepresentedFlagField.Equals(value) != true)) {
                    this.CounselRepresentedFlagField = value;
                    this.RaisePropertyChanged("CounselRepresentedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CounselWaivedFlag {
            get {
                return this.CounselWaivedFlagField;
            }
            set {
                if ((this.CounselWaivedFlagField.Equals(value) != true)) {
                    this.CounselWaivedFlagField = value;
                    this.RaisePropertyChanged("CounselWaivedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtActionDispositionCode {
            get {
                return this.CourtActionDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtActionDispositionCodeField, value) != true)) {
                    this.CourtActionDispositionCodeField = value;
                    this.RaisePropertyChanged("CourtActionDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtActionDispositionText {
            get {
                return this.CourtActionDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtActionDispositionTextField, value) != true)) {
                    this.CourtActionDispositionTextField = value;
                    this.RaisePropertyChanged("CourtActionDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationChargeCourtAddress CourtAddress {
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
        public System.Nullable<bool> CourtAdjudicatedFlag {
            get {
                return this.CourtAdjudicatedFlagField;
            }
            set {
                if ((this.CourtAdjudicatedFlagField.Equals(value) != true)) {
                    this.CourtAdjudicatedFlagField = value;
                    this.RaisePropertyChanged("CourtAdjudicatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CourtAppearanceRequiredFlag {
            get {
                return this.CourtAppearanceRequiredFlagField;
            }
            set {
                if ((this.CourtAppearanceRequiredFlagField.Equals(value) != true)) {
                    this.CourtAppearanceRequiredFlagField = value;
                    this.RaisePropertyChanged("CourtAppearanceRequiredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtCode {
            get {
                return this.CourtCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtCodeField, value) != true)) {
                    this.CourtCodeField = value;
                    this.RaisePropertyChanged("CourtCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CourtCosts {
            get {
                return this.CourtCostsField;
            }
            set {
                if ((this.CourtCostsField.Equals(value) != true)) {
                    this.CourtCostsField = value;
                    this.RaisePropertyChanged("CourtCosts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtDocketNumber {
            get {
                return this.CourtDocketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtDocketNumberField, value) != true)) {
                    this.CourtDocketNumberField = value;
                    this.RaisePropertyChanged("CourtDocketNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtIdentificationText {
            get {
                return this.CourtIdentificationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtIdentificationTextField, value) != true)) {
                    this.CourtIdentificationTextField = value;
                    this.RaisePropertyChanged("CourtIdentificationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationChargeCourtInformation CourtInformation {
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
        public string CourtNumber {
            get {
                return this.CourtNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtNumberField, value) != true)) {
                    this.CourtNumberField = value;
                    this.RaisePropertyChanged("CourtNumber");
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
        public string CourtRoomText {
            get {
                return this.CourtRoomTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtRoomTextField, value) != true)) {
                    this.CourtRoomTextField = value;
                    this.RaisePropertyChanged("CourtRoomText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CourtTime {
            get {
                return this.CourtTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.CourtTimeField, value) != true)) {
                    this.CourtTimeField = value;
                    this.RaisePropertyChanged("CourtTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CriminalNegligenceFlag {
            get {
                return this.CriminalNegligenceFlagField;
            }
            set {
                if ((this.CriminalNegligenceFlagField.Equals(value) != true)) {
                    this.CriminalNegligenceFlagField = value;
                    this.RaisePropertyChanged("CriminalNegligenceFlag");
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
        public string DUIOffenseNumber {
            get {
                return this.DUIOffenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DUIOffenseNumberField, value) != true)) {
                    this.DUIOffenseNumberField = value;
                    this.RaisePropertyChanged("DUIOffenseNumber");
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
        public System.Nullable<System.DateTime> DateDPS912Printed {
            get {
                return this.DateDPS912PrintedField;
            }
            set {
                if ((this.DateDPS912PrintedField.Equals(value) != true)) {
                    this.DateDPS912PrintedField = value;
                    this.RaisePropertyChanged("DateDPS912Printed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDriversLicenseRetest {
            get {
                return this.DateDriversLicenseRetestField;
            }
            set {
                if ((this.DateDriversLicenseRetestField.Equals(value) != true)) {
                    this.DateDriversLicenseRetestField = value;
                    this.RaisePropertyChanged("DateDriversLicenseRetest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLaserCalibration {
            get {
                return this.DateLaserCalibrationField;
            }
            set {
                if ((this.DateLaserCalibrationField.Equals(value) != true)) {
                    this.DateLaserCalibrationField = value;
                    this.RaisePropertyChanged("DateLaserCalibration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLicenseIssue {
            get {
                return this.DateLicenseIssueField;
            }
            set {
                if ((this.DateLicenseIssueField.Equals(value) != true)) {
                    this.DateLicenseIssueField = value;
                    this.RaisePropertyChanged("DateLicenseIssue");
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
        public System.Nullable<System.DateTime> DatePaid {
            get {
                return this.DatePaidField;
            }
            set {
                if ((this.DatePaidField.Equals(value) != true)) {
                    this.DatePaidField = value;
                    this.RaisePropertyChanged("DatePaid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatePlea {
            get {
                return this.DatePleaField;
            }
            set {
                if ((this.DatePleaField.Equals(value) != true)) {
                    this.DatePleaField = value;
                    this.RaisePropertyChanged("DatePlea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateRadarCalibration {
            get {
                return this.DateRadarCalibrationField;
            }
            set {
                if ((this.DateRadarCalibrationField.Equals(value) != true)) {
                    this.DateRadarCalibrationField = value;
                    this.RaisePropertyChanged("DateRadarCalibration");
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
        public System.Nullable<System.DateTime> DateRestrictionStart {
            get {
                return this.DateRestrictionStartField;
            }
            set {
                if ((this.DateRestrictionStartField.Equals(value) != true)) {
                    this.DateRestrictionStartField = value;
                    this.RaisePropertyChanged("DateRestrictionStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSentence {
            get {
                return this.DateSentenceField;
            }
            set {
                if ((this.DateSentenceField.Equals(value) != true)) {
                    this.DateSentenceField = value;
                    this.RaisePropertyChanged("DateSentence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateStatuteEnactment {
            get {
                return this.DateStatuteEnactmentField;
            }
            set {
                if ((this.DateStatuteEnactmentField.Equals(value) != true)) {
                    this.DateStatuteEnactmentField = value;
                    this.RaisePropertyChanged("DateStatuteEnactment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTransmit {
            get {
                return this.DateTransmitField;
            }
            set {
                if ((this.DateTransmitField.Equals(value) != true)) {
                    this.DateTransmitField = value;
                    this.RaisePropertyChanged("DateTransmit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateWarrantIssued {
            get {
                return this.DateWarrantIssuedField;
            }
            set {
                if ((this.DateWarrantIssuedField.Equals(value) != true)) {
                    this.DateWarrantIssuedField = value;
                    this.RaisePropertyChanged("DateWarrantIssued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateWarrantServed {
            get {
                return this.DateWarrantServedField;
            }
            set {
                if ((this.DateWarrantServedField.Equals(value) != true)) {
                    this.DateWarrantServedField = value;
                    this.RaisePropertyChanged("DateWarrantServed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DaysInTrafficSchool {
            get {
                return this.DaysInTrafficSchoolField;
            }
            set {
                if ((this.DaysInTrafficSchoolField.Equals(value) != true)) {
                    this.DaysInTrafficSchoolField = value;
                    this.RaisePropertyChanged("DaysInTrafficSchool");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DaysProbation {
            get {
                return this.DaysProbationField;
            }
            set {
                if ((this.DaysProbationField.Equals(value) != true)) {
                    this.DaysProbationField = value;
                    this.RaisePropertyChanged("DaysProbation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DaysServed {
            get {
                return this.DaysServedField;
            }
            set {
                if ((object.ReferenceEquals(this.DaysServedField, value) != true)) {
                    this.DaysServedField = value;
                    this.RaisePropertyChanged("DaysServed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DaysSuspendedSentence {
            get {
                return this.DaysSuspendedSentenceField;
            }
            set {
                if ((this.DaysSuspendedSentenceField.Equals(value) != true)) {
                    this.DaysSuspendedSentenceField = value;
                    this.RaisePropertyChanged("DaysSuspendedSentence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefendantPleads {
            get {
                return this.DefendantPleadsField;
            }
            set {
                if ((object.ReferenceEquals(this.DefendantPleadsField, value) != true)) {
                    this.DefendantPleadsField = value;
                    this.RaisePropertyChanged("DefendantPleads");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Deferred {
            get {
                return this.DeferredField;
            }
            set {
                if ((this.DeferredField.Equals(value) != true)) {
                    this.DeferredField = value;
                    this.RaisePropertyChanged("Deferred");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Degree {
            get {
                return this.DegreeField;
            }
            set {
                if ((object.ReferenceEquals(this.DegreeField, value) != true)) {
                    this.DegreeField = value;
                    this.RaisePropertyChanged("Degree");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode1 {
            get {
                return this.DepartmentCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode1Field, value) != true)) {
                    this.DepartmentCode1Field = value;
                    this.RaisePropertyChanged("DepartmentCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode2 {
            get {
                return this.DepartmentCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode2Field, value) != true)) {
                    this.DepartmentCode2Field = value;
                    this.RaisePropertyChanged("DepartmentCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode3 {
            get {
                return this.DepartmentCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode3Field, value) != true)) {
                    this.DepartmentCode3Field = value;
                    this.RaisePropertyChanged("DepartmentCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode4 {
            get {
                return this.DepartmentCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode4Field, value) != true)) {
                    this.DepartmentCode4Field = value;
                    this.RaisePropertyChanged("DepartmentCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCode5 {
            get {
                return this.DepartmentCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCode5Field, value) != true)) {
                    this.DepartmentCode5Field = value;
                    this.RaisePropertyChanged("DepartmentCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText1 {
            get {
                return this.DepartmentCodeText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText1Field, value) != true)) {
                    this.DepartmentCodeText1Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText2 {
            get {
                return this.DepartmentCodeText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText2Field, value) != true)) {
                    this.DepartmentCodeText2Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText3 {
            get {
                return this.DepartmentCodeText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText3Field, value) != true)) {
                    this.DepartmentCodeText3Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText4 {
            get {
                return this.DepartmentCodeText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText4Field, value) != true)) {
                    this.DepartmentCodeText4Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentCodeText5 {
            get {
                return this.DepartmentCodeText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.DepartmentCodeText5Field, value) != true)) {
                    this.DepartmentCodeText5Field = value;
                    this.RaisePropertyChanged("DepartmentCodeText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DisobeyedSemaphoreFlag {
            get {
                return this.DisobeyedSemaphoreFlagField;
            }
            set {
                if ((this.DisobeyedSemaphoreFlagField.Equals(value) != true)) {
                    this.DisobeyedSemaphoreFlagField = value;
                    this.RaisePropertyChanged("DisobeyedSemaphoreFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisobeyedSignal {
            get {
                return this.DisobeyedSignalField;
            }
            set {
                if ((object.ReferenceEquals(this.DisobeyedSignalField, value) != true)) {
                    this.DisobeyedSignalField = value;
                    this.RaisePropertyChanged("DisobeyedSignal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DisobeyedStopSignFlag {
            get {
                return this.DisobeyedStopSignFlagField;
            }
            set {
                if ((this.DisobeyedStopSignFlagField.Equals(value) != true)) {
                    this.DisobeyedStopSignFlagField = value;
                    this.RaisePropertyChanged("DisobeyedStopSignFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CitationChargeDisposition Disposition {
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
        public string DispositionCourtCode {
            get {
                return this.DispositionCourtCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCourtCodeField, value) != true)) {
                    this.DispositionCourtCodeField = value;
                    this.RaisePropertyChanged("DispositionCourtCode");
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
        public System.Nullable<bool> DocketChargeFlag {
            get {
                return this.DocketChargeFlagField;
            }
            set {
                if ((this.DocketChargeFlagField.Equals(value) != true)) {
                    this.DocketChargeFlagField = value;
                    this.RaisePropertyChanged("DocketChargeFlag");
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
        public System.Nullable<bool> DriverChargedFlag {
            get {
                return this.DriverChargedFlagField;
            }
            set {
                if ((this.DriverChargedFlagField.Equals(value) != true)) {
                    this.DriverChargedFlagField = value;
                    this.RaisePropertyChanged("DriverChargedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverLicenseType {
            get {
                return this.DriverLicenseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverLicenseTypeField, value) != true)) {
                    this.DriverLicenseTypeField = value;
                    this.RaisePropertyChanged("DriverLicenseType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseForwardedFlag {
            get {
                return this.DriversLicenseForwardedFlagField;
            }
            set {
                if ((this.DriversLicenseForwardedFlagField.Equals(value) != true)) {
                    this.DriversLicenseForwardedFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseForwardedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseNoSuspensionFlag {
            get {
                return this.DriversLicenseNoSuspensionFlagField;
            }
            set {
                if ((this.DriversLicenseNoSuspensionFlagField.Equals(value) != true)) {
                    this.DriversLicenseNoSuspensionFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseNoSuspensionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseRetestFlag {
            get {
                return this.DriversLicenseRetestFlagField;
            }
            set {
                if ((this.DriversLicenseRetestFlagField.Equals(value) != true)) {
                    this.DriversLicenseRetestFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseRetestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseStatusCode {
            get {
                return this.DriversLicenseStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseStatusCodeField, value) != true)) {
                    this.DriversLicenseStatusCodeField = value;
                    this.RaisePropertyChanged("DriversLicenseStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseStatusText {
            get {
                return this.DriversLicenseStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseStatusTextField, value) != true)) {
                    this.DriversLicenseStatusTextField = value;
                    this.RaisePropertyChanged("DriversLicenseStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DriversLicenseSuspended2Days {
            get {
                return this.DriversLicenseSuspended2DaysField;
            }
            set {
                if ((this.DriversLicenseSuspended2DaysField.Equals(value) != true)) {
                    this.DriversLicenseSuspended2DaysField = value;
                    this.RaisePropertyChanged("DriversLicenseSuspended2Days");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseSuspended2Flag {
            get {
                return this.DriversLicenseSuspended2FlagField;
            }
            set {
                if ((this.DriversLicenseSuspended2FlagField.Equals(value) != true)) {
                    this.DriversLicenseSuspended2FlagField = value;
                    this.RaisePropertyChanged("DriversLicenseSuspended2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DriversLicenseSuspended2Years {
            get {
                return this.DriversLicenseSuspended2YearsField;
            }
            set {
                if ((this.DriversLicenseSuspended2YearsField.Equals(value) != true)) {
                    this.DriversLicenseSuspended2YearsField = value;
                    this.RaisePropertyChanged("DriversLicenseSuspended2Years");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DriversLicenseSuspendedDays {
            get {
                return this.DriversLicenseSuspendedDaysField;
            }
            set {
                if ((this.DriversLicenseSuspendedDaysField.Equals(value) != true)) {
                    this.DriversLicenseSuspendedDaysField = value;
                    this.RaisePropertyChanged("DriversLicenseSuspendedDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseSuspendedFlag {
            get {
                return this.DriversLicenseSuspendedFlagField;
            }
            set {
                if ((this.DriversLicenseSuspendedFlagField.Equals(value) != true)) {
                    this.DriversLicenseSuspendedFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseSuspendedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseSuspendedLength {
            get {
                return this.DriversLicenseSuspendedLengthField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseSuspendedLengthField, value) != true)) {
                    this.DriversLicenseSuspendedLengthField = value;
                    this.RaisePropertyChanged("DriversLicenseSuspendedLength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseTakenFlag {
            get {
                return this.DriversLicenseTakenFlagField;
            }
            set {
                if ((this.DriversLicenseTakenFlagField.Equals(value) != true)) {
                    this.DriversLicenseTakenFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseTakenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversSchoolFlag {
            get {
                return this.DriversSchoolFlagField;
            }
            set {
                if ((this.DriversSchoolFlagField.Equals(value) != true)) {
                    this.DriversSchoolFlagField = value;
                    this.RaisePropertyChanged("DriversSchoolFlag");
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
        public System.Nullable<decimal> ElectronicBondPayment {
            get {
                return this.ElectronicBondPaymentField;
            }
            set {
                if ((this.ElectronicBondPaymentField.Equals(value) != true)) {
                    this.ElectronicBondPaymentField = value;
                    this.RaisePropertyChanged("ElectronicBondPayment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElectronicBondPaymentAuthorization {
            get {
                return this.ElectronicBondPaymentAuthorizationField;
            }
            set {
                if ((object.ReferenceEquals(this.ElectronicBondPaymentAuthorizationField, value) != true)) {
                    this.ElectronicBondPaymentAuthorizationField = value;
                    this.RaisePropertyChanged("ElectronicBondPaymentAuthorization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ElectronicSpeedPostingEquipmentFlag {
            get {
                return this.ElectronicSpeedPostingEquipmentFlagField;
            }
            set {
                if ((this.ElectronicSpeedPostingEquipmentFlagField.Equals(value) != true)) {
                    this.ElectronicSpeedPostingEquipmentFlagField = value;
                    this.RaisePropertyChanged("ElectronicSpeedPostingEquipmentFlag");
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
        public System.Nullable<bool> FailToYieldFlag {
            get {
                return this.FailToYieldFlagField;
            }
            set {
                if ((this.FailToYieldFlagField.Equals(value) != true)) {
                    this.FailToYieldFlagField = value;
                    this.RaisePropertyChanged("FailToYieldFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FailedToAppearFlag {
            get {
                return this.FailedToAppearFlagField;
            }
            set {
                if ((this.FailedToAppearFlagField.Equals(value) != true)) {
                    this.FailedToAppearFlagField = value;
                    this.RaisePropertyChanged("FailedToAppearFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FelonyorMisdemeanorCode {
            get {
                return this.FelonyorMisdemeanorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FelonyorMisdemeanorCodeField, value) != true)) {
                    this.FelonyorMisdemeanorCodeField = value;
                    this.RaisePropertyChanged("FelonyorMisdemeanorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FileOnInformationReceivedFlag {
            get {
                return this.FileOnInformationReceivedFlagField;
            }
            set {
                if ((this.FileOnInformationReceivedFlagField.Equals(value) != true)) {
                    this.FileOnInformationReceivedFlagField = value;
                    this.RaisePropertyChanged("FileOnInformationReceivedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinalDispositionCode {
            get {
                return this.FinalDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FinalDispositionCodeField, value) != true)) {
                    this.FinalDispositionCodeField = value;
                    this.RaisePropertyChanged("FinalDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinalDispositionText {
            get {
                return this.FinalDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FinalDispositionTextField, value) != true)) {
                    this.FinalDispositionTextField = value;
                    this.RaisePropertyChanged("FinalDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Finding2Code {
            get {
                return this.Finding2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Finding2CodeField, value) != true)) {
                    this.Finding2CodeField = value;
                    this.RaisePropertyChanged("Finding2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Finding2Text {
            get {
                return this.Finding2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Finding2TextField, value) != true)) {
                    this.Finding2TextField = value;
                    this.RaisePropertyChanged("Finding2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FindingCode {
            get {
                return this.FindingCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FindingCodeField, value) != true)) {
                    this.FindingCodeField = value;
                    this.RaisePropertyChanged("FindingCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FindingText {
            get {
                return this.FindingTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FindingTextField, value) != true)) {
                    this.FindingTextField = value;
                    this.RaisePropertyChanged("FindingText");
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
        public string FingerprintDispositionCode {
            get {
                return this.FingerprintDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerprintDispositionCodeField, value) != true)) {
                    this.FingerprintDispositionCodeField = value;
                    this.RaisePropertyChanged("FingerprintDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerprintDispositionText {
            get {
                return this.FingerprintDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerprintDispositionTextField, value) != true)) {
                    this.FingerprintDispositionTextField = value;
                    this.RaisePropertyChanged("FingerprintDispositionText");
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
        public System.Nullable<bool> FollowCloseFlag {
            get {
                return this.FollowCloseFlagField;
            }
            set {
                if ((this.FollowCloseFlagField.Equals(value) != true)) {
                    this.FollowCloseFlagField = value;
                    this.RaisePropertyChanged("FollowCloseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FullBondAmountFlag {
            get {
                return this.FullBondAmountFlagField;
            }
            set {
                if ((this.FullBondAmountFlagField.Equals(value) != true)) {
                    this.FullBondAmountFlagField = value;
                    this.RaisePropertyChanged("FullBondAmountFlag");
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
        public System.Nullable<int> Hierarchy {
            get {
                return this.HierarchyField;
            }
            set {
                if ((this.HierarchyField.Equals(value) != true)) {
                    this.HierarchyField = value;
                    this.RaisePropertyChanged("Hierarchy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwaySafetyCorridorFlag {
            get {
                return this.HighwaySafetyCorridorFlagField;
            }
            set {
                if ((this.HighwaySafetyCorridorFlagField.Equals(value) != true)) {
                    this.HighwaySafetyCorridorFlagField = value;
                    this.RaisePropertyChanged("HighwaySafetyCorridorFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IgnitionInterlockDeviceFlag {
            get {
                return this.IgnitionInterlockDeviceFlagField;
            }
            set {
                if ((this.IgnitionInterlockDeviceFlagField.Equals(value) != true)) {
                    this.IgnitionInterlockDeviceFlagField = value;
                    this.RaisePropertyChanged("IgnitionInterlockDeviceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ImposeSentenceFlag {
            get {
                return this.ImposeSentenceFlagField;
            }
            set {
                if ((this.ImposeSentenceFlagField.Equals(value) != true)) {
                    this.ImposeSentenceFlagField = value;
                    this.RaisePropertyChanged("ImposeSentenceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImproperLaneUse {
            get {
                return this.ImproperLaneUseField;
            }
            set {
                if ((object.ReferenceEquals(this.ImproperLaneUseField, value) != true)) {
                    this.ImproperLaneUseField = value;
                    this.RaisePropertyChanged("ImproperLaneUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImproperParking {
            get {
                return this.ImproperParkingField;
            }
            set {
                if ((object.ReferenceEquals(this.ImproperParkingField, value) != true)) {
                    this.ImproperParkingField = value;
                    this.RaisePropertyChanged("ImproperParking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ImproperPassingFlag {
            get {
                return this.ImproperPassingFlagField;
            }
            set {
                if ((this.ImproperPassingFlagField.Equals(value) != true)) {
                    this.ImproperPassingFlagField = value;
                    this.RaisePropertyChanged("ImproperPassingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImproperPassingText {
            get {
                return this.ImproperPassingTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ImproperPassingTextField, value) != true)) {
                    this.ImproperPassingTextField = value;
                    this.RaisePropertyChanged("ImproperPassingText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ImproperTurnFlag {
            get {
                return this.ImproperTurnFlagField;
            }
            set {
                if ((this.ImproperTurnFlagField.Equals(value) != true)) {
                    this.ImproperTurnFlagField = value;
                    this.RaisePropertyChanged("ImproperTurnFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImproperTurnText {
            get {
                return this.ImproperTurnTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ImproperTurnTextField, value) != true)) {
                    this.ImproperTurnTextField = value;
                    this.RaisePropertyChanged("ImproperTurnText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IntentionalFlag {
            get {
                return this.IntentionalFlagField;
            }
            set {
                if ((this.IntentionalFlagField.Equals(value) != true)) {
                    this.IntentionalFlagField = value;
                    this.RaisePropertyChanged("IntentionalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsStatuteFlag {
            get {
                return this.IsStatuteFlagField;
            }
            set {
                if ((this.IsStatuteFlagField.Equals(value) != true)) {
                    this.IsStatuteFlagField = value;
                    this.RaisePropertyChanged("IsStatuteFlag");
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
        public System.Nullable<int> JailSentenceDays {
            get {
                return this.JailSentenceDaysField;
            }
            set {
                if ((this.JailSentenceDaysField.Equals(value) != true)) {
                    this.JailSentenceDaysField = value;
                    this.RaisePropertyChanged("JailSentenceDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailSentenceYears {
            get {
                return this.JailSentenceYearsField;
            }
            set {
                if ((this.JailSentenceYearsField.Equals(value) != true)) {
                    this.JailSentenceYearsField = value;
                    this.RaisePropertyChanged("JailSentenceYears");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JudgeName {
            get {
                return this.JudgeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.JudgeNameField, value) != true)) {
                    this.JudgeNameField = value;
                    this.RaisePropertyChanged("JudgeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JuryFlag {
            get {
                return this.JuryFlagField;
            }
            set {
                if ((this.JuryFlagField.Equals(value) != true)) {
                    this.JuryFlagField = value;
                    this.RaisePropertyChanged("JuryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JuryWaivedFlag {
            get {
                return this.JuryWaivedFlagField;
            }
            set {
                if ((this.JuryWaivedFlagField.Equals(value) != true)) {
                    this.JuryWaivedFlagField = value;
                    this.RaisePropertyChanged("JuryWaivedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> KnowingFlag {
            get {
                return this.KnowingFlagField;
            }
            set {
                if ((this.KnowingFlagField.Equals(value) != true)) {
                    this.KnowingFlagField = value;
                    this.RaisePropertyChanged("KnowingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LabsServicesRequestedFlag {
            get {
                return this.LabsServicesRequestedFlagField;
            }
            set {
                if ((this.LabsServicesRequestedFlagField.Equals(value) != true)) {
                    this.LabsServicesRequestedFlagField = value;
                    this.RaisePropertyChanged("LabsServicesRequestedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LaserIdentificationNumber {
            get {
                return this.LaserIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LaserIdentificationNumberField, value) != true)) {
                    this.LaserIdentificationNumberField = value;
                    this.RaisePropertyChanged("LaserIdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LawTypeCode {
            get {
                return this.LawTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LawTypeCodeField, value) != true)) {
                    this.LawTypeCodeField = value;
                    this.RaisePropertyChanged("LawTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LawTypeText {
            get {
                return this.LawTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LawTypeTextField, value) != true)) {
                    this.LawTypeTextField = value;
                    this.RaisePropertyChanged("LawTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LicenseNoRecommendationFlag {
            get {
                return this.LicenseNoRecommendationFlagField;
            }
            set {
                if ((this.LicenseNoRecommendationFlagField.Equals(value) != true)) {
                    this.LicenseNoRecommendationFlagField = value;
                    this.RaisePropertyChanged("LicenseNoRecommendationFlag");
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
        public System.Nullable<decimal> MaximumFine {
            get {
                return this.MaximumFineField;
            }
            set {
                if ((this.MaximumFineField.Equals(value) != true)) {
                    this.MaximumFineField = value;
                    this.RaisePropertyChanged("MaximumFine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaximumJail {
            get {
                return this.MaximumJailField;
            }
            set {
                if ((this.MaximumJailField.Equals(value) != true)) {
                    this.MaximumJailField = value;
                    this.RaisePropertyChanged("MaximumJail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasureByOther {
            get {
                return this.MeasureByOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasureByOtherField, value) != true)) {
                    this.MeasureByOtherField = value;
                    this.RaisePropertyChanged("MeasureByOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasuredBy {
            get {
                return this.MeasuredByField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasuredByField, value) != true)) {
                    this.MeasuredByField = value;
                    this.RaisePropertyChanged("MeasuredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasuredByText {
            get {
                return this.MeasuredByTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasuredByTextField, value) != true)) {
                    this.MeasuredByTextField = value;
                    this.RaisePropertyChanged("MeasuredByText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MeasurementDeviceStationaryFlag {
            get {
                return this.MeasurementDeviceStationaryFlagField;
            }
            set {
                if ((this.MeasurementDeviceStationaryFlagField.Equals(value) != true)) {
                    this.MeasurementDeviceStationaryFlagField = value;
                    this.RaisePropertyChanged("MeasurementDeviceStationaryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeterNumber {
            get {
                return this.MeterNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MeterNumberField, value) != true)) {
                    this.MeterNumberField = value;
                    this.RaisePropertyChanged("MeterNumber");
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
        public System.Nullable<decimal> MinimumFine {
            get {
                return this.MinimumFineField;
            }
            set {
                if ((this.MinimumFineField.Equals(value) != true)) {
                    this.MinimumFineField = value;
                    this.RaisePropertyChanged("MinimumFine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MinimumJail {
            get {
                return this.MinimumJailField;
            }
            set {
                if ((this.MinimumJailField.Equals(value) != true)) {
                    this.MinimumJailField = value;
                    this.RaisePropertyChanged("MinimumJail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MinimumMaximumSuspension {
            get {
                return this.MinimumMaximumSuspensionField;
            }
            set {
                if ((object.ReferenceEquals(this.MinimumMaximumSuspensionField, value) != true)) {
                    this.MinimumMaximumSuspensionField = value;
                    this.RaisePropertyChanged("MinimumMaximumSuspension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Misdemeanor16Flag {
            get {
                return this.Misdemeanor16FlagField;
            }
            set {
                if ((this.Misdemeanor16FlagField.Equals(value) != true)) {
                    this.Misdemeanor16FlagField = value;
                    this.RaisePropertyChanged("Misdemeanor16Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Misdemeanor17Flag {
            get {
                return this.Misdemeanor17FlagField;
            }
            set {
                if ((this.Misdemeanor17FlagField.Equals(value) != true)) {
                    this.Misdemeanor17FlagField = value;
                    this.RaisePropertyChanged("Misdemeanor17Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Misdemeanor1Flag {
            get {
                return this.Misdemeanor1FlagField;
            }
            set {
                if ((this.Misdemeanor1FlagField.Equals(value) != true)) {
                    this.Misdemeanor1FlagField = value;
                    this.RaisePropertyChanged("Misdemeanor1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MisdemeanorInfractionCode {
            get {
                return this.MisdemeanorInfractionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MisdemeanorInfractionCodeField, value) != true)) {
                    this.MisdemeanorInfractionCodeField = value;
                    this.RaisePropertyChanged("MisdemeanorInfractionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MisdemeanorInfractionText {
            get {
                return this.MisdemeanorInfractionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MisdemeanorInfractionTextField, value) != true)) {
                    this.MisdemeanorInfractionTextField = value;
                    this.RaisePropertyChanged("MisdemeanorInfractionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MonthsInJail {
            get {
                return this.MonthsInJailField;
            }
            set {
                if ((this.MonthsInJailField.Equals(value) != true)) {
                    this.MonthsInJailField = value;
                    this.RaisePropertyChanged("MonthsInJail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MonthsInTrafficSchool {
            get {
                return this.MonthsInTrafficSchoolField;
            }
            set {
                if ((this.MonthsInTrafficSchoolField.Equals(value) != true)) {
                    this.MonthsInTrafficSchoolField = value;
                    this.RaisePropertyChanged("MonthsInTrafficSchool");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MonthsProbation {
            get {
                return this.MonthsProbationField;
            }
            set {
                if ((this.MonthsProbationField.Equals(value) != true)) {
                    this.MonthsProbationField = value;
                    this.RaisePropertyChanged("MonthsProbation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoBillFlag {
            get {
                return this.NoBillFlagField;
            }
            set {
                if ((this.NoBillFlagField.Equals(value) != true)) {
                    this.NoBillFlagField = value;
                    this.RaisePropertyChanged("NoBillFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoCulpableFlag {
            get {
                return this.NoCulpableFlagField;
            }
            set {
                if ((this.NoCulpableFlagField.Equals(value) != true)) {
                    this.NoCulpableFlagField = value;
                    this.RaisePropertyChanged("NoCulpableFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoRecordFlag {
            get {
                return this.NoRecordFlagField;
            }
            set {
                if ((this.NoRecordFlagField.Equals(value) != true)) {
                    this.NoRecordFlagField = value;
                    this.RaisePropertyChanged("NoRecordFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoSeatBeltUseFlag {
            get {
                return this.NoSeatBeltUseFlagField;
            }
            set {
                if ((this.NoSeatBeltUseFlagField.Equals(value) != true)) {
                    this.NoSeatBeltUseFlagField = value;
                    this.RaisePropertyChanged("NoSeatBeltUseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NolleProsequiFlag {
            get {
                return this.NolleProsequiFlagField;
            }
            set {
                if ((this.NolleProsequiFlagField.Equals(value) != true)) {
                    this.NolleProsequiFlagField = value;
                    this.RaisePropertyChanged("NolleProsequiFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NolleProssedFlag {
            get {
                return this.NolleProssedFlagField;
            }
            set {
                if ((this.NolleProssedFlagField.Equals(value) != true)) {
                    this.NolleProssedFlagField = value;
                    this.RaisePropertyChanged("NolleProssedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseSubject {
            get {
                return this.OffenseSubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseSubjectField, value) != true)) {
                    this.OffenseSubjectField = value;
                    this.RaisePropertyChanged("OffenseSubject");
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
        public System.Nullable<bool> OnProbationFlag {
            get {
                return this.OnProbationFlagField;
            }
            set {
                if ((this.OnProbationFlagField.Equals(value) != true)) {
                    this.OnProbationFlagField = value;
                    this.RaisePropertyChanged("OnProbationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnProbationFor {
            get {
                return this.OnProbationForField;
            }
            set {
                if ((object.ReferenceEquals(this.OnProbationForField, value) != true)) {
                    this.OnProbationForField = value;
                    this.RaisePropertyChanged("OnProbationFor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OrdinanceFlag {
            get {
                return this.OrdinanceFlagField;
            }
            set {
                if ((this.OrdinanceFlagField.Equals(value) != true)) {
                    this.OrdinanceFlagField = value;
                    this.RaisePropertyChanged("OrdinanceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrdinanceNumber {
            get {
                return this.OrdinanceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OrdinanceNumberField, value) != true)) {
                    this.OrdinanceNumberField = value;
                    this.RaisePropertyChanged("OrdinanceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherCharge {
            get {
                return this.OtherChargeField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherChargeField, value) != true)) {
                    this.OtherChargeField = value;
                    this.RaisePropertyChanged("OtherCharge");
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
        public System.Nullable<bool> OtherMeasureFlag {
            get {
                return this.OtherMeasureFlagField;
            }
            set {
                if ((this.OtherMeasureFlagField.Equals(value) != true)) {
                    this.OtherMeasureFlagField = value;
                    this.RaisePropertyChanged("OtherMeasureFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherMethodFlag {
            get {
                return this.OtherMethodFlagField;
            }
            set {
                if ((this.OtherMethodFlagField.Equals(value) != true)) {
                    this.OtherMethodFlagField = value;
                    this.RaisePropertyChanged("OtherMethodFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherOffense {
            get {
                return this.OtherOffenseField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherOffenseField, value) != true)) {
                    this.OtherOffenseField = value;
                    this.RaisePropertyChanged("OtherOffense");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherSignal {
            get {
                return this.OtherSignalField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherSignalField, value) != true)) {
                    this.OtherSignalField = value;
                    this.RaisePropertyChanged("OtherSignal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherViolationCode {
            get {
                return this.OtherViolationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherViolationCodeField, value) != true)) {
                    this.OtherViolationCodeField = value;
                    this.RaisePropertyChanged("OtherViolationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherViolationText {
            get {
                return this.OtherViolationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherViolationTextField, value) != true)) {
                    this.OtherViolationTextField = value;
                    this.RaisePropertyChanged("OtherViolationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PacingFlag {
            get {
                return this.PacingFlagField;
            }
            set {
                if ((this.PacingFlagField.Equals(value) != true)) {
                    this.PacingFlagField = value;
                    this.RaisePropertyChanged("PacingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PageNumber {
            get {
                return this.PageNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PageNumberField, value) != true)) {
                    this.PageNumberField = value;
                    this.RaisePropertyChanged("PageNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PedestrianChargedFlag {
            get {
                return this.PedestrianChargedFlagField;
            }
            set {
                if ((this.PedestrianChargedFlagField.Equals(value) != true)) {
                    this.PedestrianChargedFlagField = value;
                    this.RaisePropertyChanged("PedestrianChargedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Perform912Flag {
            get {
                return this.Perform912FlagField;
            }
            set {
                if ((this.Perform912FlagField.Equals(value) != true)) {
                    this.Perform912FlagField = value;
                    this.RaisePropertyChanged("Perform912Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Plaintiff {
            get {
                return this.PlaintiffField;
            }
            set {
                if ((object.ReferenceEquals(this.PlaintiffField, value) != true)) {
                    this.PlaintiffField = value;
                    this.RaisePropertyChanged("Plaintiff");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PleaCode {
            get {
                return this.PleaCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PleaCodeField, value) != true)) {
                    this.PleaCodeField = value;
                    this.RaisePropertyChanged("PleaCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PleaText {
            get {
                return this.PleaTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PleaTextField, value) != true)) {
                    this.PleaTextField = value;
                    this.RaisePropertyChanged("PleaText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PretrialFine {
            get {
                return this.PretrialFineField;
            }
            set {
                if ((this.PretrialFineField.Equals(value) != true)) {
                    this.PretrialFineField = value;
                    this.RaisePropertyChanged("PretrialFine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PromiseToComplyFlag {
            get {
                return this.PromiseToComplyFlagField;
            }
            set {
                if ((this.PromiseToComplyFlagField.Equals(value) != true)) {
                    this.PromiseToComplyFlagField = value;
                    this.RaisePropertyChanged("PromiseToComplyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RMSCaseLink {
            get {
                return this.RMSCaseLinkField;
            }
            set {
                if ((this.RMSCaseLinkField.Equals(value) != true)) {
                    this.RMSCaseLinkField = value;
                    this.RaisePropertyChanged("RMSCaseLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RadarFlag {
            get {
                return this.RadarFlagField;
            }
            set {
                if ((this.RadarFlagField.Equals(value) != true)) {
                    this.RadarFlagField = value;
                    this.RaisePropertyChanged("RadarFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadarIdentificationNumber {
            get {
                return this.RadarIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RadarIdentificationNumberField, value) != true)) {
                    this.RadarIdentificationNumberField = value;
                    this.RaisePropertyChanged("RadarIdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptNumber {
            get {
                return this.ReceiptNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiptNumberField, value) != true)) {
                    this.ReceiptNumberField = value;
                    this.RaisePropertyChanged("ReceiptNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RecklessFlag {
            get {
                return this.RecklessFlagField;
            }
            set {
                if ((this.RecklessFlagField.Equals(value) != true)) {
                    this.RecklessFlagField = value;
                    this.RaisePropertyChanged("RecklessFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RecommendSuspendedDriversLicenseFlag {
            get {
                return this.RecommendSuspendedDriversLicenseFlagField;
            }
            set {
                if ((this.RecommendSuspendedDriversLicenseFlagField.Equals(value) != true)) {
                    this.RecommendSuspendedDriversLicenseFlagField = value;
                    this.RaisePropertyChanged("RecommendSuspendedDriversLicenseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReducedTo {
            get {
                return this.ReducedToField;
            }
            set {
                if ((object.ReferenceEquals(this.ReducedToField, value) != true)) {
                    this.ReducedToField = value;
                    this.RaisePropertyChanged("ReducedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ref49CFR {
            get {
                return this.Ref49CFRField;
            }
            set {
                if ((object.ReferenceEquals(this.Ref49CFRField, value) != true)) {
                    this.Ref49CFRField = value;
                    this.RaisePropertyChanged("Ref49CFR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RegistrationViolationFlag {
            get {
                return this.RegistrationViolationFlagField;
            }
            set {
                if ((this.RegistrationViolationFlagField.Equals(value) != true)) {
                    this.RegistrationViolationFlagField = value;
                    this.RaisePropertyChanged("RegistrationViolationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestitutionBy {
            get {
                return this.RestitutionByField;
            }
            set {
                if ((object.ReferenceEquals(this.RestitutionByField, value) != true)) {
                    this.RestitutionByField = value;
                    this.RaisePropertyChanged("RestitutionBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RestitutionFlag {
            get {
                return this.RestitutionFlagField;
            }
            set {
                if ((this.RestitutionFlagField.Equals(value) != true)) {
                    this.RestitutionFlagField = value;
                    this.RaisePropertyChanged("RestitutionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> RestitutionOf {
            get {
                return this.RestitutionOfField;
            }
            set {
                if ((this.RestitutionOfField.Equals(value) != true)) {
                    this.RestitutionOfField = value;
                    this.RaisePropertyChanged("RestitutionOf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestitutionPayTo {
            get {
                return this.RestitutionPayToField;
            }
            set {
                if ((object.ReferenceEquals(this.RestitutionPayToField, value) != true)) {
                    this.RestitutionPayToField = value;
                    this.RaisePropertyChanged("RestitutionPayTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ResultInFatalityFlag {
            get {
                return this.ResultInFatalityFlagField;
            }
            set {
                if ((this.ResultInFatalityFlagField.Equals(value) != true)) {
                    this.ResultInFatalityFlagField = value;
                    this.RaisePropertyChanged("ResultInFatalityFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RevokedSuspendedCancelledDriversLicenseFlag {
            get {
                return this.RevokedSuspendedCancelledDriversLicenseFlagField;
            }
            set {
                if ((this.RevokedSuspendedCancelledDriversLicenseFlagField.Equals(value) != true)) {
                    this.RevokedSuspendedCancelledDriversLicenseFlagField = value;
                    this.RaisePropertyChanged("RevokedSuspendedCancelledDriversLicenseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SchoolZoneFlag {
            get {
                return this.SchoolZoneFlagField;
            }
            set {
                if ((this.SchoolZoneFlagField.Equals(value) != true)) {
                    this.SchoolZoneFlagField = value;
                    this.RaisePropertyChanged("SchoolZoneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SentenceCivilPenaltyFlag {
            get {
                return this.SentenceCivilPenaltyFlagField;
            }
            set {
                if ((this.SentenceCivilPenaltyFlagField.Equals(value) != true)) {
                    this.SentenceCivilPenaltyFlagField = value;
                    this.RaisePropertyChanged("SentenceCivilPenaltyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SentenceCode {
            get {
                return this.SentenceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SentenceCodeField, value) != true)) {
                    this.SentenceCodeField = value;
                    this.RaisePropertyChanged("SentenceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SentenceFineFlag {
            get {
                return this.SentenceFineFlagField;
            }
            set {
                if ((this.SentenceFineFlagField.Equals(value) != true)) {
                    this.SentenceFineFlagField = value;
                    this.RaisePropertyChanged("SentenceFineFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SentenceOther {
            get {
                return this.SentenceOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.SentenceOtherField, value) != true)) {
                    this.SentenceOtherField = value;
                    this.RaisePropertyChanged("SentenceOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SentenceText {
            get {
                return this.SentenceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SentenceTextField, value) != true)) {
                    this.SentenceTextField = value;
                    this.RaisePropertyChanged("SentenceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceCode {
            get {
                return this.ServiceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceCodeField, value) != true)) {
                    this.ServiceCodeField = value;
                    this.RaisePropertyChanged("ServiceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceText {
            get {
                return this.ServiceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceTextField, value) != true)) {
                    this.ServiceTextField = value;
                    this.RaisePropertyChanged("ServiceText");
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
        public string SpeedObservationCode {
            get {
                return this.SpeedObservationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedObservationCodeField, value) != true)) {
                    this.SpeedObservationCodeField = value;
                    this.RaisePropertyChanged("SpeedObservationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedObservationText {
            get {
                return this.SpeedObservationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedObservationTextField, value) != true)) {
                    this.SpeedObservationTextField = value;
                    this.RaisePropertyChanged("SpeedObservationText");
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
        public System.Nullable<bool> StateStatuteFlag {
            get {
                return this.StateStatuteFlagField;
            }
            set {
                if ((this.StateStatuteFlagField.Equals(value) != true)) {
                    this.StateStatuteFlagField = value;
                    this.RaisePropertyChanged("StateStatuteFlag");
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
        public string StatuteCode2 {
            get {
                return this.StatuteCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode2Field, value) != true)) {
                    this.StatuteCode2Field = value;
                    this.RaisePropertyChanged("StatuteCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode3 {
            get {
                return this.StatuteCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode3Field, value) != true)) {
                    this.StatuteCode3Field = value;
                    this.RaisePropertyChanged("StatuteCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode4 {
            get {
                return this.StatuteCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode4Field, value) != true)) {
                    this.StatuteCode4Field = value;
                    this.RaisePropertyChanged("StatuteCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode5 {
            get {
                return this.StatuteCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode5Field, value) != true)) {
                    this.StatuteCode5Field = value;
                    this.RaisePropertyChanged("StatuteCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteNumber {
            get {
                return this.StatuteNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteNumberField, value) != true)) {
                    this.StatuteNumberField = value;
                    this.RaisePropertyChanged("StatuteNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteSection {
            get {
                return this.StatuteSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteSectionField, value) != true)) {
                    this.StatuteSectionField = value;
                    this.RaisePropertyChanged("StatuteSection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteSubSection {
            get {
                return this.StatuteSubSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteSubSectionField, value) != true)) {
                    this.StatuteSubSectionField = value;
                    this.RaisePropertyChanged("StatuteSubSection");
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
        public string StatuteText2 {
            get {
                return this.StatuteText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText2Field, value) != true)) {
                    this.StatuteText2Field = value;
                    this.RaisePropertyChanged("StatuteText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText3 {
            get {
                return this.StatuteText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText3Field, value) != true)) {
                    this.StatuteText3Field = value;
                    this.RaisePropertyChanged("StatuteText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText4 {
            get {
                return this.StatuteText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText4Field, value) != true)) {
                    this.StatuteText4Field = value;
                    this.RaisePropertyChanged("StatuteText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText5 {
            get {
                return this.StatuteText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText5Field, value) != true)) {
                    this.StatuteText5Field = value;
                    this.RaisePropertyChanged("StatuteText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TPOrdinanceCode {
            get {
                return this.TPOrdinanceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TPOrdinanceCodeField, value) != true)) {
                    this.TPOrdinanceCodeField = value;
                    this.RaisePropertyChanged("TPOrdinanceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TPOrdinanceText {
            get {
                return this.TPOrdinanceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TPOrdinanceTextField, value) != true)) {
                    this.TPOrdinanceTextField = value;
                    this.RaisePropertyChanged("TPOrdinanceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TVBFLStatuteFlag {
            get {
                return this.TVBFLStatuteFlagField;
            }
            set {
                if ((this.TVBFLStatuteFlagField.Equals(value) != true)) {
                    this.TVBFLStatuteFlagField = value;
                    this.RaisePropertyChanged("TVBFLStatuteFlag");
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
        public string TenCode {
            get {
                return this.TenCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TenCodeField, value) != true)) {
                    this.TenCodeField = value;
                    this.RaisePropertyChanged("TenCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TenPercentBondFlag {
            get {
                return this.TenPercentBondFlagField;
            }
            set {
                if ((this.TenPercentBondFlagField.Equals(value) != true)) {
                    this.TenPercentBondFlagField = value;
                    this.RaisePropertyChanged("TenPercentBondFlag");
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
        public string TestTypeText {
            get {
                return this.TestTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TestTypeTextField, value) != true)) {
                    this.TestTypeTextField = value;
                    this.RaisePropertyChanged("TestTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrafficControlFlag {
            get {
                return this.TrafficControlFlagField;
            }
            set {
                if ((this.TrafficControlFlagField.Equals(value) != true)) {
                    this.TrafficControlFlagField = value;
                    this.RaisePropertyChanged("TrafficControlFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TransmitToStateFlag {
            get {
                return this.TransmitToStateFlagField;
            }
            set {
                if ((this.TransmitToStateFlagField.Equals(value) != true)) {
                    this.TransmitToStateFlagField = value;
                    this.RaisePropertyChanged("TransmitToStateFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrialByJuryFlag {
            get {
                return this.TrialByJuryFlagField;
            }
            set {
                if ((this.TrialByJuryFlagField.Equals(value) != true)) {
                    this.TrialByJuryFlagField = value;
                    this.RaisePropertyChanged("TrialByJuryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrialByNonJuryFlag {
            get {
                return this.TrialByNonJuryFlagField;
            }
            set {
                if ((this.TrialByNonJuryFlagField.Equals(value) != true)) {
                    this.TrialByNonJuryFlagField = value;
                    this.RaisePropertyChanged("TrialByNonJuryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrialCivilPenaltyFlag {
            get {
                return this.TrialCivilPenaltyFlagField;
            }
            set {
                if ((this.TrialCivilPenaltyFlagField.Equals(value) != true)) {
                    this.TrialCivilPenaltyFlagField = value;
                    this.RaisePropertyChanged("TrialCivilPenaltyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrialTypeCode {
            get {
                return this.TrialTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TrialTypeCodeField, value) != true)) {
                    this.TrialTypeCodeField = value;
                    this.RaisePropertyChanged("TrialTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrialTypeText {
            get {
                return this.TrialTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TrialTypeTextField, value) != true)) {
                    this.TrialTypeTextField = value;
                    this.RaisePropertyChanged("TrialTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TriedAndFound {
            get {
                return this.TriedAndFoundField;
            }
            set {
                if ((object.ReferenceEquals(this.TriedAndFoundField, value) != true)) {
                    this.TriedAndFoundField = value;
                    this.RaisePropertyChanged("TriedAndFound");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSuspensionCode {
            get {
                return this.TypeSuspensionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSuspensionCodeField, value) != true)) {
                    this.TypeSuspensionCodeField = value;
                    this.RaisePropertyChanged("TypeSuspensionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSuspensionText {
            get {
                return this.TypeSuspensionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSuspensionTextField, value) != true)) {
                    this.TypeSuspensionTextField = value;
                    this.RaisePropertyChanged("TypeSuspensionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode1 {
            get {
                return this.UCRClassCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode1Field, value) != true)) {
                    this.UCRClassCode1Field = value;
                    this.RaisePropertyChanged("UCRClassCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode2 {
            get {
                return this.UCRClassCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode2Field, value) != true)) {
                    this.UCRClassCode2Field = value;
                    this.RaisePropertyChanged("UCRClassCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode3 {
            get {
                return this.UCRClassCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode3Field, value) != true)) {
                    this.UCRClassCode3Field = value;
                    this.RaisePropertyChanged("UCRClassCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode4 {
            get {
                return this.UCRClassCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode4Field, value) != true)) {
                    this.UCRClassCode4Field = value;
                    this.RaisePropertyChanged("UCRClassCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassCode5 {
            get {
                return this.UCRClassCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassCode5Field, value) != true)) {
                    this.UCRClassCode5Field = value;
                    this.RaisePropertyChanged("UCRClassCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText1 {
            get {
                return this.UCRClassText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText1Field, value) != true)) {
                    this.UCRClassText1Field = value;
                    this.RaisePropertyChanged("UCRClassText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText2 {
            get {
                return this.UCRClassText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText2Field, value) != true)) {
                    this.UCRClassText2Field = value;
                    this.RaisePropertyChanged("UCRClassText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText3 {
            get {
                return this.UCRClassText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText3Field, value) != true)) {
                    this.UCRClassText3Field = value;
                    this.RaisePropertyChanged("UCRClassText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText4 {
            get {
                return this.UCRClassText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText4Field, value) != true)) {
                    this.UCRClassText4Field = value;
                    this.RaisePropertyChanged("UCRClassText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRClassText5 {
            get {
                return this.UCRClassText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRClassText5Field, value) != true)) {
                    this.UCRClassText5Field = value;
                    this.RaisePropertyChanged("UCRClassText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode1 {
            get {
                return this.UCRCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode1Field, value) != true)) {
                    this.UCRCode1Field = value;
                    this.RaisePropertyChanged("UCRCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode2 {
            get {
                return this.UCRCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode2Field, value) != true)) {
                    this.UCRCode2Field = value;
                    this.RaisePropertyChanged("UCRCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode3 {
            get {
                return this.UCRCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode3Field, value) != true)) {
                    this.UCRCode3Field = value;
                    this.RaisePropertyChanged("UCRCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode4 {
            get {
                return this.UCRCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode4Field, value) != true)) {
                    this.UCRCode4Field = value;
                    this.RaisePropertyChanged("UCRCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode5 {
            get {
                return this.UCRCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode5Field, value) != true)) {
                    this.UCRCode5Field = value;
                    this.RaisePropertyChanged("UCRCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UCRHierarchy {
            get {
                return this.UCRHierarchyField;
            }
            set {
                if ((this.UCRHierarchyField.Equals(value) != true)) {
                    this.UCRHierarchyField = value;
                    this.RaisePropertyChanged("UCRHierarchy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode1 {
            get {
                return this.UCRSubClassCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode1Field, value) != true)) {
                    this.UCRSubClassCode1Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode2 {
            get {
                return this.UCRSubClassCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode2Field, value) != true)) {
                    this.UCRSubClassCode2Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode3 {
            get {
                return this.UCRSubClassCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode3Field, value) != true)) {
                    this.UCRSubClassCode3Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode4 {
            get {
                return this.UCRSubClassCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode4Field, value) != true)) {
                    this.UCRSubClassCode4Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassCode5 {
            get {
                return this.UCRSubClassCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassCode5Field, value) != true)) {
                    this.UCRSubClassCode5Field = value;
                    this.RaisePropertyChanged("UCRSubClassCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText1 {
            get {
                return this.UCRSubClassText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText1Field, value) != true)) {
                    this.UCRSubClassText1Field = value;
                    this.RaisePropertyChanged("UCRSubClassText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText2 {
            get {
                return this.UCRSubClassText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText2Field, value) != true)) {
                    this.UCRSubClassText2Field = value;
                    this.RaisePropertyChanged("UCRSubClassText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText3 {
            get {
                return this.UCRSubClassText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText3Field, value) != true)) {
                    this.UCRSubClassText3Field = value;
                    this.RaisePropertyChanged("UCRSubClassText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText4 {
            get {
                return this.UCRSubClassText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText4Field, value) != true)) {
                    this.UCRSubClassText4Field = value;
                    this.RaisePropertyChanged("UCRSubClassText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRSubClassText5 {
            get {
                return this.UCRSubClassText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRSubClassText5Field, value) != true)) {
                    this.UCRSubClassText5Field = value;
                    this.RaisePropertyChanged("UCRSubClassText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText1 {
            get {
                return this.UCRText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText1Field, value) != true)) {
                    this.UCRText1Field = value;
                    this.RaisePropertyChanged("UCRText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText2 {
            get {
                return this.UCRText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText2Field, value) != true)) {
                    this.UCRText2Field = value;
                    this.RaisePropertyChanged("UCRText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText3 {
            get {
                return this.UCRText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText3Field, value) != true)) {
                    this.UCRText3Field = value;
                    this.RaisePropertyChanged("UCRText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText4 {
            get {
                return this.UCRText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText4Field, value) != true)) {
                    this.UCRText4Field = value;
                    this.RaisePropertyChanged("UCRText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText5 {
            get {
                return this.UCRText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText5Field, value) != true)) {
                    this.UCRText5Field = value;
                    this.RaisePropertyChanged("UCRText5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnableStopFlag {
            get {
                return this.UnableStopFlagField;
            }
            set {
                if ((this.UnableStopFlagField.Equals(value) != true)) {
                    this.UnableStopFlagField = value;
                    this.RaisePropertyChanged("UnableStopFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitOfGovernment {
            get {
                return this.UnitOfGovernmentField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitOfGovernmentField, value) != true)) {
                    this.UnitOfGovernmentField = value;
                    this.RaisePropertyChanged("UnitOfGovernment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitTimeCode {
            get {
                return this.UnitTimeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitTimeCodeField, value) != true)) {
                    this.UnitTimeCodeField = value;
                    this.RaisePropertyChanged("UnitTimeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitTimeText {
            get {
                return this.UnitTimeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitTimeTextField, value) != true)) {
                    this.UnitTimeTextField = value;
                    this.RaisePropertyChanged("UnitTimeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VASCARVerifiedFlag {
            get {
                return this.VASCARVerifiedFlagField;
            }
            set {
                if ((this.VASCARVerifiedFlagField.Equals(value) != true)) {
                    this.VASCARVerifiedFlagField = value;
                    this.RaisePropertyChanged("VASCARVerifiedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Verdict {
            get {
                return this.VerdictField;
            }
            set {
                if ((object.ReferenceEquals(this.VerdictField, value) != true)) {
                    this.VerdictField = value;
                    this.RaisePropertyChanged("Verdict");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VerdictOther {
            get {
                return this.VerdictOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.VerdictOtherField, value) != true)) {
                    this.VerdictOtherField = value;
                    this.RaisePropertyChanged("VerdictOther");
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
        public string ViolationText {
            get {
                return this.ViolationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationTextField, value) != true)) {
                    this.ViolationTextField = value;
                    this.RaisePropertyChanged("ViolationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolationZoneType {
            get {
                return this.ViolationZoneTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationZoneTypeField, value) != true)) {
                    this.ViolationZoneTypeField = value;
                    this.RaisePropertyChanged("ViolationZoneType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WarrantIssuedFlag {
            get {
                return this.WarrantIssuedFlagField;
            }
            set {
                if ((this.WarrantIssuedFlagField.Equals(value) != true)) {
                    this.WarrantIssuedFlagField = value;
                    this.RaisePropertyChanged("WarrantIssuedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> YearsSuspendedSentence {
            get {
                return this.YearsSuspendedSentenceField;
            }
            set {
                if ((this.YearsSuspendedSentenceField.Equals(value) != true)) {
                    this.YearsSuspendedSentenceField = value;
                    this.RaisePropertyChanged("YearsSuspendedSentence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ZoneMarkersFlag {
            get {
                return this.ZoneMarkersFlagField;
            }
            set {
                if ((this.ZoneMarkersFlagField.Equals(value) != true)) {
                    this.ZoneMarkersFlagField = value;
                    this.RaisePropertyChanged("ZoneMarkersFlag");
                }
            }
        }
    }
}
