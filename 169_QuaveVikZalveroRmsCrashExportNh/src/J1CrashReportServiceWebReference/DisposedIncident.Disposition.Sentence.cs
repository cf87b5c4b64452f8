namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Sentence {
        
        private IndicatorEnum amendedSentenceFlagField;
        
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
        
        public Sentence() {
            this.amendedSentenceFlagField = IndicatorEnum.N;
        }
        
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
    
    #pragma warning restore 1591
}
