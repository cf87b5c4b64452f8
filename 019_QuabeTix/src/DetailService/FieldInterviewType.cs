namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class FieldInterviewType : IncidentType {
        
        private EvidenceType[] fieldInterviewCollectedEvidenceField;
        
        private EvidenceType[] fieldInterviewRequestedEvidenceField;
        
        private VictimType[] fieldInterviewVictimField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FieldInterviewCollectedEvidence")]
        public EvidenceType[] FieldInterviewCollectedEvidence {
            get {
                return this.fieldInterviewCollectedEvidenceField;
            }
            set {
                this.fieldInterviewCollectedEvidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FieldInterviewRequestedEvidence")]
        public EvidenceType[] FieldInterviewRequestedEvidence {
            get {
                return this.fieldInterviewRequestedEvidenceField;
            }
            set {
                this.fieldInterviewRequestedEvidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FieldInterviewVictim")]
        public VictimType[] FieldInterviewVictim {
            get {
                return this.fieldInterviewVictimField;
            }
            set {
                this.fieldInterviewVictimField = value;
            }
        }
    }
}
