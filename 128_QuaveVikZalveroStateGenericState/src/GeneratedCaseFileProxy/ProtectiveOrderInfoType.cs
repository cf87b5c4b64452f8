namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class ProtectiveOrderInfoType : ComplexObjectType {
        private string protectionOrderTypeCodeField;
        
        private string protectionOrderTypeTextField;
        
        private string protectionOrderBradyCodeField;
        
        private string[] protectionOrderConditionCodeField;
        
        private string[] protectionOrderConditionTextField;
        
        private ReferenceType[] personAsProtecteeReferenceField;
        
        /// <remarks/>
        public string ProtectionOrderTypeCode {
            get {
                return this.protectionOrderTypeCodeField;
            }
            set {
                this.protectionOrderTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ProtectionOrderTypeText {
            get {
                return this.protectionOrderTypeTextField;
            }
            set {
                this.protectionOrderTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ProtectionOrderBradyCode {
            get {
                return this.protectionOrderBradyCodeField;
            }
            set {
                this.protectionOrderBradyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode")]
        public string[] ProtectionOrderConditionCode {
            get {
                return this.protectionOrderConditionCodeField;
            }
            set {
                this.protectionOrderConditionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText")]
        public string[] ProtectionOrderConditionText {
            get {
                return this.protectionOrderConditionTextField;
            }
            set {
                this.protectionOrderConditionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonAsProtecteeReference")]
        public ReferenceType[] PersonAsProtecteeReference {
            get {
                return this.personAsProtecteeReferenceField;
            }
            set {
                this.personAsProtecteeReferenceField = value;
            }
        }
    }
}
