namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlInclude(typeof(CourtOrderType))]
    [System.Xml.Serialization.XmlInclude(typeof(ConvictionType))]
    [System.Xml.Serialization.XmlInclude(typeof(DriverConvictionType))]
    [System.Xml.Serialization.XmlInclude(typeof(CitationType))]
    [System.Xml.Serialization.XmlInclude(typeof(DriverLicenseWithdrawalType))]
    [System.Xml.Serialization.XmlInclude(typeof(VehicleInspectionType))]
    [System.Xml.Serialization.XmlInclude(typeof(VehicleEmissionInspectionType))]
    [System.Xml.Serialization.XmlInclude(typeof(ForceType))]
    [System.Xml.Serialization.XmlInclude(typeof(PassagePointType))]
    [System.Xml.Serialization.XmlInclude(typeof(OffenseType))]
    [System.Xml.Serialization.XmlInclude(typeof(VerdictType))]
    [System.Xml.Serialization.XmlInclude(typeof(TermType))]
    [System.Xml.Serialization.XmlInclude(typeof(SentenceType))]
    [System.Xml.Serialization.XmlInclude(typeof(ProgressType))]
    [System.Xml.Serialization.XmlInclude(typeof(SanctionType))]
    [System.Xml.Serialization.XmlInclude(typeof(PleaType))]
    [System.Xml.Serialization.XmlInclude(typeof(IncidentType))]
    [System.Xml.Serialization.XmlInclude(typeof(IncidentViolationType))]
    [System.Xml.Serialization.XmlInclude(typeof(DrivingIncidentType))]
    [System.Xml.Serialization.XmlInclude(typeof(ReleaseType))]
    [System.Xml.Serialization.XmlInclude(typeof(ItemHoldingType))]
    [System.Xml.Serialization.XmlInclude(typeof(ReferralType))]
    [System.Xml.Serialization.XmlInclude(typeof(ProgramType))]
    [System.Xml.Serialization.XmlInclude(typeof(DisciplinaryActionType))]
    [System.Xml.Serialization.XmlInclude(typeof(ConditionType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ActivityType : ComplexObjectType {
        private IdentificationType[] activityIdentificationField;
        private TextType[] activityCategoryTextField;
        private ComplexObjectType[] itemsField;
        private TextType[] activityDescriptionTextField;
        private TextType[] activityNameField;
        private StatusType[] activityStatusField;
        private TextType[] activityReasonTextField;
        private DispositionType[] activityDispositionField;

        [System.Xml.Serialization.XmlElementAttribute("ActivityIdentification", IsNullable=true)]
        public IdentificationType[] ActivityIdentification {
            get {
                return this.activityIdentificationField;
            }
            set {
                this.activityIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActivityCategoryText", IsNullable=true)]
        public TextType[] ActivityCategoryText {
            get {
                return this.activityCategoryTextField;
            }
            set {
                this.activityCategoryTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActivityDate", typeof(DateType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("ActivityDateRange", typeof(DateRangeType), IsNullable=true)]
        public ComplexObjectType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActivityDescriptionText", IsNullable=true)]
        public TextType[] ActivityDescriptionText {
            get {
                return this.activityDescriptionTextField;
            }
            set {
                this.activityDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActivityName", IsNullable=true)]
        public TextType[] ActivityName {
            get {
                return this.activityNameField;
            }
            set {
                this.activityNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActivityStatus", IsNullable=true)]
        public StatusType[] ActivityStatus {
            get {
                return this.activityStatusField;
            }
            set {
                this.activityStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActivityReasonText", IsNullable=true)]
        public TextType[] ActivityReasonText {
            get {
                return this.activityReasonTextField;
            }
            set {
                this.activityReasonTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActivityDisposition", IsNullable=true)]
        public DispositionType[] ActivityDisposition {
            get {
                return this.activityDispositionField;
            }
            set {
                this.activityDispositionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ConditionType : ActivityType {
        private @string[] conditionGroupIDField;
        private DateType[] conditionSetDateField;
        private DisciplinaryActionType[] conditionDisciplinaryActionField;
        private boolean[] conditionMandatoryIndicatorField;
        private boolean[] conditionViolatedIndicatorField;
        private TextType[] conditionViolationTextField;
        private DateType[] conditionViolationDateField;

        [System.Xml.Serialization.XmlElementAttribute("ConditionGroupID", IsNullable=true)]
        public @string[] ConditionGroupID {
            get {
                return this.conditionGroupIDField;
            }
            set {
                this.conditionGroupIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ConditionSetDate", IsNullable=true)]
        public DateType[] ConditionSetDate {
            get {
                return this.conditionSetDateField;
            }
            set {
                this.conditionSetDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ConditionDisciplinaryAction", IsNullable=true)]
        public DisciplinaryActionType[] ConditionDisciplinaryAction {
            get {
                return this.conditionDisciplinaryActionField;
            }
            set {
                this.conditionDisciplinaryActionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ConditionMandatoryIndicator", IsNullable=true)]
        public boolean[] ConditionMandatoryIndicator {
            get {
                return this.conditionMandatoryIndicatorField;
            }
            set {
                this.conditionMandatoryIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ConditionViolatedIndicator", IsNullable=true)]
        public boolean[] ConditionViolatedIndicator {
            get {
                return this.conditionViolatedIndicatorField;
            }
            set {
                this.conditionViolatedIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ConditionViolationText", IsNullable=true)]
        public TextType[] ConditionViolationText {
            get {
                return this.conditionViolationTextField;
            }
            set {
                this.conditionViolationTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ConditionViolationDate", IsNullable=true)]
        public DateType[] ConditionViolationDate {
            get {
                return this.conditionViolationDateField;
            }
            set {
                this.conditionViolationDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class DisciplinaryActionType : ActivityType {
        private PersonType[] disciplinaryActionPersonField;
        private EntityType[] disciplinaryActionAssignerField;
        private ActivityType[] disciplinaryActionCommunityServiceField;
        private EntityType[] disciplinaryActionEnforcerField;
        private ActivityType[] disciplinaryActionCounselingField;
        private FacilityType[] disciplinaryActionFacilityField;
        private ObligationType[] disciplinaryActionFeeField;
        private ProgramType[] disciplinaryActionProgramField;
        private ObligationType[] disciplinaryActionRestitutionField;

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionPerson", IsNullable=true)]
        public PersonType[] DisciplinaryActionPerson {
            get {
                return this.disciplinaryActionPersonField;
            }
            set {
                this.disciplinaryActionPersonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionAssigner", IsNullable=true)]
        public EntityType[] DisciplinaryActionAssigner {
            get {
                return this.disciplinaryActionAssignerField;
            }
            set {
                this.disciplinaryActionAssignerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionCommunityService", IsNullable=true)]
        public ActivityType[] DisciplinaryActionCommunityService {
            get {
                return this.disciplinaryActionCommunityServiceField;
            }
            set {
                this.disciplinaryActionCommunityServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionEnforcer", IsNullable=true)]
        public EntityType[] DisciplinaryActionEnforcer {
            get {
                return this.disciplinaryActionEnforcerField;
            }
            set {
                this.disciplinaryActionEnforcerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionCounseling", IsNullable=true)]
        public ActivityType[] DisciplinaryActionCounseling {
            get {
                return this.disciplinaryActionCounselingField;
            }
            set {
                this.disciplinaryActionCounselingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionFacility", IsNullable=true)]
        public FacilityType[] DisciplinaryActionFacility {
            get {
                return this.disciplinaryActionFacilityField;
            }
            set {
                this.disciplinaryActionFacilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionFee", IsNullable=true)]
        public ObligationType[] DisciplinaryActionFee {
            get {
                return this.disciplinaryActionFeeField;
            }
            set {
                this.disciplinaryActionFeeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionProgram", IsNullable=true)]
        public ProgramType[] DisciplinaryActionProgram {
            get {
                return this.disciplinaryActionProgramField;
            }
            set {
                this.disciplinaryActionProgramField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DisciplinaryActionRestitution", IsNullable=true)]
        public ObligationType[] DisciplinaryActionRestitution {
            get {
                return this.disciplinaryActionRestitutionField;
            }
            set {
                this.disciplinaryActionRestitutionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class CourtOrderType : ActivityType {
        private ConditionType[] courtOrderConditionField;
        private LocationType[] courtOrderDesignatedLocationField;
        private OrganizationType[] courtOrderDesignatedOrganizationField;
        private SubjectType[] courtOrderDesignatedSubjectField;
        private OrganizationType[] courtOrderEnforcementAgencyField;
        private CourtType[] courtOrderIssuingCourtField;
        private DateType[] courtOrderIssuingDateField;
        private JudicialOfficialType[] courtOrderIssuingJudicialOfficialField;
        private JurisdictionType[] courtOrderJurisdictionField;
        private DateType[] courtOrderRecallDateField;
        private TextType[] courtOrderRecallReasonTextField;
        private DateType[] courtOrderRequestDateField;
        private TextType[] courtOrderRequestReasonTextField;
        private EntityType[] courtOrderRequestEntityField;
        private DateType[] courtOrderServiceAttemptedDateField;
        private TextType[] courtOrderServiceCautionTextField;
        private DateType[] courtOrderServiceDateField;
        private TextType[] courtOrderServiceDescriptionTextField;
        private DateType[] courtOrderServiceReceivedDateField;
        private TextType[] courtOrderServiceRestrictionTextField;
        private object[] courtOrderServiceOfficialField;
        private TextType[] courtOrderSignatureMethodTextField;
        private TextType[] courtOrderSpecialInstructionTextField;
        private StatusType[] courtOrderStatusField;
        private OrganizationType[] courtOrderSupervisingAgencyField;

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderCondition", IsNullable=true)]
        public ConditionType[] CourtOrderCondition {
            get {
                return this.courtOrderConditionField;
            }
            set {
                this.courtOrderConditionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderDesignatedLocation", IsNullable=true)]
        public LocationType[] CourtOrderDesignatedLocation {
            get {
                return this.courtOrderDesignatedLocationField;
            }
            set {
                this.courtOrderDesignatedLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderDesignatedOrganization", IsNullable=true)]
        public OrganizationType[] CourtOrderDesignatedOrganization {
            get {
                return this.courtOrderDesignatedOrganizationField;
            }
            set {
                this.courtOrderDesignatedOrganizationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderDesignatedSubject", IsNullable=true)]
        public SubjectType[] CourtOrderDesignatedSubject {
            get {
                return this.courtOrderDesignatedSubjectField;
            }
            set {
                this.courtOrderDesignatedSubjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderEnforcementAgency", IsNullable=true)]
        public OrganizationType[] CourtOrderEnforcementAgency {
            get {
                return this.courtOrderEnforcementAgencyField;
            }
            set {
                this.courtOrderEnforcementAgencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderIssuingCourt", IsNullable=true)]
        public CourtType[] CourtOrderIssuingCourt {
            get {
                return this.courtOrderIssuingCourtField;
            }
            set {
                this.courtOrderIssuingCourtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderIssuingDate", IsNullable=true)]
        public DateType[] CourtOrderIssuingDate {
            get {
                return this.courtOrderIssuingDateField;
            }
            set {
                this.courtOrderIssuingDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderIssuingJudicialOfficial", IsNullable=true)]
        public JudicialOfficialType[] CourtOrderIssuingJudicialOfficial {
            get {
                return this.courtOrderIssuingJudicialOfficialField;
            }
            set {
                this.courtOrderIssuingJudicialOfficialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderJurisdiction", IsNullable=true)]
        public JurisdictionType[] CourtOrderJurisdiction {
            get {
                return this.courtOrderJurisdictionField;
            }
            set {
                this.courtOrderJurisdictionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderRecallDate", IsNullable=true)]
        public DateType[] CourtOrderRecallDate {
            get {
                return this.courtOrderRecallDateField;
            }
            set {
                this.courtOrderRecallDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderRecallReasonText", IsNullable=true)]
        public TextType[] CourtOrderRecallReasonText {
            get {
                return this.courtOrderRecallReasonTextField;
            }
            set {
                this.courtOrderRecallReasonTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderRequestDate", IsNullable=true)]
        public DateType[] CourtOrderRequestDate {
            get {
                return this.courtOrderRequestDateField;
            }
            set {
                this.courtOrderRequestDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderRequestReasonText", IsNullable=true)]
        public TextType[] CourtOrderRequestReasonText {
            get {
                return this.courtOrderRequestReasonTextField;
            }
            set {
                this.courtOrderRequestReasonTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderRequestEntity", IsNullable=true)]
        public EntityType[] CourtOrderRequestEntity {
            get {
                return this.courtOrderRequestEntityField;
            }
            set {
                this.courtOrderRequestEntityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceAttemptedDate", IsNullable=true)]
        public DateType[] CourtOrderServiceAttemptedDate {
            get {
                return this.courtOrderServiceAttemptedDateField;
            }
            set {
                this.courtOrderServiceAttemptedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceCautionText", IsNullable=true)]
        public TextType[] CourtOrderServiceCautionText {
            get {
                return this.courtOrderServiceCautionTextField;
            }
            set {
                this.courtOrderServiceCautionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceDate", IsNullable=true)]
        public DateType[] CourtOrderServiceDate {
            get {
                return this.courtOrderServiceDateField;
            }
            set {
                this.courtOrderServiceDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceDescriptionText", IsNullable=true)]
        public TextType[] CourtOrderServiceDescriptionText {
            get {
                return this.courtOrderServiceDescriptionTextField;
            }
            set {
                this.courtOrderServiceDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceReceivedDate", IsNullable=true)]
        public DateType[] CourtOrderServiceReceivedDate {
            get {
                return this.courtOrderServiceReceivedDateField;
            }
            set {
                this.courtOrderServiceReceivedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceRestrictionText", IsNullable=true)]
        public TextType[] CourtOrderServiceRestrictionText {
            get {
                return this.courtOrderServiceRestrictionTextField;
            }
            set {
                this.courtOrderServiceRestrictionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceOfficial")]
        public object[] CourtOrderServiceOfficial {
            get {
                return this.courtOrderServiceOfficialField;
            }
            set {
                this.courtOrderServiceOfficialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderSignatureMethodText", IsNullable=true)]
        public TextType[] CourtOrderSignatureMethodText {
            get {
                return this.courtOrderSignatureMethodTextField;
            }
            set {
                this.courtOrderSignatureMethodTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderSpecialInstructionText", IsNullable=true)]
        public TextType[] CourtOrderSpecialInstructionText {
            get {
                return this.courtOrderSpecialInstructionTextField;
            }
            set {
                this.courtOrderSpecialInstructionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderStatus", IsNullable=true)]
        public StatusType[] CourtOrderStatus {
            get {
                return this.courtOrderStatusField;
            }
            set {
                this.courtOrderStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtOrderSupervisingAgency", IsNullable=true)]
        public OrganizationType[] CourtOrderSupervisingAgency {
            get {
                return this.courtOrderSupervisingAgencyField;
            }
            set {
                this.courtOrderSupervisingAgencyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class SubjectType : ComplexObjectType {
        private ReferenceType[] roleOfPersonReferenceField;
        private IdentificationType[] subjectIdentificationField;

        [System.Xml.Serialization.XmlElementAttribute("RoleOfPersonReference", Namespace="http://niem.gov/niem/niem-core/2.0")]
        public ReferenceType[] RoleOfPersonReference {
            get {
                return this.roleOfPersonReferenceField;
            }
            set {
                this.roleOfPersonReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SubjectIdentification", IsNullable=true)]
        public IdentificationType[] SubjectIdentification {
            get {
                return this.subjectIdentificationField;
            }
            set {
                this.subjectIdentificationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class CourtType : OrganizationType {
        private TextType[] courtNameField;
        private TextType[] courtDivisionTextField;
        private OrganizationType[] courtSupervisingAgencyField;
        private CourtCategoryCodeType[] courtCategoryCodeField;
        private TextType[] courtAdministrativeUnitTextField;

        [System.Xml.Serialization.XmlElementAttribute("CourtName", IsNullable=true)]
        public TextType[] CourtName {
            get {
                return this.courtNameField;
            }
            set {
                this.courtNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtDivisionText", IsNullable=true)]
        public TextType[] CourtDivisionText {
            get {
                return this.courtDivisionTextField;
            }
            set {
                this.courtDivisionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtSupervisingAgency", IsNullable=true)]
        public OrganizationType[] CourtSupervisingAgency {
            get {
                return this.courtSupervisingAgencyField;
            }
            set {
                this.courtSupervisingAgencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtCategoryCode", IsNullable=true)]
        public CourtCategoryCodeType[] CourtCategoryCode {
            get {
                return this.courtCategoryCodeField;
            }
            set {
                this.courtCategoryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CourtAdministrativeUnitText", IsNullable=true)]
        public TextType[] CourtAdministrativeUnitText {
            get {
                return this.courtAdministrativeUnitTextField;
            }
            set {
                this.courtAdministrativeUnitTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class JudicialOfficialType : ComplexObjectType {
        private ReferenceType[] roleOfPersonReferenceField;
        private CourtType[] judicialOfficialCourtField;
        private OrganizationType[] judicialOfficialFirmField;
        private IdentificationType[] judicialOfficialPanelIdentificationField;
        private IdentificationType[] judicialOfficialRegistrationIdentificationField;
        private TextType[] judicialOfficialCategoryTextField;

        [System.Xml.Serialization.XmlElementAttribute("RoleOfPersonReference", Namespace="http://niem.gov/niem/niem-core/2.0")]
        public ReferenceType[] RoleOfPersonReference {
            get {
                return this.roleOfPersonReferenceField;
            }
            set {
                this.roleOfPersonReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("JudicialOfficialCourt", IsNullable=true)]
        public CourtType[] JudicialOfficialCourt {
            get {
                return this.judicialOfficialCourtField;
            }
            set {
                this.judicialOfficialCourtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("JudicialOfficialFirm", IsNullable=true)]
        public OrganizationType[] JudicialOfficialFirm {
            get {
                return this.judicialOfficialFirmField;
            }
            set {
                this.judicialOfficialFirmField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("JudicialOfficialPanelIdentification", IsNullable=true)]
        public IdentificationType[] JudicialOfficialPanelIdentification {
            get {
                return this.judicialOfficialPanelIdentificationField;
            }
            set {
                this.judicialOfficialPanelIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("JudicialOfficialRegistrationIdentification", IsNullable=true)]
        public IdentificationType[] JudicialOfficialRegistrationIdentification {
            get {
                return this.judicialOfficialRegistrationIdentificationField;
            }
            set {
                this.judicialOfficialRegistrationIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("JudicialOfficialCategoryText", IsNullable=true)]
        public TextType[] JudicialOfficialCategoryText {
            get {
                return this.judicialOfficialCategoryTextField;
            }
            set {
                this.judicialOfficialCategoryTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class DateRangeType : ComplexObjectType {
        private DateType[] startDateField;
        private DateType[] endDateField;

        [System.Xml.Serialization.XmlElementAttribute("StartDate", IsNullable=true)]
        public DateType[] StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EndDate", IsNullable=true)]
        public DateType[] EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JurisdictionType1))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class JurisdictionType : ComplexObjectType {
        private ProperNameTextType[] locationCityNameField;
        private CountryCodeType[] itemsField;
        private USCountyCodeType[] items1Field;
        private InternationalStateCodeType[] items2Field;
        private IdentificationType[] jurisdictionIdentificationField;
        private TextType[] jurisdictionTextField;

        [System.Xml.Serialization.XmlElementAttribute("LocationCityName", IsNullable=true)]
        public ProperNameTextType[] LocationCityName {
            get {
                return this.locationCityNameField;
            }
            set {
                this.locationCityNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LocationCountryFIPS10-4Code", IsNullable=true)]
        public CountryCodeType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LocationCountyCode", IsNullable=true)]
        public USCountyCodeType[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LocationStateFIPS10-4InternationalCode", IsNullable=true)]
        public InternationalStateCodeType[] Items2 {
            get {
                return this.items2Field;
            }
            set {
                this.items2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("JurisdictionIdentification", IsNullable=true)]
        public IdentificationType[] JurisdictionIdentification {
            get {
                return this.jurisdictionIdentificationField;
            }
            set {
                this.jurisdictionIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("JurisdictionText", IsNullable=true)]
        public TextType[] JurisdictionText {
            get {
                return this.jurisdictionTextField;
            }
            set {
                this.jurisdictionTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="JurisdictionType", Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class JurisdictionType1 : JurisdictionType {
        
        private JurisdictionAugmentationType[] jurisdictionAugmentationField;
        
        [System.Xml.Serialization.XmlElementAttribute("JurisdictionAugmentation")]
        public JurisdictionAugmentationType[] JurisdictionAugmentation {
            get {
                return this.jurisdictionAugmentationField;
            }
            set {
                this.jurisdictionAugmentationField = value;
            }
        }
    }
}
