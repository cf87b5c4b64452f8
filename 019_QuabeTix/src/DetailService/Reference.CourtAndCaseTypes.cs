namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class FacilityType : OrganizationType {
        
        private IDType facilityIDField;
        
        private int facilityCapacityQuantityField;
        
        private bool facilityCapacityQuantityFieldSpecified;
        
        private TextType facilityCapacityDescriptionTextField;
        
        private int facilityCaseLoadQuantityField;
        
        private bool facilityCaseLoadQuantityFieldSpecified;
        
        private bool facilityJuvenileIndicatorField;
        
        private bool facilityJuvenileIndicatorFieldSpecified;
        
        private TextType facilityMemberTypeTextField;
        
        private TextType facilitySecurityLevelTextField;
        
        private OrganizationType facilityOperatingAgencyField;
        
        private OrganizationType facilitySupervisingAgencyField;
        
        public IDType FacilityID {
            get {
                return this.facilityIDField;
            }
            set {
                this.facilityIDField = value;
            }
        }
        
        public int FacilityCapacityQuantity {
            get {
                return this.facilityCapacityQuantityField;
            }
            set {
                this.facilityCapacityQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FacilityCapacityQuantitySpecified {
            get {
                return this.facilityCapacityQuantityFieldSpecified;
            }
            set {
                this.facilityCapacityQuantityFieldSpecified = value;
            }
        }
        
        public TextType FacilityCapacityDescriptionText {
            get {
                return this.facilityCapacityDescriptionTextField;
            }
            set {
                this.facilityCapacityDescriptionTextField = value;
            }
        }
        
        public int FacilityCaseLoadQuantity {
            get {
                return this.facilityCaseLoadQuantityField;
            }
            set {
                this.facilityCaseLoadQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FacilityCaseLoadQuantitySpecified {
            get {
                return this.facilityCaseLoadQuantityFieldSpecified;
            }
            set {
                this.facilityCaseLoadQuantityFieldSpecified = value;
            }
        }
        
        public bool FacilityJuvenileIndicator {
            get {
                return this.facilityJuvenileIndicatorField;
            }
            set {
                this.facilityJuvenileIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FacilityJuvenileIndicatorSpecified {
            get {
                return this.facilityJuvenileIndicatorFieldSpecified;
            }
            set {
                this.facilityJuvenileIndicatorFieldSpecified = value;
            }
        }
        
        public TextType FacilityMemberTypeText {
            get {
                return this.facilityMemberTypeTextField;
            }
            set {
                this.facilityMemberTypeTextField = value;
            }
        }
        
        public TextType FacilitySecurityLevelText {
            get {
                return this.facilitySecurityLevelTextField;
            }
            set {
                this.facilitySecurityLevelTextField = value;
            }
        }
        
        public OrganizationType FacilityOperatingAgency {
            get {
                return this.facilityOperatingAgencyField;
            }
            set {
                this.facilityOperatingAgencyField = value;
            }
        }
        
        public OrganizationType FacilitySupervisingAgency {
            get {
                return this.facilitySupervisingAgencyField;
            }
            set {
                this.facilitySupervisingAgencyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class WitnessType : PersonType {
        
        private IDType witnessIDField;
        
        private TextType witnessAccountDescriptionTextField;
        
        private TextType witnessLocationDescriptionTextField;
        
        private System.DateTime witnessDateField;
        
        private bool witnessDateFieldSpecified;
        
        private System.DateTime witnessTimeField;
        
        private bool witnessTimeFieldSpecified;
        
        private bool witnessReportVerifiedIndicatorField;
        
        private bool witnessReportVerifiedIndicatorFieldSpecified;
        
        private bool witnessWillTestifyIndicatorField;
        
        private bool witnessWillTestifyIndicatorFieldSpecified;
        
        private TextType witnessSpecialConditionTextField;
        
        public IDType WitnessID {
            get {
                return this.witnessIDField;
            }
            set {
                this.witnessIDField = value;
            }
        }
        
        public TextType WitnessAccountDescriptionText {
            get {
                return this.witnessAccountDescriptionTextField;
            }
            set {
                this.witnessAccountDescriptionTextField = value;
            }
        }
        
        public TextType WitnessLocationDescriptionText {
            get {
                return this.witnessLocationDescriptionTextField;
            }
            set {
                this.witnessLocationDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime WitnessDate {
            get {
                return this.witnessDateField;
            }
            set {
                this.witnessDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WitnessDateSpecified {
            get {
                return this.witnessDateFieldSpecified;
            }
            set {
                this.witnessDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime WitnessTime {
            get {
                return this.witnessTimeField;
            }
            set {
                this.witnessTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WitnessTimeSpecified {
            get {
                return this.witnessTimeFieldSpecified;
            }
            set {
                this.witnessTimeFieldSpecified = value;
            }
        }
        
        public bool WitnessReportVerifiedIndicator {
            get {
                return this.witnessReportVerifiedIndicatorField;
            }
            set {
                this.witnessReportVerifiedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WitnessReportVerifiedIndicatorSpecified {
            get {
                return this.witnessReportVerifiedIndicatorFieldSpecified;
            }
            set {
                this.witnessReportVerifiedIndicatorFieldSpecified = value;
            }
        }
        
        public bool WitnessWillTestifyIndicator {
            get {
                return this.witnessWillTestifyIndicatorField;
            }
            set {
                this.witnessWillTestifyIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WitnessWillTestifyIndicatorSpecified {
            get {
                return this.witnessWillTestifyIndicatorFieldSpecified;
            }
            set {
                this.witnessWillTestifyIndicatorFieldSpecified = value;
            }
        }
        
        public TextType WitnessSpecialConditionText {
            get {
                return this.witnessSpecialConditionTextField;
            }
            set {
                this.witnessSpecialConditionTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class VerdictType : ActivityType {
        
        private TextType verdictDescriptionTextField;
        
        private System.DateTime verdictDateField;
        
        private bool verdictDateFieldSpecified;
        
        private CourtType verdictIssuingCourtField;
        
        private bool verdictIssuingJudgeIndicatorField;
        
        private bool verdictIssuingJudgeIndicatorFieldSpecified;
        
        private JudicialOfficialType verdictIssuingJudgeField;
        
        private TextType verdictDispositionNameField;
        
        private System.DateTime verdictDispositionDateField;
        
        private bool verdictDispositionDateFieldSpecified;
        
        public TextType VerdictDescriptionText {
            get {
                return this.verdictDescriptionTextField;
            }
            set {
                this.verdictDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime VerdictDate {
            get {
                return this.verdictDateField;
            }
            set {
                this.verdictDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerdictDateSpecified {
            get {
                return this.verdictDateFieldSpecified;
            }
            set {
                this.verdictDateFieldSpecified = value;
            }
        }
        
        public CourtType VerdictIssuingCourt {
            get {
                return this.verdictIssuingCourtField;
            }
            set {
                this.verdictIssuingCourtField = value;
            }
        }
        
        public bool VerdictIssuingJudgeIndicator {
            get {
                return this.verdictIssuingJudgeIndicatorField;
            }
            set {
                this.verdictIssuingJudgeIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerdictIssuingJudgeIndicatorSpecified {
            get {
                return this.verdictIssuingJudgeIndicatorFieldSpecified;
            }
            set {
                this.verdictIssuingJudgeIndicatorFieldSpecified = value;
            }
        }
        
        public JudicialOfficialType VerdictIssuingJudge {
            get {
                return this.verdictIssuingJudgeField;
            }
            set {
                this.verdictIssuingJudgeField = value;
            }
        }
        
        public TextType VerdictDispositionName {
            get {
                return this.verdictDispositionNameField;
            }
            set {
                this.verdictDispositionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime VerdictDispositionDate {
            get {
                return this.verdictDispositionDateField;
            }
            set {
                this.verdictDispositionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerdictDispositionDateSpecified {
            get {
                return this.verdictDispositionDateFieldSpecified;
            }
            set {
                this.verdictDispositionDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseOfficialType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class JudicialOfficialType : PersonType {
        
        private TextType judicialOfficialTypeTextField;
        
        private JudicialOfficialBarMembershipType judicialOfficialBarMembershipField;
        
        private CourtType judicialOfficialCourtField;
        
        private OrganizationType judicialOfficialFirmField;
        
        public TextType JudicialOfficialTypeText {
            get {
                return this.judicialOfficialTypeTextField;
            }
            set {
                this.judicialOfficialTypeTextField = value;
            }
        }
        
        public JudicialOfficialBarMembershipType JudicialOfficialBarMembership {
            get {
                return this.judicialOfficialBarMembershipField;
            }
            set {
                this.judicialOfficialBarMembershipField = value;
            }
        }
        
        public CourtType JudicialOfficialCourt {
            get {
                return this.judicialOfficialCourtField;
            }
            set {
                this.judicialOfficialCourtField = value;
            }
        }
        
        public OrganizationType JudicialOfficialFirm {
            get {
                return this.judicialOfficialFirmField;
            }
            set {
                this.judicialOfficialFirmField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class JudicialOfficialBarMembershipType : SuperType {
        
        private IDType judicialOfficialBarIDField;
        
        private StatusType judicialOfficialBarStatusField;
        
        public IDType JudicialOfficialBarID {
            get {
                return this.judicialOfficialBarIDField;
            }
            set {
                this.judicialOfficialBarIDField = value;
            }
        }
        
        public StatusType JudicialOfficialBarStatus {
            get {
                return this.judicialOfficialBarStatusField;
            }
            set {
                this.judicialOfficialBarStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CaseOfficialType : JudicialOfficialType {
        
        private System.DateTime caseOfficialStartDateField;
        
        private bool caseOfficialStartDateFieldSpecified;
        
        private System.DateTime caseOfficialEndDateField;
        
        private bool caseOfficialEndDateFieldSpecified;
        
        private IDType caseOfficialCaseIDField;
        
        private TextType caseOfficialCaseStatusTextField;
        
        private TextType caseOfficialRoleTextField;
        
        private TextType caseOfficialRoleDescriptionTextField;
        
        private bool caseOfficialTerminationIndicatorField;
        
        private bool caseOfficialTerminationIndicatorFieldSpecified;
        
        private TextType caseOfficialTerminationReasonTextField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CaseOfficialStartDate {
            get {
                return this.caseOfficialStartDateField;
            }
            set {
                this.caseOfficialStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseOfficialStartDateSpecified {
            get {
                return this.caseOfficialStartDateFieldSpecified;
            }
            set {
                this.caseOfficialStartDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CaseOfficialEndDate {
            get {
                return this.caseOfficialEndDateField;
            }
            set {
                this.caseOfficialEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseOfficialEndDateSpecified {
            get {
                return this.caseOfficialEndDateFieldSpecified;
            }
            set {
                this.caseOfficialEndDateFieldSpecified = value;
            }
        }
        
        public IDType CaseOfficialCaseID {
            get {
                return this.caseOfficialCaseIDField;
            }
            set {
                this.caseOfficialCaseIDField = value;
            }
        }
        
        public TextType CaseOfficialCaseStatusText {
            get {
                return this.caseOfficialCaseStatusTextField;
            }
            set {
                this.caseOfficialCaseStatusTextField = value;
            }
        }
        
        public TextType CaseOfficialRoleText {
            get {
                return this.caseOfficialRoleTextField;
            }
            set {
                this.caseOfficialRoleTextField = value;
            }
        }
        
        public TextType CaseOfficialRoleDescriptionText {
            get {
                return this.caseOfficialRoleDescriptionTextField;
            }
            set {
                this.caseOfficialRoleDescriptionTextField = value;
            }
        }
        
        public bool CaseOfficialTerminationIndicator {
            get {
                return this.caseOfficialTerminationIndicatorField;
            }
            set {
                this.caseOfficialTerminationIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseOfficialTerminationIndicatorSpecified {
            get {
                return this.caseOfficialTerminationIndicatorFieldSpecified;
            }
            set {
                this.caseOfficialTerminationIndicatorFieldSpecified = value;
            }
        }
        
        public TextType CaseOfficialTerminationReasonText {
            get {
                return this.caseOfficialTerminationReasonTextField;
            }
            set {
                this.caseOfficialTerminationReasonTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CaseClassificationType : SuperType {
        
        private TextType caseCategoryTextField;
        
        private TextType caseSeverityTextField;
        
        public TextType CaseCategoryText {
            get {
                return this.caseCategoryTextField;
            }
            set {
                this.caseCategoryTextField = value;
            }
        }
        
        public TextType CaseSeverityText {
            get {
                return this.caseSeverityTextField;
            }
            set {
                this.caseSeverityTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CourtEventType : ActivityType {
        
        private IDType courtEventSequenceIDField;
        
        private CourtAppearanceType courtEventAppearanceField;
        
        private CaseType courtEventCaseField;
        
        private CourtType courtEventCourtField;
        
        private JudicialOfficialType courtEventJudgeField;
        
        private ScheduleDayType courtEventScheduleField;
        
        public IDType CourtEventSequenceID {
            get {
                return this.courtEventSequenceIDField;
            }
            set {
                this.courtEventSequenceIDField = value;
            }
        }
        
        public CourtAppearanceType CourtEventAppearance {
            get {
                return this.courtEventAppearanceField;
            }
            set {
                this.courtEventAppearanceField = value;
            }
        }
        
        public CaseType CourtEventCase {
            get {
                return this.courtEventCaseField;
            }
            set {
                this.courtEventCaseField = value;
            }
        }
        
        public CourtType CourtEventCourt {
            get {
                return this.courtEventCourtField;
            }
            set {
                this.courtEventCourtField = value;
            }
        }
        
        public JudicialOfficialType CourtEventJudge {
            get {
                return this.courtEventJudgeField;
            }
            set {
                this.courtEventJudgeField = value;
            }
        }
        
        public ScheduleDayType CourtEventSchedule {
            get {
                return this.courtEventScheduleField;
            }
            set {
                this.courtEventScheduleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CourtAppearanceType : SuperType {
        
        private CourtType courtAppearanceCourtField;
        
        private CaseType courtAppearanceCaseField;
        
        private System.DateTime courtAppearanceDateField;
        
        private bool courtAppearanceDateFieldSpecified;
        
        private System.DateTime courtAppearanceTimeField;
        
        private bool courtAppearanceTimeFieldSpecified;
        
        private OrganizationType courtAppearanceActorOrganizationField;
        
        private PersonType courtAppearanceActorPersonField;
        
        private PropertyType courtAppearanceActorPropertyField;
        
        private TextType courtAppearanceReasonTextField;
        
        private TextType courtAppearanceTypeTextField;
        
        public CourtType CourtAppearanceCourt {
            get {
                return this.courtAppearanceCourtField;
            }
            set {
                this.courtAppearanceCourtField = value;
            }
        }
        
        public CaseType CourtAppearanceCase {
            get {
                return this.courtAppearanceCaseField;
            }
            set {
                this.courtAppearanceCaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CourtAppearanceDate {
            get {
                return this.courtAppearanceDateField;
            }
            set {
                this.courtAppearanceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CourtAppearanceDateSpecified {
            get {
                return this.courtAppearanceDateFieldSpecified;
            }
            set {
                this.courtAppearanceDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime CourtAppearanceTime {
            get {
                return this.courtAppearanceTimeField;
            }
            set {
                this.courtAppearanceTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CourtAppearanceTimeSpecified {
            get {
                return this.courtAppearanceTimeFieldSpecified;
            }
            set {
                this.courtAppearanceTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CourtAppearanceActor.Organization")]
        public OrganizationType CourtAppearanceActorOrganization {
            get {
                return this.courtAppearanceActorOrganizationField;
            }
            set {
                this.courtAppearanceActorOrganizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CourtAppearanceActor.Person")]
        public PersonType CourtAppearanceActorPerson {
            get {
                return this.courtAppearanceActorPersonField;
            }
            set {
                this.courtAppearanceActorPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CourtAppearanceActor.Property")]
        public PropertyType CourtAppearanceActorProperty {
            get {
                return this.courtAppearanceActorPropertyField;
            }
            set {
                this.courtAppearanceActorPropertyField = value;
            }
        }
        
        public TextType CourtAppearanceReasonText {
            get {
                return this.courtAppearanceReasonTextField;
            }
            set {
                this.courtAppearanceReasonTextField = value;
            }
        }
        
        public TextType CourtAppearanceTypeText {
            get {
                return this.courtAppearanceTypeTextField;
            }
            set {
                this.courtAppearanceTypeTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CaseDetailsType : SuperType {
        
        private TextType caseDefendantQuantityTextField;
        
        private string caseSubtypeTextField;
        
        private TextType caseResolutionTextField;
        
        private TextType caseRestrictionTextField;
        
        private System.DateTime caseRestrictionDateField;
        
        private bool caseRestrictionDateFieldSpecified;
        
        private bool caseDomesticViolenceIndicatorField;
        
        private bool caseDomesticViolenceIndicatorFieldSpecified;
        
        private bool caseDrivingImpairedIndicatorField;
        
        private bool caseDrivingImpairedIndicatorFieldSpecified;
        
        private bool caseDrivingIntoxicatedIndicatorField;
        
        private bool caseDrivingIntoxicatedIndicatorFieldSpecified;
        
        private bool caseProtectionOrderIndicatorField;
        
        private bool caseProtectionOrderIndicatorFieldSpecified;
        
        private bool caseVerdictGivenIndicatorField;
        
        private bool caseVerdictGivenIndicatorFieldSpecified;
        
        private bool caseVictimNotProsecutingIndicatorField;
        
        private bool caseVictimNotProsecutingIndicatorFieldSpecified;
        
        public TextType CaseDefendantQuantityText {
            get {
                return this.caseDefendantQuantityTextField;
            }
            set {
                this.caseDefendantQuantityTextField = value;
            }
        }
        
        public string CaseSubtypeText {
            get {
                return this.caseSubtypeTextField;
            }
            set {
                this.caseSubtypeTextField = value;
            }
        }
        
        public TextType CaseResolutionText {
            get {
                return this.caseResolutionTextField;
            }
            set {
                this.caseResolutionTextField = value;
            }
        }
        
        public TextType CaseRestrictionText {
            get {
                return this.caseRestrictionTextField;
            }
            set {
                this.caseRestrictionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CaseRestrictionDate {
            get {
                return this.caseRestrictionDateField;
            }
            set {
                this.caseRestrictionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseRestrictionDateSpecified {
            get {
                return this.caseRestrictionDateFieldSpecified;
            }
            set {
                this.caseRestrictionDateFieldSpecified = value;
            }
        }
        
        public bool CaseDomesticViolenceIndicator {
            get {
                return this.caseDomesticViolenceIndicatorField;
            }
            set {
                this.caseDomesticViolenceIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseDomesticViolenceIndicatorSpecified {
            get {
                return this.caseDomesticViolenceIndicatorFieldSpecified;
            }
            set {
                this.caseDomesticViolenceIndicatorFieldSpecified = value;
            }
        }
        
        public bool CaseDrivingImpairedIndicator {
            get {
                return this.caseDrivingImpairedIndicatorField;
            }
            set {
                this.caseDrivingImpairedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseDrivingImpairedIndicatorSpecified {
            get {
                return this.caseDrivingImpairedIndicatorFieldSpecified;
            }
            set {
                this.caseDrivingImpairedIndicatorFieldSpecified = value;
            }
        }
        
        public bool CaseDrivingIntoxicatedIndicator {
            get {
                return this.caseDrivingIntoxicatedIndicatorField;
            }
            set {
                this.caseDrivingIntoxicatedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseDrivingIntoxicatedIndicatorSpecified {
            get {
                return this.caseDrivingIntoxicatedIndicatorFieldSpecified;
            }
            set {
                this.caseDrivingIntoxicatedIndicatorFieldSpecified = value;
            }
        }
        
        public bool CaseProtectionOrderIndicator {
            get {
                return this.caseProtectionOrderIndicatorField;
            }
            set {
                this.caseProtectionOrderIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseProtectionOrderIndicatorSpecified {
            get {
                return this.caseProtectionOrderIndicatorFieldSpecified;
            }
            set {
                this.caseProtectionOrderIndicatorFieldSpecified = value;
            }
        }
        
        public bool CaseVerdictGivenIndicator {
            get {
                return this.caseVerdictGivenIndicatorField;
            }
            set {
                this.caseVerdictGivenIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseVerdictGivenIndicatorSpecified {
            get {
                return this.caseVerdictGivenIndicatorFieldSpecified;
            }
            set {
                this.caseVerdictGivenIndicatorFieldSpecified = value;
            }
        }
        
        public bool CaseVictimNotProsecutingIndicator {
            get {
                return this.caseVictimNotProsecutingIndicatorField;
            }
            set {
                this.caseVictimNotProsecutingIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseVictimNotProsecutingIndicatorSpecified {
            get {
                return this.caseVictimNotProsecutingIndicatorFieldSpecified;
            }
            set {
                this.caseVictimNotProsecutingIndicatorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CaseDispositionType : SuperType {
        
        private System.DateTime caseDispositionFinalDateField;
        
        private bool caseDispositionFinalDateFieldSpecified;
        
        private CaseDispositionDecisionType caseDispositionDecisionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CaseDispositionFinalDate {
            get {
                return this.caseDispositionFinalDateField;
            }
            set {
                this.caseDispositionFinalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseDispositionFinalDateSpecified {
            get {
                return this.caseDispositionFinalDateFieldSpecified;
            }
            set {
                this.caseDispositionFinalDateFieldSpecified = value;
            }
        }
        
        public CaseDispositionDecisionType CaseDispositionDecision {
            get {
                return this.caseDispositionDecisionField;
            }
            set {
                this.caseDispositionDecisionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CaseDispositionDecisionType : SuperType {
        
        private TextType caseDispositionDecisionTextField;
        
        private TextType caseDispositionDecisionTypeTextField;
        
        public TextType CaseDispositionDecisionText {
            get {
                return this.caseDispositionDecisionTextField;
            }
            set {
                this.caseDispositionDecisionTextField = value;
            }
        }
        
        public TextType CaseDispositionDecisionTypeText {
            get {
                return this.caseDispositionDecisionTypeTextField;
            }
            set {
                this.caseDispositionDecisionTypeTextField = value;
            }
        }
    }
}
