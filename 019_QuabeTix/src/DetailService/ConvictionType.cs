namespace QuabeTix.DetailService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class ConvictionType : ActivityType {
        
        private IDType convictionLocatorReferenceIDField;
        
        private ChargeType convictionChargeField;
        
        private int convictionChargeCountQuantityField;
        
        private bool convictionChargeCountQuantityFieldSpecified;
        
        private CourtType convictionCourtField;
        
        private PleaType convictionPleaField;
        
        private SanctionType convictionSanctionField;
        
        private SentenceType convictionSentenceField;
        
        private SubjectType convictionSubjectField;
        
        public IDType ConvictionLocatorReferenceID {
            get {
                return this.convictionLocatorReferenceIDField;
            }
            set {
                this.convictionLocatorReferenceIDField = value;
            }
        }
        
        public ChargeType ConvictionCharge {
            get {
                return this.convictionChargeField;
            }
            set {
                this.convictionChargeField = value;
            }
        }
        
        public int ConvictionChargeCountQuantity {
            get {
                return this.convictionChargeCountQuantityField;
            }
            set {
                this.convictionChargeCountQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConvictionChargeCountQuantitySpecified {
            get {
                return this.convictionChargeCountQuantityFieldSpecified;
            }
            set {
                this.convictionChargeCountQuantityFieldSpecified = value;
            }
        }
        
        public CourtType ConvictionCourt {
            get {
                return this.convictionCourtField;
            }
            set {
                this.convictionCourtField = value;
            }
        }
        
        public PleaType ConvictionPlea {
            get {
                return this.convictionPleaField;
            }
            set {
                this.convictionPleaField = value;
            }
        }
        
        public SanctionType ConvictionSanction {
            get {
                return this.convictionSanctionField;
            }
            set {
                this.convictionSanctionField = value;
            }
        }
        
        public SentenceType ConvictionSentence {
            get {
                return this.convictionSentenceField;
            }
            set {
                this.convictionSentenceField = value;
            }
        }
        
        public SubjectType ConvictionSubject {
            get {
                return this.convictionSubjectField;
            }
            set {
                this.convictionSubjectField = value;
            }
        }
    }
}
