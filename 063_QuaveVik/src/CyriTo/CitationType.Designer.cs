namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class CitationType : ActivityType {
        
        private OrganizationType[] citationAgencyField;
        
        private boolean[] citationDismissalConditionIndicatorField;
        
        private TextType[] citationDismissalConditionTextField;
        
        private AmountType[] citationFineAmountField;
        
        private LocationType[] citationIssuedLocationField;
        
        private EnforcementOfficialType[] citationIssuingOfficialField;
        
        private SubjectType[] citationSubjectField;
        
        private IncidentType[] citationViolationField;
        
        private CDLHolderCodeType[] cDLHolderCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CitationAgency", IsNullable=true)]
        public OrganizationType[] CitationAgency {
            get {
                return this.citationAgencyField;
            }
            set {
                this.citationAgencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CitationDismissalConditionIndicator", IsNullable=true)]
        public boolean[] CitationDismissalConditionIndicator {
            get {
                return this.citationDismissalConditionIndicatorField;
            }
            set {
                this.citationDismissalConditionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CitationDismissalConditionText", IsNullable=true)]
        public TextType[] CitationDismissalConditionText {
            get {
                return this.citationDismissalConditionTextField;
            }
            set {
                this.citationDismissalConditionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CitationFineAmount", IsNullable=true)]
        public AmountType[] CitationFineAmount {
            get {
                return this.citationFineAmountField;
            }
            set {
                this.citationFineAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CitationIssuedLocation", IsNullable=true)]
        public LocationType[] CitationIssuedLocation {
            get {
                return this.citationIssuedLocationField;
            }
            set {
                this.citationIssuedLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CitationIssuingOfficial", IsNullable=true)]
        public EnforcementOfficialType[] CitationIssuingOfficial {
            get {
                return this.citationIssuingOfficialField;
            }
            set {
                this.citationIssuingOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CitationSubject", IsNullable=true)]
        public SubjectType[] CitationSubject {
            get {
                return this.citationSubjectField;
            }
            set {
                this.citationSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CitationViolation", IsNullable=true)]
        public IncidentType[] CitationViolation {
            get {
                return this.citationViolationField;
            }
            set {
                this.citationViolationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CDLHolderCode", IsNullable=true)]
        public CDLHolderCodeType[] CDLHolderCode {
            get {
                return this.cDLHolderCodeField;
            }
            set {
                this.cDLHolderCodeField = value;
            }
        }
    }
}
