namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public partial class ProgressType : ActivityType {
        
        private boolean[] progressComplianceIndicatorField;
        
        private TextType[] progressComplianceTextField;
        
        private TextType[] progressPaymentAmountTextField;
        
        private TextType[] progressTimeQuantityTextField;
        
        [System.Xml.Serialization.XmlElementAttribute("ProgressComplianceIndicator", IsNullable=true)]
        public boolean[] ProgressComplianceIndicator {
            get {
                return this.progressComplianceIndicatorField;
            }
            set {
                this.progressComplianceIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProgressComplianceText", IsNullable=true)]
        public TextType[] ProgressComplianceText {
            get {
                return this.progressComplianceTextField;
            }
            set {
                this.progressComplianceTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProgressPaymentAmountText", IsNullable=true)]
        public TextType[] ProgressPaymentAmountText {
            get {
                return this.progressPaymentAmountTextField;
            }
            set {
                this.progressPaymentAmountTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProgressTimeQuantityText", IsNullable=true)]
        public TextType[] ProgressTimeQuantityText {
            get {
                return this.progressTimeQuantityTextField;
            }
            set {
                this.progressTimeQuantityTextField = value;
            }
        }
    }
}
