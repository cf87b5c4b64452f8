using System;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "IncidentInvolvedPerson", Namespace = "http://quavevik.com/IQ/2012/8")]
    public class IncidentInvolvedPerson : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessoriesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccompaniedByField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActedAsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTakenCode1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTakenCode2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTakenCode3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTakenCode4Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTakenText1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTakenText2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTakenText3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTakenText4Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalJustifiableHomicideCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AddressSameIncidentFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlcoholUseFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlcoholUseTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlsoOffenderFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovingOfficerNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArmedTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArmorPreventInjuryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTransactionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrestTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ArrestYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArrestedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AssailantBondReleaseNotifyRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssaultStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BoyorGirlFriendInvolvedNOFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BoyorGirlFriendInvolvedYESFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessContactTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CanIdentifyOffenderFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CautionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CensusTractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ChargesFiledFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstance1OtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstance2OtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Circumstance2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CircumstanceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClothingTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplainantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ComplainantCallTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplainantCalledBeforeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplaintOfInjuryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ComputerUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComputerUseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriminalStatusTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCheckedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDomesticViolenceReferredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateEmancipationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLastContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLastSeenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICEnteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOrderFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOrderToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSubmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTCICClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeVictimSignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemeanorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Demeanor2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Demeanor3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DentalRecordField;
        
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
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionProvidedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DidMagistrateRespondField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DistanceFromOfficerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DomesticIncidentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DomesticViolenceFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DomesticViolenceReferredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DomesticViolenceReferredToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DomesticViolenceSpecialistNotifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DomesticViolenceSpecialistRespondedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugCode8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugUseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployerHoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredNCICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtentInjuryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FNCICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerPrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmDischargedOffenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmDischargedOfficerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FoulPlayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeneralAppearanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeneralAppearance2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeneralAppearance3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HomicideLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Hours2ShiftGradeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoursShiftGradeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HowArrestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HowAssaulted1FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HowAssaulted2FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HowAssaulted3FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HowAssaulted4FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HowAssaulted5FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HowAssaulted6FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HowAssaulted7FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HowAssaulted8FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ISPregnantFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImmigrationNaturalizationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentNameCurrentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentOffenseLink9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryBoneFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryFatalFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryInternalFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryLacerationsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryMinorFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuryOtherDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryOtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryTeethFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InjuryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryUnconsciousFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InjuryUnknownFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InvolvedEndingRelationshipFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JacketField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JacketNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JailTypeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JewelryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JewelryTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JustifiableHomicideCircumstanceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JustifiableHomicideCircumstanceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JuvenileOverrideFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KnewOffenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LEOKATypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LEOKATypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LEOKAUnitTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LEOKAUnitTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LEOKAWeaponField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LEOTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LEOTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastSeenWearingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkingAgencyIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkingCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationLastSeenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MCICFormField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MagistrateNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameAliasLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalTransportByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalTransportToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalTreatmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicationRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MentalPhysicalConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiscellaneousTrack1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiscellaneousTrack2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MissingBeforeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MissingCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MissingPersonCircumstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MissingPersonDisappearCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MissingPersonSubmittedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MissingPersonTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICClearedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICECRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICEnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NCICFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NIBRSCode9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NegligentHomicideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NegligentManslaughterCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoInjuryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotDrugUseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotEndRelationFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotIsPregnantFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotOnCampusFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotStudentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotTransportedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotViolatedOrderofProtectionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifyOriginatingAgencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenderArrestSequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenderArrestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenderUseWeaponField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseClass9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerAssignmentCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerExpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerTransportedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OfficerTransportedWhenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerVehicleAssignmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerWearingArmorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderFilledAfterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderOnFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderTermsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherContactInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherInvolvementTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OtherJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherWeaponsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ParentsNotifiedFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonCircumciseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonFootprintAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PersonNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonXrayAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PotentialInjuryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecipitatingEvent1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecipitatingEvent2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecipitatingEvent3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PreviousRunawayMissingPersonFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryAggressorFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorConflictWithSuspect1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorConflictWithSuspect2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorConflictWithSuspect3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorConflictWithSuspect4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbableDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyCarriedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RaceJuvenileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonStatementNotTakenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RelatedToLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationOffender9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ReleaseWithoutChargeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RequestforIndictmentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidentOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ResponseTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RunawayTypeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMTDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SameAsVictimFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Scars3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Scars4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Scars5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchoolCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchoolVictimClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShirtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShoesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SituationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SituationUponArrivalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SocksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SolicitOfferField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceDocumentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialCircumstance1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialCircumstance2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialCircumstance3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateCheckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StatementTakenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StudentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SubjectOtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectOtherTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SummonsTypeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplementCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectAction1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectArrestedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectForceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectForcedVictimField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectMissingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SuspectNumber9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectOtherFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectRunawayFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SuspectTypeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TCICClearedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TCICNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TieScarfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeEMSArrivalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeEMSCallField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeEMSDepartureField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransportToSafeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TravelModeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeAssignmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfActivityField;
        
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
        private string UniqueIdentification1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueIdentification2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueIdentification3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VictimAdvisedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VictimArrestedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VictimInjuredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VictimIsComplainantFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VictimIsOfficerFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VictimIsSuspectFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VictimTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VictimTypeOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VictimTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VictimWasAssaultRapeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VictimWasBurglaryLarcenyRobberyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VictimWitnessCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VideoActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ViolatedOrderProtectFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolatesCurrentOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VoiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Voice2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Voice3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WPSMISField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WantedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WarrantFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponAutomaticField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponAutomatic2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponAutomatic3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponAwareField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WillProsecuteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WitnessVictimSynopsisField;
        

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Accessories {
            get {
                return this.AccessoriesField;
            }
            set {
                if ((object.ReferenceEquals(this.AccessoriesField, value) != true)) {
                    this.AccessoriesField = value;
                    this.RaisePropertyChanged("Accessories");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccompaniedBy {
            get {
                return this.AccompaniedByField;
            }
            set {
                if ((object.ReferenceEquals(this.AccompaniedByField, value) != true)) {
                    this.AccompaniedByField = value;
                    this.RaisePropertyChanged("AccompaniedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActedAs {
            get {
                return this.ActedAsField;
            }
            set {
                if ((object.ReferenceEquals(this.ActedAsField, value) != true)) {
                    this.ActedAsField = value;
                    this.RaisePropertyChanged("ActedAs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionTakenCode1 {
            get {
                return this.ActionTakenCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTakenCode1Field, value) != true)) {
                    this.ActionTakenCode1Field = value;
                    this.RaisePropertyChanged("ActionTakenCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionTakenCode2 {
            get {
                return this.ActionTakenCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTakenCode2Field, value) != true)) {
                    this.ActionTakenCode2Field = value;
                    this.RaisePropertyChanged("ActionTakenCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionTakenCode3 {
            get {
                return this.ActionTakenCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTakenCode3Field, value) != true)) {
                    this.ActionTakenCode3Field = value;
                    this.RaisePropertyChanged("ActionTakenCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionTakenCode4 {
            get {
                return this.ActionTakenCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTakenCode4Field, value) != true)) {
                    this.ActionTakenCode4Field = value;
                    this.RaisePropertyChanged("ActionTakenCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionTakenText1 {
            get {
                return this.ActionTakenText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTakenText1Field, value) != true)) {
                    this.ActionTakenText1Field = value;
                    this.RaisePropertyChanged("ActionTakenText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionTakenText2 {
            get {
                return this.ActionTakenText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTakenText2Field, value) != true)) {
                    this.ActionTakenText2Field = value;
                    this.RaisePropertyChanged("ActionTakenText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionTakenText3 {
            get {
                return this.ActionTakenText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTakenText3Field, value) != true)) {
                    this.ActionTakenText3Field = value;
                    this.RaisePropertyChanged("ActionTakenText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionTakenText4 {
            get {
                return this.ActionTakenText4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ActionTakenText4Field, value) != true)) {
                    this.ActionTakenText4Field = value;
                    this.RaisePropertyChanged("ActionTakenText4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalJustifiableHomicideCode {
            get {
                return this.AdditionalJustifiableHomicideCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalJustifiableHomicideCodeField, value) != true)) {
                    this.AdditionalJustifiableHomicideCodeField = value;
                    this.RaisePropertyChanged("AdditionalJustifiableHomicideCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalText {
            get {
                return this.AdditionalTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalTextField, value) != true)) {
                    this.AdditionalTextField = value;
                    this.RaisePropertyChanged("AdditionalText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddressSameIncidentFlag {
            get {
                return this.AddressSameIncidentFlagField;
            }
            set {
                if ((this.AddressSameIncidentFlagField.Equals(value) != true)) {
                    this.AddressSameIncidentFlagField = value;
                    this.RaisePropertyChanged("AddressSameIncidentFlag");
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
        public System.Nullable<bool> AlsoOffenderFlag {
            get {
                return this.AlsoOffenderFlagField;
            }
            set {
                if ((this.AlsoOffenderFlagField.Equals(value) != true)) {
                    this.AlsoOffenderFlagField = value;
                    this.RaisePropertyChanged("AlsoOffenderFlag");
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
        public string ArmedText {
            get {
                return this.ArmedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ArmedTextField, value) != true)) {
                    this.ArmedTextField = value;
                    this.RaisePropertyChanged("ArmedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArmorPreventInjury {
            get {
                return this.ArmorPreventInjuryField;
            }
            set {
                if ((object.ReferenceEquals(this.ArmorPreventInjuryField, value) != true)) {
                    this.ArmorPreventInjuryField = value;
                    this.RaisePropertyChanged("ArmorPreventInjury");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestTransactionNumber {
            get {
                return this.ArrestTransactionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestTransactionNumberField, value) != true)) {
                    this.ArrestTransactionNumberField = value;
                    this.RaisePropertyChanged("ArrestTransactionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestTypeCode {
            get {
                return this.ArrestTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestTypeCodeField, value) != true)) {
                    this.ArrestTypeCodeField = value;
                    this.RaisePropertyChanged("ArrestTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrestTypeText {
            get {
                return this.ArrestTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrestTypeTextField, value) != true)) {
                    this.ArrestTypeTextField = value;
                    this.RaisePropertyChanged("ArrestTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArrestYear {
            get {
                return this.ArrestYearField;
            }
            set {
                if ((this.ArrestYearField.Equals(value) != true)) {
                    this.ArrestYearField = value;
                    this.RaisePropertyChanged("ArrestYear");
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
        public System.Nullable<bool> AssailantBondReleaseNotifyRequiredFlag {
            get {
                return this.AssailantBondReleaseNotifyRequiredFlagField;
            }
            set {
                if ((this.AssailantBondReleaseNotifyRequiredFlagField.Equals(value) != true)) {
                    this.AssailantBondReleaseNotifyRequiredFlagField = value;
                    this.RaisePropertyChanged("AssailantBondReleaseNotifyRequiredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssaultStatus {
            get {
                return this.AssaultStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.AssaultStatusField, value) != true)) {
                    this.AssaultStatusField = value;
                    this.RaisePropertyChanged("AssaultStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BoyorGirlFriendInvolvedNOFlag {
            get {
                return this.BoyorGirlFriendInvolvedNOFlagField;
            }
            set {
                if ((this.BoyorGirlFriendInvolvedNOFlagField.Equals(value) != true)) {
                    this.BoyorGirlFriendInvolvedNOFlagField = value;
                    this.RaisePropertyChanged("BoyorGirlFriendInvolvedNOFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BoyorGirlFriendInvolvedYESFlag {
            get {
                return this.BoyorGirlFriendInvolvedYESFlagField;
            }
            set {
                if ((this.BoyorGirlFriendInvolvedYESFlagField.Equals(value) != true)) {
                    this.BoyorGirlFriendInvolvedYESFlagField = value;
                    this.RaisePropertyChanged("BoyorGirlFriendInvolvedYESFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessContactType {
            get {
                return this.BusinessContactTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessContactTypeField, value) != true)) {
                    this.BusinessContactTypeField = value;
                    this.RaisePropertyChanged("BusinessContactType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CanIdentifyOffenderFlag {
            get {
                return this.CanIdentifyOffenderFlagField;
            }
            set {
                if ((this.CanIdentifyOffenderFlagField.Equals(value) != true)) {
                    this.CanIdentifyOffenderFlagField = value;
                    this.RaisePropertyChanged("CanIdentifyOffenderFlag");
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
        public string Caution {
            get {
                return this.CautionField;
            }
            set {
                if ((object.ReferenceEquals(this.CautionField, value) != true)) {
                    this.CautionField = value;
                    this.RaisePropertyChanged("Caution");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CensusTract {
            get {
                return this.CensusTractField;
            }
            set {
                if ((object.ReferenceEquals(this.CensusTractField, value) != true)) {
                    this.CensusTractField = value;
                    this.RaisePropertyChanged("CensusTract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChargesFiledFlag {
            get {
                return this.ChargesFiledFlagField;
            }
            set {
                if ((this.ChargesFiledFlagField.Equals(value) != true)) {
                    this.ChargesFiledFlagField = value;
                    this.RaisePropertyChanged("ChargesFiledFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstance1Other {
            get {
                return this.Circumstance1OtherField;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstance1OtherField, value) != true)) {
                    this.Circumstance1OtherField = value;
                    this.RaisePropertyChanged("Circumstance1Other");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstance2Other {
            get {
                return this.Circumstance2OtherField;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstance2OtherField, value) != true)) {
                    this.Circumstance2OtherField = value;
                    this.RaisePropertyChanged("Circumstance2Other");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Circumstance2Text {
            get {
                return this.Circumstance2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Circumstance2TextField, value) != true)) {
                    this.Circumstance2TextField = value;
                    this.RaisePropertyChanged("Circumstance2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClothingText {
            get {
                return this.ClothingTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClothingTextField, value) != true)) {
                    this.ClothingTextField = value;
                    this.RaisePropertyChanged("ClothingText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Coat {
            get {
                return this.CoatField;
            }
            set {
                if ((object.ReferenceEquals(this.CoatField, value) != true)) {
                    this.CoatField = value;
                    this.RaisePropertyChanged("Coat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Complainant {
            get {
                return this.ComplainantField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplainantField, value) != true)) {
                    this.ComplainantField = value;
                    this.RaisePropertyChanged("Complainant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ComplainantCallTotal {
            get {
                return this.ComplainantCallTotalField;
            }
            set {
                if ((this.ComplainantCallTotalField.Equals(value) != true)) {
                    this.ComplainantCallTotalField = value;
                    this.RaisePropertyChanged("ComplainantCallTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplainantCalledBefore {
            get {
                return this.ComplainantCalledBeforeField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplainantCalledBeforeField, value) != true)) {
                    this.ComplainantCalledBeforeField = value;
                    this.RaisePropertyChanged("ComplainantCalledBefore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplaintOfInjury {
            get {
                return this.ComplaintOfInjuryField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplaintOfInjuryField, value) != true)) {
                    this.ComplaintOfInjuryField = value;
                    this.RaisePropertyChanged("ComplaintOfInjury");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerUseText {
            get {
                return this.ComputerUseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ComputerUseTextField, value) != true)) {
                    this.ComputerUseTextField = value;
                    this.RaisePropertyChanged("ComputerUseText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalIdentification {
            get {
                return this.CriminalIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalIdentificationField, value) != true)) {
                    this.CriminalIdentificationField = value;
                    this.RaisePropertyChanged("CriminalIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriminalStatusType {
            get {
                return this.CriminalStatusTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CriminalStatusTypeField, value) != true)) {
                    this.CriminalStatusTypeField = value;
                    this.RaisePropertyChanged("CriminalStatusType");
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
        public System.Nullable<System.DateTime> DateChecked {
            get {
                return this.DateCheckedField;
            }
            set {
                if ((this.DateCheckedField.Equals(value) != true)) {
                    this.DateCheckedField = value;
                    this.RaisePropertyChanged("DateChecked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDomesticViolenceReferred {
            get {
                return this.DateDomesticViolenceReferredField;
            }
            set {
                if ((this.DateDomesticViolenceReferredField.Equals(value) != true)) {
                    this.DateDomesticViolenceReferredField = value;
                    this.RaisePropertyChanged("DateDomesticViolenceReferred");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateEmancipation {
            get {
                return this.DateEmancipationField;
            }
            set {
                if ((this.DateEmancipationField.Equals(value) != true)) {
                    this.DateEmancipationField = value;
                    this.RaisePropertyChanged("DateEmancipation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLastContact {
            get {
                return this.DateLastContactField;
            }
            set {
                if ((this.DateLastContactField.Equals(value) != true)) {
                    this.DateLastContactField = value;
                    this.RaisePropertyChanged("DateLastContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLastSeen {
            get {
                return this.DateLastSeenField;
            }
            set {
                if ((this.DateLastSeenField.Equals(value) != true)) {
                    this.DateLastSeenField = value;
                    this.RaisePropertyChanged("DateLastSeen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCICCleared {
            get {
                return this.DateNCICClearedField;
            }
            set {
                if ((this.DateNCICClearedField.Equals(value) != true)) {
                    this.DateNCICClearedField = value;
                    this.RaisePropertyChanged("DateNCICCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCICEntered {
            get {
                return this.DateNCICEnteredField;
            }
            set {
                if ((this.DateNCICEnteredField.Equals(value) != true)) {
                    this.DateNCICEnteredField = value;
                    this.RaisePropertyChanged("DateNCICEntered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNotified {
            get {
                return this.DateNotifiedField;
            }
            set {
                if ((this.DateNotifiedField.Equals(value) != true)) {
                    this.DateNotifiedField = value;
                    this.RaisePropertyChanged("DateNotified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateOrderFrom {
            get {
                return this.DateOrderFromField;
            }
            set {
                if ((this.DateOrderFromField.Equals(value) != true)) {
                    this.DateOrderFromField = value;
                    this.RaisePropertyChanged("DateOrderFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateOrderTo {
            get {
                return this.DateOrderToField;
            }
            set {
                if ((this.DateOrderToField.Equals(value) != true)) {
                    this.DateOrderToField = value;
                    this.RaisePropertyChanged("DateOrderTo");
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
        public System.Nullable<System.DateTime> DateTCICCleared {
            get {
                return this.DateTCICClearedField;
            }
            set {
                if ((this.DateTCICClearedField.Equals(value) != true)) {
                    this.DateTCICClearedField = value;
                    this.RaisePropertyChanged("DateTCICCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeVictimSigned {
            get {
                return this.DateTimeVictimSignedField;
            }
            set {
                if ((this.DateTimeVictimSignedField.Equals(value) != true)) {
                    this.DateTimeVictimSignedField = value;
                    this.RaisePropertyChanged("DateTimeVictimSigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Demeanor {
            get {
                return this.DemeanorField;
            }
            set {
                if ((object.ReferenceEquals(this.DemeanorField, value) != true)) {
                    this.DemeanorField = value;
                    this.RaisePropertyChanged("Demeanor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Demeanor2 {
            get {
                return this.Demeanor2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Demeanor2Field, value) != true)) {
                    this.Demeanor2Field = value;
                    this.RaisePropertyChanged("Demeanor2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Demeanor3 {
            get {
                return this.Demeanor3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Demeanor3Field, value) != true)) {
                    this.Demeanor3Field = value;
                    this.RaisePropertyChanged("Demeanor3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DentalRecord {
            get {
                return this.DentalRecordField;
            }
            set {
                if ((object.ReferenceEquals(this.DentalRecordField, value) != true)) {
                    this.DentalRecordField = value;
                    this.RaisePropertyChanged("DentalRecord");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DescriptionProvidedBy {
            get {
                return this.DescriptionProvidedByField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionProvidedByField, value) != true)) {
                    this.DescriptionProvidedByField = value;
                    this.RaisePropertyChanged("DescriptionProvidedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DidMagistrateRespond {
            get {
                return this.DidMagistrateRespondField;
            }
            set {
                if ((object.ReferenceEquals(this.DidMagistrateRespondField, value) != true)) {
                    this.DidMagistrateRespondField = value;
                    this.RaisePropertyChanged("DidMagistrateRespond");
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
        public System.Nullable<int> DistanceFromOfficer {
            get {
                return this.DistanceFromOfficerField;
            }
            set {
                if ((this.DistanceFromOfficerField.Equals(value) != true)) {
                    this.DistanceFromOfficerField = value;
                    this.RaisePropertyChanged("DistanceFromOfficer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorName {
            get {
                return this.DoctorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorNameField, value) != true)) {
                    this.DoctorNameField = value;
                    this.RaisePropertyChanged("DoctorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorPhone {
            get {
                return this.DoctorPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorPhoneField, value) != true)) {
                    this.DoctorPhoneField = value;
                    this.RaisePropertyChanged("DoctorPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomesticIncidentTime {
            get {
                return this.DomesticIncidentTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.DomesticIncidentTimeField, value) != true)) {
                    this.DomesticIncidentTimeField = value;
                    this.RaisePropertyChanged("DomesticIncidentTime");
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
        public System.Nullable<bool> DomesticViolenceReferredFlag {
            get {
                return this.DomesticViolenceReferredFlagField;
            }
            set {
                if ((this.DomesticViolenceReferredFlagField.Equals(value) != true)) {
                    this.DomesticViolenceReferredFlagField = value;
                    this.RaisePropertyChanged("DomesticViolenceReferredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomesticViolenceReferredTo {
            get {
                return this.DomesticViolenceReferredToField;
            }
            set {
                if ((object.ReferenceEquals(this.DomesticViolenceReferredToField, value) != true)) {
                    this.DomesticViolenceReferredToField = value;
                    this.RaisePropertyChanged("DomesticViolenceReferredTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DomesticViolenceSpecialistNotifiedFlag {
            get {
                return this.DomesticViolenceSpecialistNotifiedFlagField;
            }
            set {
                if ((this.DomesticViolenceSpecialistNotifiedFlagField.Equals(value) != true)) {
                    this.DomesticViolenceSpecialistNotifiedFlagField = value;
                    this.RaisePropertyChanged("DomesticViolenceSpecialistNotifiedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DomesticViolenceSpecialistRespondedFlag {
            get {
                return this.DomesticViolenceSpecialistRespondedFlagField;
            }
            set {
                if ((this.DomesticViolenceSpecialistRespondedFlagField.Equals(value) != true)) {
                    this.DomesticViolenceSpecialistRespondedFlagField = value;
                    this.RaisePropertyChanged("DomesticViolenceSpecialistRespondedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseClassCode {
            get {
                return this.DriversLicenseClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseClassCodeField, value) != true)) {
                    this.DriversLicenseClassCodeField = value;
                    this.RaisePropertyChanged("DriversLicenseClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode1 {
            get {
                return this.DrugCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode1Field, value) != true)) {
                    this.DrugCode1Field = value;
                    this.RaisePropertyChanged("DrugCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode2 {
            get {
                return this.DrugCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode2Field, value) != true)) {
                    this.DrugCode2Field = value;
                    this.RaisePropertyChanged("DrugCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode3 {
            get {
                return this.DrugCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode3Field, value) != true)) {
                    this.DrugCode3Field = value;
                    this.RaisePropertyChanged("DrugCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode4 {
            get {
                return this.DrugCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode4Field, value) != true)) {
                    this.DrugCode4Field = value;
                    this.RaisePropertyChanged("DrugCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode5 {
            get {
                return this.DrugCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode5Field, value) != true)) {
                    this.DrugCode5Field = value;
                    this.RaisePropertyChanged("DrugCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode6 {
            get {
                return this.DrugCode6Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode6Field, value) != true)) {
                    this.DrugCode6Field = value;
                    this.RaisePropertyChanged("DrugCode6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode7 {
            get {
                return this.DrugCode7Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode7Field, value) != true)) {
                    this.DrugCode7Field = value;
                    this.RaisePropertyChanged("DrugCode7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugCode8 {
            get {
                return this.DrugCode8Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugCode8Field, value) != true)) {
                    this.DrugCode8Field = value;
                    this.RaisePropertyChanged("DrugCode8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTypeCode {
            get {
                return this.DrugTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTypeCodeField, value) != true)) {
                    this.DrugTypeCodeField = value;
                    this.RaisePropertyChanged("DrugTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTypeText {
            get {
                return this.DrugTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTypeTextField, value) != true)) {
                    this.DrugTypeTextField = value;
                    this.RaisePropertyChanged("DrugTypeText");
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
        public string Employed {
            get {
                return this.EmployedField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployedField, value) != true)) {
                    this.EmployedField = value;
                    this.RaisePropertyChanged("Employed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployerHours {
            get {
                return this.EmployerHoursField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployerHoursField, value) != true)) {
                    this.EmployerHoursField = value;
                    this.RaisePropertyChanged("EmployerHours");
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
        public string EnteredNCIC {
            get {
                return this.EnteredNCICField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredNCICField, value) != true)) {
                    this.EnteredNCICField = value;
                    this.RaisePropertyChanged("EnteredNCIC");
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
        public string ExtentInjury {
            get {
                return this.ExtentInjuryField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtentInjuryField, value) != true)) {
                    this.ExtentInjuryField = value;
                    this.RaisePropertyChanged("ExtentInjury");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FNCIC {
            get {
                return this.FNCICField;
            }
            set {
                if ((object.ReferenceEquals(this.FNCICField, value) != true)) {
                    this.FNCICField = value;
                    this.RaisePropertyChanged("FNCIC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FingerPrint {
            get {
                return this.FingerPrintField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerPrintField, value) != true)) {
                    this.FingerPrintField = value;
                    this.RaisePropertyChanged("FingerPrint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmDischargedOffender {
            get {
                return this.FirearmDischargedOffenderField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmDischargedOffenderField, value) != true)) {
                    this.FirearmDischargedOffenderField = value;
                    this.RaisePropertyChanged("FirearmDischargedOffender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmDischargedOfficer {
            get {
                return this.FirearmDischargedOfficerField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmDischargedOfficerField, value) != true)) {
                    this.FirearmDischargedOfficerField = value;
                    this.RaisePropertyChanged("FirearmDischargedOfficer");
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
        public string FoulPlay {
            get {
                return this.FoulPlayField;
            }
            set {
                if ((object.ReferenceEquals(this.FoulPlayField, value) != true)) {
                    this.FoulPlayField = value;
                    this.RaisePropertyChanged("FoulPlay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeneralAppearance {
            get {
                return this.GeneralAppearanceField;
            }
            set {
                if ((object.ReferenceEquals(this.GeneralAppearanceField, value) != true)) {
                    this.GeneralAppearanceField = value;
                    this.RaisePropertyChanged("GeneralAppearance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeneralAppearance2 {
            get {
                return this.GeneralAppearance2Field;
            }
            set {
                if ((object.ReferenceEquals(this.GeneralAppearance2Field, value) != true)) {
                    this.GeneralAppearance2Field = value;
                    this.RaisePropertyChanged("GeneralAppearance2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeneralAppearance3 {
            get {
                return this.GeneralAppearance3Field;
            }
            set {
                if ((object.ReferenceEquals(this.GeneralAppearance3Field, value) != true)) {
                    this.GeneralAppearance3Field = value;
                    this.RaisePropertyChanged("GeneralAppearance3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hat {
            get {
                return this.HatField;
            }
            set {
                if ((object.ReferenceEquals(this.HatField, value) != true)) {
                    this.HatField = value;
                    this.RaisePropertyChanged("Hat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HomicideLocation {
            get {
                return this.HomicideLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.HomicideLocationField, value) != true)) {
                    this.HomicideLocationField = value;
                    this.RaisePropertyChanged("HomicideLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hours2ShiftGrade {
            get {
                return this.Hours2ShiftGradeField;
            }
            set {
                if ((object.ReferenceEquals(this.Hours2ShiftGradeField, value) != true)) {
                    this.Hours2ShiftGradeField = value;
                    this.RaisePropertyChanged("Hours2ShiftGrade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoursShiftGrade {
            get {
                return this.HoursShiftGradeField;
            }
            set {
                if ((object.ReferenceEquals(this.HoursShiftGradeField, value) != true)) {
                    this.HoursShiftGradeField = value;
                    this.RaisePropertyChanged("HoursShiftGrade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowArrested {
            get {
                return this.HowArrestedField;
            }
            set {
                if ((object.ReferenceEquals(this.HowArrestedField, value) != true)) {
                    this.HowArrestedField = value;
                    this.RaisePropertyChanged("HowArrested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HowAssaulted1Flag {
            get {
                return this.HowAssaulted1FlagField;
            }
            set {
                if ((this.HowAssaulted1FlagField.Equals(value) != true)) {
                    this.HowAssaulted1FlagField = value;
                    this.RaisePropertyChanged("HowAssaulted1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HowAssaulted2Flag {
            get {
                return this.HowAssaulted2FlagField;
            }
            set {
                if ((this.HowAssaulted2FlagField.Equals(value) != true)) {
                    this.HowAssaulted2FlagField = value;
                    this.RaisePropertyChanged("HowAssaulted2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HowAssaulted3Flag {
            get {
                return this.HowAssaulted3FlagField;
            }
            set {
                if ((this.HowAssaulted3FlagField.Equals(value) != true)) {
                    this.HowAssaulted3FlagField = value;
                    this.RaisePropertyChanged("HowAssaulted3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HowAssaulted4Flag {
            get {
                return this.HowAssaulted4FlagField;
            }
            set {
                if ((this.HowAssaulted4FlagField.Equals(value) != true)) {
                    this.HowAssaulted4FlagField = value;
                    this.RaisePropertyChanged("HowAssaulted4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HowAssaulted5Flag {
            get {
                return this.HowAssaulted5FlagField;
            }
            set {
                if ((this.HowAssaulted5FlagField.Equals(value) != true)) {
                    this.HowAssaulted5FlagField = value;
                    this.RaisePropertyChanged("HowAssaulted5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HowAssaulted6Flag {
            get {
                return this.HowAssaulted6FlagField;
            }
            set {
                if ((this.HowAssaulted6FlagField.Equals(value) != true)) {
                    this.HowAssaulted6FlagField = value;
                    this.RaisePropertyChanged("HowAssaulted6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HowAssaulted7Flag {
            get {
                return this.HowAssaulted7FlagField;
            }
            set {
                if ((this.HowAssaulted7FlagField.Equals(value) != true)) {
                    this.HowAssaulted7FlagField = value;
                    this.RaisePropertyChanged("HowAssaulted7Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HowAssaulted8Flag {
            get {
                return this.HowAssaulted8FlagField;
            }
            set {
                if ((this.HowAssaulted8FlagField.Equals(value) != true)) {
                    this.HowAssaulted8FlagField = value;
                    this.RaisePropertyChanged("HowAssaulted8Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ISPregnantFlag {
            get {
                return this.ISPregnantFlagField;
            }
            set {
                if ((this.ISPregnantFlagField.Equals(value) != true)) {
                    this.ISPregnantFlagField = value;
                    this.RaisePropertyChanged("ISPregnantFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImmigrationNaturalizationNumber {
            get {
                return this.ImmigrationNaturalizationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ImmigrationNaturalizationNumberField, value) != true)) {
                    this.ImmigrationNaturalizationNumberField = value;
                    this.RaisePropertyChanged("ImmigrationNaturalizationNumber");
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
        public System.Nullable<int> IncidentNameCurrentLink {
            get {
                return this.IncidentNameCurrentLinkField;
            }
            set {
                if ((this.IncidentNameCurrentLinkField.Equals(value) != true)) {
                    this.IncidentNameCurrentLinkField = value;
                    this.RaisePropertyChanged("IncidentNameCurrentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentNameLink {
            get {
                return this.IncidentNameLinkField;
            }
            set {
                if ((this.IncidentNameLinkField.Equals(value) != true)) {
                    this.IncidentNameLinkField = value;
                    this.RaisePropertyChanged("IncidentNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink1 {
            get {
                return this.IncidentOffenseLink1Field;
            }
            set {
                if ((this.IncidentOffenseLink1Field.Equals(value) != true)) {
                    this.IncidentOffenseLink1Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink10 {
            get {
                return this.IncidentOffenseLink10Field;
            }
            set {
                if ((this.IncidentOffenseLink10Field.Equals(value) != true)) {
                    this.IncidentOffenseLink10Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink2 {
            get {
                return this.IncidentOffenseLink2Field;
            }
            set {
                if ((this.IncidentOffenseLink2Field.Equals(value) != true)) {
                    this.IncidentOffenseLink2Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink3 {
            get {
                return this.IncidentOffenseLink3Field;
            }
            set {
                if ((this.IncidentOffenseLink3Field.Equals(value) != true)) {
                    this.IncidentOffenseLink3Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink4 {
            get {
                return this.IncidentOffenseLink4Field;
            }
            set {
                if ((this.IncidentOffenseLink4Field.Equals(value) != true)) {
                    this.IncidentOffenseLink4Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink5 {
            get {
                return this.IncidentOffenseLink5Field;
            }
            set {
                if ((this.IncidentOffenseLink5Field.Equals(value) != true)) {
                    this.IncidentOffenseLink5Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink6 {
            get {
                return this.IncidentOffenseLink6Field;
            }
            set {
                if ((this.IncidentOffenseLink6Field.Equals(value) != true)) {
                    this.IncidentOffenseLink6Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink7 {
            get {
                return this.IncidentOffenseLink7Field;
            }
            set {
                if ((this.IncidentOffenseLink7Field.Equals(value) != true)) {
                    this.IncidentOffenseLink7Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink8 {
            get {
                return this.IncidentOffenseLink8Field;
            }
            set {
                if ((this.IncidentOffenseLink8Field.Equals(value) != true)) {
                    this.IncidentOffenseLink8Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentOffenseLink9 {
            get {
                return this.IncidentOffenseLink9Field;
            }
            set {
                if ((this.IncidentOffenseLink9Field.Equals(value) != true)) {
                    this.IncidentOffenseLink9Field = value;
                    this.RaisePropertyChanged("IncidentOffenseLink9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuryBoneFlag {
            get {
                return this.InjuryBoneFlagField;
            }
            set {
                if ((this.InjuryBoneFlagField.Equals(value) != true)) {
                    this.InjuryBoneFlagField = value;
                    this.RaisePropertyChanged("InjuryBoneFlag");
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
        public System.Nullable<bool> InjuryInternalFlag {
            get {
                return this.InjuryInternalFlagField;
            }
            set {
                if ((this.InjuryInternalFlagField.Equals(value) != true)) {
                    this.InjuryInternalFlagField = value;
                    this.RaisePropertyChanged("InjuryInternalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuryLacerationsFlag {
            get {
                return this.InjuryLacerationsFlagField;
            }
            set {
                if ((this.InjuryLacerationsFlagField.Equals(value) != true)) {
                    this.InjuryLacerationsFlagField = value;
                    this.RaisePropertyChanged("InjuryLacerationsFlag");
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
        public string InjuryOtherDetail {
            get {
                return this.InjuryOtherDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.InjuryOtherDetailField, value) != true)) {
                    this.InjuryOtherDetailField = value;
                    this.RaisePropertyChanged("InjuryOtherDetail");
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
        public System.Nullable<bool> InjuryTeethFlag {
            get {
                return this.InjuryTeethFlagField;
            }
            set {
                if ((this.InjuryTeethFlagField.Equals(value) != true)) {
                    this.InjuryTeethFlagField = value;
                    this.RaisePropertyChanged("InjuryTeethFlag");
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
        public System.Nullable<bool> InjuryUnconsciousFlag {
            get {
                return this.InjuryUnconsciousFlagField;
            }
            set {
                if ((this.InjuryUnconsciousFlagField.Equals(value) != true)) {
                    this.InjuryUnconsciousFlagField = value;
                    this.RaisePropertyChanged("InjuryUnconsciousFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuryUnknownFlag {
            get {
                return this.InjuryUnknownFlagField;
            }
            set {
                if ((this.InjuryUnknownFlagField.Equals(value) != true)) {
                    this.InjuryUnknownFlagField = value;
                    this.RaisePropertyChanged("InjuryUnknownFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InvolvedEndingRelationshipFlag {
            get {
                return this.InvolvedEndingRelationshipFlagField;
            }
            set {
                if ((this.InvolvedEndingRelationshipFlagField.Equals(value) != true)) {
                    this.InvolvedEndingRelationshipFlagField = value;
                    this.RaisePropertyChanged("InvolvedEndingRelationshipFlag");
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
        public string InvolvementTypeText {
            get {
                return this.InvolvementTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvementTypeTextField, value) != true)) {
                    this.InvolvementTypeTextField = value;
                    this.RaisePropertyChanged("InvolvementTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Jacket {
            get {
                return this.JacketField;
            }
            set {
                if ((object.ReferenceEquals(this.JacketField, value) != true)) {
                    this.JacketField = value;
                    this.RaisePropertyChanged("Jacket");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JacketNumber {
            get {
                return this.JacketNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.JacketNumberField, value) != true)) {
                    this.JacketNumberField = value;
                    this.RaisePropertyChanged("JacketNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JailTypeFlag {
            get {
                return this.JailTypeFlagField;
            }
            set {
                if ((this.JailTypeFlagField.Equals(value) != true)) {
                    this.JailTypeFlagField = value;
                    this.RaisePropertyChanged("JailTypeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JewelryText {
            get {
                return this.JewelryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.JewelryTextField, value) != true)) {
                    this.JewelryTextField = value;
                    this.RaisePropertyChanged("JewelryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JewelryTypeCode {
            get {
                return this.JewelryTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.JewelryTypeCodeField, value) != true)) {
                    this.JewelryTypeCodeField = value;
                    this.RaisePropertyChanged("JewelryTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> JuvenileOverrideFlag {
            get {
                return this.JuvenileOverrideFlagField;
            }
            set {
                if ((this.JuvenileOverrideFlagField.Equals(value) != true)) {
                    this.JuvenileOverrideFlagField = value;
                    this.RaisePropertyChanged("JuvenileOverrideFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KnewOffender {
            get {
                return this.KnewOffenderField;
            }
            set {
                if ((object.ReferenceEquals(this.KnewOffenderField, value) != true)) {
                    this.KnewOffenderField = value;
                    this.RaisePropertyChanged("KnewOffender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LEOKATypeCode {
            get {
                return this.LEOKATypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LEOKATypeCodeField, value) != true)) {
                    this.LEOKATypeCodeField = value;
                    this.RaisePropertyChanged("LEOKATypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LEOKATypeText {
            get {
                return this.LEOKATypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LEOKATypeTextField, value) != true)) {
                    this.LEOKATypeTextField = value;
                    this.RaisePropertyChanged("LEOKATypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LEOKAUnitTypeCode {
            get {
                return this.LEOKAUnitTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LEOKAUnitTypeCodeField, value) != true)) {
                    this.LEOKAUnitTypeCodeField = value;
                    this.RaisePropertyChanged("LEOKAUnitTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LEOKAUnitTypeText {
            get {
                return this.LEOKAUnitTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LEOKAUnitTypeTextField, value) != true)) {
                    this.LEOKAUnitTypeTextField = value;
                    this.RaisePropertyChanged("LEOKAUnitTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LEOKAWeapon {
            get {
                return this.LEOKAWeaponField;
            }
            set {
                if ((object.ReferenceEquals(this.LEOKAWeaponField, value) != true)) {
                    this.LEOKAWeaponField = value;
                    this.RaisePropertyChanged("LEOKAWeapon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LEOTypeCode {
            get {
                return this.LEOTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LEOTypeCodeField, value) != true)) {
                    this.LEOTypeCodeField = value;
                    this.RaisePropertyChanged("LEOTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LEOTypeText {
            get {
                return this.LEOTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LEOTypeTextField, value) != true)) {
                    this.LEOTypeTextField = value;
                    this.RaisePropertyChanged("LEOTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastSeenWearing {
            get {
                return this.LastSeenWearingField;
            }
            set {
                if ((object.ReferenceEquals(this.LastSeenWearingField, value) != true)) {
                    this.LastSeenWearingField = value;
                    this.RaisePropertyChanged("LastSeenWearing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkingAgencyIdentification {
            get {
                return this.LinkingAgencyIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkingAgencyIdentificationField, value) != true)) {
                    this.LinkingAgencyIdentificationField = value;
                    this.RaisePropertyChanged("LinkingAgencyIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkingCaseNumber {
            get {
                return this.LinkingCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkingCaseNumberField, value) != true)) {
                    this.LinkingCaseNumberField = value;
                    this.RaisePropertyChanged("LinkingCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationLastSeen {
            get {
                return this.LocationLastSeenField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationLastSeenField, value) != true)) {
                    this.LocationLastSeenField = value;
                    this.RaisePropertyChanged("LocationLastSeen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationNumber {
            get {
                return this.LocationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationNumberField, value) != true)) {
                    this.LocationNumberField = value;
                    this.RaisePropertyChanged("LocationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MCICForm {
            get {
                return this.MCICFormField;
            }
            set {
                if ((object.ReferenceEquals(this.MCICFormField, value) != true)) {
                    this.MCICFormField = value;
                    this.RaisePropertyChanged("MCICForm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MagistrateName {
            get {
                return this.MagistrateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MagistrateNameField, value) != true)) {
                    this.MagistrateNameField = value;
                    this.RaisePropertyChanged("MagistrateName");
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
        public System.Nullable<int> MasterNameAliasLink {
            get {
                return this.MasterNameAliasLinkField;
            }
            set {
                if ((this.MasterNameAliasLinkField.Equals(value) != true)) {
                    this.MasterNameAliasLinkField = value;
                    this.RaisePropertyChanged("MasterNameAliasLink");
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
        public string MedicalTransportTo {
            get {
                return this.MedicalTransportToField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalTransportToField, value) != true)) {
                    this.MedicalTransportToField = value;
                    this.RaisePropertyChanged("MedicalTransportTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalTreatment {
            get {
                return this.MedicalTreatmentField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalTreatmentField, value) != true)) {
                    this.MedicalTreatmentField = value;
                    this.RaisePropertyChanged("MedicalTreatment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicationRequired {
            get {
                return this.MedicationRequiredField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicationRequiredField, value) != true)) {
                    this.MedicationRequiredField = value;
                    this.RaisePropertyChanged("MedicationRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MentalPhysicalCondition {
            get {
                return this.MentalPhysicalConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.MentalPhysicalConditionField, value) != true)) {
                    this.MentalPhysicalConditionField = value;
                    this.RaisePropertyChanged("MentalPhysicalCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiscellaneousTrack1 {
            get {
                return this.MiscellaneousTrack1Field;
            }
            set {
                if ((object.ReferenceEquals(this.MiscellaneousTrack1Field, value) != true)) {
                    this.MiscellaneousTrack1Field = value;
                    this.RaisePropertyChanged("MiscellaneousTrack1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiscellaneousTrack2 {
            get {
                return this.MiscellaneousTrack2Field;
            }
            set {
                if ((object.ReferenceEquals(this.MiscellaneousTrack2Field, value) != true)) {
                    this.MiscellaneousTrack2Field = value;
                    this.RaisePropertyChanged("MiscellaneousTrack2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MissingBefore {
            get {
                return this.MissingBeforeField;
            }
            set {
                if ((object.ReferenceEquals(this.MissingBeforeField, value) != true)) {
                    this.MissingBeforeField = value;
                    this.RaisePropertyChanged("MissingBefore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MissingCode {
            get {
                return this.MissingCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MissingCodeField, value) != true)) {
                    this.MissingCodeField = value;
                    this.RaisePropertyChanged("MissingCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MissingPersonCircumstance {
            get {
                return this.MissingPersonCircumstanceField;
            }
            set {
                if ((object.ReferenceEquals(this.MissingPersonCircumstanceField, value) != true)) {
                    this.MissingPersonCircumstanceField = value;
                    this.RaisePropertyChanged("MissingPersonCircumstance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MissingPersonDisappearCode {
            get {
                return this.MissingPersonDisappearCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MissingPersonDisappearCodeField, value) != true)) {
                    this.MissingPersonDisappearCodeField = value;
                    this.RaisePropertyChanged("MissingPersonDisappearCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MissingPersonSubmittedFlag {
            get {
                return this.MissingPersonSubmittedFlagField;
            }
            set {
                if ((this.MissingPersonSubmittedFlagField.Equals(value) != true)) {
                    this.MissingPersonSubmittedFlagField = value;
                    this.RaisePropertyChanged("MissingPersonSubmittedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MissingPersonType {
            get {
                return this.MissingPersonTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MissingPersonTypeField, value) != true)) {
                    this.MissingPersonTypeField = value;
                    this.RaisePropertyChanged("MissingPersonType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICClearedBy {
            get {
                return this.NCICClearedByField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICClearedByField, value) != true)) {
                    this.NCICClearedByField = value;
                    this.RaisePropertyChanged("NCICClearedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICECR {
            get {
                return this.NCICECRField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICECRField, value) != true)) {
                    this.NCICECRField = value;
                    this.RaisePropertyChanged("NCICECR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICEnteredBy {
            get {
                return this.NCICEnteredByField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICEnteredByField, value) != true)) {
                    this.NCICEnteredByField = value;
                    this.RaisePropertyChanged("NCICEnteredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NCICFlag {
            get {
                return this.NCICFlagField;
            }
            set {
                if ((this.NCICFlagField.Equals(value) != true)) {
                    this.NCICFlagField = value;
                    this.RaisePropertyChanged("NCICFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICText {
            get {
                return this.NCICTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICTextField, value) != true)) {
                    this.NCICTextField = value;
                    this.RaisePropertyChanged("NCICText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode1 {
            get {
                return this.NIBRSCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode1Field, value) != true)) {
                    this.NIBRSCode1Field = value;
                    this.RaisePropertyChanged("NIBRSCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode10 {
            get {
                return this.NIBRSCode10Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode10Field, value) != true)) {
                    this.NIBRSCode10Field = value;
                    this.RaisePropertyChanged("NIBRSCode10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode2 {
            get {
                return this.NIBRSCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode2Field, value) != true)) {
                    this.NIBRSCode2Field = value;
                    this.RaisePropertyChanged("NIBRSCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode3 {
            get {
                return this.NIBRSCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode3Field, value) != true)) {
                    this.NIBRSCode3Field = value;
                    this.RaisePropertyChanged("NIBRSCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode4 {
            get {
                return this.NIBRSCode4Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode4Field, value) != true)) {
                    this.NIBRSCode4Field = value;
                    this.RaisePropertyChanged("NIBRSCode4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode5 {
            get {
                return this.NIBRSCode5Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode5Field, value) != true)) {
                    this.NIBRSCode5Field = value;
                    this.RaisePropertyChanged("NIBRSCode5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode6 {
            get {
                return this.NIBRSCode6Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode6Field, value) != true)) {
                    this.NIBRSCode6Field = value;
                    this.RaisePropertyChanged("NIBRSCode6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode7 {
            get {
                return this.NIBRSCode7Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode7Field, value) != true)) {
                    this.NIBRSCode7Field = value;
                    this.RaisePropertyChanged("NIBRSCode7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode8 {
            get {
                return this.NIBRSCode8Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode8Field, value) != true)) {
                    this.NIBRSCode8Field = value;
                    this.RaisePropertyChanged("NIBRSCode8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIBRSCode9 {
            get {
                return this.NIBRSCode9Field;
            }
            set {
                if ((object.ReferenceEquals(this.NIBRSCode9Field, value) != true)) {
                    this.NIBRSCode9Field = value;
                    this.RaisePropertyChanged("NIBRSCode9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NegligentHomicide {
            get {
                return this.NegligentHomicideField;
            }
            set {
                if ((object.ReferenceEquals(this.NegligentHomicideField, value) != true)) {
                    this.NegligentHomicideField = value;
                    this.RaisePropertyChanged("NegligentHomicide");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NegligentManslaughterCode {
            get {
                return this.NegligentManslaughterCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NegligentManslaughterCodeField, value) != true)) {
                    this.NegligentManslaughterCodeField = value;
                    this.RaisePropertyChanged("NegligentManslaughterCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoInjuryFlag {
            get {
                return this.NoInjuryFlagField;
            }
            set {
                if ((this.NoInjuryFlagField.Equals(value) != true)) {
                    this.NoInjuryFlagField = value;
                    this.RaisePropertyChanged("NoInjuryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotDrugUseFlag {
            get {
                return this.NotDrugUseFlagField;
            }
            set {
                if ((this.NotDrugUseFlagField.Equals(value) != true)) {
                    this.NotDrugUseFlagField = value;
                    this.RaisePropertyChanged("NotDrugUseFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotEndRelationFlag {
            get {
                return this.NotEndRelationFlagField;
            }
            set {
                if ((this.NotEndRelationFlagField.Equals(value) != true)) {
                    this.NotEndRelationFlagField = value;
                    this.RaisePropertyChanged("NotEndRelationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotIsPregnantFlag {
            get {
                return this.NotIsPregnantFlagField;
            }
            set {
                if ((this.NotIsPregnantFlagField.Equals(value) != true)) {
                    this.NotIsPregnantFlagField = value;
                    this.RaisePropertyChanged("NotIsPregnantFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotOnCampusFlag {
            get {
                return this.NotOnCampusFlagField;
            }
            set {
                if ((this.NotOnCampusFlagField.Equals(value) != true)) {
                    this.NotOnCampusFlagField = value;
                    this.RaisePropertyChanged("NotOnCampusFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotStudentFlag {
            get {
                return this.NotStudentFlagField;
            }
            set {
                if ((this.NotStudentFlagField.Equals(value) != true)) {
                    this.NotStudentFlagField = value;
                    this.RaisePropertyChanged("NotStudentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotTransportedFlag {
            get {
                return this.NotTransportedFlagField;
            }
            set {
                if ((this.NotTransportedFlagField.Equals(value) != true)) {
                    this.NotTransportedFlagField = value;
                    this.RaisePropertyChanged("NotTransportedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotViolatedOrderofProtectionFlag {
            get {
                return this.NotViolatedOrderofProtectionFlagField;
            }
            set {
                if ((this.NotViolatedOrderofProtectionFlagField.Equals(value) != true)) {
                    this.NotViolatedOrderofProtectionFlagField = value;
                    this.RaisePropertyChanged("NotViolatedOrderofProtectionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifiedBy {
            get {
                return this.NotifiedByField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifiedByField, value) != true)) {
                    this.NotifiedByField = value;
                    this.RaisePropertyChanged("NotifiedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifyOriginatingAgency {
            get {
                return this.NotifyOriginatingAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifyOriginatingAgencyField, value) != true)) {
                    this.NotifyOriginatingAgencyField = value;
                    this.RaisePropertyChanged("NotifyOriginatingAgency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenderArrestSequence {
            get {
                return this.OffenderArrestSequenceField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenderArrestSequenceField, value) != true)) {
                    this.OffenderArrestSequenceField = value;
                    this.RaisePropertyChanged("OffenderArrestSequence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenderArrested {
            get {
                return this.OffenderArrestedField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenderArrestedField, value) != true)) {
                    this.OffenderArrestedField = value;
                    this.RaisePropertyChanged("OffenderArrested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenderUseWeapon {
            get {
                return this.OffenderUseWeaponField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenderUseWeaponField, value) != true)) {
                    this.OffenderUseWeaponField = value;
                    this.RaisePropertyChanged("OffenderUseWeapon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass1 {
            get {
                return this.OffenseClass1Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass1Field, value) != true)) {
                    this.OffenseClass1Field = value;
                    this.RaisePropertyChanged("OffenseClass1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass10 {
            get {
                return this.OffenseClass10Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass10Field, value) != true)) {
                    this.OffenseClass10Field = value;
                    this.RaisePropertyChanged("OffenseClass10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass2 {
            get {
                return this.OffenseClass2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass2Field, value) != true)) {
                    this.OffenseClass2Field = value;
                    this.RaisePropertyChanged("OffenseClass2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass3 {
            get {
                return this.OffenseClass3Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass3Field, value) != true)) {
                    this.OffenseClass3Field = value;
                    this.RaisePropertyChanged("OffenseClass3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass4 {
            get {
                return this.OffenseClass4Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass4Field, value) != true)) {
                    this.OffenseClass4Field = value;
                    this.RaisePropertyChanged("OffenseClass4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass5 {
            get {
                return this.OffenseClass5Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass5Field, value) != true)) {
                    this.OffenseClass5Field = value;
                    this.RaisePropertyChanged("OffenseClass5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass6 {
            get {
                return this.OffenseClass6Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass6Field, value) != true)) {
                    this.OffenseClass6Field = value;
                    this.RaisePropertyChanged("OffenseClass6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass7 {
            get {
                return this.OffenseClass7Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass7Field, value) != true)) {
                    this.OffenseClass7Field = value;
                    this.RaisePropertyChanged("OffenseClass7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass8 {
            get {
                return this.OffenseClass8Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass8Field, value) != true)) {
                    this.OffenseClass8Field = value;
                    this.RaisePropertyChanged("OffenseClass8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseClass9 {
            get {
                return this.OffenseClass9Field;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseClass9Field, value) != true)) {
                    this.OffenseClass9Field = value;
                    this.RaisePropertyChanged("OffenseClass9");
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
        public string OfficerExp {
            get {
                return this.OfficerExpField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerExpField, value) != true)) {
                    this.OfficerExpField = value;
                    this.RaisePropertyChanged("OfficerExp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerTransportedTo {
            get {
                return this.OfficerTransportedToField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerTransportedToField, value) != true)) {
                    this.OfficerTransportedToField = value;
                    this.RaisePropertyChanged("OfficerTransportedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> OfficerTransportedWhen {
            get {
                return this.OfficerTransportedWhenField;
            }
            set {
                if ((this.OfficerTransportedWhenField.Equals(value) != true)) {
                    this.OfficerTransportedWhenField = value;
                    this.RaisePropertyChanged("OfficerTransportedWhen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerVehicleAssignment {
            get {
                return this.OfficerVehicleAssignmentField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerVehicleAssignmentField, value) != true)) {
                    this.OfficerVehicleAssignmentField = value;
                    this.RaisePropertyChanged("OfficerVehicleAssignment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerWearingArmor {
            get {
                return this.OfficerWearingArmorField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerWearingArmorField, value) != true)) {
                    this.OfficerWearingArmorField = value;
                    this.RaisePropertyChanged("OfficerWearingArmor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderFilledAfter {
            get {
                return this.OrderFilledAfterField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderFilledAfterField, value) != true)) {
                    this.OrderFilledAfterField = value;
                    this.RaisePropertyChanged("OrderFilledAfter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderOnFile {
            get {
                return this.OrderOnFileField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderOnFileField, value) != true)) {
                    this.OrderOnFileField = value;
                    this.RaisePropertyChanged("OrderOnFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderTerms {
            get {
                return this.OrderTermsField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderTermsField, value) != true)) {
                    this.OrderTermsField = value;
                    this.RaisePropertyChanged("OrderTerms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherContactInformation {
            get {
                return this.OtherContactInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherContactInformationField, value) != true)) {
                    this.OtherContactInformationField = value;
                    this.RaisePropertyChanged("OtherContactInformation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherInvolvementTypeText {
            get {
                return this.OtherInvolvementTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherInvolvementTypeTextField, value) != true)) {
                    this.OtherInvolvementTypeTextField = value;
                    this.RaisePropertyChanged("OtherInvolvementTypeText");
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
        public string OtherWeapons {
            get {
                return this.OtherWeaponsField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherWeaponsField, value) != true)) {
                    this.OtherWeaponsField = value;
                    this.RaisePropertyChanged("OtherWeapons");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pants {
            get {
                return this.PantsField;
            }
            set {
                if ((object.ReferenceEquals(this.PantsField, value) != true)) {
                    this.PantsField = value;
                    this.RaisePropertyChanged("Pants");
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
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person Person {
            get {
                return this.PersonField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonField, value) != true)) {
                    this.PersonField = value;
                    this.RaisePropertyChanged("Person");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonCircumcise {
            get {
                return this.PersonCircumciseField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonCircumciseField, value) != true)) {
                    this.PersonCircumciseField = value;
                    this.RaisePropertyChanged("PersonCircumcise");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonFootprintAvailable {
            get {
                return this.PersonFootprintAvailableField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonFootprintAvailableField, value) != true)) {
                    this.PersonFootprintAvailableField = value;
                    this.RaisePropertyChanged("PersonFootprintAvailable");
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
        public string PersonXrayAvailable {
            get {
                return this.PersonXrayAvailableField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonXrayAvailableField, value) != true)) {
                    this.PersonXrayAvailableField = value;
                    this.RaisePropertyChanged("PersonXrayAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PotentialInjury {
            get {
                return this.PotentialInjuryField;
            }
            set {
                if ((object.ReferenceEquals(this.PotentialInjuryField, value) != true)) {
                    this.PotentialInjuryField = value;
                    this.RaisePropertyChanged("PotentialInjury");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecipitatingEvent1 {
            get {
                return this.PrecipitatingEvent1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecipitatingEvent1Field, value) != true)) {
                    this.PrecipitatingEvent1Field = value;
                    this.RaisePropertyChanged("PrecipitatingEvent1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecipitatingEvent2 {
            get {
                return this.PrecipitatingEvent2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecipitatingEvent2Field, value) != true)) {
                    this.PrecipitatingEvent2Field = value;
                    this.RaisePropertyChanged("PrecipitatingEvent2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecipitatingEvent3 {
            get {
                return this.PrecipitatingEvent3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecipitatingEvent3Field, value) != true)) {
                    this.PrecipitatingEvent3Field = value;
                    this.RaisePropertyChanged("PrecipitatingEvent3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PreviousRunawayMissingPersonFlag {
            get {
                return this.PreviousRunawayMissingPersonFlagField;
            }
            set {
                if ((this.PreviousRunawayMissingPersonFlagField.Equals(value) != true)) {
                    this.PreviousRunawayMissingPersonFlagField = value;
                    this.RaisePropertyChanged("PreviousRunawayMissingPersonFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryAggressorFlag {
            get {
                return this.PrimaryAggressorFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryAggressorFlagField, value) != true)) {
                    this.PrimaryAggressorFlagField = value;
                    this.RaisePropertyChanged("PrimaryAggressorFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorConflictWithSuspect1 {
            get {
                return this.PriorConflictWithSuspect1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PriorConflictWithSuspect1Field, value) != true)) {
                    this.PriorConflictWithSuspect1Field = value;
                    this.RaisePropertyChanged("PriorConflictWithSuspect1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorConflictWithSuspect2 {
            get {
                return this.PriorConflictWithSuspect2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PriorConflictWithSuspect2Field, value) != true)) {
                    this.PriorConflictWithSuspect2Field = value;
                    this.RaisePropertyChanged("PriorConflictWithSuspect2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorConflictWithSuspect3 {
            get {
                return this.PriorConflictWithSuspect3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PriorConflictWithSuspect3Field, value) != true)) {
                    this.PriorConflictWithSuspect3Field = value;
                    this.RaisePropertyChanged("PriorConflictWithSuspect3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorConflictWithSuspect4 {
            get {
                return this.PriorConflictWithSuspect4Field;
            }
            set {
                if ((object.ReferenceEquals(this.PriorConflictWithSuspect4Field, value) != true)) {
                    this.PriorConflictWithSuspect4Field = value;
                    this.RaisePropertyChanged("PriorConflictWithSuspect4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbableDestination {
            get {
                return this.ProbableDestinationField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbableDestinationField, value) != true)) {
                    this.ProbableDestinationField = value;
                    this.RaisePropertyChanged("ProbableDestination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyCarried {
            get {
                return this.PropertyCarriedField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyCarriedField, value) != true)) {
                    this.PropertyCarriedField = value;
                    this.RaisePropertyChanged("PropertyCarried");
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
        public string RaceJuvenile {
            get {
                return this.RaceJuvenileField;
            }
            set {
                if ((object.ReferenceEquals(this.RaceJuvenileField, value) != true)) {
                    this.RaceJuvenileField = value;
                    this.RaisePropertyChanged("RaceJuvenile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonStatementNotTaken {
            get {
                return this.ReasonStatementNotTakenField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonStatementNotTakenField, value) != true)) {
                    this.ReasonStatementNotTakenField = value;
                    this.RaisePropertyChanged("ReasonStatementNotTaken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveryCode {
            get {
                return this.RecoveryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveryCodeField, value) != true)) {
                    this.RecoveryCodeField = value;
                    this.RaisePropertyChanged("RecoveryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedTo {
            get {
                return this.RelatedToField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedToField, value) != true)) {
                    this.RelatedToField = value;
                    this.RaisePropertyChanged("RelatedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RelatedToLink {
            get {
                return this.RelatedToLinkField;
            }
            set {
                if ((this.RelatedToLinkField.Equals(value) != true)) {
                    this.RelatedToLinkField = value;
                    this.RaisePropertyChanged("RelatedToLink");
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
        public string RelationOffender10 {
            get {
                return this.RelationOffender10Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender10Field, value) != true)) {
                    this.RelationOffender10Field = value;
                    this.RaisePropertyChanged("RelationOffender10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender2 {
            get {
                return this.RelationOffender2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender2Field, value) != true)) {
                    this.RelationOffender2Field = value;
                    this.RaisePropertyChanged("RelationOffender2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender3 {
            get {
                return this.RelationOffender3Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender3Field, value) != true)) {
                    this.RelationOffender3Field = value;
                    this.RaisePropertyChanged("RelationOffender3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender4 {
            get {
                return this.RelationOffender4Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender4Field, value) != true)) {
                    this.RelationOffender4Field = value;
                    this.RaisePropertyChanged("RelationOffender4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender5 {
            get {
                return this.RelationOffender5Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender5Field, value) != true)) {
                    this.RelationOffender5Field = value;
                    this.RaisePropertyChanged("RelationOffender5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender6 {
            get {
                return this.RelationOffender6Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender6Field, value) != true)) {
                    this.RelationOffender6Field = value;
                    this.RaisePropertyChanged("RelationOffender6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender7 {
            get {
                return this.RelationOffender7Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender7Field, value) != true)) {
                    this.RelationOffender7Field = value;
                    this.RaisePropertyChanged("RelationOffender7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender8 {
            get {
                return this.RelationOffender8Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender8Field, value) != true)) {
                    this.RelationOffender8Field = value;
                    this.RaisePropertyChanged("RelationOffender8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationOffender9 {
            get {
                return this.RelationOffender9Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelationOffender9Field, value) != true)) {
                    this.RelationOffender9Field = value;
                    this.RaisePropertyChanged("RelationOffender9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReleaseWithoutChargeFlag {
            get {
                return this.ReleaseWithoutChargeFlagField;
            }
            set {
                if ((this.ReleaseWithoutChargeFlagField.Equals(value) != true)) {
                    this.ReleaseWithoutChargeFlagField = value;
                    this.RaisePropertyChanged("ReleaseWithoutChargeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RequestforIndictmentFlag {
            get {
                return this.RequestforIndictmentFlagField;
            }
            set {
                if ((this.RequestforIndictmentFlagField.Equals(value) != true)) {
                    this.RequestforIndictmentFlagField = value;
                    this.RaisePropertyChanged("RequestforIndictmentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResidentOther {
            get {
                return this.ResidentOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentOtherField, value) != true)) {
                    this.ResidentOtherField = value;
                    this.RaisePropertyChanged("ResidentOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ResponseTime {
            get {
                return this.ResponseTimeField;
            }
            set {
                if ((this.ResponseTimeField.Equals(value) != true)) {
                    this.ResponseTimeField = value;
                    this.RaisePropertyChanged("ResponseTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RunawayTypeFlag {
            get {
                return this.RunawayTypeFlagField;
            }
            set {
                if ((this.RunawayTypeFlagField.Equals(value) != true)) {
                    this.RunawayTypeFlagField = value;
                    this.RaisePropertyChanged("RunawayTypeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMTDescription {
            get {
                return this.SMTDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.SMTDescriptionField, value) != true)) {
                    this.SMTDescriptionField = value;
                    this.RaisePropertyChanged("SMTDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SameAsVictimFlag {
            get {
                return this.SameAsVictimFlagField;
            }
            set {
                if ((this.SameAsVictimFlagField.Equals(value) != true)) {
                    this.SameAsVictimFlagField = value;
                    this.RaisePropertyChanged("SameAsVictimFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Scars3 {
            get {
                return this.Scars3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Scars3Field, value) != true)) {
                    this.Scars3Field = value;
                    this.RaisePropertyChanged("Scars3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Scars4 {
            get {
                return this.Scars4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Scars4Field, value) != true)) {
                    this.Scars4Field = value;
                    this.RaisePropertyChanged("Scars4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Scars5 {
            get {
                return this.Scars5Field;
            }
            set {
                if ((object.ReferenceEquals(this.Scars5Field, value) != true)) {
                    this.Scars5Field = value;
                    this.RaisePropertyChanged("Scars5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchoolCode {
            get {
                return this.SchoolCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SchoolCodeField, value) != true)) {
                    this.SchoolCodeField = value;
                    this.RaisePropertyChanged("SchoolCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchoolVictimClass {
            get {
                return this.SchoolVictimClassField;
            }
            set {
                if ((object.ReferenceEquals(this.SchoolVictimClassField, value) != true)) {
                    this.SchoolVictimClassField = value;
                    this.RaisePropertyChanged("SchoolVictimClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shirt {
            get {
                return this.ShirtField;
            }
            set {
                if ((object.ReferenceEquals(this.ShirtField, value) != true)) {
                    this.ShirtField = value;
                    this.RaisePropertyChanged("Shirt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shoes {
            get {
                return this.ShoesField;
            }
            set {
                if ((object.ReferenceEquals(this.ShoesField, value) != true)) {
                    this.ShoesField = value;
                    this.RaisePropertyChanged("Shoes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Situation {
            get {
                return this.SituationField;
            }
            set {
                if ((object.ReferenceEquals(this.SituationField, value) != true)) {
                    this.SituationField = value;
                    this.RaisePropertyChanged("Situation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SituationUponArrival {
            get {
                return this.SituationUponArrivalField;
            }
            set {
                if ((object.ReferenceEquals(this.SituationUponArrivalField, value) != true)) {
                    this.SituationUponArrivalField = value;
                    this.RaisePropertyChanged("SituationUponArrival");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Socks {
            get {
                return this.SocksField;
            }
            set {
                if ((object.ReferenceEquals(this.SocksField, value) != true)) {
                    this.SocksField = value;
                    this.RaisePropertyChanged("Socks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SolicitOffer {
            get {
                return this.SolicitOfferField;
            }
            set {
                if ((object.ReferenceEquals(this.SolicitOfferField, value) != true)) {
                    this.SolicitOfferField = value;
                    this.RaisePropertyChanged("SolicitOffer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceDocument {
            get {
                return this.SourceDocumentField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceDocumentField, value) != true)) {
                    this.SourceDocumentField = value;
                    this.RaisePropertyChanged("SourceDocument");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialCircumstance1 {
            get {
                return this.SpecialCircumstance1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialCircumstance1Field, value) != true)) {
                    this.SpecialCircumstance1Field = value;
                    this.RaisePropertyChanged("SpecialCircumstance1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialIdentifier {
            get {
                return this.SpecialIdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialIdentifierField, value) != true)) {
                    this.SpecialIdentifierField = value;
                    this.RaisePropertyChanged("SpecialIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateCheck {
            get {
                return this.StateCheckField;
            }
            set {
                if ((object.ReferenceEquals(this.StateCheckField, value) != true)) {
                    this.StateCheckField = value;
                    this.RaisePropertyChanged("StateCheck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StatementTakenFlag {
            get {
                return this.StatementTakenFlagField;
            }
            set {
                if ((this.StatementTakenFlagField.Equals(value) != true)) {
                    this.StatementTakenFlagField = value;
                    this.RaisePropertyChanged("StatementTakenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StudentFlag {
            get {
                return this.StudentFlagField;
            }
            set {
                if ((this.StudentFlagField.Equals(value) != true)) {
                    this.StudentFlagField = value;
                    this.RaisePropertyChanged("StudentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SubjectOtherFlag {
            get {
                return this.SubjectOtherFlagField;
            }
            set {
                if ((this.SubjectOtherFlagField.Equals(value) != true)) {
                    this.SubjectOtherFlagField = value;
                    this.RaisePropertyChanged("SubjectOtherFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectOtherText {
            get {
                return this.SubjectOtherTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectOtherTextField, value) != true)) {
                    this.SubjectOtherTextField = value;
                    this.RaisePropertyChanged("SubjectOtherText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SummonsTypeFlag {
            get {
                return this.SummonsTypeFlagField;
            }
            set {
                if ((this.SummonsTypeFlagField.Equals(value) != true)) {
                    this.SummonsTypeFlagField = value;
                    this.RaisePropertyChanged("SummonsTypeFlag");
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
        public string SuspectAction1 {
            get {
                return this.SuspectAction1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectAction1Field, value) != true)) {
                    this.SuspectAction1Field = value;
                    this.RaisePropertyChanged("SuspectAction1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectArrestedFlag {
            get {
                return this.SuspectArrestedFlagField;
            }
            set {
                if ((this.SuspectArrestedFlagField.Equals(value) != true)) {
                    this.SuspectArrestedFlagField = value;
                    this.RaisePropertyChanged("SuspectArrestedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspectCode {
            get {
                return this.SuspectCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectCodeField, value) != true)) {
                    this.SuspectCodeField = value;
                    this.RaisePropertyChanged("SuspectCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspectForce {
            get {
                return this.SuspectForceField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectForceField, value) != true)) {
                    this.SuspectForceField = value;
                    this.RaisePropertyChanged("SuspectForce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspectForcedVictim {
            get {
                return this.SuspectForcedVictimField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectForcedVictimField, value) != true)) {
                    this.SuspectForcedVictimField = value;
                    this.RaisePropertyChanged("SuspectForcedVictim");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectMissingFlag {
            get {
                return this.SuspectMissingFlagField;
            }
            set {
                if ((this.SuspectMissingFlagField.Equals(value) != true)) {
                    this.SuspectMissingFlagField = value;
                    this.RaisePropertyChanged("SuspectMissingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber1 {
            get {
                return this.SuspectNumber1Field;
            }
            set {
                if ((this.SuspectNumber1Field.Equals(value) != true)) {
                    this.SuspectNumber1Field = value;
                    this.RaisePropertyChanged("SuspectNumber1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber10 {
            get {
                return this.SuspectNumber10Field;
            }
            set {
                if ((this.SuspectNumber10Field.Equals(value) != true)) {
                    this.SuspectNumber10Field = value;
                    this.RaisePropertyChanged("SuspectNumber10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber2 {
            get {
                return this.SuspectNumber2Field;
            }
            set {
                if ((this.SuspectNumber2Field.Equals(value) != true)) {
                    this.SuspectNumber2Field = value;
                    this.RaisePropertyChanged("SuspectNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber3 {
            get {
                return this.SuspectNumber3Field;
            }
            set {
                if ((this.SuspectNumber3Field.Equals(value) != true)) {
                    this.SuspectNumber3Field = value;
                    this.RaisePropertyChanged("SuspectNumber3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber4 {
            get {
                return this.SuspectNumber4Field;
            }
            set {
                if ((this.SuspectNumber4Field.Equals(value) != true)) {
                    this.SuspectNumber4Field = value;
                    this.RaisePropertyChanged("SuspectNumber4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber5 {
            get {
                return this.SuspectNumber5Field;
            }
            set {
                if ((this.SuspectNumber5Field.Equals(value) != true)) {
                    this.SuspectNumber5Field = value;
                    this.RaisePropertyChanged("SuspectNumber5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber6 {
            get {
                return this.SuspectNumber6Field;
            }
            set {
                if ((this.SuspectNumber6Field.Equals(value) != true)) {
                    this.SuspectNumber6Field = value;
                    this.RaisePropertyChanged("SuspectNumber6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber7 {
            get {
                return this.SuspectNumber7Field;
            }
            set {
                if ((this.SuspectNumber7Field.Equals(value) != true)) {
                    this.SuspectNumber7Field = value;
                    this.RaisePropertyChanged("SuspectNumber7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber8 {
            get {
                return this.SuspectNumber8Field;
            }
            set {
                if ((this.SuspectNumber8Field.Equals(value) != true)) {
                    this.SuspectNumber8Field = value;
                    this.RaisePropertyChanged("SuspectNumber8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SuspectNumber9 {
            get {
                return this.SuspectNumber9Field;
            }
            set {
                if ((this.SuspectNumber9Field.Equals(value) != true)) {
                    this.SuspectNumber9Field = value;
                    this.RaisePropertyChanged("SuspectNumber9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectOtherFlag {
            get {
                return this.SuspectOtherFlagField;
            }
            set {
                if ((this.SuspectOtherFlagField.Equals(value) != true)) {
                    this.SuspectOtherFlagField = value;
                    this.RaisePropertyChanged("SuspectOtherFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectRunawayFlag {
            get {
                return this.SuspectRunawayFlagField;
            }
            set {
                if ((this.SuspectRunawayFlagField.Equals(value) != true)) {
                    this.SuspectRunawayFlagField = value;
                    this.RaisePropertyChanged("SuspectRunawayFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspectStatus {
            get {
                return this.SuspectStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectStatusField, value) != true)) {
                    this.SuspectStatusField = value;
                    this.RaisePropertyChanged("SuspectStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspectText {
            get {
                return this.SuspectTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectTextField, value) != true)) {
                    this.SuspectTextField = value;
                    this.RaisePropertyChanged("SuspectText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SuspectTypeFlag {
            get {
                return this.SuspectTypeFlagField;
            }
            set {
                if ((this.SuspectTypeFlagField.Equals(value) != true)) {
                    this.SuspectTypeFlagField = value;
                    this.RaisePropertyChanged("SuspectTypeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TCICClearedBy {
            get {
                return this.TCICClearedByField;
            }
            set {
                if ((object.ReferenceEquals(this.TCICClearedByField, value) != true)) {
                    this.TCICClearedByField = value;
                    this.RaisePropertyChanged("TCICClearedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TCICNumber {
            get {
                return this.TCICNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TCICNumberField, value) != true)) {
                    this.TCICNumberField = value;
                    this.RaisePropertyChanged("TCICNumber");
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
        public string TieScarf {
            get {
                return this.TieScarfField;
            }
            set {
                if ((object.ReferenceEquals(this.TieScarfField, value) != true)) {
                    this.TieScarfField = value;
                    this.RaisePropertyChanged("TieScarf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeEMSArrival {
            get {
                return this.TimeEMSArrivalField;
            }
            set {
                if ((this.TimeEMSArrivalField.Equals(value) != true)) {
                    this.TimeEMSArrivalField = value;
                    this.RaisePropertyChanged("TimeEMSArrival");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeEMSCall {
            get {
                return this.TimeEMSCallField;
            }
            set {
                if ((this.TimeEMSCallField.Equals(value) != true)) {
                    this.TimeEMSCallField = value;
                    this.RaisePropertyChanged("TimeEMSCall");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeEMSDeparture {
            get {
                return this.TimeEMSDepartureField;
            }
            set {
                if ((this.TimeEMSDepartureField.Equals(value) != true)) {
                    this.TimeEMSDepartureField = value;
                    this.RaisePropertyChanged("TimeEMSDeparture");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportToSafe {
            get {
                return this.TransportToSafeField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportToSafeField, value) != true)) {
                    this.TransportToSafeField = value;
                    this.RaisePropertyChanged("TransportToSafe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelMode {
            get {
                return this.TravelModeField;
            }
            set {
                if ((object.ReferenceEquals(this.TravelModeField, value) != true)) {
                    this.TravelModeField = value;
                    this.RaisePropertyChanged("TravelMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeAssignment {
            get {
                return this.TypeAssignmentField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeAssignmentField, value) != true)) {
                    this.TypeAssignmentField = value;
                    this.RaisePropertyChanged("TypeAssignment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfActivity {
            get {
                return this.TypeOfActivityField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfActivityField, value) != true)) {
                    this.TypeOfActivityField = value;
                    this.RaisePropertyChanged("TypeOfActivity");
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
        public string UniqueIdentification1 {
            get {
                return this.UniqueIdentification1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdentification1Field, value) != true)) {
                    this.UniqueIdentification1Field = value;
                    this.RaisePropertyChanged("UniqueIdentification1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueIdentification2 {
            get {
                return this.UniqueIdentification2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdentification2Field, value) != true)) {
                    this.UniqueIdentification2Field = value;
                    this.RaisePropertyChanged("UniqueIdentification2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueIdentification3 {
            get {
                return this.UniqueIdentification3Field;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdentification3Field, value) != true)) {
                    this.UniqueIdentification3Field = value;
                    this.RaisePropertyChanged("UniqueIdentification3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimAdvisedBy {
            get {
                return this.VictimAdvisedByField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimAdvisedByField, value) != true)) {
                    this.VictimAdvisedByField = value;
                    this.RaisePropertyChanged("VictimAdvisedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimArrested {
            get {
                return this.VictimArrestedField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimArrestedField, value) != true)) {
                    this.VictimArrestedField = value;
                    this.RaisePropertyChanged("VictimArrested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VictimInjuredFlag {
            get {
                return this.VictimInjuredFlagField;
            }
            set {
                if ((this.VictimInjuredFlagField.Equals(value) != true)) {
                    this.VictimInjuredFlagField = value;
                    this.RaisePropertyChanged("VictimInjuredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VictimIsComplainantFlag {
            get {
                return this.VictimIsComplainantFlagField;
            }
            set {
                if ((this.VictimIsComplainantFlagField.Equals(value) != true)) {
                    this.VictimIsComplainantFlagField = value;
                    this.RaisePropertyChanged("VictimIsComplainantFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VictimIsOfficerFlag {
            get {
                return this.VictimIsOfficerFlagField;
            }
            set {
                if ((this.VictimIsOfficerFlagField.Equals(value) != true)) {
                    this.VictimIsOfficerFlagField = value;
                    this.RaisePropertyChanged("VictimIsOfficerFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VictimIsSuspectFlag {
            get {
                return this.VictimIsSuspectFlagField;
            }
            set {
                if ((this.VictimIsSuspectFlagField.Equals(value) != true)) {
                    this.VictimIsSuspectFlagField = value;
                    this.RaisePropertyChanged("VictimIsSuspectFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimTypeCode {
            get {
                return this.VictimTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimTypeCodeField, value) != true)) {
                    this.VictimTypeCodeField = value;
                    this.RaisePropertyChanged("VictimTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimTypeOther {
            get {
                return this.VictimTypeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimTypeOtherField, value) != true)) {
                    this.VictimTypeOtherField = value;
                    this.RaisePropertyChanged("VictimTypeOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimTypeText {
            get {
                return this.VictimTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimTypeTextField, value) != true)) {
                    this.VictimTypeTextField = value;
                    this.RaisePropertyChanged("VictimTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWasAssaultRape {
            get {
                return this.VictimWasAssaultRapeField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWasAssaultRapeField, value) != true)) {
                    this.VictimWasAssaultRapeField = value;
                    this.RaisePropertyChanged("VictimWasAssaultRape");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWasBurglaryLarcenyRobbery {
            get {
                return this.VictimWasBurglaryLarcenyRobberyField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWasBurglaryLarcenyRobberyField, value) != true)) {
                    this.VictimWasBurglaryLarcenyRobberyField = value;
                    this.RaisePropertyChanged("VictimWasBurglaryLarcenyRobbery");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VictimWitnessCode {
            get {
                return this.VictimWitnessCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VictimWitnessCodeField, value) != true)) {
                    this.VictimWitnessCodeField = value;
                    this.RaisePropertyChanged("VictimWitnessCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VideoActive {
            get {
                return this.VideoActiveField;
            }
            set {
                if ((object.ReferenceEquals(this.VideoActiveField, value) != true)) {
                    this.VideoActiveField = value;
                    this.RaisePropertyChanged("VideoActive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ViolatedOrderProtectFlag {
            get {
                return this.ViolatedOrderProtectFlagField;
            }
            set {
                if ((this.ViolatedOrderProtectFlagField.Equals(value) != true)) {
                    this.ViolatedOrderProtectFlagField = value;
                    this.RaisePropertyChanged("ViolatedOrderProtectFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolatesCurrentOrder {
            get {
                return this.ViolatesCurrentOrderField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolatesCurrentOrderField, value) != true)) {
                    this.ViolatesCurrentOrderField = value;
                    this.RaisePropertyChanged("ViolatesCurrentOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Voice {
            get {
                return this.VoiceField;
            }
            set {
                if ((object.ReferenceEquals(this.VoiceField, value) != true)) {
                    this.VoiceField = value;
                    this.RaisePropertyChanged("Voice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Voice2 {
            get {
                return this.Voice2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Voice2Field, value) != true)) {
                    this.Voice2Field = value;
                    this.RaisePropertyChanged("Voice2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Voice3 {
            get {
                return this.Voice3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Voice3Field, value) != true)) {
                    this.Voice3Field = value;
                    this.RaisePropertyChanged("Voice3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WPSMIS {
            get {
                return this.WPSMISField;
            }
            set {
                if ((object.ReferenceEquals(this.WPSMISField, value) != true)) {
                    this.WPSMISField = value;
                    this.RaisePropertyChanged("WPSMIS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WantedFlag {
            get {
                return this.WantedFlagField;
            }
            set {
                if ((this.WantedFlagField.Equals(value) != true)) {
                    this.WantedFlagField = value;
                    this.RaisePropertyChanged("WantedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WarrantFlag {
            get {
                return this.WarrantFlagField;
            }
            set {
                if ((this.WarrantFlagField.Equals(value) != true)) {
                    this.WarrantFlagField = value;
                    this.RaisePropertyChanged("WarrantFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponAutomatic {
            get {
                return this.WeaponAutomaticField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponAutomaticField, value) != true)) {
                    this.WeaponAutomaticField = value;
                    this.RaisePropertyChanged("WeaponAutomatic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponAutomatic2 {
            get {
                return this.WeaponAutomatic2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponAutomatic2Field, value) != true)) {
                    this.WeaponAutomatic2Field = value;
                    this.RaisePropertyChanged("WeaponAutomatic2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponAutomatic3 {
            get {
                return this.WeaponAutomatic3Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponAutomatic3Field, value) != true)) {
                    this.WeaponAutomatic3Field = value;
                    this.RaisePropertyChanged("WeaponAutomatic3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponAware {
            get {
                return this.WeaponAwareField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponAwareField, value) != true)) {
                    this.WeaponAwareField = value;
                    this.RaisePropertyChanged("WeaponAware");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        public System.Nullable<bool> WillProsecuteFlag {
            get {
                return this.WillProsecuteFlagField;
            }
            set {
                if ((this.WillProsecuteFlagField.Equals(value) != true)) {
                    this.WillProsecuteFlagField = value;
                    this.RaisePropertyChanged("WillProsecuteFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WitnessVictimSynopsis {
            get {
                return this.WitnessVictimSynopsisField;
            }
            set {
                if ((object.ReferenceEquals(this.WitnessVictimSynopsisField, value) != true)) {
                    this.WitnessVictimSynopsisField = value;
                    this.RaisePropertyChanged("WitnessVictimSynopsis");
                }
            }
        }
    }
}
