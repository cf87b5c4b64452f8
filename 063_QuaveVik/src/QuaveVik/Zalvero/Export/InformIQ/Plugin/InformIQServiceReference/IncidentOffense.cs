namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IncidentOffense", Namespace="http://quavevik.com/IQ/2012/8")]
    public class IncidentOffense : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalField()]
        private string Action1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Action1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ActsInvolved1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ActsInvolved1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AlarmStatusCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AlarmStatusTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> AlcoholUseFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AlcoholUseTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ApprovingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ArrestJurisdictionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> AttemptedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Automatic1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Automatic1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BiasMotivationCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BiasMotivationTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> BiasWordsFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> CargoTheftFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CaseTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> ChargeCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusCode5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusText2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusText3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusText4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeStatusText5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTrackingNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeCode5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeText2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeText3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeText4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeTypeText5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CircumstanceCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CircumstancesTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ClassCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ClassTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompletedCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> CompletedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompletedTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ComputerUseFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CriminalActivity1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CriminalActivity1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateChargedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateEffectiveField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateLastUpdatedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateOffenseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateRepealField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DateSentencedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DeathCircumstanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DegreeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCode5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCodeText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCodeText2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCodeText3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCodeText4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepartmentCodeText5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DomesticViolenceTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DriversLicenseSuspendableOffenseFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DrugUseTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Entry1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Entry1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Entry2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Entry2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Entry3CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EvidenceAtScene1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Exit1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Exit1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Exit2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Exit2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Exit3CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Exit3TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FactorCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FactorTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> FamilyViolenceInvolvedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FelonyorMisdemeanorCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FelonyorMisdemeanorTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FinalPremiseTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FinalPremiseTypeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FirearmMake1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FirearmMake1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ForceUsedCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ForceUsedCodeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ForcibleEntryFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ForcibleEntryTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ForcibleEntryTextOtherField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> GamblingConnectedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string GangInvolvementField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> GangRelatedOffenseFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private IncidentOffenseGang GangsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HomeInvasionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> HostageInvolvedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HowLeftSceneCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string HowLeftSceneTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> IdentityTheftFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ImpersonatedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> InactiveFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IncidentLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IncidentOffenseCurrentLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IncidentOffenseLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> IncidentSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IncidentTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IncidentTypeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InstrumentToolUsedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InstrumentToolUsedTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ItemNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string JustifiableCircumstancesCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string JustifiableCircumstancesTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string JustifiableHomicideCircumstanceCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string JustifiableHomicideCircumstanceTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> JuvenileOffenderTreatAsAdultFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string KnifeType1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string KnifeType1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LEOActivityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LarcenyTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LarcenyTypeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> LatentPrintsFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LevelDegreeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LevelDegreeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocationType1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocationType1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MemberNeighborhoodWatchField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation3CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation3TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation4CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation4TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation5CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MethodOperation5TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseCode5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseCodeStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseText2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseText3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseText4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaOffenseText5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaUniformOffenseCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MinnesotaUniformOffenseTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ModusOperandiObservationCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ModusOperandiObservationTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> MotorKeysFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> NeighborhoodFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> NoForceFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenderSuspectedUse1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenseGroupField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenseIdentificationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenseJurisdictionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenseLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenseStatusCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenseStatusTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenseTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OffenseTypeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerActivityCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerActivityTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerAssignmentCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerAssignmentTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OtherDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OtherSymbolTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PenalHierarchyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> PhotographsTakenFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PleaCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointEntry2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointEntry2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointEntry3CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointEntry3TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointEntryCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointEntryTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointExit2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointExit2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointExit3CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointExit3TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointExitCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PointExitTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> PoliticalSymbolFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PremiseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PremiseType2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PremiseType2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PremiseType2TextOtherField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PremiseTypeCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PremiseTypeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PremiseTypeTextOtherField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> PrimaryOffenseFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PropertyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PropertyTargetField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> PsychologicalPsychiatricConditionConnectedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> RICOFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RapeLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ReportableFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> RitualisticSymbolFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RobberySuspectActions1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RobberySuspectActions1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RobberySuspectActions2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RobberySuspectActions2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SceneVisibilityCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SceneVisibilityTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Security1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string Security2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SentenceComputationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SentenceImposedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SeriesOfIncidentsFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SeverityCategoryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SexSuspectAction1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SexSuspectAction1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SexSuspectAction2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SexSuspectAction2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SexSuspectAction3CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SexSuspectAction3TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SignOfStruggleCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SignOfStruggleTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SituationTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SolicitedOffered1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SolicitedOffered1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SolicitedOffered2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SolicitedOffered2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpecialCircumstanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpecialCircumstance2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpecialCircumstance2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpecialCircumstance3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpecialCircumstance3TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SpecialCircumstanceTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StateOffenseCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteCode5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteText2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteText3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteText4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StatuteText5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StolenPropertyCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StolenPropertyTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StructureField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> StructureInUseFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StructureTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SubjectField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SupplementCaseNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SymbolsFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TargetAreaField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TerrorismFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> TimeOfDayField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TowedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TravelDirectionCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TravelDirectionTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TumblersRemovedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeResidenceCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeResidenceTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeSecurityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeSecurity1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeSecurity2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeSecurity2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeSecurityTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeStatuteCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeStatuteTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TypeofPremisesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassCode5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassText2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassText3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassText4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRClassText5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRCode5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> UCRHierarchyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassCode4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassCode5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassText2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassText3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassText4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRSubClassText5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRText2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRText3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRText4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UCRText5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UnitsEnteredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> UnlockedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> UseNAFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimHierarchyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimLocationTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimTargetField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimUse1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimUse2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimUse3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimWas1CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimWas1TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimWas2CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimWas2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimWas3CodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VictimWas3TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ViolatedStatuteJurisdictionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> ViolentCrimeActFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WeaponCode1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WeaponCode2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WeaponCode2TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WeaponCode3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WeaponCode3TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WeaponText1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WitnessField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Action1Code {
            get {
                return this.Action1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Action1CodeField, value) != true)) {
                    this.Action1CodeField = value;
                    this.RaisePropertyChanged("Action1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Action1Text {
            get {
                return this.Action1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Action1TextField, value) != true)) {
                    this.Action1TextField = value;
                    this.RaisePropertyChanged("Action1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ActsInvolved1Code {
            get {
                return this.ActsInvolved1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActsInvolved1CodeField, value) != true)) {
                    this.ActsInvolved1CodeField = value;
                    this.RaisePropertyChanged("ActsInvolved1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ActsInvolved1Text {
            get {
                return this.ActsInvolved1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActsInvolved1TextField, value) != true)) {
                    this.ActsInvolved1TextField = value;
                    this.RaisePropertyChanged("ActsInvolved1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmStatusCode {
            get {
                return this.AlarmStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AlarmStatusCodeField, value) != true)) {
                    this.AlarmStatusCodeField = value;
                    this.RaisePropertyChanged("AlarmStatusCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmStatusText {
            get {
                return this.AlarmStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AlarmStatusTextField, value) != true)) {
                    this.AlarmStatusTextField = value;
                    this.RaisePropertyChanged("AlarmStatusText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestJurisdiction {
            get {
                return this.ArrestJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestJurisdictionField, value) != true)) {
                    this.ArrestJurisdictionField = value;
                    this.RaisePropertyChanged("ArrestJurisdiction");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AttemptedFlag {
            get {
                return this.AttemptedFlagField;
            }
            set {
                if ((this.AttemptedFlagField.Equals(value) != true)) {
                    this.AttemptedFlagField = value;
                    this.RaisePropertyChanged("AttemptedFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Automatic1Code {
            get {
                return this.Automatic1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Automatic1CodeField, value) != true)) {
                    this.Automatic1CodeField = value;
                    this.RaisePropertyChanged("Automatic1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Automatic1Text {
            get {
                return this.Automatic1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Automatic1TextField, value) != true)) {
                    this.Automatic1TextField = value;
                    this.RaisePropertyChanged("Automatic1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BiasMotivationText {
            get {
                return this.BiasMotivationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.BiasMotivationTextField, value) != true)) {
                    this.BiasMotivationTextField = value;
                    this.RaisePropertyChanged("BiasMotivationText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BiasWordsFlag {
            get {
                return this.BiasWordsFlagField;
            }
            set {
                if ((this.BiasWordsFlagField.Equals(value) != true)) {
                    this.BiasWordsFlagField = value;
                    this.RaisePropertyChanged("BiasWordsFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CargoTheftFlag {
            get {
                return this.CargoTheftFlagField;
            }
            set {
                if ((this.CargoTheftFlagField.Equals(value) != true)) {
                    this.CargoTheftFlagField = value;
                    this.RaisePropertyChanged("CargoTheftFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseType {
            get {
                return this.CaseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseTypeField, value) != true)) {
                    this.CaseTypeField = value;
                    this.RaisePropertyChanged("CaseType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeNumber {
            get {
                return this.ChargeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeNumberField, value) != true)) {
                    this.ChargeNumberField = value;
                    this.RaisePropertyChanged("ChargeNumber");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeTrackingNumber {
            get {
                return this.ChargeTrackingNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTrackingNumberField, value) != true)) {
                    this.ChargeTrackingNumberField = value;
                    this.RaisePropertyChanged("ChargeTrackingNumber");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumstanceCode {
            get {
                return this.CircumstanceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CircumstanceCodeField, value) != true)) {
                    this.CircumstanceCodeField = value;
                    this.RaisePropertyChanged("CircumstanceCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumstancesText {
            get {
                return this.CircumstancesTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CircumstancesTextField, value) != true)) {
                    this.CircumstancesTextField = value;
                    this.RaisePropertyChanged("CircumstancesText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassCode {
            get {
                return this.ClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassCodeField, value) != true)) {
                    this.ClassCodeField = value;
                    this.RaisePropertyChanged("ClassCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassText {
            get {
                return this.ClassTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassTextField, value) != true)) {
                    this.ClassTextField = value;
                    this.RaisePropertyChanged("ClassText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CompletedCode {
            get {
                return this.CompletedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CompletedCodeField, value) != true)) {
                    this.CompletedCodeField = value;
                    this.RaisePropertyChanged("CompletedCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CompletedFlag {
            get {
                return this.CompletedFlagField;
            }
            set {
                if ((this.CompletedFlagField.Equals(value) != true)) {
                    this.CompletedFlagField = value;
                    this.RaisePropertyChanged("CompletedFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CompletedText {
            get {
                return this.CompletedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CompletedTextField, value) != true)) {
                    this.CompletedTextField = value;
                    this.RaisePropertyChanged("CompletedText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ComputerUseFlag {
            get {
                return this.ComputerUseFlagField;
            }
            set {
                if ((this.ComputerUseFlagField.Equals(value) != true)) {
                    this.ComputerUseFlagField = value;
                    this.RaisePropertyChanged("ComputerUseFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalActivity1Code {
            get {
                return this.CriminalActivity1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalActivity1CodeField, value) != true)) {
                    this.CriminalActivity1CodeField = value;
                    this.RaisePropertyChanged("CriminalActivity1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalActivity1Text {
            get {
                return this.CriminalActivity1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalActivity1TextField, value) != true)) {
                    this.CriminalActivity1TextField = value;
                    this.RaisePropertyChanged("CriminalActivity1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCharged {
            get {
                return this.DateChargedField;
            }
            set {
                if ((this.DateChargedField.Equals(value) != true)) {
                    this.DateChargedField = value;
                    this.RaisePropertyChanged("DateCharged");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateEffective {
            get {
                return this.DateEffectiveField;
            }
            set {
                if ((this.DateEffectiveField.Equals(value) != true)) {
                    this.DateEffectiveField = value;
                    this.RaisePropertyChanged("DateEffective");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLastUpdated {
            get {
                return this.DateLastUpdatedField;
            }
            set {
                if ((this.DateLastUpdatedField.Equals(value) != true)) {
                    this.DateLastUpdatedField = value;
                    this.RaisePropertyChanged("DateLastUpdated");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateRepeal {
            get {
                return this.DateRepealField;
            }
            set {
                if ((this.DateRepealField.Equals(value) != true)) {
                    this.DateRepealField = value;
                    this.RaisePropertyChanged("DateRepeal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSentenced {
            get {
                return this.DateSentencedField;
            }
            set {
                if ((this.DateSentencedField.Equals(value) != true)) {
                    this.DateSentencedField = value;
                    this.RaisePropertyChanged("DateSentenced");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DeathCircumstance {
            get {
                return this.DeathCircumstanceField;
            }
            set {
                if ((object.ReferenceEquals(this.DeathCircumstanceField, value) != true)) {
                    this.DeathCircumstanceField = value;
                    this.RaisePropertyChanged("DeathCircumstance");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriversLicenseSuspendableOffenseFlag {
            get {
                return this.DriversLicenseSuspendableOffenseFlagField;
            }
            set {
                if ((this.DriversLicenseSuspendableOffenseFlagField.Equals(value) != true)) {
                    this.DriversLicenseSuspendableOffenseFlagField = value;
                    this.RaisePropertyChanged("DriversLicenseSuspendableOffenseFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EvidenceAtScene1 {
            get {
                return this.EvidenceAtScene1Field;
            }
            set {
                if ((object.ReferenceEquals(this.EvidenceAtScene1Field, value) != true)) {
                    this.EvidenceAtScene1Field = value;
                    this.RaisePropertyChanged("EvidenceAtScene1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Exit3Code {
            get {
                return this.Exit3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Exit3CodeField, value) != true)) {
                    this.Exit3CodeField = value;
                    this.RaisePropertyChanged("Exit3Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Exit3Text {
            get {
                return this.Exit3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Exit3TextField, value) != true)) {
                    this.Exit3TextField = value;
                    this.RaisePropertyChanged("Exit3Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FactorText {
            get {
                return this.FactorTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FactorTextField, value) != true)) {
                    this.FactorTextField = value;
                    this.RaisePropertyChanged("FactorText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FamilyViolenceInvolvedFlag {
            get {
                return this.FamilyViolenceInvolvedFlagField;
            }
            set {
                if ((this.FamilyViolenceInvolvedFlagField.Equals(value) != true)) {
                    this.FamilyViolenceInvolvedFlagField = value;
                    this.RaisePropertyChanged("FamilyViolenceInvolvedFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FelonyorMisdemeanorText {
            get {
                return this.FelonyorMisdemeanorTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FelonyorMisdemeanorTextField, value) != true)) {
                    this.FelonyorMisdemeanorTextField = value;
                    this.RaisePropertyChanged("FelonyorMisdemeanorText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FinalPremiseTypeCode {
            get {
                return this.FinalPremiseTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FinalPremiseTypeCodeField, value) != true)) {
                    this.FinalPremiseTypeCodeField = value;
                    this.RaisePropertyChanged("FinalPremiseTypeCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FinalPremiseTypeText {
            get {
                return this.FinalPremiseTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FinalPremiseTypeTextField, value) != true)) {
                    this.FinalPremiseTypeTextField = value;
                    this.RaisePropertyChanged("FinalPremiseTypeText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmMake1Code {
            get {
                return this.FirearmMake1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmMake1CodeField, value) != true)) {
                    this.FirearmMake1CodeField = value;
                    this.RaisePropertyChanged("FirearmMake1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmMake1Text {
            get {
                return this.FirearmMake1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmMake1TextField, value) != true)) {
                    this.FirearmMake1TextField = value;
                    this.RaisePropertyChanged("FirearmMake1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ForceUsedCode {
            get {
                return this.ForceUsedCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ForceUsedCodeField, value) != true)) {
                    this.ForceUsedCodeField = value;
                    this.RaisePropertyChanged("ForceUsedCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ForceUsedCodeText {
            get {
                return this.ForceUsedCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ForceUsedCodeTextField, value) != true)) {
                    this.ForceUsedCodeTextField = value;
                    this.RaisePropertyChanged("ForceUsedCodeText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ForcibleEntryTextOther {
            get {
                return this.ForcibleEntryTextOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ForcibleEntryTextOtherField, value) != true)) {
                    this.ForcibleEntryTextOtherField = value;
                    this.RaisePropertyChanged("ForcibleEntryTextOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GamblingConnectedFlag {
            get {
                return this.GamblingConnectedFlagField;
            }
            set {
                if ((this.GamblingConnectedFlagField.Equals(value) != true)) {
                    this.GamblingConnectedFlagField = value;
                    this.RaisePropertyChanged("GamblingConnectedFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GangInvolvement {
            get {
                return this.GangInvolvementField;
            }
            set {
                if ((object.ReferenceEquals(this.GangInvolvementField, value) != true)) {
                    this.GangInvolvementField = value;
                    this.RaisePropertyChanged("GangInvolvement");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GangRelatedOffenseFlag {
            get {
                return this.GangRelatedOffenseFlagField;
            }
            set {
                if ((this.GangRelatedOffenseFlagField.Equals(value) != true)) {
                    this.GangRelatedOffenseFlagField = value;
                    this.RaisePropertyChanged("GangRelatedOffenseFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentOffenseGang Gangs {
            get {
                return this.GangsField;
            }
            set {
                if ((object.ReferenceEquals(this.GangsField, value) != true)) {
                    this.GangsField = value;
                    this.RaisePropertyChanged("Gangs");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HomeInvasion {
            get {
                return this.HomeInvasionField;
            }
            set {
                if ((object.ReferenceEquals(this.HomeInvasionField, value) != true)) {
                    this.HomeInvasionField = value;
                    this.RaisePropertyChanged("HomeInvasion");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HostageInvolvedFlag {
            get {
                return this.HostageInvolvedFlagField;
            }
            set {
                if ((this.HostageInvolvedFlagField.Equals(value) != true)) {
                    this.HostageInvolvedFlagField = value;
                    this.RaisePropertyChanged("HostageInvolvedFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HowLeftSceneCode {
            get {
                return this.HowLeftSceneCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HowLeftSceneCodeField, value) != true)) {
                    this.HowLeftSceneCodeField = value;
                    this.RaisePropertyChanged("HowLeftSceneCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HowLeftSceneText {
            get {
                return this.HowLeftSceneTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HowLeftSceneTextField, value) != true)) {
                    this.HowLeftSceneTextField = value;
                    this.RaisePropertyChanged("HowLeftSceneText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IdentityTheftFlag {
            get {
                return this.IdentityTheftFlagField;
            }
            set {
                if ((this.IdentityTheftFlagField.Equals(value) != true)) {
                    this.IdentityTheftFlagField = value;
                    this.RaisePropertyChanged("IdentityTheftFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InactiveFlag {
            get {
                return this.InactiveFlagField;
            }
            set {
                if ((this.InactiveFlagField.Equals(value) != true)) {
                    this.InactiveFlagField = value;
                    this.RaisePropertyChanged("InactiveFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseCurrentLink {
            get {
                return this.IncidentOffenseCurrentLinkField;
            }
            set {
                if ((this.IncidentOffenseCurrentLinkField.Equals(value) != true)) {
                    this.IncidentOffenseCurrentLinkField = value;
                    this.RaisePropertyChanged("IncidentOffenseCurrentLink");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink {
            get {
                return this.IncidentOffenseLinkField;
            }
            set {
                if ((this.IncidentOffenseLinkField.Equals(value) != true)) {
                    this.IncidentOffenseLinkField = value;
                    this.RaisePropertyChanged("IncidentOffenseLink");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentSequenceNumber {
            get {
                return this.IncidentSequenceNumberField;
            }
            set {
                if ((this.IncidentSequenceNumberField.Equals(value) != true)) {
                    this.IncidentSequenceNumberField = value;
                    this.RaisePropertyChanged("IncidentSequenceNumber");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InstrumentToolUsed {
            get {
                return this.InstrumentToolUsedField;
            }
            set {
                if ((object.ReferenceEquals(this.InstrumentToolUsedField, value) != true)) {
                    this.InstrumentToolUsedField = value;
                    this.RaisePropertyChanged("InstrumentToolUsed");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InstrumentToolUsedText {
            get {
                return this.InstrumentToolUsedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InstrumentToolUsedTextField, value) != true)) {
                    this.InstrumentToolUsedTextField = value;
                    this.RaisePropertyChanged("InstrumentToolUsedText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemNumber {
            get {
                return this.ItemNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemNumberField, value) != true)) {
                    this.ItemNumberField = value;
                    this.RaisePropertyChanged("ItemNumber");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JustifiableCircumstancesCode {
            get {
                return this.JustifiableCircumstancesCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.JustifiableCircumstancesCodeField, value) != true)) {
                    this.JustifiableCircumstancesCodeField = value;
                    this.RaisePropertyChanged("JustifiableCircumstancesCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JustifiableCircumstancesText {
            get {
                return this.JustifiableCircumstancesTextField;
            }
            set {
                if ((object.ReferenceEquals(this.JustifiableCircumstancesTextField, value) != true)) {
                    this.JustifiableCircumstancesTextField = value;
                    this.RaisePropertyChanged("JustifiableCircumstancesText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JustifiableHomicideCircumstanceCode {
            get {
                return this.JustifiableHomicideCircumstanceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.JustifiableHomicideCircumstanceCodeField, value) != true)) {
                    this.JustifiableHomicideCircumstanceCodeField = value;
                    this.RaisePropertyChanged("JustifiableHomicideCircumstanceCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JustifiableHomicideCircumstanceText {
            get {
                return this.JustifiableHomicideCircumstanceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.JustifiableHomicideCircumstanceTextField, value) != true)) {
                    this.JustifiableHomicideCircumstanceTextField = value;
                    this.RaisePropertyChanged("JustifiableHomicideCircumstanceText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JuvenileOffenderTreatAsAdultFlag {
            get {
                return this.JuvenileOffenderTreatAsAdultFlagField;
            }
            set {
                if ((this.JuvenileOffenderTreatAsAdultFlagField.Equals(value) != true)) {
                    this.JuvenileOffenderTreatAsAdultFlagField = value;
                    this.RaisePropertyChanged("JuvenileOffenderTreatAsAdultFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string KnifeType1Code {
            get {
                return this.KnifeType1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.KnifeType1CodeField, value) != true)) {
                    this.KnifeType1CodeField = value;
                    this.RaisePropertyChanged("KnifeType1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string KnifeType1Text {
            get {
                return this.KnifeType1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.KnifeType1TextField, value) != true)) {
                    this.KnifeType1TextField = value;
                    this.RaisePropertyChanged("KnifeType1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LEOActivity {
            get {
                return this.LEOActivityField;
            }
            set {
                if ((object.ReferenceEquals(this.LEOActivityField, value) != true)) {
                    this.LEOActivityField = value;
                    this.RaisePropertyChanged("LEOActivity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LarcenyTypeCode {
            get {
                return this.LarcenyTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LarcenyTypeCodeField, value) != true)) {
                    this.LarcenyTypeCodeField = value;
                    this.RaisePropertyChanged("LarcenyTypeCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LarcenyTypeText {
            get {
                return this.LarcenyTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LarcenyTypeTextField, value) != true)) {
                    this.LarcenyTypeTextField = value;
                    this.RaisePropertyChanged("LarcenyTypeText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LatentPrintsFlag {
            get {
                return this.LatentPrintsFlagField;
            }
            set {
                if ((this.LatentPrintsFlagField.Equals(value) != true)) {
                    this.LatentPrintsFlagField = value;
                    this.RaisePropertyChanged("LatentPrintsFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LevelDegreeCode {
            get {
                return this.LevelDegreeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LevelDegreeCodeField, value) != true)) {
                    this.LevelDegreeCodeField = value;
                    this.RaisePropertyChanged("LevelDegreeCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LevelDegreeText {
            get {
                return this.LevelDegreeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LevelDegreeTextField, value) != true)) {
                    this.LevelDegreeTextField = value;
                    this.RaisePropertyChanged("LevelDegreeText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Local {
            get {
                return this.LocalField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalField, value) != true)) {
                    this.LocalField = value;
                    this.RaisePropertyChanged("Local");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationType1Code {
            get {
                return this.LocationType1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationType1CodeField, value) != true)) {
                    this.LocationType1CodeField = value;
                    this.RaisePropertyChanged("LocationType1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationType1Text {
            get {
                return this.LocationType1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationType1TextField, value) != true)) {
                    this.LocationType1TextField = value;
                    this.RaisePropertyChanged("LocationType1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberNeighborhoodWatch {
            get {
                return this.MemberNeighborhoodWatchField;
            }
            set {
                if ((object.ReferenceEquals(this.MemberNeighborhoodWatchField, value) != true)) {
                    this.MemberNeighborhoodWatchField = value;
                    this.RaisePropertyChanged("MemberNeighborhoodWatch");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation1Code {
            get {
                return this.MethodOperation1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation1CodeField, value) != true)) {
                    this.MethodOperation1CodeField = value;
                    this.RaisePropertyChanged("MethodOperation1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation2Code {
            get {
                return this.MethodOperation2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation2CodeField, value) != true)) {
                    this.MethodOperation2CodeField = value;
                    this.RaisePropertyChanged("MethodOperation2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation2Text {
            get {
                return this.MethodOperation2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation2TextField, value) != true)) {
                    this.MethodOperation2TextField = value;
                    this.RaisePropertyChanged("MethodOperation2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation3Code {
            get {
                return this.MethodOperation3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation3CodeField, value) != true)) {
                    this.MethodOperation3CodeField = value;
                    this.RaisePropertyChanged("MethodOperation3Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation3Text {
            get {
                return this.MethodOperation3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation3TextField, value) != true)) {
                    this.MethodOperation3TextField = value;
                    this.RaisePropertyChanged("MethodOperation3Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation4Code {
            get {
                return this.MethodOperation4CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation4CodeField, value) != true)) {
                    this.MethodOperation4CodeField = value;
                    this.RaisePropertyChanged("MethodOperation4Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation4Text {
            get {
                return this.MethodOperation4TextField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation4TextField, value) != true)) {
                    this.MethodOperation4TextField = value;
                    this.RaisePropertyChanged("MethodOperation4Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation5Code {
            get {
                return this.MethodOperation5CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation5CodeField, value) != true)) {
                    this.MethodOperation5CodeField = value;
                    this.RaisePropertyChanged("MethodOperation5Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodOperation5Text {
            get {
                return this.MethodOperation5TextField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodOperation5TextField, value) != true)) {
                    this.MethodOperation5TextField = value;
                    this.RaisePropertyChanged("MethodOperation5Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseCode1 {
            get {
                return this.MinnesotaOffenseCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseCode1Field, value) != true)) {
                    this.MinnesotaOffenseCode1Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseCode1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseCode2 {
            get {
                return this.MinnesotaOffenseCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseCode2Field, value) != true)) {
                    this.MinnesotaOffenseCode2Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseCode2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseCode3 {
            get {
                return this.MinnesotaOffenseCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseCode3Field, value) != true)) {
                    this.MinnesotaOffenseCode3Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseCode3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseCode4 {
            get {
                return this.MinnesotaOffenseCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseCode4Field, value) != true)) {
                    this.MinnesotaOffenseCode4Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseCode4");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseCode5 {
            get {
                return this.MinnesotaOffenseCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseCode5Field, value) != true)) {
                    this.MinnesotaOffenseCode5Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseCode5");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseCodeStatus {
            get {
                return this.MinnesotaOffenseCodeStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseCodeStatusField, value) != true)) {
                    this.MinnesotaOffenseCodeStatusField = value;
                    this.RaisePropertyChanged("MinnesotaOffenseCodeStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseText1 {
            get {
                return this.MinnesotaOffenseText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseText1Field, value) != true)) {
                    this.MinnesotaOffenseText1Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseText1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseText2 {
            get {
                return this.MinnesotaOffenseText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseText2Field, value) != true)) {
                    this.MinnesotaOffenseText2Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseText2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseText3 {
            get {
                return this.MinnesotaOffenseText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseText3Field, value) != true)) {
                    this.MinnesotaOffenseText3Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseText3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseText4 {
            get {
                return this.MinnesotaOffenseText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseText4Field, value) != true)) {
                    this.MinnesotaOffenseText4Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseText4");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaOffenseText5 {
            get {
                return this.MinnesotaOffenseText5Field;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaOffenseText5Field, value) != true)) {
                    this.MinnesotaOffenseText5Field = value;
                    this.RaisePropertyChanged("MinnesotaOffenseText5");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaUniformOffenseCode {
            get {
                return this.MinnesotaUniformOffenseCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaUniformOffenseCodeField, value) != true)) {
                    this.MinnesotaUniformOffenseCodeField = value;
                    this.RaisePropertyChanged("MinnesotaUniformOffenseCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MinnesotaUniformOffenseText {
            get {
                return this.MinnesotaUniformOffenseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MinnesotaUniformOffenseTextField, value) != true)) {
                    this.MinnesotaUniformOffenseTextField = value;
                    this.RaisePropertyChanged("MinnesotaUniformOffenseText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ModusOperandiObservationCode {
            get {
                return this.ModusOperandiObservationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ModusOperandiObservationCodeField, value) != true)) {
                    this.ModusOperandiObservationCodeField = value;
                    this.RaisePropertyChanged("ModusOperandiObservationCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ModusOperandiObservationText {
            get {
                return this.ModusOperandiObservationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ModusOperandiObservationTextField, value) != true)) {
                    this.ModusOperandiObservationTextField = value;
                    this.RaisePropertyChanged("ModusOperandiObservationText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MotorKeysFlag {
            get {
                return this.MotorKeysFlagField;
            }
            set {
                if ((this.MotorKeysFlagField.Equals(value) != true)) {
                    this.MotorKeysFlagField = value;
                    this.RaisePropertyChanged("MotorKeysFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NeighborhoodFlag {
            get {
                return this.NeighborhoodFlagField;
            }
            set {
                if ((this.NeighborhoodFlagField.Equals(value) != true)) {
                    this.NeighborhoodFlagField = value;
                    this.RaisePropertyChanged("NeighborhoodFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoForceFlag {
            get {
                return this.NoForceFlagField;
            }
            set {
                if ((this.NoForceFlagField.Equals(value) != true)) {
                    this.NoForceFlagField = value;
                    this.RaisePropertyChanged("NoForceFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenderSuspectedUse1 {
            get {
                return this.OffenderSuspectedUse1Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenderSuspectedUse1Field, value) != true)) {
                    this.OffenderSuspectedUse1Field = value;
                    this.RaisePropertyChanged("OffenderSuspectedUse1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseGroup {
            get {
                return this.OffenseGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseGroupField, value) != true)) {
                    this.OffenseGroupField = value;
                    this.RaisePropertyChanged("OffenseGroup");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseIdentification {
            get {
                return this.OffenseIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseIdentificationField, value) != true)) {
                    this.OffenseIdentificationField = value;
                    this.RaisePropertyChanged("OffenseIdentification");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseJurisdiction {
            get {
                return this.OffenseJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseJurisdictionField, value) != true)) {
                    this.OffenseJurisdictionField = value;
                    this.RaisePropertyChanged("OffenseJurisdiction");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseStatusCode {
            get {
                return this.OffenseStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseStatusCodeField, value) != true)) {
                    this.OffenseStatusCodeField = value;
                    this.RaisePropertyChanged("OffenseStatusCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseStatusText {
            get {
                return this.OffenseStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseStatusTextField, value) != true)) {
                    this.OffenseStatusTextField = value;
                    this.RaisePropertyChanged("OffenseStatusText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTypeText {
            get {
                return this.OffenseTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTypeTextField, value) != true)) {
                    this.OffenseTypeTextField = value;
                    this.RaisePropertyChanged("OffenseTypeText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerActivityCode {
            get {
                return this.OfficerActivityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerActivityCodeField, value) != true)) {
                    this.OfficerActivityCodeField = value;
                    this.RaisePropertyChanged("OfficerActivityCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerActivityText {
            get {
                return this.OfficerActivityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerActivityTextField, value) != true)) {
                    this.OfficerActivityTextField = value;
                    this.RaisePropertyChanged("OfficerActivityText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerAssignmentText {
            get {
                return this.OfficerAssignmentTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerAssignmentTextField, value) != true)) {
                    this.OfficerAssignmentTextField = value;
                    this.RaisePropertyChanged("OfficerAssignmentText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherSymbolText {
            get {
                return this.OtherSymbolTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherSymbolTextField, value) != true)) {
                    this.OtherSymbolTextField = value;
                    this.RaisePropertyChanged("OtherSymbolText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PenalHierarchy {
            get {
                return this.PenalHierarchyField;
            }
            set {
                if ((object.ReferenceEquals(this.PenalHierarchyField, value) != true)) {
                    this.PenalHierarchyField = value;
                    this.RaisePropertyChanged("PenalHierarchy");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointEntry2Code {
            get {
                return this.PointEntry2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PointEntry2CodeField, value) != true)) {
                    this.PointEntry2CodeField = value;
                    this.RaisePropertyChanged("PointEntry2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointEntry2Text {
            get {
                return this.PointEntry2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.PointEntry2TextField, value) != true)) {
                    this.PointEntry2TextField = value;
                    this.RaisePropertyChanged("PointEntry2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointEntry3Code {
            get {
                return this.PointEntry3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PointEntry3CodeField, value) != true)) {
                    this.PointEntry3CodeField = value;
                    this.RaisePropertyChanged("PointEntry3Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointEntry3Text {
            get {
                return this.PointEntry3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.PointEntry3TextField, value) != true)) {
                    this.PointEntry3TextField = value;
                    this.RaisePropertyChanged("PointEntry3Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointEntryCode {
            get {
                return this.PointEntryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PointEntryCodeField, value) != true)) {
                    this.PointEntryCodeField = value;
                    this.RaisePropertyChanged("PointEntryCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointEntryText {
            get {
                return this.PointEntryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PointEntryTextField, value) != true)) {
                    this.PointEntryTextField = value;
                    this.RaisePropertyChanged("PointEntryText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointExit2Code {
            get {
                return this.PointExit2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PointExit2CodeField, value) != true)) {
                    this.PointExit2CodeField = value;
                    this.RaisePropertyChanged("PointExit2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointExit2Text {
            get {
                return this.PointExit2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.PointExit2TextField, value) != true)) {
                    this.PointExit2TextField = value;
                    this.RaisePropertyChanged("PointExit2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointExit3Code {
            get {
                return this.PointExit3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PointExit3CodeField, value) != true)) {
                    this.PointExit3CodeField = value;
                    this.RaisePropertyChanged("PointExit3Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointExit3Text {
            get {
                return this.PointExit3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.PointExit3TextField, value) != true)) {
                    this.PointExit3TextField = value;
                    this.RaisePropertyChanged("PointExit3Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointExitCode {
            get {
                return this.PointExitCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PointExitCodeField, value) != true)) {
                    this.PointExitCodeField = value;
                    this.RaisePropertyChanged("PointExitCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PointExitText {
            get {
                return this.PointExitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PointExitTextField, value) != true)) {
                    this.PointExitTextField = value;
                    this.RaisePropertyChanged("PointExitText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PoliticalSymbolFlag {
            get {
                return this.PoliticalSymbolFlagField;
            }
            set {
                if ((this.PoliticalSymbolFlagField.Equals(value) != true)) {
                    this.PoliticalSymbolFlagField = value;
                    this.RaisePropertyChanged("PoliticalSymbolFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Premise {
            get {
                return this.PremiseField;
            }
            set {
                if ((object.ReferenceEquals(this.PremiseField, value) != true)) {
                    this.PremiseField = value;
                    this.RaisePropertyChanged("Premise");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PremiseType2Code {
            get {
                return this.PremiseType2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PremiseType2CodeField, value) != true)) {
                    this.PremiseType2CodeField = value;
                    this.RaisePropertyChanged("PremiseType2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PremiseType2Text {
            get {
                return this.PremiseType2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.PremiseType2TextField, value) != true)) {
                    this.PremiseType2TextField = value;
                    this.RaisePropertyChanged("PremiseType2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PremiseType2TextOther {
            get {
                return this.PremiseType2TextOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.PremiseType2TextOtherField, value) != true)) {
                    this.PremiseType2TextOtherField = value;
                    this.RaisePropertyChanged("PremiseType2TextOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PremiseTypeTextOther {
            get {
                return this.PremiseTypeTextOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.PremiseTypeTextOtherField, value) != true)) {
                    this.PremiseTypeTextOtherField = value;
                    this.RaisePropertyChanged("PremiseTypeTextOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PrimaryOffenseFlag {
            get {
                return this.PrimaryOffenseFlagField;
            }
            set {
                if ((this.PrimaryOffenseFlagField.Equals(value) != true)) {
                    this.PrimaryOffenseFlagField = value;
                    this.RaisePropertyChanged("PrimaryOffenseFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Property {
            get {
                return this.PropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyField, value) != true)) {
                    this.PropertyField = value;
                    this.RaisePropertyChanged("Property");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyTarget {
            get {
                return this.PropertyTargetField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyTargetField, value) != true)) {
                    this.PropertyTargetField = value;
                    this.RaisePropertyChanged("PropertyTarget");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PsychologicalPsychiatricConditionConnectedFlag {
            get {
                return this.PsychologicalPsychiatricConditionConnectedFlagField;
            }
            set {
                if ((this.PsychologicalPsychiatricConditionConnectedFlagField.Equals(value) != true)) {
                    this.PsychologicalPsychiatricConditionConnectedFlagField = value;
                    this.RaisePropertyChanged("PsychologicalPsychiatricConditionConnectedFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RICOFlag {
            get {
                return this.RICOFlagField;
            }
            set {
                if ((this.RICOFlagField.Equals(value) != true)) {
                    this.RICOFlagField = value;
                    this.RaisePropertyChanged("RICOFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RapeLocation {
            get {
                return this.RapeLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.RapeLocationField, value) != true)) {
                    this.RapeLocationField = value;
                    this.RaisePropertyChanged("RapeLocation");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReportableFlag {
            get {
                return this.ReportableFlagField;
            }
            set {
                if ((this.ReportableFlagField.Equals(value) != true)) {
                    this.ReportableFlagField = value;
                    this.RaisePropertyChanged("ReportableFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RitualisticSymbolFlag {
            get {
                return this.RitualisticSymbolFlagField;
            }
            set {
                if ((this.RitualisticSymbolFlagField.Equals(value) != true)) {
                    this.RitualisticSymbolFlagField = value;
                    this.RaisePropertyChanged("RitualisticSymbolFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RobberySuspectActions1Code {
            get {
                return this.RobberySuspectActions1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RobberySuspectActions1CodeField, value) != true)) {
                    this.RobberySuspectActions1CodeField = value;
                    this.RaisePropertyChanged("RobberySuspectActions1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RobberySuspectActions1Text {
            get {
                return this.RobberySuspectActions1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.RobberySuspectActions1TextField, value) != true)) {
                    this.RobberySuspectActions1TextField = value;
                    this.RaisePropertyChanged("RobberySuspectActions1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RobberySuspectActions2Code {
            get {
                return this.RobberySuspectActions2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RobberySuspectActions2CodeField, value) != true)) {
                    this.RobberySuspectActions2CodeField = value;
                    this.RaisePropertyChanged("RobberySuspectActions2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RobberySuspectActions2Text {
            get {
                return this.RobberySuspectActions2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.RobberySuspectActions2TextField, value) != true)) {
                    this.RobberySuspectActions2TextField = value;
                    this.RaisePropertyChanged("RobberySuspectActions2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SceneVisibilityCode {
            get {
                return this.SceneVisibilityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SceneVisibilityCodeField, value) != true)) {
                    this.SceneVisibilityCodeField = value;
                    this.RaisePropertyChanged("SceneVisibilityCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SceneVisibilityText {
            get {
                return this.SceneVisibilityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SceneVisibilityTextField, value) != true)) {
                    this.SceneVisibilityTextField = value;
                    this.RaisePropertyChanged("SceneVisibilityText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Security1 {
            get {
                return this.Security1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Security1Field, value) != true)) {
                    this.Security1Field = value;
                    this.RaisePropertyChanged("Security1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Security2 {
            get {
                return this.Security2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Security2Field, value) != true)) {
                    this.Security2Field = value;
                    this.RaisePropertyChanged("Security2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SentenceComputation {
            get {
                return this.SentenceComputationField;
            }
            set {
                if ((object.ReferenceEquals(this.SentenceComputationField, value) != true)) {
                    this.SentenceComputationField = value;
                    this.RaisePropertyChanged("SentenceComputation");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SentenceImposed {
            get {
                return this.SentenceImposedField;
            }
            set {
                if ((object.ReferenceEquals(this.SentenceImposedField, value) != true)) {
                    this.SentenceImposedField = value;
                    this.RaisePropertyChanged("SentenceImposed");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SeriesOfIncidentsFlag {
            get {
                return this.SeriesOfIncidentsFlagField;
            }
            set {
                if ((this.SeriesOfIncidentsFlagField.Equals(value) != true)) {
                    this.SeriesOfIncidentsFlagField = value;
                    this.RaisePropertyChanged("SeriesOfIncidentsFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SeverityCategory {
            get {
                return this.SeverityCategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.SeverityCategoryField, value) != true)) {
                    this.SeverityCategoryField = value;
                    this.RaisePropertyChanged("SeverityCategory");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SexSuspectAction1Code {
            get {
                return this.SexSuspectAction1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SexSuspectAction1CodeField, value) != true)) {
                    this.SexSuspectAction1CodeField = value;
                    this.RaisePropertyChanged("SexSuspectAction1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SexSuspectAction1Text {
            get {
                return this.SexSuspectAction1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SexSuspectAction1TextField, value) != true)) {
                    this.SexSuspectAction1TextField = value;
                    this.RaisePropertyChanged("SexSuspectAction1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SexSuspectAction2Code {
            get {
                return this.SexSuspectAction2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SexSuspectAction2CodeField, value) != true)) {
                    this.SexSuspectAction2CodeField = value;
                    this.RaisePropertyChanged("SexSuspectAction2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SexSuspectAction2Text {
            get {
                return this.SexSuspectAction2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SexSuspectAction2TextField, value) != true)) {
                    this.SexSuspectAction2TextField = value;
                    this.RaisePropertyChanged("SexSuspectAction2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SexSuspectAction3Code {
            get {
                return this.SexSuspectAction3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SexSuspectAction3CodeField, value) != true)) {
                    this.SexSuspectAction3CodeField = value;
                    this.RaisePropertyChanged("SexSuspectAction3Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SexSuspectAction3Text {
            get {
                return this.SexSuspectAction3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SexSuspectAction3TextField, value) != true)) {
                    this.SexSuspectAction3TextField = value;
                    this.RaisePropertyChanged("SexSuspectAction3Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SignOfStruggleCode {
            get {
                return this.SignOfStruggleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SignOfStruggleCodeField, value) != true)) {
                    this.SignOfStruggleCodeField = value;
                    this.RaisePropertyChanged("SignOfStruggleCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SignOfStruggleText {
            get {
                return this.SignOfStruggleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SignOfStruggleTextField, value) != true)) {
                    this.SignOfStruggleTextField = value;
                    this.RaisePropertyChanged("SignOfStruggleText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SituationText {
            get {
                return this.SituationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SituationTextField, value) != true)) {
                    this.SituationTextField = value;
                    this.RaisePropertyChanged("SituationText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SolicitedOffered1Code {
            get {
                return this.SolicitedOffered1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SolicitedOffered1CodeField, value) != true)) {
                    this.SolicitedOffered1CodeField = value;
                    this.RaisePropertyChanged("SolicitedOffered1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SolicitedOffered1Text {
            get {
                return this.SolicitedOffered1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SolicitedOffered1TextField, value) != true)) {
                    this.SolicitedOffered1TextField = value;
                    this.RaisePropertyChanged("SolicitedOffered1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SolicitedOffered2Code {
            get {
                return this.SolicitedOffered2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SolicitedOffered2CodeField, value) != true)) {
                    this.SolicitedOffered2CodeField = value;
                    this.RaisePropertyChanged("SolicitedOffered2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SolicitedOffered2Text {
            get {
                return this.SolicitedOffered2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SolicitedOffered2TextField, value) != true)) {
                    this.SolicitedOffered2TextField = value;
                    this.RaisePropertyChanged("SolicitedOffered2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialCircumstance {
            get {
                return this.SpecialCircumstanceField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialCircumstanceField, value) != true)) {
                    this.SpecialCircumstanceField = value;
                    this.RaisePropertyChanged("SpecialCircumstance");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialCircumstance2 {
            get {
                return this.SpecialCircumstance2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialCircumstance2Field, value) != true)) {
                    this.SpecialCircumstance2Field = value;
                    this.RaisePropertyChanged("SpecialCircumstance2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialCircumstance2Text {
            get {
                return this.SpecialCircumstance2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialCircumstance2TextField, value) != true)) {
                    this.SpecialCircumstance2TextField = value;
                    this.RaisePropertyChanged("SpecialCircumstance2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialCircumstance3 {
            get {
                return this.SpecialCircumstance3Field;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialCircumstance3Field, value) != true)) {
                    this.SpecialCircumstance3Field = value;
                    this.RaisePropertyChanged("SpecialCircumstance3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialCircumstance3Text {
            get {
                return this.SpecialCircumstance3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialCircumstance3TextField, value) != true)) {
                    this.SpecialCircumstance3TextField = value;
                    this.RaisePropertyChanged("SpecialCircumstance3Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialCircumstanceText {
            get {
                return this.SpecialCircumstanceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialCircumstanceTextField, value) != true)) {
                    this.SpecialCircumstanceTextField = value;
                    this.RaisePropertyChanged("SpecialCircumstanceText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StateOffenseCode {
            get {
                return this.StateOffenseCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StateOffenseCodeField, value) != true)) {
                    this.StateOffenseCodeField = value;
                    this.RaisePropertyChanged("StateOffenseCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StolenPropertyCode {
            get {
                return this.StolenPropertyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenPropertyCodeField, value) != true)) {
                    this.StolenPropertyCodeField = value;
                    this.RaisePropertyChanged("StolenPropertyCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StolenPropertyText {
            get {
                return this.StolenPropertyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenPropertyTextField, value) != true)) {
                    this.StolenPropertyTextField = value;
                    this.RaisePropertyChanged("StolenPropertyText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Structure {
            get {
                return this.StructureField;
            }
            set {
                if ((object.ReferenceEquals(this.StructureField, value) != true)) {
                    this.StructureField = value;
                    this.RaisePropertyChanged("Structure");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StructureInUseFlag {
            get {
                return this.StructureInUseFlagField;
            }
            set {
                if ((this.StructureInUseFlagField.Equals(value) != true)) {
                    this.StructureInUseFlagField = value;
                    this.RaisePropertyChanged("StructureInUseFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StructureText {
            get {
                return this.StructureTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StructureTextField, value) != true)) {
                    this.StructureTextField = value;
                    this.RaisePropertyChanged("StructureText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SymbolsFlag {
            get {
                return this.SymbolsFlagField;
            }
            set {
                if ((this.SymbolsFlagField.Equals(value) != true)) {
                    this.SymbolsFlagField = value;
                    this.RaisePropertyChanged("SymbolsFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetArea {
            get {
                return this.TargetAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetAreaField, value) != true)) {
                    this.TargetAreaField = value;
                    this.RaisePropertyChanged("TargetArea");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TerrorismFlag {
            get {
                return this.TerrorismFlagField;
            }
            set {
                if ((this.TerrorismFlagField.Equals(value) != true)) {
                    this.TerrorismFlagField = value;
                    this.RaisePropertyChanged("TerrorismFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeOfDay {
            get {
                return this.TimeOfDayField;
            }
            set {
                if ((this.TimeOfDayField.Equals(value) != true)) {
                    this.TimeOfDayField = value;
                    this.RaisePropertyChanged("TimeOfDay");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelDirectionCode {
            get {
                return this.TravelDirectionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TravelDirectionCodeField, value) != true)) {
                    this.TravelDirectionCodeField = value;
                    this.RaisePropertyChanged("TravelDirectionCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelDirectionText {
            get {
                return this.TravelDirectionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TravelDirectionTextField, value) != true)) {
                    this.TravelDirectionTextField = value;
                    this.RaisePropertyChanged("TravelDirectionText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TumblersRemovedFlag {
            get {
                return this.TumblersRemovedFlagField;
            }
            set {
                if ((this.TumblersRemovedFlagField.Equals(value) != true)) {
                    this.TumblersRemovedFlagField = value;
                    this.RaisePropertyChanged("TumblersRemovedFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeDescription {
            get {
                return this.TypeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeDescriptionField, value) != true)) {
                    this.TypeDescriptionField = value;
                    this.RaisePropertyChanged("TypeDescription");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeResidenceCode {
            get {
                return this.TypeResidenceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeResidenceCodeField, value) != true)) {
                    this.TypeResidenceCodeField = value;
                    this.RaisePropertyChanged("TypeResidenceCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeResidenceText {
            get {
                return this.TypeResidenceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeResidenceTextField, value) != true)) {
                    this.TypeResidenceTextField = value;
                    this.RaisePropertyChanged("TypeResidenceText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSecurity {
            get {
                return this.TypeSecurityField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSecurityField, value) != true)) {
                    this.TypeSecurityField = value;
                    this.RaisePropertyChanged("TypeSecurity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSecurity1 {
            get {
                return this.TypeSecurity1Field;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSecurity1Field, value) != true)) {
                    this.TypeSecurity1Field = value;
                    this.RaisePropertyChanged("TypeSecurity1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSecurity2 {
            get {
                return this.TypeSecurity2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSecurity2Field, value) != true)) {
                    this.TypeSecurity2Field = value;
                    this.RaisePropertyChanged("TypeSecurity2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSecurity2Text {
            get {
                return this.TypeSecurity2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSecurity2TextField, value) != true)) {
                    this.TypeSecurity2TextField = value;
                    this.RaisePropertyChanged("TypeSecurity2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSecurityText {
            get {
                return this.TypeSecurityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSecurityTextField, value) != true)) {
                    this.TypeSecurityTextField = value;
                    this.RaisePropertyChanged("TypeSecurityText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeStatuteCode {
            get {
                return this.TypeStatuteCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeStatuteCodeField, value) != true)) {
                    this.TypeStatuteCodeField = value;
                    this.RaisePropertyChanged("TypeStatuteCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeStatuteText {
            get {
                return this.TypeStatuteTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeStatuteTextField, value) != true)) {
                    this.TypeStatuteTextField = value;
                    this.RaisePropertyChanged("TypeStatuteText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeText {
            get {
                return this.TypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeTextField, value) != true)) {
                    this.TypeTextField = value;
                    this.RaisePropertyChanged("TypeText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeofPremises {
            get {
                return this.TypeofPremisesField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeofPremisesField, value) != true)) {
                    this.TypeofPremisesField = value;
                    this.RaisePropertyChanged("TypeofPremises");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitsEntered {
            get {
                return this.UnitsEnteredField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitsEnteredField, value) != true)) {
                    this.UnitsEnteredField = value;
                    this.RaisePropertyChanged("UnitsEntered");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnlockedFlag {
            get {
                return this.UnlockedFlagField;
            }
            set {
                if ((this.UnlockedFlagField.Equals(value) != true)) {
                    this.UnlockedFlagField = value;
                    this.RaisePropertyChanged("UnlockedFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UseNAFlag {
            get {
                return this.UseNAFlagField;
            }
            set {
                if ((this.UseNAFlagField.Equals(value) != true)) {
                    this.UseNAFlagField = value;
                    this.RaisePropertyChanged("UseNAFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Victim {
            get {
                return this.VictimField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimField, value) != true)) {
                    this.VictimField = value;
                    this.RaisePropertyChanged("Victim");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimHierarchy {
            get {
                return this.VictimHierarchyField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimHierarchyField, value) != true)) {
                    this.VictimHierarchyField = value;
                    this.RaisePropertyChanged("VictimHierarchy");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimLocation {
            get {
                return this.VictimLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimLocationField, value) != true)) {
                    this.VictimLocationField = value;
                    this.RaisePropertyChanged("VictimLocation");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimLocationText {
            get {
                return this.VictimLocationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimLocationTextField, value) != true)) {
                    this.VictimLocationTextField = value;
                    this.RaisePropertyChanged("VictimLocationText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimTarget {
            get {
                return this.VictimTargetField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimTargetField, value) != true)) {
                    this.VictimTargetField = value;
                    this.RaisePropertyChanged("VictimTarget");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimUse1 {
            get {
                return this.VictimUse1Field;
            }
            set {
                if ((object.ReferenceEquals(this.VictimUse1Field, value) != true)) {
                    this.VictimUse1Field = value;
                    this.RaisePropertyChanged("VictimUse1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimUse2 {
            get {
                return this.VictimUse2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VictimUse2Field, value) != true)) {
                    this.VictimUse2Field = value;
                    this.RaisePropertyChanged("VictimUse2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimUse3 {
            get {
                return this.VictimUse3Field;
            }
            set {
                if ((object.ReferenceEquals(this.VictimUse3Field, value) != true)) {
                    this.VictimUse3Field = value;
                    this.RaisePropertyChanged("VictimUse3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWas1Code {
            get {
                return this.VictimWas1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWas1CodeField, value) != true)) {
                    this.VictimWas1CodeField = value;
                    this.RaisePropertyChanged("VictimWas1Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWas1Text {
            get {
                return this.VictimWas1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWas1TextField, value) != true)) {
                    this.VictimWas1TextField = value;
                    this.RaisePropertyChanged("VictimWas1Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWas2Code {
            get {
                return this.VictimWas2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWas2CodeField, value) != true)) {
                    this.VictimWas2CodeField = value;
                    this.RaisePropertyChanged("VictimWas2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWas2Text {
            get {
                return this.VictimWas2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWas2TextField, value) != true)) {
                    this.VictimWas2TextField = value;
                    this.RaisePropertyChanged("VictimWas2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWas3Code {
            get {
                return this.VictimWas3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWas3CodeField, value) != true)) {
                    this.VictimWas3CodeField = value;
                    this.RaisePropertyChanged("VictimWas3Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWas3Text {
            get {
                return this.VictimWas3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWas3TextField, value) != true)) {
                    this.VictimWas3TextField = value;
                    this.RaisePropertyChanged("VictimWas3Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolatedStatuteJurisdiction {
            get {
                return this.ViolatedStatuteJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolatedStatuteJurisdictionField, value) != true)) {
                    this.ViolatedStatuteJurisdictionField = value;
                    this.RaisePropertyChanged("ViolatedStatuteJurisdiction");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ViolentCrimeActFlag {
            get {
                return this.ViolentCrimeActFlagField;
            }
            set {
                if ((this.ViolentCrimeActFlagField.Equals(value) != true)) {
                    this.ViolentCrimeActFlagField = value;
                    this.RaisePropertyChanged("ViolentCrimeActFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCode2 {
            get {
                return this.WeaponCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCode2Field, value) != true)) {
                    this.WeaponCode2Field = value;
                    this.RaisePropertyChanged("WeaponCode2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCode2Text {
            get {
                return this.WeaponCode2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCode2TextField, value) != true)) {
                    this.WeaponCode2TextField = value;
                    this.RaisePropertyChanged("WeaponCode2Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCode3 {
            get {
                return this.WeaponCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCode3Field, value) != true)) {
                    this.WeaponCode3Field = value;
                    this.RaisePropertyChanged("WeaponCode3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCode3Text {
            get {
                return this.WeaponCode3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCode3TextField, value) != true)) {
                    this.WeaponCode3TextField = value;
                    this.RaisePropertyChanged("WeaponCode3Text");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    }
}
