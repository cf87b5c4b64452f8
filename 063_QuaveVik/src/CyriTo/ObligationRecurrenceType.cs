namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ObligationRecurrenceType : ObligationType {
        
        private DateType[] obligationEndDateField;
        
        private TextType[] obligationPeriodTextField;
        
        private DateType[] obligationStartDateField;
        
        [System.Xml.Serialization.XmlElementAttribute("ObligationEndDate", IsNullable=true)]
        public DateType[] ObligationEndDate {
            get {
                return this.obligationEndDateField;
            }
            set {
                this.obligationEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ObligationPeriodText", IsNullable=true)]
        public TextType[] ObligationPeriodText {
            get {
                return this.obligationPeriodTextField;
            }
            set {
                this.obligationPeriodTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ObligationStartDate", IsNullable=true)]
        public DateType[] ObligationStartDate {
            get {
                return this.obligationStartDateField;
            }
            set {
                this.obligationStartDateField = value;
            }
        }
    }
}
