using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2053.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://xml.solrara.org/jxdm/2.1/extension")]
    public class DeathInvestigationType : ActivityType
    {
        private VictimType deathInvestigationVictimField;

        private TextType deathInvestigationIdentificationMethodTextField;

        private TextType deathInvestigationDeathTypeDescriptionTextField;

        private LocationType[] deathInvestigationLocationField;

        private EnforcementOfficialType deathInvestigationInitialOfficialField;

        private EnforcementOfficialType deathInvestigationSecuringOfficialField;

        private EnforcementOfficialType[] deathInvestigationAssistingOfficialField;

        private EnforcementOfficialType deathInvestigationNotifiedSupervisorField;

        private DateTime deathInvestigationNotifiedSupervisorDateField;

        private bool deathInvestigationNotifiedSupervisorDateFieldSpecified;

        private DateTime deathInvestigationNotifiedSupervisorTimeField;

        private bool deathInvestigationNotifiedSupervisorTimeFieldSpecified;

        private EnforcementOfficialType deathInvestigationNotifiedDetectiveField;

        private DateTime deathInvestigationNotifiedDetectiveDateField;

        private bool deathInvestigationNotifiedDetectiveDateFieldSpecified;

        private DateTime deathInvestigationNotifiedDetectiveTimeField;

        private bool deathInvestigationNotifiedDetectiveTimeFieldSpecified;

        private EnforcementOfficialType deathInvestigationNextOfKinNotifyingOfficialField;

        private DateTime deathInvestigationNotifiedNextOfKinDateField;

        private bool deathInvestigationNotifiedNextOfKinDateFieldSpecified;

        private DateTime deathInvestigationNotifiedNextOfKinTimeField;

        private bool deathInvestigationNotifiedNextOfKinTimeFieldSpecified;

        private OrganizationType deathInvestigationFuneralServiceField;

        private TextType deathInvestigationWeatherDescriptionTextField;

        private TextType deathInvestigationTemperatureTextField;

        private PassagePointType deathInvestigationEntryGainedField;

        private LocationType deathInvestigationBodyFoundLocationField;

        private TextType deathInvestigationBodyPositionDescriptionTextField;

        private TextType[] deathInvestigationDatedMaterialsDescriptionTextField;

        private TextType deathInvestigationFoodPreparationDescriptionTextField;

        private TextType deathInvestigationSignsOfStruggleDescriptionTextField;

        private string deathInvestigationSexualDeviateActsDescriptionTextField;

        private TextType deathInvestigationDrugAlcoholUseDescriptionTextField;

        private TextType deathInvestigationDrugsFoundDescriptionTextField;

        private DrugType[] deathInvestigationDrugField;

        private TextType deathInvestigationBodyPreservationDescriptionTextField;

        private TextType deathInvestigationBodyColorDescriptionTextField;

        private TextType deathInvestigationBodyLocationRigorDescriptionTextField;

        private TextType deathInvestigationBodyLocationLividityDescriptionTextField;

        private bool deathInvestigationBloodPresentIndicatorField;

        private bool deathInvestigationBloodPresentIndicatorFieldSpecified;

        private TextType deathInvestigationBloodLocationDescriptionTextField;

        private TextType deathInvestigationWoundsDescriptionTextField;

        private TextType deathInvestigationLigaturesDescriptionTextField;

        private TextType deathInvestigationHangingDescriptionTextField;

        private TextType deathInvestigationAnimalPresenceDescriptionTextField;

        private TextType deathInvestigationVomitusDescriptionTextField;

        private TextType deathInvestigationRecentIllnessDescriptionTextField;

        private DateTime deathInvestigationRecentIllnessDateField;

        private bool deathInvestigationRecentIllnessDateFieldSpecified;

        private TextType deathInvestigationRecentSurgeryDescriptionTextField;

        private DateTime deathInvestigationRecentSurgeryDateField;

        private bool deathInvestigationRecentSurgeryDateFieldSpecified;

        private PersonType deathInvestigationTreatingPhysicianField;

        private TextType deathInvestigationTreatmentLengthOfTimeTextField;

        private string deathInvestigationTreatmentDurationField;

        private PersonType deathInvestigationSignaturePhysicianField;

        private TextType deathInvestigationMedicationDescriptionTextField;

        private TextType deathInvestigationResuscitationAttemptDescriptionTextField;

        private TextType deathInvestigationEmergencySquadDescriptionTextField;

        private PersonType[] deathInvestigationEmergencySquadPersonnelField;

        private PersonType[] deathInvestigationCoronerNotifierField;

        private DateTime deathInvestigationCoronerNotifiedDateField;

        private bool deathInvestigationCoronerNotifiedDateFieldSpecified;

        private DateTime deathInvestigationCoronerNotifiedTimeField;

        private bool deathInvestigationCoronerNotifiedTimeFieldSpecified;

        private PersonType deathInvestigationNotifiedCoronerField;

        private TextType deathInvestigationCoronerInstructionsTextField;

        private PersonType deathInvestigationBodyRemoverField;

        private PersonType deathInvestigationPronouncerField;

        private LocationType deathInvestigationPronouncedLocationField;

        private DateTime deathInvestigationPronouncementDateField;

        private bool deathInvestigationPronouncementDateFieldSpecified;

        private DateTime deathInvestigationPronouncementTimeField;

        private bool deathInvestigationPronouncementTimeFieldSpecified;

        private TextType deathInvestigationMorgueDescriptionTextField;

        private IDType deathInvestigationMorgueIDField;

        private IDType deathInvestigationDeathCertificateIDField;

        private IDType[] deathInvestigationPropertyIDField;

        private PersonType deathInvestigationPropertyItemizerField;

        private OrganizationType deathInvestigationPropertyItemizedAgencyField;

        private PersonType deathInvestigationPropertyReleasedToPersonField;

        private OrganizationType deathInvestigationPropertyReleasedToAgencyField;

        private EvidenceType[] deathInvestigationEvidenceField;

        private DateTime deathInvestigationLastKnownAliveDateField;

        private bool deathInvestigationLastKnownAliveDateFieldSpecified;

        private DateTime deathInvestigationLastKnownAliveTimeField;

        private bool deathInvestigationLastKnownAliveTimeFieldSpecified;

        private DateTime deathInvestigationDeathWitnessedDateField;

        private bool deathInvestigationDeathWitnessedDateFieldSpecified;

        private DateTime deathInvestigationDeathWitnessedTimeField;

        private bool deathInvestigationDeathWitnessedTimeFieldSpecified;

        private DocumentType deathInvestigationAdditionalNotesField;

        private WitnessType[] deathInvestigationWitnessField;

        public VictimType DeathInvestigationVictim
        {
            get => deathInvestigationVictimField;
            set => deathInvestigationVictimField = value;
        }

        public TextType DeathInvestigationIdentificationMethodText
        {
            get => deathInvestigationIdentificationMethodTextField;
            set => deathInvestigationIdentificationMethodTextField = value;
        }

        public TextType DeathInvestigationDeathTypeDescriptionText
        {
            get => deathInvestigationDeathTypeDescriptionTextField;
            set => deathInvestigationDeathTypeDescriptionTextField = value;
        }

        [XmlElement("DeathInvestigationLocation")]
        public LocationType[] DeathInvestigationLocation
        {
            get => deathInvestigationLocationField;
            set => deathInvestigationLocationField = value;
        }

        public EnforcementOfficialType DeathInvestigationInitialOfficial
        {
            get => deathInvestigationInitialOfficialField;
            set => deathInvestigationInitialOfficialField = value;
        }

        public EnforcementOfficialType DeathInvestigationSecuringOfficial
        {
            get => deathInvestigationSecuringOfficialField;
            set => deathInvestigationSecuringOfficialField = value;
        }

        [XmlElement("DeathInvestigationAssistingOfficial")]
        public EnforcementOfficialType[] DeathInvestigationAssistingOfficial
        {
            get => deathInvestigationAssistingOfficialField;
            set => deathInvestigationAssistingOfficialField = value;
        }

        public EnforcementOfficialType DeathInvestigationNotifiedSupervisor
        {
            get => deathInvestigationNotifiedSupervisorField;
            set => deathInvestigationNotifiedSupervisorField = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationNotifiedSupervisorDate
        {
            get => deathInvestigationNotifiedSupervisorDateField;
            set => deathInvestigationNotifiedSupervisorDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationNotifiedSupervisorDateSpecified
        {
            get => deathInvestigationNotifiedSupervisorDateFieldSpecified;
            set => deathInvestigationNotifiedSupervisorDateFieldSpecified = value;
        }

        [XmlElement(DataType = "time")]
        public DateTime DeathInvestigationNotifiedSupervisorTime
        {
            get => deathInvestigationNotifiedSupervisorTimeField;
            set => deathInvestigationNotifiedSupervisorTimeField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationNotifiedSupervisorTimeSpecified
        {
            get => deathInvestigationNotifiedSupervisorTimeFieldSpecified;
            set => deathInvestigationNotifiedSupervisorTimeFieldSpecified = value;
        }

        public EnforcementOfficialType DeathInvestigationNotifiedDetective
        {
            get => deathInvestigationNotifiedDetectiveField;
            set => deathInvestigationNotifiedDetectiveField = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationNotifiedDetectiveDate
        {
            get => deathInvestigationNotifiedDetectiveDateField;
            set => deathInvestigationNotifiedDetectiveDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationNotifiedDetectiveDateSpecified
        {
            get => deathInvestigationNotifiedDetectiveDateFieldSpecified;
            set => deathInvestigationNotifiedDetectiveDateFieldSpecified = value;
        }

        [XmlElement(DataType = "time")]
        public DateTime DeathInvestigationNotifiedDetectiveTime
        {
            get => deathInvestigationNotifiedDetectiveTimeField;
            set => deathInvestigationNotifiedDetectiveTimeField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationNotifiedDetectiveTimeSpecified
        {
            get => deathInvestigationNotifiedDetectiveTimeFieldSpecified;
            set => deathInvestigationNotifiedDetectiveTimeFieldSpecified = value;
        }

        public EnforcementOfficialType DeathInvestigationNextOfKinNotifyingOfficial
        {
            get => deathInvestigationNextOfKinNotifyingOfficialField;
            set => deathInvestigationNextOfKinNotifyingOfficialField = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationNotifiedNextOfKinDate
        {
            get => deathInvestigationNotifiedNextOfKinDateField;
            set => deathInvestigationNotifiedNextOfKinDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationNotifiedNextOfKinDateSpecified
        {
            get => deathInvestigationNotifiedNextOfKinDateFieldSpecified;
            set => deathInvestigationNotifiedNextOfKinDateFieldSpecified = value;
        }

        [XmlElement(DataType = "time")]
        public DateTime DeathInvestigationNotifiedNextOfKinTime
        {
            get => deathInvestigationNotifiedNextOfKinTimeField;
            set => deathInvestigationNotifiedNextOfKinTimeField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationNotifiedNextOfKinTimeSpecified
        {
            get => deathInvestigationNotifiedNextOfKinTimeFieldSpecified;
            set => deathInvestigationNotifiedNextOfKinTimeFieldSpecified = value;
        }

        public OrganizationType DeathInvestigationFuneralService
        {
            get => deathInvestigationFuneralServiceField;
            set => deathInvestigationFuneralServiceField = value;
        }

        public TextType DeathInvestigationWeatherDescriptionText
        {
            get => deathInvestigationWeatherDescriptionTextField;
            set => deathInvestigationWeatherDescriptionTextField = value;
        }

        public TextType DeathInvestigationTemperatureText
        {
            get => deathInvestigationTemperatureTextField;
            set => deathInvestigationTemperatureTextField = value;
        }

        public PassagePointType DeathInvestigationEntryGained
        {
            get => deathInvestigationEntryGainedField;
            set => deathInvestigationEntryGainedField = value;
        }

        public LocationType DeathInvestigationBodyFoundLocation
        {
            get => deathInvestigationBodyFoundLocationField;
            set => deathInvestigationBodyFoundLocationField = value;
        }

        public TextType DeathInvestigationBodyPositionDescriptionText
        {
            get => deathInvestigationBodyPositionDescriptionTextField;
            set => deathInvestigationBodyPositionDescriptionTextField = value;
        }

        [XmlElement("DeathInvestigationDatedMaterialsDescriptionText")]
        public TextType[] DeathInvestigationDatedMaterialsDescriptionText
        {
            get => deathInvestigationDatedMaterialsDescriptionTextField;
            set => deathInvestigationDatedMaterialsDescriptionTextField = value;
        }

        public TextType DeathInvestigationFoodPreparationDescriptionText
        {
            get => deathInvestigationFoodPreparationDescriptionTextField;
            set => deathInvestigationFoodPreparationDescriptionTextField = value;
        }

        public TextType DeathInvestigationSignsOfStruggleDescriptionText
        {
            get => deathInvestigationSignsOfStruggleDescriptionTextField;
            set => deathInvestigationSignsOfStruggleDescriptionTextField = value;
        }

        public string DeathInvestigationSexualDeviateActsDescriptionText
        {
            get => deathInvestigationSexualDeviateActsDescriptionTextField;
            set => deathInvestigationSexualDeviateActsDescriptionTextField = value;
        }

        public TextType DeathInvestigationDrugAlcoholUseDescriptionText
        {
            get => deathInvestigationDrugAlcoholUseDescriptionTextField;
            set => deathInvestigationDrugAlcoholUseDescriptionTextField = value;
        }

        public TextType DeathInvestigationDrugsFoundDescriptionText
        {
            get => deathInvestigationDrugsFoundDescriptionTextField;
            set => deathInvestigationDrugsFoundDescriptionTextField = value;
        }

        [XmlElement("DeathInvestigationDrug")]
        public DrugType[] DeathInvestigationDrug
        {
            get => deathInvestigationDrugField;
            set => deathInvestigationDrugField = value;
        }

        public TextType DeathInvestigationBodyPreservationDescriptionText
        {
            get => deathInvestigationBodyPreservationDescriptionTextField;
            set => deathInvestigationBodyPreservationDescriptionTextField = value;
        }

        public TextType DeathInvestigationBodyColorDescriptionText
        {
            get => deathInvestigationBodyColorDescriptionTextField;
            set => deathInvestigationBodyColorDescriptionTextField = value;
        }

        public TextType DeathInvestigationBodyLocationRigorDescriptionText
        {
            get => deathInvestigationBodyLocationRigorDescriptionTextField;
            set => deathInvestigationBodyLocationRigorDescriptionTextField = value;
        }

        public TextType DeathInvestigationBodyLocationLividityDescriptionText
        {
            get => deathInvestigationBodyLocationLividityDescriptionTextField;
            set => deathInvestigationBodyLocationLividityDescriptionTextField = value;
        }

        public bool DeathInvestigationBloodPresentIndicator
        {
            get => deathInvestigationBloodPresentIndicatorField;
            set => deathInvestigationBloodPresentIndicatorField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationBloodPresentIndicatorSpecified
        {
            get => deathInvestigationBloodPresentIndicatorFieldSpecified;
            set => deathInvestigationBloodPresentIndicatorFieldSpecified = value;
        }

        public TextType DeathInvestigationBloodLocationDescriptionText
        {
            get => deathInvestigationBloodLocationDescriptionTextField;
            set => deathInvestigationBloodLocationDescriptionTextField = value;
        }

        public TextType DeathInvestigationWoundsDescriptionText
        {
            get => deathInvestigationWoundsDescriptionTextField;
            set => deathInvestigationWoundsDescriptionTextField = value;
        }

        public TextType DeathInvestigationLigaturesDescriptionText
        {
            get => deathInvestigationLigaturesDescriptionTextField;
            set => deathInvestigationLigaturesDescriptionTextField = value;
        }

        public TextType DeathInvestigationHangingDescriptionText
        {
            get => deathInvestigationHangingDescriptionTextField;
            set => deathInvestigationHangingDescriptionTextField = value;
        }

        public TextType DeathInvestigationAnimalPresenceDescriptionText
        {
            get => deathInvestigationAnimalPresenceDescriptionTextField;
            set => deathInvestigationAnimalPresenceDescriptionTextField = value;
        }

        public TextType DeathInvestigationVomitusDescriptionText
        {
            get => deathInvestigationVomitusDescriptionTextField;
            set => deathInvestigationVomitusDescriptionTextField = value;
        }

        public TextType DeathInvestigationRecentIllnessDescriptionText
        {
            get => deathInvestigationRecentIllnessDescriptionTextField;
            set => deathInvestigationRecentIllnessDescriptionTextField = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationRecentIllnessDate
        {
            get => deathInvestigationRecentIllnessDateField;
            set => deathInvestigationRecentIllnessDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationRecentIllnessDateSpecified
        {
            get => deathInvestigationRecentIllnessDateFieldSpecified;
            set => deathInvestigationRecentIllnessDateFieldSpecified = value;
        }

        public TextType DeathInvestigationRecentSurgeryDescriptionText
        {
            get => deathInvestigationRecentSurgeryDescriptionTextField;
            set => deathInvestigationRecentSurgeryDescriptionTextField = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationRecentSurgeryDate
        {
            get => deathInvestigationRecentSurgeryDateField;
            set => deathInvestigationRecentSurgeryDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationRecentSurgeryDateSpecified
        {
            get => deathInvestigationRecentSurgeryDateFieldSpecified;
            set => deathInvestigationRecentSurgeryDateFieldSpecified = value;
        }

        public PersonType DeathInvestigationTreatingPhysician
        {
            get => deathInvestigationTreatingPhysicianField;
            set => deathInvestigationTreatingPhysicianField = value;
        }

        public TextType DeathInvestigationTreatmentLengthOfTimeText
        {
            get => deathInvestigationTreatmentLengthOfTimeTextField;
            set => deathInvestigationTreatmentLengthOfTimeTextField = value;
        }

        [XmlElement(DataType = "duration")]
        public string DeathInvestigationTreatmentDuration
        {
            get => deathInvestigationTreatmentDurationField;
            set => deathInvestigationTreatmentDurationField = value;
        }

        public PersonType DeathInvestigationSignaturePhysician
        {
            get => deathInvestigationSignaturePhysicianField;
            set => deathInvestigationSignaturePhysicianField = value;
        }

        public TextType DeathInvestigationMedicationDescriptionText
        {
            get => deathInvestigationMedicationDescriptionTextField;
            set => deathInvestigationMedicationDescriptionTextField = value;
        }

        public TextType DeathInvestigationResuscitationAttemptDescriptionText
        {
            get => deathInvestigationResuscitationAttemptDescriptionTextField;
            set => deathInvestigationResuscitationAttemptDescriptionTextField = value;
        }

        public TextType DeathInvestigationEmergencySquadDescriptionText
        {
            get => deathInvestigationEmergencySquadDescriptionTextField;
            set => deathInvestigationEmergencySquadDescriptionTextField = value;
        }

        [XmlElement("DeathInvestigationEmergencySquadPersonnel")]
        public PersonType[] DeathInvestigationEmergencySquadPersonnel
        {
            get => deathInvestigationEmergencySquadPersonnelField;
            set => deathInvestigationEmergencySquadPersonnelField = value;
        }

        [XmlElement("DeathInvestigationCoronerNotifier")]
        public PersonType[] DeathInvestigationCoronerNotifier
        {
            get => deathInvestigationCoronerNotifierField;
            set => deathInvestigationCoronerNotifierField = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationCoronerNotifiedDate
        {
            get => deathInvestigationCoronerNotifiedDateField;
            set => deathInvestigationCoronerNotifiedDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationCoronerNotifiedDateSpecified
        {
            get => deathInvestigationCoronerNotifiedDateFieldSpecified;
            set => deathInvestigationCoronerNotifiedDateFieldSpecified = value;
        }

        [XmlElement(DataType = "time")]
        public DateTime DeathInvestigationCoronerNotifiedTime
        {
            get => deathInvestigationCoronerNotifiedTimeField;
            set => deathInvestigationCoronerNotifiedTimeField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationCoronerNotifiedTimeSpecified
        {
            get => deathInvestigationCoronerNotifiedTimeFieldSpecified;
            set => deathInvestigationCoronerNotifiedTimeFieldSpecified = value;
        }

        public PersonType DeathInvestigationNotifiedCoroner
        {
            get => deathInvestigationNotifiedCoronerField;
            set => deathInvestigationNotifiedCoronerField = value;
        }

        public TextType DeathInvestigationCoronerInstructionsText
        {
            get => deathInvestigationCoronerInstructionsTextField;
            set => deathInvestigationCoronerInstructionsTextField = value;
        }

        public PersonType DeathInvestigationBodyRemover
        {
            get => deathInvestigationBodyRemoverField;
            set => deathInvestigationBodyRemoverField = value;
        }

        public PersonType DeathInvestigationPronouncer
        {
            get => deathInvestigationPronouncerField;
            set => deathInvestigationPronouncerField = value;
        }

        public LocationType DeathInvestigationPronouncedLocation
        {
            get => deathInvestigationPronouncedLocationField;
            set => deathInvestigationPronouncedLocationField = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationPronouncementDate
        {
            get => deathInvestigationPronouncementDateField;
            set => deathInvestigationPronouncementDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationPronouncementDateSpecified
        {
            get => deathInvestigationPronouncementDateFieldSpecified;
            set => deathInvestigationPronouncementDateFieldSpecified = value;
        }

        [XmlElement(DataType = "time")]
        public DateTime DeathInvestigationPronouncementTime
        {
            get => deathInvestigationPronouncementTimeField;
            set => deathInvestigationPronouncementTimeField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationPronouncementTimeSpecified
        {
            get => deathInvestigationPronouncementTimeFieldSpecified;
            set => deathInvestigationPronouncementTimeFieldSpecified = value;
        }

        public TextType DeathInvestigationMorgueDescriptionText
        {
            get => deathInvestigationMorgueDescriptionTextField;
            set => deathInvestigationMorgueDescriptionTextField = value;
        }

        public IDType DeathInvestigationMorgueID
        {
            get => deathInvestigationMorgueIDField;
            set => deathInvestigationMorgueIDField = value;
        }

        public IDType DeathInvestigationDeathCertificateID
        {
            get => deathInvestigationDeathCertificateIDField;
            set => deathInvestigationDeathCertificateIDField = value;
        }

        [XmlElement("DeathInvestigationPropertyID")]
        public IDType[] DeathInvestigationPropertyID
        {
            get => deathInvestigationPropertyIDField;
            set => deathInvestigationPropertyIDField = value;
        }

        public PersonType DeathInvestigationPropertyItemizer
        {
            get => deathInvestigationPropertyItemizerField;
            set => deathInvestigationPropertyItemizerField = value;
        }

        public OrganizationType DeathInvestigationPropertyItemizedAgency
        {
            get => deathInvestigationPropertyItemizedAgencyField;
            set => deathInvestigationPropertyItemizedAgencyField = value;
        }

        public PersonType DeathInvestigationPropertyReleasedToPerson
        {
            get => deathInvestigationPropertyReleasedToPersonField;
            set => deathInvestigationPropertyReleasedToPersonField = value;
        }

        public OrganizationType DeathInvestigationPropertyReleasedToAgency
        {
            get => deathInvestigationPropertyReleasedToAgencyField;
            set => deathInvestigationPropertyReleasedToAgencyField = value;
        }

        [XmlElement("DeathInvestigationEvidence")]
        public EvidenceType[] DeathInvestigationEvidence
        {
            get => deathInvestigationEvidenceField;
            set => deathInvestigationEvidenceField = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationLastKnownAliveDate
        {
            get => deathInvestigationLastKnownAliveDateField;
            set => deathInvestigationLastKnownAliveDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationLastKnownAliveDateSpecified
        {
            get => deathInvestigationLastKnownAliveDateFieldSpecified;
            set => deathInvestigationLastKnownAliveDateFieldSpecified = value;
        }

        [XmlElement(DataType = "time")]
        public DateTime DeathInvestigationLastKnownAliveTime
        {
            get => deathInvestigationLastKnownAliveTimeField;
            set => deathInvestigationLastKnownAliveTimeField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationLastKnownAliveTimeSpecified
        {
            get => deathInvestigationLastKnownAliveTimeFieldSpecified;
            set => deathInvestigationLastKnownAliveTimeFieldSpecified = value;
        }

        [XmlElement(DataType = "date")]
        public DateTime DeathInvestigationDeathWitnessedDate
        {
            get => deathInvestigationDeathWitnessedDateField;
            set => deathInvestigationDeathWitnessedDateField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationDeathWitnessedDateSpecified
        {
            get => deathInvestigationDeathWitnessedDateFieldSpecified;
            set => deathInvestigationDeathWitnessedDateFieldSpecified = value;
        }

        [XmlElement(DataType = "time")]
        public DateTime DeathInvestigationDeathWitnessedTime
        {
            get => deathInvestigationDeathWitnessedTimeField;
            set => deathInvestigationDeathWitnessedTimeField = value;
        }

        [XmlIgnore]
        public bool DeathInvestigationDeathWitnessedTimeSpecified
        {
            get => deathInvestigationDeathWitnessedTimeFieldSpecified;
            set => deathInvestigationDeathWitnessedTimeFieldSpecified = value;
        }

        public DocumentType DeathInvestigationAdditionalNotes
        {
            get => deathInvestigationAdditionalNotesField;
            set => deathInvestigationAdditionalNotesField = value;
        }

        [XmlElement("DeathInvestigationWitness")]
        public WitnessType[] DeathInvestigationWitness
        {
            get => deathInvestigationWitnessField;
            set => deathInvestigationWitnessField = value;
        }
    }
}
