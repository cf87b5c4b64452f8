namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class OffenseType : ComplexObjectType {
        private string nCICOffenseCodeField;
        
        private string nCICOffenseCodeDescField;
        
        private string nCICOffenseTextField;
        
        private string originalOffenseCodeField;
        
        private string originalOffenseCodeDescField;
        
        private string originalOffenseTextField;
        
        private string originalStatuteNumberField;
        
        private string bondAmountField;
        
        /// <remarks/>
        public string NCICOffenseCode {
            get {
                return this.nCICOffenseCodeField;
            }
            set {
                this.nCICOffenseCodeField = value;
            }
        }
        
        /// <remarks/>
        public string NCICOffenseCodeDesc {
            get {
                return this.nCICOffenseCodeDescField;
            }
            set {
                this.nCICOffenseCodeDescField = value;
            }
        }
        
        /// <remarks/>
        public string NCICOffenseText {
            get {
                return this.nCICOffenseTextField;
            }
            set {
                this.nCICOffenseTextField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalOffenseCode {
            get {
                return this.originalOffenseCodeField;
            }
            set {
                this.originalOffenseCodeField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalOffenseCodeDesc {
            get {
                return this.originalOffenseCodeDescField;
            }
            set {
                this.originalOffenseCodeDescField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalOffenseText {
            get {
                return this.originalOffenseTextField;
            }
            set {
                this.originalOffenseTextField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalStatuteNumber {
            get {
                return this.originalStatuteNumberField;
            }
            set {
                this.originalStatuteNumberField = value;
            }
        }
        
        /// <remarks/>
        public string BondAmount {
            get {
                return this.bondAmountField;
            }
            set {
                this.bondAmountField = value;
            }
        }
    }
}
