namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class ChargeType : ComplexObjectType {
        private string felonyIndicatorField;
        
        private string connecticutStatuteNumberField;
        
        private OffenseType offenseField;
        
        private ConvictionType convictionField;
        
        private WarrantTypeCode warrantTypeCodeField;
        
        private string warrantTypeDescriptionField;
        
        /// <remarks/>
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string ConnecticutStatuteNumber {
            get {
                return this.connecticutStatuteNumberField;
            }
            set {
                this.connecticutStatuteNumberField = value;
            }
        }
        
        /// <remarks/>
        public OffenseType Offense {
            get {
                return this.offenseField;
            }
            set {
                this.offenseField = value;
            }
        }
        
        /// <remarks/>
        public ConvictionType Conviction {
            get {
                return this.convictionField;
            }
            set {
                this.convictionField = value;
            }
        }
        
        /// <remarks/>
        public WarrantTypeCode WarrantTypeCode {
            get {
                return this.warrantTypeCodeField;
            }
            set {
                this.warrantTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string WarrantTypeDescription {
            get {
                return this.warrantTypeDescriptionField;
            }
            set {
                this.warrantTypeDescriptionField = value;
            }
        }
    }
}
