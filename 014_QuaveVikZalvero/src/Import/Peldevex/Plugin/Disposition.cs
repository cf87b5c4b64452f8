namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class Disposition {
        
        private IndicatorEnum qMCDVFlagField = IndicatorEnum.N;
        
        private bool qMCDVFlagFieldSpecified;
        
        private string qMCDVRelationshipField;
        
        private DisposedCharge disposedChargeField;
        
        private System.Nullable<PleaTypeEnum> pleaField;
        
        private bool pleaFieldSpecified;
        
        private string pleaDateField;
        
        private Finding findingField;
        
        private Sentence sentenceField;
        
        private opEnum opField;
        
        private bool opFieldSpecified;
        
        public IndicatorEnum QMCDVFlag {
            get {
                return this.qMCDVFlagField;
            }
            set {
                this.qMCDVFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QMCDVFlagSpecified {
            get {
                return this.qMCDVFlagFieldSpecified;
            }
            set {
                this.qMCDVFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string QMCDVRelationship {
            get {
                return this.qMCDVRelationshipField;
            }
            set {
                this.qMCDVRelationshipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DisposedCharge DisposedCharge {
            get {
                return this.disposedChargeField;
            }
            set {
                this.disposedChargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<PleaTypeEnum> Plea {
            get {
                return this.pleaField;
            }
            set {
                this.pleaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PleaSpecified {
            get {
                return this.pleaFieldSpecified;
            }
            set {
                this.pleaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PleaDate {
            get {
                return this.pleaDateField;
            }
            set {
                this.pleaDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Finding Finding {
            get {
                return this.findingField;
            }
            set {
                this.findingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Sentence Sentence {
            get {
                return this.sentenceField;
            }
            set {
                this.sentenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public opEnum Op {
            get {
                return this.opField;
            }
            set {
                this.opField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpSpecified {
            get {
                return this.opFieldSpecified;
            }
            set {
                this.opFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class DisposedCharge {
        private string uniformChargeReferenceField;
        
        private string chargeStatuteField;
        
        private string chargeDescriptionField;
        
        private System.Nullable<DegreeEnum> degreeField;
        
        private System.Nullable<InchoateEnum> inchoateStatuteCodeField;
        
        private bool inchoateStatuteCodeFieldSpecified;
        
        private SentenceEnhancer[] additionalStatutesField;
        
        private string nHReasonCodeField;
        
        private string disposedChargeTimestampField;
        
        
        public string UniformChargeReference {
            get {
                return uniformChargeReferenceField;
            }
            set {
                uniformChargeReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChargeStatute {
            get {
                return this.chargeStatuteField;
            }
            set {
                this.chargeStatuteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChargeDescription {
            get {
                return this.chargeDescriptionField;
            }
            set {
                this.chargeDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<DegreeEnum> Degree {
            get {
                return this.degreeField;
            }
            set {
                this.degreeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<InchoateEnum> InchoateStatuteCode {
            get {
                return this.inchoateStatuteCodeField;
            }
            set {
                this.inchoateStatuteCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InchoateStatuteCodeSpecified {
            get {
                return this.inchoateStatuteCodeFieldSpecified;
            }
            set {
                this.inchoateStatuteCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SentenceEnhancer", IsNullable=false)]
        public SentenceEnhancer[] AdditionalStatutes {
            get {
                return this.additionalStatutesField;
            }
            set {
                this.additionalStatutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NHReasonCode {
            get {
                return this.nHReasonCodeField;
            }
            set {
                this.nHReasonCodeField = value;
            }
        }
        
        public string DisposedChargeTimestamp {
            get {
                return this.disposedChargeTimestampField;
            }
			set {
				this.disposedChargeTimestampField = value;
			}
		}
	}
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class Finding {
        
        private IndicatorEnum amendedFindingFlagField = IndicatorEnum.N;
        
        private string amendedFindingReasonField;
        
        private System.Nullable<FindingTypeEnum> findingTextField;
        
        private string findingDateField;
        
        private string judgeField;
        
        private string commentField;
        
        private string findingTimestampField;
        
        private opEnum opField;
        
        private bool opFieldSpecified;
        
        public IndicatorEnum AmendedFindingFlag {
            get {
                return this.amendedFindingFlagField;
            }
            set {
                this.amendedFindingFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AmendedFindingReason {
            get {
                return this.amendedFindingReasonField;
            }
            set {
                this.amendedFindingReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<FindingTypeEnum> FindingText {
            get {
                return this.findingTextField;
            }
            set {
                this.findingTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FindingDate {
            get {
                return this.findingDateField;
            }
            set {
                this.findingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Judge {
            get {
                return this.judgeField;
            }
            set {
                this.judgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public string FindingTimestamp {
            get {
                return this.findingTimestampField;
            }
            set {
                this.findingTimestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public opEnum Op {
            get {
                return this.opField;
            }
            set {
                this.opField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpSpecified {
            get {
                return this.opFieldSpecified;
            }
            set {
                this.opFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class Sentence {
        
        private IndicatorEnum amendedSentenceFlagField = IndicatorEnum.N;
        
        private string amendedSentenceReasonField;
        
        private string sentenceTypeField;
        
        private string sentenceDateField;
        
        private string judgeField;
        
        private Probation probationField;

        private CommunityService communityServiceField;
        
        private Fees feesField;
        
        private Restitution[] restitutionField;
        
        private LicenseSanctions licenseSanctionsField;
        
        private Confinement confinementField;
        
        private ConcurrentConsecutive[] concurrentConsecutiveField;
        
        private Conditions[] conditionsField;
        
        private string sentenceTimestampField;
        
        private opEnum opField;
        
        private bool opFieldSpecified;

        public IndicatorEnum AmendedSentenceFlag {
            get {
                return this.amendedSentenceFlagField;
            }
            set {
                this.amendedSentenceFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AmendedSentenceReason {
            get {
                return this.amendedSentenceReasonField;
            }
            set {
                this.amendedSentenceReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SentenceType {
            get {
                return this.sentenceTypeField;
            }
            set {
                this.sentenceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SentenceDate {
            get {
                return this.sentenceDateField;
            }
            set {
                this.sentenceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Judge {
            get {
                return this.judgeField;
            }
            set {
                this.judgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Probation Probation {
            get {
                return this.probationField;
            }
            set {
                this.probationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CommunityService CommunityService {
            get {
                return this.communityServiceField;
            }
            set {
                this.communityServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Fees Fees {
            get {
                return this.feesField;
            }
            set {
                this.feesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Restitution", IsNullable=true)]
        public Restitution[] Restitution {
            get {
                return this.restitutionField;
            }
            set {
                this.restitutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseSanctions LicenseSanctions {
            get {
                return this.licenseSanctionsField;
            }
            set {
                this.licenseSanctionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Confinement Confinement {
            get {
                return this.confinementField;
            }
            set {
                this.confinementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConcurrentConsecutive")]
        public ConcurrentConsecutive[] ConcurrentConsecutive {
            get {
                return this.concurrentConsecutiveField;
            }
            set {
                this.concurrentConsecutiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Conditions", IsNullable=true)]
        public Conditions[] Conditions {
            get {
                return this.conditionsField;
            }
            set {
                this.conditionsField = value;
            }
        }
        
        public string SentenceTimestamp {
            get {
                return this.sentenceTimestampField;
            }
            set {
                this.sentenceTimestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public opEnum Op {
            get {
                return this.opField;
            }
            set {
                this.opField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpSpecified {
            get {
                return this.opFieldSpecified;
            }
            set {
                this.opFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class Probation {
        
        private Term termField;
        
        private System.Nullable<IndicatorEnum> uponReleaseFlagField;
        
        private bool uponReleaseFlagFieldSpecified;
        
        private System.Nullable<IndicatorEnum> forthwithFlagField;
        
        private bool forthwithFlagFieldSpecified;
        
        private string startDateField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Term Term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<IndicatorEnum> UponReleaseFlag {
            get {
                return this.uponReleaseFlagField;
            }
            set {
                this.uponReleaseFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UponReleaseFlagSpecified {
            get {
                return this.uponReleaseFlagFieldSpecified;
            }
            set {
                this.uponReleaseFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<IndicatorEnum> ForthwithFlag {
            get {
                return this.forthwithFlagField;
            }
            set {
                this.forthwithFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForthwithFlagSpecified {
            get {
                return this.forthwithFlagFieldSpecified;
            }
            set {
                this.forthwithFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class Term {
        
        private string yearsField;
        
        private string monthsField;
        
        private string daysField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string Years {
            get {
                return this.yearsField;
            }
            set {
                this.yearsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string Months {
            get {
                return this.monthsField;
            }
            set {
                this.monthsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string Days {
            get {
                return this.daysField;
            }
            set {
                this.daysField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class CommunityService {
        
        private string communityServiceHoursField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string CommunityServiceHours {
            get {
                return this.communityServiceHoursField;
            }
            set {
                this.communityServiceHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class Fees {
        
        private System.Nullable<decimal> finesField;
        
        private bool finesFieldSpecified;
        
        private System.Nullable<decimal> suspendedFinesField;
        
        private bool suspendedFinesFieldSpecified;
        
        private System.Nullable<decimal> deferredFinesField;
        
        private bool deferredFinesFieldSpecified;
        
        private string dueDateField;
        
        private IndicatorEnum payToDOCFlagField;
        
        private IndicatorEnum payByComServiceFlagField;
        
        private PayByIncarceration payByIncarcerationField;
        
        private IndicatorEnum timePaymentFlagField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Fines {
            get {
                return this.finesField;
            }
            set {
                this.finesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinesSpecified {
            get {
                return this.finesFieldSpecified;
            }
            set {
                this.finesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SuspendedFines {
            get {
                return this.suspendedFinesField;
            }
            set {
                this.suspendedFinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedFinesSpecified {
            get {
                return this.suspendedFinesFieldSpecified;
            }
            set {
                this.suspendedFinesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DeferredFines {
            get {
                return this.deferredFinesField;
            }
            set {
                this.deferredFinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeferredFinesSpecified {
            get {
                return this.deferredFinesFieldSpecified;
            }
            set {
                this.deferredFinesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        public IndicatorEnum PayToDOCFlag {
            get {
                return this.payToDOCFlagField;
            }
            set {
                this.payToDOCFlagField = value;
            }
        }
        
        public IndicatorEnum PayByComServiceFlag {
            get {
                return this.payByComServiceFlagField;
            }
            set {
                this.payByComServiceFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PayByIncarceration PayByIncarceration {
            get {
                return this.payByIncarcerationField;
            }
            set {
                this.payByIncarcerationField = value;
            }
        }
        
        public IndicatorEnum TimePaymentFlag {
            get {
                return this.timePaymentFlagField;
            }
            set {
                this.timePaymentFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class PayByIncarceration {
        
        private string daysField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string Days {
            get {
                return this.daysField;
            }
            set {
                this.daysField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class Restitution {
        
        private System.Nullable<decimal> restitutionAmountField;
        
        private bool restitutionAmountFieldSpecified;
        
        private System.Nullable<IndicatorEnum> tBDFlagField;
        
        private bool tBDFlagFieldSpecified;
        
        private Recipient recipientField;
        
        private string jointAndSeveralCoDefendantField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> RestitutionAmount {
            get {
                return this.restitutionAmountField;
            }
            set {
                this.restitutionAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestitutionAmountSpecified {
            get {
                return this.restitutionAmountFieldSpecified;
            }
            set {
                this.restitutionAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<IndicatorEnum> TBDFlag {
            get {
                return this.tBDFlagField;
            }
            set {
                this.tBDFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TBDFlagSpecified {
            get {
                return this.tBDFlagFieldSpecified;
            }
            set {
                this.tBDFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Recipient Recipient {
            get {
                return this.recipientField;
            }
            set {
                this.recipientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JointAndSeveralCoDefendant {
            get {
                return this.jointAndSeveralCoDefendantField;
            }
            set {
                this.jointAndSeveralCoDefendantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class Recipient {
        
        private IndicatorEnum payToDOCFlagField;
        
        private bool payToDOCFlagFieldSpecified;
        
        private System.Nullable<IndicatorEnum> payToOtherFlagField;
        
        private bool payToOtherFlagFieldSpecified;
        
        private string commentField;
        
        public IndicatorEnum PayToDOCFlag {
            get {
                return this.payToDOCFlagField;
            }
            set {
                this.payToDOCFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PayToDOCFlagSpecified {
            get {
                return this.payToDOCFlagFieldSpecified;
            }
            set {
                this.payToDOCFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<IndicatorEnum> PayToOtherFlag {
            get {
                return this.payToOtherFlagField;
            }
            set {
                this.payToOtherFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PayToOtherFlagSpecified {
            get {
                return this.payToOtherFlagFieldSpecified;
            }
            set {
                this.payToOtherFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class LicenseSanctions {
        
        private System.Nullable<IndicatorEnum> licenseSuspendedFlagField;
        
        private System.Nullable<IndicatorEnum> licenseRevokedFlagField;
        
        private System.Nullable<LicenseTypeEnum> licenseTypeField;
        
        private bool licenseTypeFieldSpecified;
        
        private string effectiveDateField;
        
        private string effectiveTimeField;
        
        private System.Nullable<IndicatorEnum> surrenderedToCourtFlagField;
        
        private bool surrenderedToCourtFlagFieldSpecified;
        
        private System.Nullable<IndicatorEnum> petitionForReinstatementFlagField;
        
        private bool petitionForReinstatementFlagFieldSpecified;
        
        private SanctionDuration sanctionDurationField;
        
        private InterlockRestriction interlockRestrictionField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<IndicatorEnum> LicenseSuspendedFlag {
            get {
                return this.licenseSuspendedFlagField;
            }
            set {
                this.licenseSuspendedFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<IndicatorEnum> LicenseRevokedFlag {
            get {
                return this.licenseRevokedFlagField;
            }
            set {
                this.licenseRevokedFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<LicenseTypeEnum> LicenseType {
            get {
                return this.licenseTypeField;
            }
            set {
                this.licenseTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicenseTypeSpecified {
            get {
                return this.licenseTypeFieldSpecified;
            }
            set {
                this.licenseTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EffectiveTime {
            get {
                return this.effectiveTimeField;
            }
            set {
                this.effectiveTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<IndicatorEnum> SurrenderedToCourtFlag {
            get {
                return this.surrenderedToCourtFlagField;
            }
            set {
                this.surrenderedToCourtFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurrenderedToCourtFlagSpecified {
            get {
                return this.surrenderedToCourtFlagFieldSpecified;
            }
            set {
                this.surrenderedToCourtFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<IndicatorEnum> PetitionForReinstatementFlag {
            get {
                return this.petitionForReinstatementFlagField;
            }
            set {
                this.petitionForReinstatementFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PetitionForReinstatementFlagSpecified {
            get {
                return this.petitionForReinstatementFlagFieldSpecified;
            }
            set {
                this.petitionForReinstatementFlagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SanctionDuration SanctionDuration {
            get {
                return this.sanctionDurationField;
            }
            set {
                this.sanctionDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InterlockRestriction InterlockRestriction {
            get {
                return this.interlockRestrictionField;
            }
            set {
                this.interlockRestrictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class SanctionDuration {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("IndefiniteFlag", typeof(System.Nullable<IndicatorEnum>))]
        [System.Xml.Serialization.XmlElementAttribute("Term", typeof(Term), IsNullable=true)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public class InterlockRestriction {

        private Term termField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Term Term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
    }
}
