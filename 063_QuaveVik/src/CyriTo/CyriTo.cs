namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class SeverityLevelType : ComplexObjectType {
        private DateType[] severityLevelAssignedDateField;
        private JudicialOfficialType[] severityLevelAssignedJudgeField;
        private TextType[] severityLevelCriminalHistoryScoreTextField;
        private TextType[] severityLevelDescriptionTextField;
        private IdentificationType[] severityLevelIdentificationField;
        private OrganizationType[] severityLevelIssuingAgencyField;

        [System.Xml.Serialization.XmlElementAttribute("SeverityLevelAssignedDate", IsNullable=true)]
        public DateType[] SeverityLevelAssignedDate {
            get {
                return this.severityLevelAssignedDateField;
            }
            set {
                this.severityLevelAssignedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SeverityLevelAssignedJudge", IsNullable=true)]
        public JudicialOfficialType[] SeverityLevelAssignedJudge {
            get {
                return this.severityLevelAssignedJudgeField;
            }
            set {
                this.severityLevelAssignedJudgeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SeverityLevelCriminalHistoryScoreText", IsNullable=true)]
        public TextType[] SeverityLevelCriminalHistoryScoreText {
            get {
                return this.severityLevelCriminalHistoryScoreTextField;
            }
            set {
                this.severityLevelCriminalHistoryScoreTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SeverityLevelDescriptionText", IsNullable=true)]
        public TextType[] SeverityLevelDescriptionText {
            get {
                return this.severityLevelDescriptionTextField;
            }
            set {
                this.severityLevelDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SeverityLevelIdentification", IsNullable=true)]
        public IdentificationType[] SeverityLevelIdentification {
            get {
                return this.severityLevelIdentificationField;
            }
            set {
                this.severityLevelIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SeverityLevelIssuingAgency", IsNullable=true)]
        public OrganizationType[] SeverityLevelIssuingAgency {
            get {
                return this.severityLevelIssuingAgencyField;
            }
            set {
                this.severityLevelIssuingAgencyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class SentencingGuidelineType : ComplexObjectType {
        private TextType[] sentencingGuidelineChargeSeverityLevelTextField;
        private TextType[] sentencingGuidelineMonthsMaximumTextField;
        private TextType[] sentencingGuidelineMonthsMinimumTextField;
        private TextType[] sentencingGuidelineRecommendationMonthsTextField;

        [System.Xml.Serialization.XmlElementAttribute("SentencingGuidelineChargeSeverityLevelText", IsNullable=true)]
        public TextType[] SentencingGuidelineChargeSeverityLevelText {
            get {
                return this.sentencingGuidelineChargeSeverityLevelTextField;
            }
            set {
                this.sentencingGuidelineChargeSeverityLevelTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentencingGuidelineMonthsMaximumText", IsNullable=true)]
        public TextType[] SentencingGuidelineMonthsMaximumText {
            get {
                return this.sentencingGuidelineMonthsMaximumTextField;
            }
            set {
                this.sentencingGuidelineMonthsMaximumTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentencingGuidelineMonthsMinimumText", IsNullable=true)]
        public TextType[] SentencingGuidelineMonthsMinimumText {
            get {
                return this.sentencingGuidelineMonthsMinimumTextField;
            }
            set {
                this.sentencingGuidelineMonthsMinimumTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentencingGuidelineRecommendationMonthsText", IsNullable=true)]
        public TextType[] SentencingGuidelineRecommendationMonthsText {
            get {
                return this.sentencingGuidelineRecommendationMonthsTextField;
            }
            set {
                this.sentencingGuidelineRecommendationMonthsTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class SentenceType : ActivityType {
        private boolean[] sentenceAggravatedIndicatorField;
        private ChargeType[] sentenceChargeField;
        private ConditionType[] sentenceConditionField;
        private QuantityType[] sentenceConfinementCreditDayQuantityField;
        private boolean[] sentenceConfinementCreditIndicatorField;
        private boolean[] sentenceDeferredIndicatorField;
        private TextType[] sentenceDescriptionTextField;
        private DateType[] sentenceExpirationDateField;
        private TextType[] sentenceGroupingTextField;
        private EntityType[] sentenceIssuerEntityField;
        private boolean[] sentenceRegisterSexOffenderIndicatorField;
        private SubjectType[] sentenceSubjectField;
        private boolean[] sentenceSuspendedIndicatorField;
        private TermType[] sentenceSuspendedTermField;
        private TermType[] sentenceTermField;

        [System.Xml.Serialization.XmlElementAttribute("SentenceAggravatedIndicator", IsNullable=true)]
        public boolean[] SentenceAggravatedIndicator {
            get {
                return this.sentenceAggravatedIndicatorField;
            }
            set {
                this.sentenceAggravatedIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceCharge", IsNullable=true)]
        public ChargeType[] SentenceCharge {
            get {
                return this.sentenceChargeField;
            }
            set {
                this.sentenceChargeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceCondition", IsNullable=true)]
        public ConditionType[] SentenceCondition {
            get {
                return this.sentenceConditionField;
            }
            set {
                this.sentenceConditionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceConfinementCreditDayQuantity", IsNullable=true)]
        public QuantityType[] SentenceConfinementCreditDayQuantity {
            get {
                return this.sentenceConfinementCreditDayQuantityField;
            }
            set {
                this.sentenceConfinementCreditDayQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceConfinementCreditIndicator", IsNullable=true)]
        public boolean[] SentenceConfinementCreditIndicator {
            get {
                return this.sentenceConfinementCreditIndicatorField;
            }
            set {
                this.sentenceConfinementCreditIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceDeferredIndicator", IsNullable=true)]
        public boolean[] SentenceDeferredIndicator {
            get {
                return this.sentenceDeferredIndicatorField;
            }
            set {
                this.sentenceDeferredIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceDescriptionText", IsNullable=true)]
        public TextType[] SentenceDescriptionText {
            get {
                return this.sentenceDescriptionTextField;
            }
            set {
                this.sentenceDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceExpirationDate", IsNullable=true)]
        public DateType[] SentenceExpirationDate {
            get {
                return this.sentenceExpirationDateField;
            }
            set {
                this.sentenceExpirationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceGroupingText", IsNullable=true)]
        public TextType[] SentenceGroupingText {
            get {
                return this.sentenceGroupingTextField;
            }
            set {
                this.sentenceGroupingTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceIssuerEntity", IsNullable=true)]
        public EntityType[] SentenceIssuerEntity {
            get {
                return this.sentenceIssuerEntityField;
            }
            set {
                this.sentenceIssuerEntityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceRegisterSexOffenderIndicator", IsNullable=true)]
        public boolean[] SentenceRegisterSexOffenderIndicator {
            get {
                return this.sentenceRegisterSexOffenderIndicatorField;
            }
            set {
                this.sentenceRegisterSexOffenderIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceSubject", IsNullable=true)]
        public SubjectType[] SentenceSubject {
            get {
                return this.sentenceSubjectField;
            }
            set {
                this.sentenceSubjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceSuspendedIndicator", IsNullable=true)]
        public boolean[] SentenceSuspendedIndicator {
            get {
                return this.sentenceSuspendedIndicatorField;
            }
            set {
                this.sentenceSuspendedIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceSuspendedTerm", IsNullable=true)]
        public TermType[] SentenceSuspendedTerm {
            get {
                return this.sentenceSuspendedTermField;
            }
            set {
                this.sentenceSuspendedTermField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SentenceTerm", IsNullable=true)]
        public TermType[] SentenceTerm {
            get {
                return this.sentenceTermField;
            }
            set {
                this.sentenceTermField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class TermType : ActivityType {
        private duration[] termDurationField;
        private boolean[] termLifeIndicatorField;
        private duration[] termMaximumDurationField;
        private duration[] termMinimumDurationField;

        [System.Xml.Serialization.XmlElementAttribute("TermDuration", IsNullable=true)]
        public duration[] TermDuration {
            get {
                return this.termDurationField;
            }
            set {
                this.termDurationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TermLifeIndicator", IsNullable=true)]
        public boolean[] TermLifeIndicator {
            get {
                return this.termLifeIndicatorField;
            }
            set {
                this.termLifeIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TermMaximumDuration", IsNullable=true)]
        public duration[] TermMaximumDuration {
            get {
                return this.termMaximumDurationField;
            }
            set {
                this.termMaximumDurationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TermMinimumDuration", IsNullable=true)]
        public duration[] TermMinimumDuration {
            get {
                return this.termMinimumDurationField;
            }
            set {
                this.termMinimumDurationField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class StatuteType : ComplexObjectType {
        private IdentificationType[] statuteCodeIdentificationField;
        private IdentificationType[] statuteCodeSectionIdentificationField;
        private TextType[] statuteDescriptionTextField;
        private DateType[] statuteEnactmentDateField;
        private JurisdictionType[] statuteJurisdictionField;
        private TextType[] statuteKeywordTextField;
        private TextType[] statuteLevelTextField;
        private object[] statuteOffenseCodeField;
        private boolean[] statuteOffenseEnhancibleIndicatorField;
        private DateType[] statuteRepealDateField;
        private StatusType[] statuteStatusField;
        private TextType[] statuteTextField;
        private TextType[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("StatuteCodeIdentification", IsNullable=true)]
        public IdentificationType[] StatuteCodeIdentification {
            get {
                return this.statuteCodeIdentificationField;
            }
            set {
                this.statuteCodeIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteCodeSectionIdentification", IsNullable=true)]
        public IdentificationType[] StatuteCodeSectionIdentification {
            get {
                return this.statuteCodeSectionIdentificationField;
            }
            set {
                this.statuteCodeSectionIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteDescriptionText", IsNullable=true)]
        public TextType[] StatuteDescriptionText {
            get {
                return this.statuteDescriptionTextField;
            }
            set {
                this.statuteDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteEnactmentDate", IsNullable=true)]
        public DateType[] StatuteEnactmentDate {
            get {
                return this.statuteEnactmentDateField;
            }
            set {
                this.statuteEnactmentDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteJurisdiction", IsNullable=true)]
        public JurisdictionType[] StatuteJurisdiction {
            get {
                return this.statuteJurisdictionField;
            }
            set {
                this.statuteJurisdictionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteKeywordText", IsNullable=true)]
        public TextType[] StatuteKeywordText {
            get {
                return this.statuteKeywordTextField;
            }
            set {
                this.statuteKeywordTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteLevelText", IsNullable=true)]
        public TextType[] StatuteLevelText {
            get {
                return this.statuteLevelTextField;
            }
            set {
                this.statuteLevelTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteOffenseCode")]
        public object[] StatuteOffenseCode {
            get {
                return this.statuteOffenseCodeField;
            }
            set {
                this.statuteOffenseCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteOffenseEnhancibleIndicator", IsNullable=true)]
        public boolean[] StatuteOffenseEnhancibleIndicator {
            get {
                return this.statuteOffenseEnhancibleIndicatorField;
            }
            set {
                this.statuteOffenseEnhancibleIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteRepealDate", IsNullable=true)]
        public DateType[] StatuteRepealDate {
            get {
                return this.statuteRepealDateField;
            }
            set {
                this.statuteRepealDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteStatus", IsNullable=true)]
        public StatusType[] StatuteStatus {
            get {
                return this.statuteStatusField;
            }
            set {
                this.statuteStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteText", IsNullable=true)]
        public TextType[] StatuteText {
            get {
                return this.statuteTextField;
            }
            set {
                this.statuteTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatuteCategoryText", IsNullable=true)]
        public TextType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class VerdictType : ActivityType {
        private DateType[] verdictDateField;
        private TextType[] verdictDescriptionTextField;
        private DateType[] verdictDispositionDateField;
        private TextType[] verdictDispositionNameField;
        private CourtType[] verdictIssuingCourtField;
        private JudicialOfficialType[] verdictIssuingJudgeField;
        private boolean[] verdictIssuingJudgeIndicatorField;
        private SubjectType[] verdictSubjectField;

        [System.Xml.Serialization.XmlElementAttribute("VerdictDate", IsNullable=true)]
        public DateType[] VerdictDate {
            get {
                return this.verdictDateField;
            }
            set {
                this.verdictDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerdictDescriptionText", IsNullable=true)]
        public TextType[] VerdictDescriptionText {
            get {
                return this.verdictDescriptionTextField;
            }
            set {
                this.verdictDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerdictDispositionDate", IsNullable=true)]
        public DateType[] VerdictDispositionDate {
            get {
                return this.verdictDispositionDateField;
            }
            set {
                this.verdictDispositionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerdictDispositionName", IsNullable=true)]
        public TextType[] VerdictDispositionName {
            get {
                return this.verdictDispositionNameField;
            }
            set {
                this.verdictDispositionNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerdictIssuingCourt", IsNullable=true)]
        public CourtType[] VerdictIssuingCourt {
            get {
                return this.verdictIssuingCourtField;
            }
            set {
                this.verdictIssuingCourtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerdictIssuingJudge", IsNullable=true)]
        public JudicialOfficialType[] VerdictIssuingJudge {
            get {
                return this.verdictIssuingJudgeField;
            }
            set {
                this.verdictIssuingJudgeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerdictIssuingJudgeIndicator", IsNullable=true)]
        public boolean[] VerdictIssuingJudgeIndicator {
            get {
                return this.verdictIssuingJudgeIndicatorField;
            }
            set {
                this.verdictIssuingJudgeIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerdictSubject", IsNullable=true)]
        public SubjectType[] VerdictSubject {
            get {
                return this.verdictSubjectField;
            }
            set {
                this.verdictSubjectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class VictimType : ComplexObjectType {
        private ReferenceType[] roleOfPersonReferenceField;
        private ReferenceType[] roleOfOrganizationReferenceField;
        private ReferenceType[] roleOfItemReferenceField;
        private ComplexObjectType[] itemsField;
        private TextType[] victimDispositionTextField;
        private IdentificationType[] victimIdentificationField;
        private boolean[] victimMedicalTreatmentRequiredIndicatorField;
        private object[] items1Field;
        private boolean[] victimSeeksProsecutionIndicatorField;
        private object[] items2Field;
        private AggravatedAssaultHomicideFactorsCodeType[] victimAggravatedAssaultHomicideFactorCodeField;
        private TextType[] victimAggravatedAssaultHomicideFactorTextField;
        private TextType[] victimJustifiableHomicideFactorTextField;

        [System.Xml.Serialization.XmlElementAttribute("RoleOfPersonReference", Namespace="http://niem.gov/niem/niem-core/2.0")]
        public ReferenceType[] RoleOfPersonReference {
            get {
                return this.roleOfPersonReferenceField;
            }
            set {
                this.roleOfPersonReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RoleOfOrganizationReference", Namespace="http://niem.gov/niem/niem-core/2.0")]
        public ReferenceType[] RoleOfOrganizationReference {
            get {
                return this.roleOfOrganizationReferenceField;
            }
            set {
                this.roleOfOrganizationReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RoleOfItemReference", Namespace="http://niem.gov/niem/niem-core/2.0")]
        public ReferenceType[] RoleOfItemReference {
            get {
                return this.roleOfItemReferenceField;
            }
            set {
                this.roleOfItemReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimOrganization", typeof(OrganizationType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("VictimPerson", typeof(PersonType), IsNullable=true)]
        public ComplexObjectType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimDispositionText", IsNullable=true)]
        public TextType[] VictimDispositionText {
            get {
                return this.victimDispositionTextField;
            }
            set {
                this.victimDispositionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimIdentification", IsNullable=true)]
        public IdentificationType[] VictimIdentification {
            get {
                return this.victimIdentificationField;
            }
            set {
                this.victimIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimMedicalTreatmentRequiredIndicator", IsNullable=true)]
        public boolean[] VictimMedicalTreatmentRequiredIndicator {
            get {
                return this.victimMedicalTreatmentRequiredIndicatorField;
            }
            set {
                this.victimMedicalTreatmentRequiredIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimOffenseChargeCode", typeof(OffenseCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("VictimOffenseChargeText", typeof(TextType), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimSeeksProsecutionIndicator", IsNullable=true)]
        public boolean[] VictimSeeksProsecutionIndicator {
            get {
                return this.victimSeeksProsecutionIndicatorField;
            }
            set {
                this.victimSeeksProsecutionIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimCategoryCode", typeof(VictimCategoryCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("VictimCategoryText", typeof(TextType), IsNullable=true)]
        public object[] Items2 {
            get {
                return this.items2Field;
            }
            set {
                this.items2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimAggravatedAssaultHomicideFactorCode", IsNullable=true)]
        public AggravatedAssaultHomicideFactorsCodeType[] VictimAggravatedAssaultHomicideFactorCode {
            get {
                return this.victimAggravatedAssaultHomicideFactorCodeField;
            }
            set {
                this.victimAggravatedAssaultHomicideFactorCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimAggravatedAssaultHomicideFactorText", IsNullable=true)]
        public TextType[] VictimAggravatedAssaultHomicideFactorText {
            get {
                return this.victimAggravatedAssaultHomicideFactorTextField;
            }
            set {
                this.victimAggravatedAssaultHomicideFactorTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VictimJustifiableHomicideFactorText", IsNullable=true)]
        public TextType[] VictimJustifiableHomicideFactorText {
            get {
                return this.victimJustifiableHomicideFactorTextField;
            }
            set {
                this.victimJustifiableHomicideFactorTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentViolationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrivingIncidentType))]
    public partial class IncidentType : ActivityType {
        private LocationType[] incidentLocationField;
        private ActivityType[] incidentEventField;
        private OrganizationType[] incidentJurisdictionalOrganizationField;
        private TextType[] incidentObservationTextField;
        private DocumentType[] incidentReportedNarrativeField;
        private TextType[] incidentDayPeriodTextField;

        [System.Xml.Serialization.XmlElementAttribute("IncidentLocation", IsNullable=true)]
        public LocationType[] IncidentLocation {
            get {
                return this.incidentLocationField;
            }
            set {
                this.incidentLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IncidentEvent", IsNullable=true)]
        public ActivityType[] IncidentEvent {
            get {
                return this.incidentEventField;
            }
            set {
                this.incidentEventField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IncidentJurisdictionalOrganization", IsNullable=true)]
        public OrganizationType[] IncidentJurisdictionalOrganization {
            get {
                return this.incidentJurisdictionalOrganizationField;
            }
            set {
                this.incidentJurisdictionalOrganizationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IncidentObservationText", IsNullable=true)]
        public TextType[] IncidentObservationText {
            get {
                return this.incidentObservationTextField;
            }
            set {
                this.incidentObservationTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IncidentReportedNarrative", IsNullable=true)]
        public DocumentType[] IncidentReportedNarrative {
            get {
                return this.incidentReportedNarrativeField;
            }
            set {
                this.incidentReportedNarrativeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IncidentDayPeriodText", IsNullable=true)]
        public TextType[] IncidentDayPeriodText {
            get {
                return this.incidentDayPeriodTextField;
            }
            set {
                this.incidentDayPeriodTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cjis.ct/niem/cjis-core/1.0")]
    public partial class IncidentViolationType : IncidentType {
        private ChargeType[] chargeField;
        private OffenseType[] offenseField;
        private SubjectType subjectField;
        private VictimType[] victimField;

        [System.Xml.Serialization.XmlElementAttribute("Charge", Namespace="http://niem.gov/niem/domains/jxdm/4.1", IsNullable=true)]
        public ChargeType[] Charge {
            get {
                return this.chargeField;
            }
            set {
                this.chargeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Offense", Namespace="http://niem.gov/niem/domains/jxdm/4.1", IsNullable=true)]
        public OffenseType[] Offense {
            get {
                return this.offenseField;
            }
            set {
                this.offenseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1", IsNullable=true)]
        public SubjectType Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Victim", Namespace="http://niem.gov/niem/domains/jxdm/4.1", IsNullable=true)]
        public VictimType[] Victim {
            get {
                return this.victimField;
            }
            set {
                this.victimField = value;
            }
        }
    }
}
