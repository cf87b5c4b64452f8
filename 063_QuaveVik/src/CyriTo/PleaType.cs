namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class PleaType : ActivityType {
        
        private TextType[] pleaDescriptionTextField;
        
        private boolean[] pleaGuiltyIndicatorField;
        
        private boolean[] pleaNegotiatedIndicatorField;
        
        private boolean[] pleaNoContestIndicatorField;
        
        private TextType[] pleaRecommendationTextField;
        
        private PleaCategoryCodeType[] pleaCategoryCodeField;
        [System.Xml.Serialization.XmlElementAttribute("PleaDescriptionText", IsNullable=true)]
        public TextType[] PleaDescriptionText {
            get {
                return this.pleaDescriptionTextField;
            }
            set {
                this.pleaDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PleaGuiltyIndicator", IsNullable=true)]
        public boolean[] PleaGuiltyIndicator {
            get {
                return this.pleaGuiltyIndicatorField;
            }
            set {
                this.pleaGuiltyIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PleaNegotiatedIndicator", IsNullable=true)]
        public boolean[] PleaNegotiatedIndicator {
            get {
                return this.pleaNegotiatedIndicatorField;
            }
            set {
                this.pleaNegotiatedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PleaNoContestIndicator", IsNullable=true)]
        public boolean[] PleaNoContestIndicator {
            get {
                return this.pleaNoContestIndicatorField;
            }
            set {
                this.pleaNoContestIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PleaRecommendationText", IsNullable=true)]
        public TextType[] PleaRecommendationText {
            get {
                return this.pleaRecommendationTextField;
            }
            set {
                this.pleaRecommendationTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PleaCategoryCode", IsNullable=true)]
        public PleaCategoryCodeType[] PleaCategoryCode {
            get {
                return this.pleaCategoryCodeField;
            }
            set {
                this.pleaCategoryCodeField = value;
            }
        }
    }
}
