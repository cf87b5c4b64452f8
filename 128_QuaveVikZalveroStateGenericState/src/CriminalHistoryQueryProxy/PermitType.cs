namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PermitType {
        
        private string permitNumberField;
        
        private string permitType1Field;
        
        private string permitPurposeField;
        
        private string permitStartDateField;
        
        private string permitExpirationField;
        
        public string PermitNumber {
            get {
                return this.permitNumberField;
            }
            set {
                this.permitNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PermitType")]
        public string PermitType1 {
            get {
                return this.permitType1Field;
            }
            set {
                this.permitType1Field = value;
            }
        }
        
        public string PermitPurpose {
            get {
                return this.permitPurposeField;
            }
            set {
                this.permitPurposeField = value;
            }
        }
        
        public string PermitStartDate {
            get {
                return this.permitStartDateField;
            }
            set {
                this.permitStartDateField = value;
            }
        }
        
        public string PermitExpiration {
            get {
                return this.permitExpirationField;
            }
            set {
                this.permitExpirationField = value;
            }
        }
    }
}
