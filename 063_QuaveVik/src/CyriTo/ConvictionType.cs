namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriverConvictionType))]
    public partial class ConvictionType : ActivityType {
        
        private ChargeType[] convictionChargeField;
        
        private nonNegativeInteger[] convictionChargeCountQuantityField;
        
        private CourtType[] convictionCourtField;
        
        private IdentificationType[] convictionLocatorReferenceIdentificationField;
        
        private IncidentType[] convictionOffenseField;
        
        private PleaType[] convictionPleaField;
        
        private SanctionType[] convictionSanctionField;
        
        private SentenceType[] convictionSentenceField;
        
        private SubjectType[] convictionSubjectField;
        
        private VerdictType[] convictionVerdictField;
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionCharge", IsNullable=true)]
        public ChargeType[] ConvictionCharge {
            get {
                return this.convictionChargeField;
            }
            set {
                this.convictionChargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionChargeCountQuantity", IsNullable=true)]
        public nonNegativeInteger[] ConvictionChargeCountQuantity {
            get {
                return this.convictionChargeCountQuantityField;
            }
            set {
                this.convictionChargeCountQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionCourt", IsNullable=true)]
        public CourtType[] ConvictionCourt {
            get {
                return this.convictionCourtField;
            }
            set {
                this.convictionCourtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionLocatorReferenceIdentification", IsNullable=true)]
        public IdentificationType[] ConvictionLocatorReferenceIdentification {
            get {
                return this.convictionLocatorReferenceIdentificationField;
            }
            set {
                this.convictionLocatorReferenceIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionOffense", IsNullable=true)]
        public IncidentType[] ConvictionOffense {
            get {
                return this.convictionOffenseField;
            }
            set {
                this.convictionOffenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionPlea", IsNullable=true)]
        public PleaType[] ConvictionPlea {
            get {
                return this.convictionPleaField;
            }
            set {
                this.convictionPleaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionSanction", IsNullable=true)]
        public SanctionType[] ConvictionSanction {
            get {
                return this.convictionSanctionField;
            }
            set {
                this.convictionSanctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionSentence", IsNullable=true)]
        public SentenceType[] ConvictionSentence {
            get {
                return this.convictionSentenceField;
            }
            set {
                this.convictionSentenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionSubject", IsNullable=true)]
        public SubjectType[] ConvictionSubject {
            get {
                return this.convictionSubjectField;
            }
            set {
                this.convictionSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConvictionVerdict", IsNullable=true)]
        public VerdictType[] ConvictionVerdict {
            get {
                return this.convictionVerdictField;
            }
            set {
                this.convictionVerdictField = value;
            }
        }
    }
}
