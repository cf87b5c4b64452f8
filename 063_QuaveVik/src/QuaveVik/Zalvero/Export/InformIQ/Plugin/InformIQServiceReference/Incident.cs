namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Incident", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class Incident : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityCategoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityCategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AfterValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgeOfCaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgeOfIncidentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyRecordStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholRelatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestedNearSceneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficer2IdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficer2NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentAttachment[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BeforeValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BiasMotivationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildingDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallForServiceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseSummaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChildrenInvolvedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChildrenPresentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClearanceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClearanceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClearedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClearingTransactionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CollegeUniversityFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentValidityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentValidityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CriticalInfrastructureFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CultRelatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateArrestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateArrivalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateAssistField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDepartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDispatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateExceptionalClearanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFollowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateIncidentEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateIncidentStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateIndicatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLastSecureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReviewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStatusChangedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSubmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSupplementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSupplementOriginalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeObservationEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeObservationStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispatcherIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispatcherNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentDisposition DispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisseminationDescriptionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DomesticViolenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DomesticViolenceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElapsedIncidentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElapsedTimeSinceLastCaseStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmploymentPersonIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Entry1CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Entry1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Entry2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Entry2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Entry3CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EvidenceObtainedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EvidenceTechnicianOnSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionalClearanceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionalClearanceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Exit1CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Exit1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Exit2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Exit2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FahrenheitOrCelsiusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FamilyViolenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FollowAssignmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FollowOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FollowOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FollowUpFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ForcibleEntryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ForcibleEntryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GangRelatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeoCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HateCrimeIncidentStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HateFactorFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HourOccurredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowIdentifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IBaseSecurityLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImpersonatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InVicinityofResidenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentCurrentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentSupplementLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InformationClassificationLabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InformationClassificationReasonTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InformationOnlyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InformationSensitivityLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InfrastructureSectorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IntelligenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InternalIncidentStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InvestigationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigatorOnSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentInvolvedDrug[] InvolvedDrugsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentInvolvedPerson[] InvolvedPeopleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentInvolvedProperty[] InvolvedPropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentInvolvedVehicle[] InvolvedVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JailPrisonFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabTechnicianCalledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LightingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentLocation LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MasterIncidentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MethodOperation1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonthOfYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NarrativeSupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentNarrative[] NarrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NatureOfSourceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NatureOfSourceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoReleaseToMediaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberArrestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOffendersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOffensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberPreviousComplaintsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberVehiclesNotRecoveredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberVehiclesRecoveredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberVehiclesStolenLocallyRecoveredLocallyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberVehiclesStolenLocallyRecoveredOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberVehiclesStolenOtherRecoveredLocallyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberVictimsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObserverTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupancyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OffenseSupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AIncidentOffense[] OffensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerAssignmentCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentification2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerName2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerRespondedToSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrganizationORIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OriginalYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhotographsProcessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PhotographsTakenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlaceTargetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PoliceAct1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PremiseTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PremiseTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryAggressorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PrimaryAggressorLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PrintsFoundFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorCourtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessedforPrintsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ProsecuteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReconstructionRequestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferredByOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferredByOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleaseToMediaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportContainingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReviewingOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReviewingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SARCommunityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SARCommunityURIField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SameAsDigestReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SceneProcessedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SceneProcessedByIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SolvabilityFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceAgencyCaseIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceAgencyRecordReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceAgencyRecordStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialCopiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SquadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StolenLocalRecoveredLocalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> StolenLocalRecoveredLocalValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StolenLocalRecoveredOtherNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> StolenLocalRecoveredOtherValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StolenNotRecoveredNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StolenOtherRecoveredLocalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> StolenOtherRecoveredLocalValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StructureTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StructureTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupervisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupervisorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplementCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplementOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplementOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectActionsAllCrimes15FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectActionsAllCrimes1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectActionsCrimesAgainstPersons1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectActionsCrimesAgainstProperty1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectArresteeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentSuspect[] SuspectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspiciousActivityCategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TargetDescriptionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TargetSectorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeArrivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ToolsUsedForEntry1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ToolsUsedForEntry2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalVehiclesStolenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrafficRelatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeAbuse1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnknownTimeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VicResidTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentVictim[] VictimsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WasEvidenceObtainedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeatherCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IncidentWitness[] WitnessesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityCategoryCode {
            get {
                return this.ActivityCategoryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityCategoryCodeField, value) != true)) {
                    this.ActivityCategoryCodeField = value;
                    this.RaisePropertyChanged("ActivityCategoryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityCategoryText {
            get {
                return this.ActivityCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityCategoryTextField, value) != true)) {
                    this.ActivityCategoryTextField = value;
                    this.RaisePropertyChanged("ActivityCategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AfterValue {
            get {
                return this.AfterValueField;
            }
            set {
                if ((object.ReferenceEquals(this.AfterValueField, value) != true)) {
                    this.AfterValueField = value;
                    this.RaisePropertyChanged("AfterValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgeOfCase {
            get {
                return this.AgeOfCaseField;
            }
            set {
                if ((object.ReferenceEquals(this.AgeOfCaseField, value) != true)) {
                    this.AgeOfCaseField = value;
                    this.RaisePropertyChanged("AgeOfCase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgeOfIncident {
            get {
                return this.AgeOfIncidentField;
            }
            set {
                if ((object.ReferenceEquals(this.AgeOfIncidentField, value) != true)) {
                    this.AgeOfIncidentField = value;
                    this.RaisePropertyChanged("AgeOfIncident");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyRecordStatusCode {
            get {
                return this.AgencyRecordStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyRecordStatusCodeField, value) != true)) {
                    this.AgencyRecordStatusCodeField = value;
                    this.RaisePropertyChanged("AgencyRecordStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlcoholRelatedFlag {
            get {
                return this.AlcoholRelatedFlagField;
            }
            set {
                if ((this.AlcoholRelatedFlagField.Equals(value) != true)) {
                    this.AlcoholRelatedFlagField = value;
                    this.RaisePropertyChanged("AlcoholRelatedFlag");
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
        public string ApprovingOfficerIdentification {
            get {
                return this.ApprovingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ApprovingOfficerIdentificationField, value) != true)) {
                    this.ApprovingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ApprovingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovingOfficerName {
            get {
                return this.ApprovingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ApprovingOfficerNameField, value) != true)) {
                    this.ApprovingOfficerNameField = value;
                    this.RaisePropertyChanged("ApprovingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArrestedNearSceneFlag {
            get {
                return this.ArrestedNearSceneFlagField;
            }
            set {
                if ((this.ArrestedNearSceneFlagField.Equals(value) != true)) {
                    this.ArrestedNearSceneFlagField = value;
                    this.RaisePropertyChanged("ArrestedNearSceneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficer2Identification {
            get {
                return this.AssistingOfficer2IdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficer2IdentificationField, value) != true)) {
                    this.AssistingOfficer2IdentificationField = value;
                    this.RaisePropertyChanged("AssistingOfficer2Identification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficer2Name {
            get {
                return this.AssistingOfficer2NameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficer2NameField, value) != true)) {
                    this.AssistingOfficer2NameField = value;
                    this.RaisePropertyChanged("AssistingOfficer2Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficerIdentification {
            get {
                return this.AssistingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficerIdentificationField, value) != true)) {
                    this.AssistingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("AssistingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistingOfficerName {
            get {
                return this.AssistingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistingOfficerNameField, value) != true)) {
                    this.AssistingOfficerNameField = value;
                    this.RaisePropertyChanged("AssistingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentAttachment[] Attachments {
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
        public string BeforeValue {
            get {
                return this.BeforeValueField;
            }
            set {
                if ((object.ReferenceEquals(this.BeforeValueField, value) != true)) {
                    this.BeforeValueField = value;
                    this.RaisePropertyChanged("BeforeValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BiasMotivationCode {
            get {
                return this.BiasMotivationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BiasMotivationCodeField, value) != true)) {
                    this.BiasMotivationCodeField = value;
                    this.RaisePropertyChanged("BiasMotivationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildingDescription {
            get {
                return this.BuildingDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildingDescriptionField, value) != true)) {
                    this.BuildingDescriptionField = value;
                    this.RaisePropertyChanged("BuildingDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallForServiceNumber {
            get {
                return this.CallForServiceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CallForServiceNumberField, value) != true)) {
                    this.CallForServiceNumberField = value;
                    this.RaisePropertyChanged("CallForServiceNumber");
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
        public string CaseStatusCode1 {
            get {
                return this.CaseStatusCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStatusCode1Field, value) != true)) {
                    this.CaseStatusCode1Field = value;
                    this.RaisePropertyChanged("CaseStatusCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseStatusText1 {
            get {
                return this.CaseStatusText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStatusText1Field, value) != true)) {
                    this.CaseStatusText1Field = value;
                    this.RaisePropertyChanged("CaseStatusText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseSummary {
            get {
                return this.CaseSummaryField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseSummaryField, value) != true)) {
                    this.CaseSummaryField = value;
                    this.RaisePropertyChanged("CaseSummary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangeType {
            get {
                return this.ChangeTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeTypeField, value) != true)) {
                    this.ChangeTypeField = value;
                    this.RaisePropertyChanged("ChangeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChildrenInvolvedFlag {
            get {
                return this.ChildrenInvolvedFlagField;
            }
            set {
                if ((this.ChildrenInvolvedFlagField.Equals(value) != true)) {
                    this.ChildrenInvolvedFlagField = value;
                    this.RaisePropertyChanged("ChildrenInvolvedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChildrenPresentFlag {
            get {
                return this.ChildrenPresentFlagField;
            }
            set {
                if ((this.ChildrenPresentFlagField.Equals(value) != true)) {
                    this.ChildrenPresentFlagField = value;
                    this.RaisePropertyChanged("ChildrenPresentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClearanceCode {
            get {
                return this.ClearanceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClearanceCodeField, value) != true)) {
                    this.ClearanceCodeField = value;
                    this.RaisePropertyChanged("ClearanceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClearanceText {
            get {
                return this.ClearanceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClearanceTextField, value) != true)) {
                    this.ClearanceTextField = value;
                    this.RaisePropertyChanged("ClearanceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClearedBy {
            get {
                return this.ClearedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ClearedByField, value) != true)) {
                    this.ClearedByField = value;
                    this.RaisePropertyChanged("ClearedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClearingTransactionNumber {
            get {
                return this.ClearingTransactionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ClearingTransactionNumberField, value) != true)) {
                    this.ClearingTransactionNumberField = value;
                    this.RaisePropertyChanged("ClearingTransactionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CollegeUniversityFlag {
            get {
                return this.CollegeUniversityFlagField;
            }
            set {
                if ((this.CollegeUniversityFlagField.Equals(value) != true)) {
                    this.CollegeUniversityFlagField = value;
                    this.RaisePropertyChanged("CollegeUniversityFlag");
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
        public string ContentValidityCode {
            get {
                return this.ContentValidityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ContentValidityCodeField, value) != true)) {
                    this.ContentValidityCodeField = value;
                    this.RaisePropertyChanged("ContentValidityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContentValidityText {
            get {
                return this.ContentValidityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ContentValidityTextField, value) != true)) {
                    this.ContentValidityTextField = value;
                    this.RaisePropertyChanged("ContentValidityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CriticalInfrastructureFlag {
            get {
                return this.CriticalInfrastructureFlagField;
            }
            set {
                if ((this.CriticalInfrastructureFlagField.Equals(value) != true)) {
                    this.CriticalInfrastructureFlagField = value;
                    this.RaisePropertyChanged("CriticalInfrastructureFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CultRelatedFlag {
            get {
                return this.CultRelatedFlagField;
            }
            set {
                if ((this.CultRelatedFlagField.Equals(value) != true)) {
                    this.CultRelatedFlagField = value;
                    this.RaisePropertyChanged("CultRelatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateApproved {
            get {
                return this.DateApprovedField;
            }
            set {
                if ((this.DateApprovedField.Equals(value) != true)) {
                    this.DateApprovedField = value;
                    this.RaisePropertyChanged("DateApproved");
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
        public System.Nullable<System.DateTime> DateArrival {
            get {
                return this.DateArrivalField;
            }
            set {
                if ((this.DateArrivalField.Equals(value) != true)) {
                    this.DateArrivalField = value;
                    this.RaisePropertyChanged("DateArrival");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateAssist {
            get {
                return this.DateAssistField;
            }
            set {
                if ((this.DateAssistField.Equals(value) != true)) {
                    this.DateAssistField = value;
                    this.RaisePropertyChanged("DateAssist");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCleared {
            get {
                return this.DateClearedField;
            }
            set {
                if ((this.DateClearedField.Equals(value) != true)) {
                    this.DateClearedField = value;
                    this.RaisePropertyChanged("DateCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDepart {
            get {
                return this.DateDepartField;
            }
            set {
                if ((this.DateDepartField.Equals(value) != true)) {
                    this.DateDepartField = value;
                    this.RaisePropertyChanged("DateDepart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDispatch {
            get {
                return this.DateDispatchField;
            }
            set {
                if ((this.DateDispatchField.Equals(value) != true)) {
                    this.DateDispatchField = value;
                    this.RaisePropertyChanged("DateDispatch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateExceptionalClearance {
            get {
                return this.DateExceptionalClearanceField;
            }
            set {
                if ((this.DateExceptionalClearanceField.Equals(value) != true)) {
                    this.DateExceptionalClearanceField = value;
                    this.RaisePropertyChanged("DateExceptionalClearance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFollow {
            get {
                return this.DateFollowField;
            }
            set {
                if ((this.DateFollowField.Equals(value) != true)) {
                    this.DateFollowField = value;
                    this.RaisePropertyChanged("DateFollow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateIncidentEnd {
            get {
                return this.DateIncidentEndField;
            }
            set {
                if ((this.DateIncidentEndField.Equals(value) != true)) {
                    this.DateIncidentEndField = value;
                    this.RaisePropertyChanged("DateIncidentEnd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateIncidentStart {
            get {
                return this.DateIncidentStartField;
            }
            set {
                if ((this.DateIncidentStartField.Equals(value) != true)) {
                    this.DateIncidentStartField = value;
                    this.RaisePropertyChanged("DateIncidentStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateIndicator {
            get {
                return this.DateIndicatorField;
            }
            set {
                if ((object.ReferenceEquals(this.DateIndicatorField, value) != true)) {
                    this.DateIndicatorField = value;
                    this.RaisePropertyChanged("DateIndicator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLastSecure {
            get {
                return this.DateLastSecureField;
            }
            set {
                if ((this.DateLastSecureField.Equals(value) != true)) {
                    this.DateLastSecureField = value;
                    this.RaisePropertyChanged("DateLastSecure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReceived {
            get {
                return this.DateReceivedField;
            }
            set {
                if ((this.DateReceivedField.Equals(value) != true)) {
                    this.DateReceivedField = value;
                    this.RaisePropertyChanged("DateReceived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReported {
            get {
                return this.DateReportedField;
            }
            set {
                if ((this.DateReportedField.Equals(value) != true)) {
                    this.DateReportedField = value;
                    this.RaisePropertyChanged("DateReported");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReview {
            get {
                return this.DateReviewField;
            }
            set {
                if ((this.DateReviewField.Equals(value) != true)) {
                    this.DateReviewField = value;
                    this.RaisePropertyChanged("DateReview");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateStamp {
            get {
                return this.DateStampField;
            }
            set {
                if ((this.DateStampField.Equals(value) != true)) {
                    this.DateStampField = value;
                    this.RaisePropertyChanged("DateStamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateStatus {
            get {
                return this.DateStatusField;
            }
            set {
                if ((this.DateStatusField.Equals(value) != true)) {
                    this.DateStatusField = value;
                    this.RaisePropertyChanged("DateStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateStatusChanged {
            get {
                return this.DateStatusChangedField;
            }
            set {
                if ((this.DateStatusChangedField.Equals(value) != true)) {
                    this.DateStatusChangedField = value;
                    this.RaisePropertyChanged("DateStatusChanged");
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
        public System.Nullable<System.DateTime> DateSupplement {
            get {
                return this.DateSupplementField;
            }
            set {
                if ((this.DateSupplementField.Equals(value) != true)) {
                    this.DateSupplementField = value;
                    this.RaisePropertyChanged("DateSupplement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSupplementOriginal {
            get {
                return this.DateSupplementOriginalField;
            }
            set {
                if ((this.DateSupplementOriginalField.Equals(value) != true)) {
                    this.DateSupplementOriginalField = value;
                    this.RaisePropertyChanged("DateSupplementOriginal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeMessage {
            get {
                return this.DateTimeMessageField;
            }
            set {
                if ((this.DateTimeMessageField.Equals(value) != true)) {
                    this.DateTimeMessageField = value;
                    this.RaisePropertyChanged("DateTimeMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeObservationEnd {
            get {
                return this.DateTimeObservationEndField;
            }
            set {
                if ((this.DateTimeObservationEndField.Equals(value) != true)) {
                    this.DateTimeObservationEndField = value;
                    this.RaisePropertyChanged("DateTimeObservationEnd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeObservationStart {
            get {
                return this.DateTimeObservationStartField;
            }
            set {
                if ((this.DateTimeObservationStartField.Equals(value) != true)) {
                    this.DateTimeObservationStartField = value;
                    this.RaisePropertyChanged("DateTimeObservationStart");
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
        public string DispatcherIdentification {
            get {
                return this.DispatcherIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.DispatcherIdentificationField, value) != true)) {
                    this.DispatcherIdentificationField = value;
                    this.RaisePropertyChanged("DispatcherIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispatcherName {
            get {
                return this.DispatcherNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DispatcherNameField, value) != true)) {
                    this.DispatcherNameField = value;
                    this.RaisePropertyChanged("DispatcherName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentDisposition Disposition {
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
        public string DisseminationDescriptionText {
            get {
                return this.DisseminationDescriptionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DisseminationDescriptionTextField, value) != true)) {
                    this.DisseminationDescriptionTextField = value;
                    this.RaisePropertyChanged("DisseminationDescriptionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DomesticViolenceFlag {
            get {
                return this.DomesticViolenceFlagField;
            }
            set {
                if ((this.DomesticViolenceFlagField.Equals(value) != true)) {
                    this.DomesticViolenceFlagField = value;
                    this.RaisePropertyChanged("DomesticViolenceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomesticViolenceText {
            get {
                return this.DomesticViolenceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DomesticViolenceTextField, value) != true)) {
                    this.DomesticViolenceTextField = value;
                    this.RaisePropertyChanged("DomesticViolenceText");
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
        public string ElapsedIncidentTime {
            get {
                return this.ElapsedIncidentTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ElapsedIncidentTimeField, value) != true)) {
                    this.ElapsedIncidentTimeField = value;
                    this.RaisePropertyChanged("ElapsedIncidentTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedTimeSinceLastCaseStatus {
            get {
                return this.ElapsedTimeSinceLastCaseStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ElapsedTimeSinceLastCaseStatusField, value) != true)) {
                    this.ElapsedTimeSinceLastCaseStatusField = value;
                    this.RaisePropertyChanged("ElapsedTimeSinceLastCaseStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmploymentPersonIdentification {
            get {
                return this.EmploymentPersonIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.EmploymentPersonIdentificationField, value) != true)) {
                    this.EmploymentPersonIdentificationField = value;
                    this.RaisePropertyChanged("EmploymentPersonIdentification");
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
        public string Entry1Code {
            get {
                return this.Entry1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Entry1CodeField, value) != true)) {
                    this.Entry1CodeField = value;
                    this.RaisePropertyChanged("Entry1Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Entry1Text {
            get {
                return this.Entry1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Entry1TextField, value) != true)) {
                    this.Entry1TextField = value;
                    this.RaisePropertyChanged("Entry1Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Entry2Code {
            get {
                return this.Entry2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Entry2CodeField, value) != true)) {
                    this.Entry2CodeField = value;
                    this.RaisePropertyChanged("Entry2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Entry2Text {
            get {
                return this.Entry2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Entry2TextField, value) != true)) {
                    this.Entry2TextField = value;
                    this.RaisePropertyChanged("Entry2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Entry3Code {
            get {
                return this.Entry3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Entry3CodeField, value) != true)) {
                    this.Entry3CodeField = value;
                    this.RaisePropertyChanged("Entry3Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EvidenceObtainedFlag {
            get {
                return this.EvidenceObtainedFlagField;
            }
            set {
                if ((this.EvidenceObtainedFlagField.Equals(value) != true)) {
                    this.EvidenceObtainedFlagField = value;
                    this.RaisePropertyChanged("EvidenceObtainedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EvidenceTechnicianOnScene {
            get {
                return this.EvidenceTechnicianOnSceneField;
            }
            set {
                if ((object.ReferenceEquals(this.EvidenceTechnicianOnSceneField, value) != true)) {
                    this.EvidenceTechnicianOnSceneField = value;
                    this.RaisePropertyChanged("EvidenceTechnicianOnScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionalClearanceCode {
            get {
                return this.ExceptionalClearanceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionalClearanceCodeField, value) != true)) {
                    this.ExceptionalClearanceCodeField = value;
                    this.RaisePropertyChanged("ExceptionalClearanceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionalClearanceText {
            get {
                return this.ExceptionalClearanceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionalClearanceTextField, value) != true)) {
                    this.ExceptionalClearanceTextField = value;
                    this.RaisePropertyChanged("ExceptionalClearanceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exit1Code {
            get {
                return this.Exit1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Exit1CodeField, value) != true)) {
                    this.Exit1CodeField = value;
                    this.RaisePropertyChanged("Exit1Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exit1Text {
            get {
                return this.Exit1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Exit1TextField, value) != true)) {
                    this.Exit1TextField = value;
                    this.RaisePropertyChanged("Exit1Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exit2Code {
            get {
                return this.Exit2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Exit2CodeField, value) != true)) {
                    this.Exit2CodeField = value;
                    this.RaisePropertyChanged("Exit2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exit2Text {
            get {
                return this.Exit2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Exit2TextField, value) != true)) {
                    this.Exit2TextField = value;
                    this.RaisePropertyChanged("Exit2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FahrenheitOrCelsius {
            get {
                return this.FahrenheitOrCelsiusField;
            }
            set {
                if ((object.ReferenceEquals(this.FahrenheitOrCelsiusField, value) != true)) {
                    this.FahrenheitOrCelsiusField = value;
                    this.RaisePropertyChanged("FahrenheitOrCelsius");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FamilyViolenceFlag {
            get {
                return this.FamilyViolenceFlagField;
            }
            set {
                if ((this.FamilyViolenceFlagField.Equals(value) != true)) {
                    this.FamilyViolenceFlagField = value;
                    this.RaisePropertyChanged("FamilyViolenceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldName {
            get {
                return this.FieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldNameField, value) != true)) {
                    this.FieldNameField = value;
                    this.RaisePropertyChanged("FieldName");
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
        public string FollowAssignment {
            get {
                return this.FollowAssignmentField;
            }
            set {
                if ((object.ReferenceEquals(this.FollowAssignmentField, value) != true)) {
                    this.FollowAssignmentField = value;
                    this.RaisePropertyChanged("FollowAssignment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FollowOfficerIdentification {
            get {
                return this.FollowOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.FollowOfficerIdentificationField, value) != true)) {
                    this.FollowOfficerIdentificationField = value;
                    this.RaisePropertyChanged("FollowOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FollowOfficerName {
            get {
                return this.FollowOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FollowOfficerNameField, value) != true)) {
                    this.FollowOfficerNameField = value;
                    this.RaisePropertyChanged("FollowOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FollowUpFlag {
            get {
                return this.FollowUpFlagField;
            }
            set {
                if ((this.FollowUpFlagField.Equals(value) != true)) {
                    this.FollowUpFlagField = value;
                    this.RaisePropertyChanged("FollowUpFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ForcibleEntryFlag {
            get {
                return this.ForcibleEntryFlagField;
            }
            set {
                if ((this.ForcibleEntryFlagField.Equals(value) != true)) {
                    this.ForcibleEntryFlagField = value;
                    this.RaisePropertyChanged("ForcibleEntryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForcibleEntryText {
            get {
                return this.ForcibleEntryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ForcibleEntryTextField, value) != true)) {
                    this.ForcibleEntryTextField = value;
                    this.RaisePropertyChanged("ForcibleEntryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GangRelatedFlag {
            get {
                return this.GangRelatedFlagField;
            }
            set {
                if ((this.GangRelatedFlagField.Equals(value) != true)) {
                    this.GangRelatedFlagField = value;
                    this.RaisePropertyChanged("GangRelatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeoCode {
            get {
                return this.GeoCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GeoCodeField, value) != true)) {
                    this.GeoCodeField = value;
                    this.RaisePropertyChanged("GeoCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HateCrimeIncidentStatus {
            get {
                return this.HateCrimeIncidentStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.HateCrimeIncidentStatusField, value) != true)) {
                    this.HateCrimeIncidentStatusField = value;
                    this.RaisePropertyChanged("HateCrimeIncidentStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HateFactorFlag {
            get {
                return this.HateFactorFlagField;
            }
            set {
                if ((this.HateFactorFlagField.Equals(value) != true)) {
                    this.HateFactorFlagField = value;
                    this.RaisePropertyChanged("HateFactorFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HourOccurred {
            get {
                return this.HourOccurredField;
            }
            set {
                if ((object.ReferenceEquals(this.HourOccurredField, value) != true)) {
                    this.HourOccurredField = value;
                    this.RaisePropertyChanged("HourOccurred");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowIdentified {
            get {
                return this.HowIdentifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.HowIdentifiedField, value) != true)) {
                    this.HowIdentifiedField = value;
                    this.RaisePropertyChanged("HowIdentified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowReported {
            get {
                return this.HowReportedField;
            }
            set {
                if ((object.ReferenceEquals(this.HowReportedField, value) != true)) {
                    this.HowReportedField = value;
                    this.RaisePropertyChanged("HowReported");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowUsed {
            get {
                return this.HowUsedField;
            }
            set {
                if ((object.ReferenceEquals(this.HowUsedField, value) != true)) {
                    this.HowUsedField = value;
                    this.RaisePropertyChanged("HowUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IBaseSecurityLevel {
            get {
                return this.IBaseSecurityLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.IBaseSecurityLevelField, value) != true)) {
                    this.IBaseSecurityLevelField = value;
                    this.RaisePropertyChanged("IBaseSecurityLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Impersonated {
            get {
                return this.ImpersonatedField;
            }
            set {
                if ((object.ReferenceEquals(this.ImpersonatedField, value) != true)) {
                    this.ImpersonatedField = value;
                    this.RaisePropertyChanged("Impersonated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InVicinityofResidence {
            get {
                return this.InVicinityofResidenceField;
            }
            set {
                if ((object.ReferenceEquals(this.InVicinityofResidenceField, value) != true)) {
                    this.InVicinityofResidenceField = value;
                    this.RaisePropertyChanged("InVicinityofResidence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentCurrentLink {
            get {
                return this.IncidentCurrentLinkField;
            }
            set {
                if ((this.IncidentCurrentLinkField.Equals(value) != true)) {
                    this.IncidentCurrentLinkField = value;
                    this.RaisePropertyChanged("IncidentCurrentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentData {
            get {
                return this.IncidentDataField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentDataField, value) != true)) {
                    this.IncidentDataField = value;
                    this.RaisePropertyChanged("IncidentData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentLink {
            get {
                return this.IncidentLinkField;
            }
            set {
                if ((this.IncidentLinkField.Equals(value) != true)) {
                    this.IncidentLinkField = value;
                    this.RaisePropertyChanged("IncidentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentNumber {
            get {
                return this.IncidentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentNumberField, value) != true)) {
                    this.IncidentNumberField = value;
                    this.RaisePropertyChanged("IncidentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentSupplementLink {
            get {
                return this.IncidentSupplementLinkField;
            }
            set {
                if ((this.IncidentSupplementLinkField.Equals(value) != true)) {
                    this.IncidentSupplementLinkField = value;
                    this.RaisePropertyChanged("IncidentSupplementLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentText {
            get {
                return this.IncidentTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentTextField, value) != true)) {
                    this.IncidentTextField = value;
                    this.RaisePropertyChanged("IncidentText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentTypeCode {
            get {
                return this.IncidentTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentTypeCodeField, value) != true)) {
                    this.IncidentTypeCodeField = value;
                    this.RaisePropertyChanged("IncidentTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentTypeText {
            get {
                return this.IncidentTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentTypeTextField, value) != true)) {
                    this.IncidentTypeTextField = value;
                    this.RaisePropertyChanged("IncidentTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InformationClassificationLabel {
            get {
                return this.InformationClassificationLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.InformationClassificationLabelField, value) != true)) {
                    this.InformationClassificationLabelField = value;
                    this.RaisePropertyChanged("InformationClassificationLabel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InformationClassificationReasonText {
            get {
                return this.InformationClassificationReasonTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InformationClassificationReasonTextField, value) != true)) {
                    this.InformationClassificationReasonTextField = value;
                    this.RaisePropertyChanged("InformationClassificationReasonText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InformationOnlyFlag {
            get {
                return this.InformationOnlyFlagField;
            }
            set {
                if ((this.InformationOnlyFlagField.Equals(value) != true)) {
                    this.InformationOnlyFlagField = value;
                    this.RaisePropertyChanged("InformationOnlyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InformationSensitivityLevel {
            get {
                return this.InformationSensitivityLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.InformationSensitivityLevelField, value) != true)) {
                    this.InformationSensitivityLevelField = value;
                    this.RaisePropertyChanged("InformationSensitivityLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InfrastructureSectorCode {
            get {
                return this.InfrastructureSectorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InfrastructureSectorCodeField, value) != true)) {
                    this.InfrastructureSectorCodeField = value;
                    this.RaisePropertyChanged("InfrastructureSectorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IntelligenceFlag {
            get {
                return this.IntelligenceFlagField;
            }
            set {
                if ((this.IntelligenceFlagField.Equals(value) != true)) {
                    this.IntelligenceFlagField = value;
                    this.RaisePropertyChanged("IntelligenceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternalIncidentStatus {
            get {
                return this.InternalIncidentStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.InternalIncidentStatusField, value) != true)) {
                    this.InternalIncidentStatusField = value;
                    this.RaisePropertyChanged("InternalIncidentStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectStreet {
            get {
                return this.IntersectStreetField;
            }
            set {
                if ((object.ReferenceEquals(this.IntersectStreetField, value) != true)) {
                    this.IntersectStreetField = value;
                    this.RaisePropertyChanged("IntersectStreet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatingOfficerIdentification {
            get {
                return this.InvestigatingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatingOfficerIdentificationField, value) != true)) {
                    this.InvestigatingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("InvestigatingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatingOfficerName {
            get {
                return this.InvestigatingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatingOfficerNameField, value) != true)) {
                    this.InvestigatingOfficerNameField = value;
                    this.RaisePropertyChanged("InvestigatingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InvestigationFlag {
            get {
                return this.InvestigationFlagField;
            }
            set {
                if ((this.InvestigationFlagField.Equals(value) != true)) {
                    this.InvestigationFlagField = value;
                    this.RaisePropertyChanged("InvestigationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorOnScene {
            get {
                return this.InvestigatorOnSceneField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatorOnSceneField, value) != true)) {
                    this.InvestigatorOnSceneField = value;
                    this.RaisePropertyChanged("InvestigatorOnScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentInvolvedDrug[] InvolvedDrugs {
            get {
                return this.InvolvedDrugsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedDrugsField, value) != true)) {
                    this.InvolvedDrugsField = value;
                    this.RaisePropertyChanged("InvolvedDrugs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentInvolvedPerson[] InvolvedPeople {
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
        public IncidentInvolvedProperty[] InvolvedProperty {
            get {
                return this.InvolvedPropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedPropertyField, value) != true)) {
                    this.InvolvedPropertyField = value;
                    this.RaisePropertyChanged("InvolvedProperty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentInvolvedVehicle[] InvolvedVehicles {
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
        public System.Nullable<bool> JailPrisonFlag {
            get {
                return this.JailPrisonFlagField;
            }
            set {
                if ((this.JailPrisonFlagField.Equals(value) != true)) {
                    this.JailPrisonFlagField = value;
                    this.RaisePropertyChanged("JailPrisonFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabTechnicianCalled {
            get {
                return this.LabTechnicianCalledField;
            }
            set {
                if ((object.ReferenceEquals(this.LabTechnicianCalledField, value) != true)) {
                    this.LabTechnicianCalledField = value;
                    this.RaisePropertyChanged("LabTechnicianCalled");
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
        public IncidentLocation Location {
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
        public string MasterIncidentNumber {
            get {
                return this.MasterIncidentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterIncidentNumberField, value) != true)) {
                    this.MasterIncidentNumberField = value;
                    this.RaisePropertyChanged("MasterIncidentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation1Text {
            get {
                return this.MethodOperation1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation1TextField, value) != true)) {
                    this.MethodOperation1TextField = value;
                    this.RaisePropertyChanged("MethodOperation1Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonthOfYear {
            get {
                return this.MonthOfYearField;
            }
            set {
                if ((object.ReferenceEquals(this.MonthOfYearField, value) != true)) {
                    this.MonthOfYearField = value;
                    this.RaisePropertyChanged("MonthOfYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameType {
            get {
                return this.NameTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.NameTypeField, value) != true)) {
                    this.NameTypeField = value;
                    this.RaisePropertyChanged("NameType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NarrativeSupplementFlag {
            get {
                return this.NarrativeSupplementFlagField;
            }
            set {
                if ((this.NarrativeSupplementFlagField.Equals(value) != true)) {
                    this.NarrativeSupplementFlagField = value;
                    this.RaisePropertyChanged("NarrativeSupplementFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentNarrative[] Narratives {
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
        public string NatureOfSourceCode {
            get {
                return this.NatureOfSourceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NatureOfSourceCodeField, value) != true)) {
                    this.NatureOfSourceCodeField = value;
                    this.RaisePropertyChanged("NatureOfSourceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NatureOfSourceText {
            get {
                return this.NatureOfSourceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NatureOfSourceTextField, value) != true)) {
                    this.NatureOfSourceTextField = value;
                    this.RaisePropertyChanged("NatureOfSourceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoReleaseToMedia {
            get {
                return this.NoReleaseToMediaField;
            }
            set {
                if ((object.ReferenceEquals(this.NoReleaseToMediaField, value) != true)) {
                    this.NoReleaseToMediaField = value;
                    this.RaisePropertyChanged("NoReleaseToMedia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberArrested {
            get {
                return this.NumberArrestedField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberArrestedField, value) != true)) {
                    this.NumberArrestedField = value;
                    this.RaisePropertyChanged("NumberArrested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOffenders {
            get {
                return this.NumberOffendersField;
            }
            set {
                if ((this.NumberOffendersField.Equals(value) != true)) {
                    this.NumberOffendersField = value;
                    this.RaisePropertyChanged("NumberOffenders");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOffenses {
            get {
                return this.NumberOffensesField;
            }
            set {
                if ((this.NumberOffensesField.Equals(value) != true)) {
                    this.NumberOffensesField = value;
                    this.RaisePropertyChanged("NumberOffenses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberPreviousComplaints {
            get {
                return this.NumberPreviousComplaintsField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberPreviousComplaintsField, value) != true)) {
                    this.NumberPreviousComplaintsField = value;
                    this.RaisePropertyChanged("NumberPreviousComplaints");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberVehiclesNotRecovered {
            get {
                return this.NumberVehiclesNotRecoveredField;
            }
            set {
                if ((this.NumberVehiclesNotRecoveredField.Equals(value) != true)) {
                    this.NumberVehiclesNotRecoveredField = value;
                    this.RaisePropertyChanged("NumberVehiclesNotRecovered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberVehiclesRecovered {
            get {
                return this.NumberVehiclesRecoveredField;
            }
            set {
                if ((this.NumberVehiclesRecoveredField.Equals(value) != true)) {
                    this.NumberVehiclesRecoveredField = value;
                    this.RaisePropertyChanged("NumberVehiclesRecovered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberVehiclesStolenLocallyRecoveredLocally {
            get {
                return this.NumberVehiclesStolenLocallyRecoveredLocallyField;
            }
            set {
                if ((this.NumberVehiclesStolenLocallyRecoveredLocallyField.Equals(value) != true)) {
                    this.NumberVehiclesStolenLocallyRecoveredLocallyField = value;
                    this.RaisePropertyChanged("NumberVehiclesStolenLocallyRecoveredLocally");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberVehiclesStolenLocallyRecoveredOther {
            get {
                return this.NumberVehiclesStolenLocallyRecoveredOtherField;
            }
            set {
                if ((this.NumberVehiclesStolenLocallyRecoveredOtherField.Equals(value) != true)) {
                    this.NumberVehiclesStolenLocallyRecoveredOtherField = value;
                    this.RaisePropertyChanged("NumberVehiclesStolenLocallyRecoveredOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberVehiclesStolenOtherRecoveredLocally {
            get {
                return this.NumberVehiclesStolenOtherRecoveredLocallyField;
            }
            set {
                if ((this.NumberVehiclesStolenOtherRecoveredLocallyField.Equals(value) != true)) {
                    this.NumberVehiclesStolenOtherRecoveredLocallyField = value;
                    this.RaisePropertyChanged("NumberVehiclesStolenOtherRecoveredLocally");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberVictims {
            get {
                return this.NumberVictimsField;
            }
            set {
                if ((this.NumberVictimsField.Equals(value) != true)) {
                    this.NumberVictimsField = value;
                    this.RaisePropertyChanged("NumberVictims");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObserverTypeText {
            get {
                return this.ObserverTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ObserverTypeTextField, value) != true)) {
                    this.ObserverTypeTextField = value;
                    this.RaisePropertyChanged("ObserverTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Occupancy {
            get {
                return this.OccupancyField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupancyField, value) != true)) {
                    this.OccupancyField = value;
                    this.RaisePropertyChanged("Occupancy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OffenseSupplementFlag {
            get {
                return this.OffenseSupplementFlagField;
            }
            set {
                if ((this.OffenseSupplementFlagField.Equals(value) != true)) {
                    this.OffenseSupplementFlagField = value;
                    this.RaisePropertyChanged("OffenseSupplementFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTractCode {
            get {
                return this.OffenseTractCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTractCodeField, value) != true)) {
                    this.OffenseTractCodeField = value;
                    this.RaisePropertyChanged("OffenseTractCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTractText {
            get {
                return this.OffenseTractTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTractTextField, value) != true)) {
                    this.OffenseTractTextField = value;
                    this.RaisePropertyChanged("OffenseTractText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AIncidentOffense[] Offenses {
            get {
                return this.OffensesField;
            }
            set {
                if ((object.ReferenceEquals(this.OffensesField, value) != true)) {
                    this.OffensesField = value;
                    this.RaisePropertyChanged("Offenses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerAssignmentCode {
            get {
                return this.OfficerAssignmentCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerAssignmentCodeField, value) != true)) {
                    this.OfficerAssignmentCodeField = value;
                    this.RaisePropertyChanged("OfficerAssignmentCode");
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
        public string OfficerRespondedToScene {
            get {
                return this.OfficerRespondedToSceneField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerRespondedToSceneField, value) != true)) {
                    this.OfficerRespondedToSceneField = value;
                    this.RaisePropertyChanged("OfficerRespondedToScene");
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
        public string OrganizationORI {
            get {
                return this.OrganizationORIField;
            }
            set {
                if ((object.ReferenceEquals(this.OrganizationORIField, value) != true)) {
                    this.OrganizationORIField = value;
                    this.RaisePropertyChanged("OrganizationORI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalYear {
            get {
                return this.OriginalYearField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalYearField, value) != true)) {
                    this.OriginalYearField = value;
                    this.RaisePropertyChanged("OriginalYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherJurisdiction {
            get {
                return this.OtherJurisdictionField;
            }
            set {
                if ((this.OtherJurisdictionField.Equals(value) != true)) {
                    this.OtherJurisdictionField = value;
                    this.RaisePropertyChanged("OtherJurisdiction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhotographsProcessed {
            get {
                return this.PhotographsProcessedField;
            }
            set {
                if ((object.ReferenceEquals(this.PhotographsProcessedField, value) != true)) {
                    this.PhotographsProcessedField = value;
                    this.RaisePropertyChanged("PhotographsProcessed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhotographsTakenFlag {
            get {
                return this.PhotographsTakenFlagField;
            }
            set {
                if ((this.PhotographsTakenFlagField.Equals(value) != true)) {
                    this.PhotographsTakenFlagField = value;
                    this.RaisePropertyChanged("PhotographsTakenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlaceTarget {
            get {
                return this.PlaceTargetField;
            }
            set {
                if ((object.ReferenceEquals(this.PlaceTargetField, value) != true)) {
                    this.PlaceTargetField = value;
                    this.RaisePropertyChanged("PlaceTarget");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PoliceAct1 {
            get {
                return this.PoliceAct1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PoliceAct1Field, value) != true)) {
                    this.PoliceAct1Field = value;
                    this.RaisePropertyChanged("PoliceAct1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PremiseTypeCode {
            get {
                return this.PremiseTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PremiseTypeCodeField, value) != true)) {
                    this.PremiseTypeCodeField = value;
                    this.RaisePropertyChanged("PremiseTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PremiseTypeText {
            get {
                return this.PremiseTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PremiseTypeTextField, value) != true)) {
                    this.PremiseTypeTextField = value;
                    this.RaisePropertyChanged("PremiseTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryAggressor {
            get {
                return this.PrimaryAggressorField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryAggressorField, value) != true)) {
                    this.PrimaryAggressorField = value;
                    this.RaisePropertyChanged("PrimaryAggressor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PrimaryAggressorLink {
            get {
                return this.PrimaryAggressorLinkField;
            }
            set {
                if ((this.PrimaryAggressorLinkField.Equals(value) != true)) {
                    this.PrimaryAggressorLinkField = value;
                    this.RaisePropertyChanged("PrimaryAggressorLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PrintsFoundFlag {
            get {
                return this.PrintsFoundFlagField;
            }
            set {
                if ((this.PrintsFoundFlagField.Equals(value) != true)) {
                    this.PrintsFoundFlagField = value;
                    this.RaisePropertyChanged("PrintsFoundFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorCourt {
            get {
                return this.PriorCourtField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorCourtField, value) != true)) {
                    this.PriorCourtField = value;
                    this.RaisePropertyChanged("PriorCourt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessedforPrints {
            get {
                return this.ProcessedforPrintsField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessedforPrintsField, value) != true)) {
                    this.ProcessedforPrintsField = value;
                    this.RaisePropertyChanged("ProcessedforPrints");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ProsecuteFlag {
            get {
                return this.ProsecuteFlagField;
            }
            set {
                if ((this.ProsecuteFlagField.Equals(value) != true)) {
                    this.ProsecuteFlagField = value;
                    this.RaisePropertyChanged("ProsecuteFlag");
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
        public string ReconstructionRequested {
            get {
                return this.ReconstructionRequestedField;
            }
            set {
                if ((object.ReferenceEquals(this.ReconstructionRequestedField, value) != true)) {
                    this.ReconstructionRequestedField = value;
                    this.RaisePropertyChanged("ReconstructionRequested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferredByOfficerIdentification {
            get {
                return this.ReferredByOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferredByOfficerIdentificationField, value) != true)) {
                    this.ReferredByOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ReferredByOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferredByOfficerName {
            get {
                return this.ReferredByOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferredByOfficerNameField, value) != true)) {
                    this.ReferredByOfficerNameField = value;
                    this.RaisePropertyChanged("ReferredByOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedCaseNumber {
            get {
                return this.RelatedCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedCaseNumberField, value) != true)) {
                    this.RelatedCaseNumberField = value;
                    this.RaisePropertyChanged("RelatedCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedReport {
            get {
                return this.RelatedReportField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedReportField, value) != true)) {
                    this.RelatedReportField = value;
                    this.RaisePropertyChanged("RelatedReport");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender1 {
            get {
                return this.RelationOffender1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender1Field, value) != true)) {
                    this.RelationOffender1Field = value;
                    this.RaisePropertyChanged("RelationOffender1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseToMedia {
            get {
                return this.ReleaseToMediaField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleaseToMediaField, value) != true)) {
                    this.ReleaseToMediaField = value;
                    this.RaisePropertyChanged("ReleaseToMedia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportContaining {
            get {
                return this.ReportContainingField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportContainingField, value) != true)) {
                    this.ReportContainingField = value;
                    this.RaisePropertyChanged("ReportContaining");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportType {
            get {
                return this.ReportTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportTypeField, value) != true)) {
                    this.ReportTypeField = value;
                    this.RaisePropertyChanged("ReportType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingArea {
            get {
                return this.ReportingAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingAreaField, value) != true)) {
                    this.ReportingAreaField = value;
                    this.RaisePropertyChanged("ReportingArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingOfficerIdentification {
            get {
                return this.ReportingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingOfficerIdentificationField, value) != true)) {
                    this.ReportingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ReportingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingOfficerName {
            get {
                return this.ReportingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingOfficerNameField, value) != true)) {
                    this.ReportingOfficerNameField = value;
                    this.RaisePropertyChanged("ReportingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReviewingOfficerIdentification {
            get {
                return this.ReviewingOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReviewingOfficerIdentificationField, value) != true)) {
                    this.ReviewingOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ReviewingOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReviewingOfficerName {
            get {
                return this.ReviewingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ReviewingOfficerNameField, value) != true)) {
                    this.ReviewingOfficerNameField = value;
                    this.RaisePropertyChanged("ReviewingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SARCommunityText {
            get {
                return this.SARCommunityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SARCommunityTextField, value) != true)) {
                    this.SARCommunityTextField = value;
                    this.RaisePropertyChanged("SARCommunityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SARCommunityURI {
            get {
                return this.SARCommunityURIField;
            }
            set {
                if ((object.ReferenceEquals(this.SARCommunityURIField, value) != true)) {
                    this.SARCommunityURIField = value;
                    this.RaisePropertyChanged("SARCommunityURI");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SameAsDigestReference {
            get {
                return this.SameAsDigestReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.SameAsDigestReferenceField, value) != true)) {
                    this.SameAsDigestReferenceField = value;
                    this.RaisePropertyChanged("SameAsDigestReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SceneProcessedBy {
            get {
                return this.SceneProcessedByField;
            }
            set {
                if ((object.ReferenceEquals(this.SceneProcessedByField, value) != true)) {
                    this.SceneProcessedByField = value;
                    this.RaisePropertyChanged("SceneProcessedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SceneProcessedByIdentification {
            get {
                return this.SceneProcessedByIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SceneProcessedByIdentificationField, value) != true)) {
                    this.SceneProcessedByIdentificationField = value;
                    this.RaisePropertyChanged("SceneProcessedByIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondLocation {
            get {
                return this.SecondLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondLocationField, value) != true)) {
                    this.SecondLocationField = value;
                    this.RaisePropertyChanged("SecondLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Section {
            get {
                return this.SectionField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionField, value) != true)) {
                    this.SectionField = value;
                    this.RaisePropertyChanged("Section");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityUsed {
            get {
                return this.SecurityUsedField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityUsedField, value) != true)) {
                    this.SecurityUsedField = value;
                    this.RaisePropertyChanged("SecurityUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SolvabilityFactor {
            get {
                return this.SolvabilityFactorField;
            }
            set {
                if ((object.ReferenceEquals(this.SolvabilityFactorField, value) != true)) {
                    this.SolvabilityFactorField = value;
                    this.RaisePropertyChanged("SolvabilityFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceAgencyCaseIdentification {
            get {
                return this.SourceAgencyCaseIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceAgencyCaseIdentificationField, value) != true)) {
                    this.SourceAgencyCaseIdentificationField = value;
                    this.RaisePropertyChanged("SourceAgencyCaseIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceAgencyRecordReference {
            get {
                return this.SourceAgencyRecordReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceAgencyRecordReferenceField, value) != true)) {
                    this.SourceAgencyRecordReferenceField = value;
                    this.RaisePropertyChanged("SourceAgencyRecordReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceAgencyRecordStatus {
            get {
                return this.SourceAgencyRecordStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceAgencyRecordStatusField, value) != true)) {
                    this.SourceAgencyRecordStatusField = value;
                    this.RaisePropertyChanged("SourceAgencyRecordStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialCopies {
            get {
                return this.SpecialCopiesField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialCopiesField, value) != true)) {
                    this.SpecialCopiesField = value;
                    this.RaisePropertyChanged("SpecialCopies");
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
        public string StatusText {
            get {
                return this.StatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusTextField, value) != true)) {
                    this.StatusTextField = value;
                    this.RaisePropertyChanged("StatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StolenLocalRecoveredLocalNumber {
            get {
                return this.StolenLocalRecoveredLocalNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenLocalRecoveredLocalNumberField, value) != true)) {
                    this.StolenLocalRecoveredLocalNumberField = value;
                    this.RaisePropertyChanged("StolenLocalRecoveredLocalNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> StolenLocalRecoveredLocalValue {
            get {
                return this.StolenLocalRecoveredLocalValueField;
            }
            set {
                if ((this.StolenLocalRecoveredLocalValueField.Equals(value) != true)) {
                    this.StolenLocalRecoveredLocalValueField = value;
                    this.RaisePropertyChanged("StolenLocalRecoveredLocalValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StolenLocalRecoveredOtherNumber {
            get {
                return this.StolenLocalRecoveredOtherNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenLocalRecoveredOtherNumberField, value) != true)) {
                    this.StolenLocalRecoveredOtherNumberField = value;
                    this.RaisePropertyChanged("StolenLocalRecoveredOtherNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> StolenLocalRecoveredOtherValue {
            get {
                return this.StolenLocalRecoveredOtherValueField;
            }
            set {
                if ((this.StolenLocalRecoveredOtherValueField.Equals(value) != true)) {
                    this.StolenLocalRecoveredOtherValueField = value;
                    this.RaisePropertyChanged("StolenLocalRecoveredOtherValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StolenNotRecoveredNumber {
            get {
                return this.StolenNotRecoveredNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenNotRecoveredNumberField, value) != true)) {
                    this.StolenNotRecoveredNumberField = value;
                    this.RaisePropertyChanged("StolenNotRecoveredNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StolenOtherRecoveredLocalNumber {
            get {
                return this.StolenOtherRecoveredLocalNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenOtherRecoveredLocalNumberField, value) != true)) {
                    this.StolenOtherRecoveredLocalNumberField = value;
                    this.RaisePropertyChanged("StolenOtherRecoveredLocalNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> StolenOtherRecoveredLocalValue {
            get {
                return this.StolenOtherRecoveredLocalValueField;
            }
            set {
                if ((this.StolenOtherRecoveredLocalValueField.Equals(value) != true)) {
                    this.StolenOtherRecoveredLocalValueField = value;
                    this.RaisePropertyChanged("StolenOtherRecoveredLocalValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StructureTypeCode {
            get {
                return this.StructureTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StructureTypeCodeField, value) != true)) {
                    this.StructureTypeCodeField = value;
                    this.RaisePropertyChanged("StructureTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StructureTypeText {
            get {
                return this.StructureTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StructureTypeTextField, value) != true)) {
                    this.StructureTypeTextField = value;
                    this.RaisePropertyChanged("StructureTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Supervisor {
            get {
                return this.SupervisorField;
            }
            set {
                if ((this.SupervisorField.Equals(value) != true)) {
                    this.SupervisorField = value;
                    this.RaisePropertyChanged("Supervisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisorIdentification {
            get {
                return this.SupervisorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorIdentificationField, value) != true)) {
                    this.SupervisorIdentificationField = value;
                    this.RaisePropertyChanged("SupervisorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupplementCaseNumber {
            get {
                return this.SupplementCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplementCaseNumberField, value) != true)) {
                    this.SupplementCaseNumberField = value;
                    this.RaisePropertyChanged("SupplementCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SupplementFlag {
            get {
                return this.SupplementFlagField;
            }
            set {
                if ((this.SupplementFlagField.Equals(value) != true)) {
                    this.SupplementFlagField = value;
                    this.RaisePropertyChanged("SupplementFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupplementOfficerIdentification {
            get {
                return this.SupplementOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplementOfficerIdentificationField, value) != true)) {
                    this.SupplementOfficerIdentificationField = value;
                    this.RaisePropertyChanged("SupplementOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupplementOfficerName {
            get {
                return this.SupplementOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplementOfficerNameField, value) != true)) {
                    this.SupplementOfficerNameField = value;
                    this.RaisePropertyChanged("SupplementOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectActionsAllCrimes15Flag {
            get {
                return this.SuspectActionsAllCrimes15FlagField;
            }
            set {
                if ((this.SuspectActionsAllCrimes15FlagField.Equals(value) != true)) {
                    this.SuspectActionsAllCrimes15FlagField = value;
                    this.RaisePropertyChanged("SuspectActionsAllCrimes15Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectActionsAllCrimes1Flag {
            get {
                return this.SuspectActionsAllCrimes1FlagField;
            }
            set {
                if ((this.SuspectActionsAllCrimes1FlagField.Equals(value) != true)) {
                    this.SuspectActionsAllCrimes1FlagField = value;
                    this.RaisePropertyChanged("SuspectActionsAllCrimes1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectActionsCrimesAgainstPersons1Flag {
            get {
                return this.SuspectActionsCrimesAgainstPersons1FlagField;
            }
            set {
                if ((this.SuspectActionsCrimesAgainstPersons1FlagField.Equals(value) != true)) {
                    this.SuspectActionsCrimesAgainstPersons1FlagField = value;
                    this.RaisePropertyChanged("SuspectActionsCrimesAgainstPersons1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectActionsCrimesAgainstProperty1Flag {
            get {
                return this.SuspectActionsCrimesAgainstProperty1FlagField;
            }
            set {
                if ((this.SuspectActionsCrimesAgainstProperty1FlagField.Equals(value) != true)) {
                    this.SuspectActionsCrimesAgainstProperty1FlagField = value;
                    this.RaisePropertyChanged("SuspectActionsCrimesAgainstProperty1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectArresteeFlag {
            get {
                return this.SuspectArresteeFlagField;
            }
            set {
                if ((this.SuspectArresteeFlagField.Equals(value) != true)) {
                    this.SuspectArresteeFlagField = value;
                    this.RaisePropertyChanged("SuspectArresteeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber {
            get {
                return this.SuspectNumberField;
            }
            set {
                if ((this.SuspectNumberField.Equals(value) != true)) {
                    this.SuspectNumberField = value;
                    this.RaisePropertyChanged("SuspectNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentSuspect[] Suspects {
            get {
                return this.SuspectsField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectsField, value) != true)) {
                    this.SuspectsField = value;
                    this.RaisePropertyChanged("Suspects");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspiciousActivityCategoryText {
            get {
                return this.SuspiciousActivityCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspiciousActivityCategoryTextField, value) != true)) {
                    this.SuspiciousActivityCategoryTextField = value;
                    this.RaisePropertyChanged("SuspiciousActivityCategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemIdentification {
            get {
                return this.SystemIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemIdentificationField, value) != true)) {
                    this.SystemIdentificationField = value;
                    this.RaisePropertyChanged("SystemIdentification");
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
        public string TargetDescriptionText {
            get {
                return this.TargetDescriptionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetDescriptionTextField, value) != true)) {
                    this.TargetDescriptionTextField = value;
                    this.RaisePropertyChanged("TargetDescriptionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetSectorCode {
            get {
                return this.TargetSectorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetSectorCodeField, value) != true)) {
                    this.TargetSectorCodeField = value;
                    this.RaisePropertyChanged("TargetSectorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Temperature {
            get {
                return this.TemperatureField;
            }
            set {
                if ((object.ReferenceEquals(this.TemperatureField, value) != true)) {
                    this.TemperatureField = value;
                    this.RaisePropertyChanged("Temperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeArrived {
            get {
                return this.TimeArrivedField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeArrivedField, value) != true)) {
                    this.TimeArrivedField = value;
                    this.RaisePropertyChanged("TimeArrived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeAssigned {
            get {
                return this.TimeAssignedField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeAssignedField, value) != true)) {
                    this.TimeAssignedField = value;
                    this.RaisePropertyChanged("TimeAssigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeCleared {
            get {
                return this.TimeClearedField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeClearedField, value) != true)) {
                    this.TimeClearedField = value;
                    this.RaisePropertyChanged("TimeCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ToolsUsedForEntry1 {
            get {
                return this.ToolsUsedForEntry1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ToolsUsedForEntry1Field, value) != true)) {
                    this.ToolsUsedForEntry1Field = value;
                    this.RaisePropertyChanged("ToolsUsedForEntry1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ToolsUsedForEntry2 {
            get {
                return this.ToolsUsedForEntry2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ToolsUsedForEntry2Field, value) != true)) {
                    this.ToolsUsedForEntry2Field = value;
                    this.RaisePropertyChanged("ToolsUsedForEntry2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalVehiclesStolen {
            get {
                return this.TotalVehiclesStolenField;
            }
            set {
                if ((this.TotalVehiclesStolenField.Equals(value) != true)) {
                    this.TotalVehiclesStolenField = value;
                    this.RaisePropertyChanged("TotalVehiclesStolen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrafficRelatedFlag {
            get {
                return this.TrafficRelatedFlagField;
            }
            set {
                if ((this.TrafficRelatedFlagField.Equals(value) != true)) {
                    this.TrafficRelatedFlagField = value;
                    this.RaisePropertyChanged("TrafficRelatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeAbuse1 {
            get {
                return this.TypeAbuse1Field;
            }
            set {
                if ((object.ReferenceEquals(this.TypeAbuse1Field, value) != true)) {
                    this.TypeAbuse1Field = value;
                    this.RaisePropertyChanged("TypeAbuse1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRStatusCode {
            get {
                return this.UCRStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.UCRStatusCodeField, value) != true)) {
                    this.UCRStatusCodeField = value;
                    this.RaisePropertyChanged("UCRStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRStatusText {
            get {
                return this.UCRStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.UCRStatusTextField, value) != true)) {
                    this.UCRStatusTextField = value;
                    this.RaisePropertyChanged("UCRStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit {
            get {
                return this.UnitField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitField, value) != true)) {
                    this.UnitField = value;
                    this.RaisePropertyChanged("Unit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnknownTimeFlag {
            get {
                return this.UnknownTimeFlagField;
            }
            set {
                if ((this.UnknownTimeFlagField.Equals(value) != true)) {
                    this.UnknownTimeFlagField = value;
                    this.RaisePropertyChanged("UnknownTimeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VicResidType {
            get {
                return this.VicResidTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.VicResidTypeField, value) != true)) {
                    this.VicResidTypeField = value;
                    this.RaisePropertyChanged("VicResidType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentVictim[] Victims {
            get {
                return this.VictimsField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimsField, value) != true)) {
                    this.VictimsField = value;
                    this.RaisePropertyChanged("Victims");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WasEvidenceObtained {
            get {
                return this.WasEvidenceObtainedField;
            }
            set {
                if ((object.ReferenceEquals(this.WasEvidenceObtainedField, value) != true)) {
                    this.WasEvidenceObtainedField = value;
                    this.RaisePropertyChanged("WasEvidenceObtained");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCode1 {
            get {
                return this.WeaponCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCode1Field, value) != true)) {
                    this.WeaponCode1Field = value;
                    this.RaisePropertyChanged("WeaponCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponText1 {
            get {
                return this.WeaponText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponText1Field, value) != true)) {
                    this.WeaponText1Field = value;
                    this.RaisePropertyChanged("WeaponText1");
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
        public IncidentWitness[] Witnesses {
            get {
                return this.WitnessesField;
            }
            set {
                if ((object.ReferenceEquals(this.WitnessesField, value) != true)) {
                    this.WitnessesField = value;
                    this.RaisePropertyChanged("Witnesses");
                }
            }
        }
    }
}
